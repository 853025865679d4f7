using System;
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// STF meter (standard counter): the same single-character queries as SUS.
    /// </summary>
    internal class BeldemexStf : BeldemexSus
    {
        /// <summary>
        /// Answer to "q".
        /// Layout: [0] 'q', [1..6] flow, [8..18] total (as SUS), [19..20] flow unit, [21] time unit.
        /// </summary>
        public new class ResponseData : IResponse
        {
            /// <summary>
            /// "new" hides BeldemexSus.ResponseData. Code that names BeldemexSus.ResponseData still
            /// parses the SUS layout.
            /// </summary>
            public double InstantaneousFlow { get; private set; }
            public double TotalizingFlow { get; private set; }
            public string FlowUnit { get; private set; }
            public string TimeUnit { get; private set; }
            public bool State { get; private set; }

            public ResponseData()
            {
                InstantaneousFlow = 0.0;
                TotalizingFlow = 0.0;
                FlowUnit = "";
                TimeUnit = "";
                State = true;
            }

            public ResponseData(string response) : this()
            {
                SetData(response);
            }

            /// <summary>
            /// The response must have at least 22 characters, or Substring throws. Character [7] is
            /// not read.
            /// </summary>
            public void SetData(string response)
            {
                // State goes false if either number fails to parse. The failed value becomes 0.0,
                // and the units are still read.
                State = true;

                var sFlow  = response.Substring( 1,  6);
                var sTotal = response.Substring( 8, 11);
                double dBuf;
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

                // Trimmed, so a unit padded with a space ends up as one character.
                FlowUnit = response.Substring(19, 2).Trim();
                TimeUnit = response.Substring(21, 1).Trim();
            }
        }
    }
}
