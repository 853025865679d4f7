using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace Devices
{
    /// <summary>
    /// RS-232C serial link (wrapper of System.IO.Ports.SerialPort).
    /// </summary>
    internal class Rs232c : IDisposable
    {
        #region "PROPERTY"
        /// <summary>
        /// RTS line enabled at open.
        /// </summary>
        public bool RtsEnable { get; set; }
        /// <summary>
        /// DTR line enabled at open.
        /// </summary>
        public bool DtrEnable { get; set; }
        /// <summary>
        /// Text encoding of sent and received messages.
        /// </summary>
        public Encoding Encoding { get; set; }
        #endregion
        #region "FIELD"
        private SerialPort _port = null;                        // Serial port.
        private List<byte> _received = new List<byte>();        // Received bytes not yet handed on.
        #endregion
        #region "CONSTRUCTOR/DISPOSE"
        /// <summary>
        /// Constructor.
        /// </summary>
        public Rs232c()
        {
            Encoding = Encoding.ASCII;
        }
        /// <summary>
        /// Release resources.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion
        #region "OPEN/CLOSE"
        /// <summary>
        /// Open the port.
        /// </summary>
        /// <param name="port">Port name.</param>
        /// <param name="setting">"baud,parity,data bits,stop bits", e.g. "19200,n,8,1".</param>
        public void Open(string port, string setting)
        {
            var items = setting.Split(',');
            // The setting needs four comma-separated fields; a missing field or a non-numeric baud
            // or data bits throws. An unknown parity letter gives None, unknown stop bits give
            // One.
            _port = new SerialPort(port, int.Parse(items[0]), GetParity(items[1]), int.Parse(items[2]), GetStopBits(items[3]));
            _port.RtsEnable = RtsEnable;
            _port.DtrEnable = DtrEnable;
            _port.Encoding = Encoding;
            // Drop bytes kept from a previous connection.
            _received.Clear();
            try {
                // On failure the port is released and _port left null, so Close and Dispose do
                // nothing and Open can be tried again.
                _port.Open();
            }
            catch {
                _port.Dispose();
                _port = null;
                throw;
            }
        }
        /// <summary>
        /// Close the port.
        /// </summary>
        public void Close()
        {
            if (_port != null) {
                _port.Close();
                _port.Dispose();
                _port = null;
            }
        }
        #endregion
        #region "SEND/RECEIVE"
        /// <summary>
        /// Clear the send buffer.
        /// </summary>
        public void ClearSendBuffer()
        {
            _port.DiscardOutBuffer();
        }
        /// <summary>
        /// Clear the receive buffer.
        /// </summary>
        public void ClearBuffer()
        {
            _port.DiscardInBuffer();
            // Pending bytes go too, so a later Receive cannot match stale data.
            _received.Clear();
        }
        /// <summary>
        /// Send a message.
        /// </summary>
        public void Send(string message)
        {
            var bytes = Encoding.GetBytes(message);
            _port.Write(bytes, 0, bytes.Length);
        }
        /// <summary>
        /// Receive a packet up to the delimiter.
        /// </summary>
        /// <param name="packet">Received text, delimiter included.</param>
        /// <param name="delimiter">End of packet.</param>
        /// <param name="timeout">Timeout period(msec).</param>
        /// <returns>true if the delimiter arrived within the timeout.</returns>
        public bool Receive(out string packet, string delimiter, int timeout)
        {
            // An empty delimiter matches at position 0, so the call returns true with an empty
            // packet.
            var end = Encoding.GetBytes(delimiter);
            var limit = DateTime.Now.AddMilliseconds(timeout);
            var buffer = new byte[256];
            packet = "";
            while (true) {
                // Bytes left over from an earlier call are searched before any new read, so a
                // packet already received returns at once.
                var index = IndexOf(_received, end);
                if (index >= 0) {
                    var length = index + end.Length;
                    // Decoding waits for the whole packet, so a multi-byte character split across
                    // two reads is decoded whole.
                    packet = Encoding.GetString(_received.GetRange(0, length).ToArray());
                    // Only the packet is removed; bytes after the delimiter stay for the next
                    // call.
                    _received.RemoveRange(0, length);
                    return true;
                }
                // Rounded up so a remaining fraction of a millisecond still gives one more read of
                // at least 1 ms instead of ending early.
                var remain = (int)Math.Ceiling((limit - DateTime.Now).TotalMilliseconds);
                if (remain <= 0) {
                    return false;
                }
                _port.ReadTimeout = remain;
                try {
                    var count = _port.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < count; i++) {
                        _received.Add(buffer[i]);
                    }
                }
                catch (TimeoutException) {
                    // Bytes already gathered stay in _received and can still complete a packet on
                    // a later call.
                    return false;
                }
            }
        }
        #endregion
        #region "PORT LIST"
        /// <summary>
        /// Get the serial ports of this machine.
        /// </summary>
        /// <returns>Port name and shown name.</returns>
        public static KeyValuePair<string, string>[] GetPortList()
        {
            var names = SerialPort.GetPortNames();
            Array.Sort(names);
            var list = new List<KeyValuePair<string, string>>();
            foreach (var name in names) {
                list.Add(new KeyValuePair<string, string>(name, name));
            }
            return list.ToArray();
        }
        #endregion
        #region "INTERNAL"
        // Parity from its letter.
        private static Parity GetParity(string parity)
        {
            switch (parity.Trim().ToLower()) {
                case "e": return Parity.Even;
                case "o": return Parity.Odd;
                case "m": return Parity.Mark;
                case "s": return Parity.Space;
                default:  return Parity.None;
            }
        }
        // Stop bits from their number.
        private static StopBits GetStopBits(string bits)
        {
            switch (bits.Trim()) {
                case "1.5": return StopBits.OnePointFive;
                case "2":   return StopBits.Two;
                default:    return StopBits.One;
            }
        }
        // Position of a byte sequence.
        private static int IndexOf(List<byte> data, byte[] pattern)
        {
            // Stops once the pattern no longer fits: 5 bytes and a 2-byte pattern try positions 0
            // to 3.
            for (int i = 0; i + pattern.Length <= data.Count; i++) {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) {
                    j++;
                }
                if (j == pattern.Length) {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
}
