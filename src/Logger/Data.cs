/*
 * Read-only data views: standard data holds identification and sampled data, extended data adds
 * sensor data, and channel data adds a channel number.
 */
namespace MELTAVO
{
    public interface IChannelData : IExtendData, IStandardData
    {
        byte ChannelNumber { get; }
    }

    public interface IExtendData : IStandardData
    {
        SensorData Sensor { get; }
    }

    public interface IStandardData
    {
        IdentificationData Identification { get; }
        SampledData Sampled { get; }
    }
}
