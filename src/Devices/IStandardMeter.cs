/*
 * Describes a meter controlled through a port by text commands and string-returning queries.
 */
namespace Devices
{
    interface IStandardMeter
    {
        string Setting { get; set; }
        void Open(string port);
        void Close();
        void Command(string message);
        string Query(string message, int timeout);
        string Query(string message);
    }
}
