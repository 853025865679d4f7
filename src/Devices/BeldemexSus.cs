/*
 * Drives a device through an Rs232c port using short commands, usually a single letter, and
 * replies that end in CR LF. Every exchange runs under one lock and waits until at least
 * COMMAND_INTERVAL milliseconds have passed since the last one. Queries are tried up to TRY_COUNT
 * times, and replies to 'q' and 't' must echo that letter before they are accepted. The nested
 * response classes parse the returned text into typed fields, and each sets State to false when
 * any field fails to parse.
 */
using System;
using System.Globalization;
using System.Text;

namespace Devices
{
    internal class BeldemexSus : IDisposable
    {
        /// <summary>
        /// Turns a reply string into fields. State reports whether every field parsed.
        /// </summary>
        public interface IResponse
        {
            bool State { get; }

            void SetData(string response);
        }

        /// <summary>
        /// The port setting string passed to Rs232c.Open. It must be set before Open to have any
        /// effect.
        /// </summary>
        public string Setting { get; set; }

        /// <summary>
        /// Serialises access to _device and _last. SetDisplay takes it and then calls Query, which
        /// takes it again; this works because a C# lock is reentrant for the same thread.
        /// </summary>
        private object _lock;
        private Rs232c _device;

        /// <summary>
        /// Time of the last send or accepted receive. CommandWait measures the required gap from
        /// this.
        /// </summary>
        private DateTime _last = DateTime.Now;

        /// <summary>
        /// First character that a reply to a 'q' query must have.
        /// </summary>
        private const char REQ = 'q';
        /// <summary>
        /// Likewise for 't' replies.
        /// </summary>
        private const char ATM = 't';
        /// <summary>
        /// Number of attempts Query makes before giving up.
        /// </summary>
        private const int TRY_COUNT = 2;
        /// <summary>
        /// Default Query timeout in milliseconds.
        /// </summary>
        private const int RECEIVE_TIMEOUT = 400;
        /// <summary>
        /// Minimum gap in milliseconds between exchanges.
        /// </summary>
        private const int COMMAND_INTERVAL = 10;
        /// <summary>
        /// Appended only to the display text sent by SetDisplay.
        /// </summary>
        private const string SEND_DELIMITER  = "\r";
        /// <summary>
        /// Reply terminator. It marks the end of a receive and is stripped from the returned text.
        /// </summary>
        private const string RECEIVE_DELIMITER = "\r\n";
        private const string DEFAULT_SETTING = "19200,n,8,1";
        // Answers write numbers with a decimal point, whatever the machine's locale.
        protected const NumberStyles NUMBER_STYLES = NumberStyles.Float | NumberStyles.AllowThousands;

        public BeldemexSus()
        {
            _lock = new object();
            _device = new Rs232c();
            Setting = DEFAULT_SETTING;
        }

