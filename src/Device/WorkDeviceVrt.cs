using System;
using System.Threading;
using System.Windows.Forms;

using MELTAVO.Properties;

namespace MELTAVO
{
    /// <summary>
    /// Control of virtual device.
    /// </summary>
    internal class WorkDeviceVrt : WorkDevice, IExtendCounter
    {
        #region "PROPERTY"
        /// <summary>
        /// Get the instantaneous flow rate（m3）.
        /// </summary>
        public double InstantaneousFlow { get; private set; }
        /// <summary>
        /// Get the totalizing flow rate（m3）.
        /// </summary>
        public double TotalizingFlow { get; private set; }
        /// <summary>
        /// Get the temperature1.
        /// </summary>
        public ushort Temperature1 { get; private set; }
        /// <summary>
        /// Get the temperature 2.
        /// </summary>
        public ushort Temperature2 { get; private set; }
        /// <summary>
        /// Get the pressure.
        /// </summary>
        public ushort Pressure { get; private set; }
        /// <summary>
        /// Get the auxiliary.
        /// </summary>
        public ushort Aux { get; private set; }
        /// <summary>
        /// Get the atmosphere pressure.
        /// </summary>
        public double AtmosphericPressure { get; private set; }
        /// <summary>
        /// Get the flow rate unit.
        /// </summary>
        public string FlowUnit { get; private set; }
        /// <summary>
        /// Get the time unit.
        /// </summary>
        public string TimeUnit { get; private set; }
        #endregion
        #region "FIELD"
        private string _port        = "";   // port name.
        private bool _opened        = false;// Opened flag.
		private int _index		    = 0;	// Index.
		private int _offset		    = 0;	// Offset.
		private double _total		= 0;	// Total.
		private bool _timeover		= false;// Measurement processing timeout.
		private Random _rnd;				// Random.
        #endregion
        #region "CONSTRUCTOR/DESTRUCTOR"
        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkDeviceVrt(string port, string name, bool timeover)
        {
            // The port is used only to pick a seed digit. This simulated device opens no port.
            _port           = port;
			this.DeviceTypeId	= DeviceTypes.ExtendCounter;
			this.Name			= name;
			_timeover		= timeover;
            // Status.
            this.ResetStatus();
            // Data.
            ResetData();
            ResetAtmosphericPressure();
            ResetUnit();
			// Random number configuration.
			int id = 0;
			// port must be non-empty, otherwise Substring throws here outside any try. Its last
			// character becomes the seed offset: "COM3" gives 3, and a non-digit leaves id at 0.
			// Adding it to TickCount keeps devices built in the same tick from sharing one random
			// sequence.
			int.TryParse(port.Substring(port.Length - 1), out id);
			_rnd = new Random(System.Environment.TickCount + id);
			// This is the phase offset of the simulated flow wave, from 0 to 358 because the upper
			// bound is exclusive. Each device therefore starts at a different point of the wave.
			_offset	= _rnd.Next(0, 359);
        }
        /// <summary>
        /// Release resources.
        /// </summary>
        override public void Dispose()
        {
        }
        #endregion
        #region "INITIALIZE/TERMINATE"
        /// <summary>
        /// Device initialization.
        /// </summary>
        /// <param name="limit">
        /// Timeout period.
        /// </param>
        override public void Open(int limit)
        {
            if(!_opened) {
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Status.
                    this.ResetStatus();
                    // Data.
                    ResetData();
                    ResetAtmosphericPressure();
                    ResetUnit();
					// Index.
					_index      = 0;
					// Total.
					_total      = 0;
					// Opened.
					_opened      = true;
					// Wait.
					RandomWait(200);
                    // Unit.
                    FlowUnit    = MeasurementUnit.UNIT_L;
                    // The units are fixed for the simulated device and cleared again on Close.
                    TimeUnit    = MeasurementUnit.UNIT_H;
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                    // The simulated open sleeps 120 to 279 ms, so a limit under 120 always fails.
                    if(this.ProcessTime.TotalMilliseconds > limit) {
                        //Device error.
                        this.State  = false;
                        AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    AddDescription(ex.Message);
                }
                if(!this.State) {
                    AddMessage(Resources.DEVICE_ERROR_MESSAGE_OPEN);
                }
            }
        }
        /// <summary>
        /// Device termination.
        /// </summary>
        /// <param name="limit">
        /// Timeout period.
        /// </param>
        override public void Close(int limit)
        {
            if(_opened) {
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Status.
                    this.ResetStatus();
                    // Data.
                    ResetData();
                    ResetAtmosphericPressure();
                    ResetUnit();
					// Wait.
					RandomWait(200);
                    // Not opened.
                    _opened      = false;
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                    if(this.ProcessTime.TotalMilliseconds > limit) {
                        //Device error.
                        this.State  = false;
                        AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    AddDescription(ex.Message);
                }
                if(!this.State) {
                    AddMessage(Resources.DEVICE_ERROR_MESSAGE_CLOSE);
                }
            }
        }
        #endregion
        #region "MEASUREMENT"
        /// <summary>
        /// Measurement.
        /// </summary>
        /// <param name="limit">
        /// Timeout period.
        /// </param>
        override public void Measurement(int limit)
        {
            // If the device is open.
            if(_opened) {
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Status.
                    this.ResetStatus();
                    // Data.
                    ResetData();
                    ResetAtmosphericPressure();
					// Measurement value.
					int last		= 0;
					// With timeover set, the base wait grows by 10 ms per measurement until it
					// passes the limit. The first measurement adds nothing, and the 31st waits 800
					// ms ±40 %.
					if(_timeover) {
						last		= _index * 10;
					}
					RandomWait(500 + last);
					// Index.
					_index++;
					//Atmosphere.
					AtmosphericPressure = ErrorValue(CorrectionConditionConfig.PRESSURE_1ATM, 0.001);
					// Flowrate.
					double flow = ErrorValue(0.01, 0.008);
					// Instantaneous
					double sin	= ((_index + _offset) * Math.PI / 360) * 12;
					// The base flow is about 0.01 per measurement with a sine swing of ±0.0005,
					// scaled by 3600. A flow of 0.01 gives 36.
					InstantaneousFlow = (flow + Math.Sin(sin) / 2000) * 3600;	// m3/h
					// The total adds only the base flow, not the sine term. _total survives
					// ResetData and is zeroed only in Open, so the count keeps rising across
					// measurements.
					_total	    += flow;
					TotalizingFlow = _total;									// m3
					// Temperature1.
					Temperature1    = (ushort)ErrorValue(2100, 0.001);
					// Temperature2.
					Temperature2    = (ushort)ErrorValue(2100, 0.001);
					// Pressure.
					Pressure	    = (ushort)ErrorValue(1100, 0.005);
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                    if(this.ProcessTime.TotalMilliseconds > limit) {
                        //Device error.
                        this.State  = false;
                        AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    AddDescription(ex.Message);
                }
                if(!this.State) {
                    AddMessage(Resources.DEVICE_ERROR_MESSAGE_MEASURE);
                }
            }
        }
        #endregion
		#region "DISPLAY"
		/// <summary>
		/// Set display.
		/// </summary>
		/// <param name="text">display text.</param>
		override public void SetDisplay(string text)
		{
			// The text is not used. A 60 to 139 ms wait is the only thing that simulates the
			// display call.
			if(_opened) {
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Status.
                    this.ResetStatus();
					// Wait.
					RandomWait(100);
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                }
                catch(Exception ex) {
                    this.State    = false;
                    AddDescription(ex.Message);
                }
                if(!this.State) {
                    AddMessage(Resources.DEVICE_ERROR_MESSAGE_DISPLAY);
                }
			}
        }
        #endregion
		#region "INTERNAL"
        // Reset of data.
        private void ResetData()
        {
            // Status data.
            this.InstantaneousFlow  = 0;
            this.TotalizingFlow     = 0;
            this.Temperature1       = 0;
            this.Temperature2       = 0;
            this.Pressure           = 0;
            this.Aux                = 0;
        }
        // Reset of atmospheric pressure.
        private void ResetAtmosphericPressure()
        {
            this.AtmosphericPressure    = 0;
        }
        // Reset of unit.
        private void ResetUnit()
        {
            // The units stay empty from construction until Open sets them.
            FlowUnit            = "";
            TimeUnit            = "";
        }
		// Random wait.
		private void RandomWait(int basetime)
		{
			// A factor of 0.4 gives from 60 % to just under 140 % of basetime, truncated to whole
			// milliseconds. For example, 200 gives 120 to 279.
			Thread.Sleep((int)ErrorValue(basetime, 0.4));
		}
		// Error value.
		private double ErrorValue(double value, double factor)
		{
			// The factor is scaled to ten-thousandths so that Random.Next can draw an integer
			// spread. A factor under 0.0001 becomes 0; Next(0) returns 0 and the value comes back
			// unchanged.
			int error_value = (int)(factor * 10000);
			// The draw lies in [-error_value, error_value - 1], so the result runs from value × (1
			// - factor) to just below value × (1 + factor). With 1100 and 0.005, error_value is 50
			// and the result is 1094.5 to 1105.39.
			double error	= value * ((_rnd.Next(error_value * 2) - error_value) / 10000.0);
			return (value + error);
		}
		#endregion
	}
}