        /// <summary>
        /// A second call finds _device null and does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            lock (_lock) {
                if (_device != null) {
                    _device.Dispose();
                    _device = null;
                }
            }
        }

        public virtual void Open(string port)
        {
            lock (_lock) {
                // RTS, DTR and encoding are all set before the port is opened with Setting.
                _device.RtsEnable = true;
                _device.DtrEnable = true;
                _device.Encoding = Encoding.GetEncoding("Shift_JIS");
                _device.Open(port, Setting);
            }
        }

        public virtual void Close()
        {
            lock (_lock) {
                _device.Close();
            }
        }

        /// <summary>
        /// Sends without reading any reply, and only the send buffer is cleared. _last is updated
        /// after the send.
        /// </summary>
        public virtual void Command(string message)
        {
            lock (_lock) {
                // Command Wait.
                CommandWait();

                // Clear Send/Receive Buffer.
                _device.ClearSendBuffer();

                // Send Message.
                _device.Send(message);

                // Saving Last Accessed Time.
                _last = DateTime.Now;
            }
        }

        /// <summary>
        /// Each attempt waits for the gap, clears the buffer, sends and waits up to timeout ms for
        /// CR LF. A 'q' reply not starting with 'q', or a 't' reply not starting with 't', is
        /// discarded and the command resent. Other commands accept the first reply received.
        /// Example: if Query("q") first receives "t...", that reply is thrown away, and a second
        /// reply "q..." is returned without its CR LF.
        /// </summary>
        public virtual string Query(string message , int timeout)
        {
            var packet = "";
            lock (_lock) {
                var cmd = message[0];
                for (int cnt = 0 ; cnt < TRY_COUNT ; cnt++) {
                    // Command Wait.
                    CommandWait();

                    // Clear Receive Buffer.
                    _device.ClearBuffer();

                    // Send Message.
                    _device.Send(message);

                    // Receive Message.
                    if (_device.Receive(out packet , RECEIVE_DELIMITER , timeout)) {
                        // Save Last Accessed Time.
                        _last = DateTime.Now;

                        // Response Check.
                        if      ((cmd == REQ) && (packet[0] != REQ)) {
                            packet = "";
                            continue;
                        }
                        else if ((cmd == ATM) && (packet[0] != ATM)) {
                            packet = "";
                            continue;
                        }
                        else {
                            // Replace removes every CR LF pair in the reply, not only the trailing
                            // one.
                            packet = packet.Replace(RECEIVE_DELIMITER , "");
                            break;
                        }
                    }
                }
            }

            // A rejected reply leaves this empty, so a failed query usually returns "".
            return packet;
        }

        public virtual string Query(string message)
        {
            return Query(message , RECEIVE_TIMEOUT);
        }

        public string RequestData()
        {
            return Query("q");
        }

        public string RequestAtmosphericPressure()
        {
            return Query("t");
        }

        public string RequestUnit()
        {
            return Query("u");
        }

        public bool ResetIntegrator()
        {
            // True only when the reply is exactly "0". Any other text, or an empty reply, counts
            // as failure.
            return Query("c") == "0";
        }

        public bool StartIntegrator()
        {
            return Query("s") == "S";
        }

        public bool StopIntegrator()
        {
            return Query("p") == "P";
        }

        /// <summary>
        /// The 'k' query and the display text are sent under one lock so no other thread's exchange
        /// can fall between them. The text is sent only after a "k" reply, ends with CR, and
        /// succeeds only on an "O" reply, using 200 and 100 ms timeouts.
        /// </summary>
        public bool SetDisplay(string text)
        {
            var ret = false;

            lock (_lock) {
                if (Query("k" , 200) == "k") {
                    ret = Query(text + SEND_DELIMITER, 100) == "O";
                }
            }
            return ret;
        }

        private void CommandWait()
        {
            // Subtracts the elapsed milliseconds, rounded up, from the interval. For example, 3.2
            // ms since the last exchange rounds to 4, giving a 6 ms sleep. Once 10 ms or more have
            // passed the result is 0 or less and there is no sleep.
            var wait = (COMMAND_INTERVAL - (int)Math.Ceiling((DateTime.Now - _last).TotalMilliseconds));
            if (wait > 0) {
                System.Threading.Thread.Sleep(wait);
            }
        }

        /// <summary>
        /// Holds the fields of a 'q' reply, read from fixed character positions.
        /// </summary>
        public class ResponseData : IResponse
        {
            public double InstantaneousFlow { get; private set; }
            public double TotalizingFlow { get; private set; }
            public UInt16 Temperature1 { get; private set; }
            public UInt16 Temperature2 { get; private set; }
            public UInt16 Pressure { get; private set; }
            public UInt16 Aux { get; private set; }
            public bool State { get; private set; }

            public ResponseData() : base()
            {
                InstantaneousFlow = 0.0;
                TotalizingFlow = 0.0;
                Temperature1 = 0;
                Temperature2 = 0;
                Pressure = 0;
                Aux = 0;
                State = true;
            }

            public ResponseData(string response) : this()
            {
                SetData(response);
            }

            /// <summary>
            /// Character 0 is the echoed 'q'. Flow is read from characters 1-6 and total from 8-18,
            /// followed by four 3-character fields at 19, 22, 25 and 28. A reply shorter than 31
            /// characters makes Substring throw. A field that fails to parse becomes 0 and clears
            /// State, while the remaining fields are still parsed.
            /// </summary>
            public void SetData(string response)
            {
                State = true;

                var sFlow  = response.Substring( 1,  6);
                var sTotal = response.Substring( 8, 11);
                var sTemp1 = response.Substring(19,  3); // 16進数
                var sTemp2 = response.Substring(22,  3);
                var sPress = response.Substring(25,  3);
                var sAux   = response.Substring(28,  3);
                double dBuf;
                // Float style allows surrounding spaces, a sign and an exponent, so a padded field
                // like " 12.5" reads as 12.5.
                if (double.TryParse(sFlow, NUMBER_STYLES, CultureInfo.InvariantCulture, out dBuf))
                    InstantaneousFlow = dBuf;
                else {
                    InstantaneousFlow = 0.0;
                    State = false;
                }

                if (double.TryParse(sTotal, NUMBER_STYLES, CultureInfo.InvariantCulture, out dBuf))
                    TotalizingFlow = dBuf;
                else {
                    TotalizingFlow = 0.0;
                    State = false;
                }

                UInt16 sBuf;
                // HexNumber takes bare hex digits with no prefix: "0A3" gives 163, and "FFF" gives
                // 4095, which fits in UInt16.
                if (UInt16.TryParse(sTemp1, NumberStyles.HexNumber, null, out sBuf))
                    Temperature1 = sBuf;
                else {
                    Temperature1 = 0;
                    State = false;
                }

                if (UInt16.TryParse(sTemp2, NumberStyles.HexNumber, null, out sBuf))
                    Temperature2 = sBuf;
                else {
                    Temperature2 = 0;
                    State = false;
                }

                if (UInt16.TryParse(sPress, NumberStyles.HexNumber, null, out sBuf))
                    Pressure = sBuf;
                else {
                    Pressure = 0;
                    State = false;
                }

                if (UInt16.TryParse(sAux, NumberStyles.HexNumber, null, out sBuf))
                    Aux = sBuf;
                else {
                    Aux = 0;
                    State = false;
                }
            }
        }

        public class ResponseAtmospheric : IResponse
        {
            public double AtmosphericPressure { get; private set; }
            public bool State { get; private set; }

            public ResponseAtmospheric() : base()
            {
                AtmosphericPressure = 0.0;
                State = true;
            }

            public ResponseAtmospheric(string response) : this()
            {
                SetData(response);
            }

            /// <summary>
            /// Skips the first character and divides by 10, so a reply "t10132" becomes 1013.2.
            /// </summary>
            public void SetData(string response)
            {
                State = true;

                double dBuf;
                if (double.TryParse(response.Substring(1).Trim(), NUMBER_STYLES, CultureInfo.InvariantCulture, out dBuf))
                    AtmosphericPressure = (dBuf / 10);
                else {
                    AtmosphericPressure = 0.0;
                    State = false;
                }
            }
        }

        public class ResponseUnit : IResponse
        {
            public string FlowUnit{ get; private set; }
            public string TimeUnit { get; private set; }
            public bool State { get; private set; }

            public ResponseUnit() : base()
            {
                FlowUnit = "";
                TimeUnit = "";
                State = true;
            }

            public ResponseUnit(string response) : this()
            {
                SetData(response);
            }

            /// <summary>
            /// The first two characters give the flow unit and the rest the time unit, both
            /// trimmed. State is always true here, and a reply shorter than 2 characters makes
            /// Substring throw.
            /// </summary>
            public void SetData(string response)
            {
                FlowUnit = response.Substring(0, 2).Trim();
                TimeUnit = response.Substring(2).Trim();
                State = true;
            }
        }
    }
}
