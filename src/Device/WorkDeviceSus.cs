/*
 * Wraps an extended (ultrasonic) counter device reached through a named port and exposes its flow,
 * temperatures, pressure, auxiliary value, atmospheric pressure and units. It keeps three separate
 * replies. The data reply is refreshed by each Measurement. The atmospheric reply is requested in
 * Measurement only when the sensor switch allows it. The unit reply is read once in Open and kept
 * until Close. Open, Close, Measurement and SetDisplay each clear the inherited status first and
 * report failures as descriptions plus one summary message. Open, Close and Measurement also time
 * themselves against a limit in milliseconds. Getters return 0 or "" while their reply is null.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MELTAVO.Properties;
using Devices;

namespace MELTAVO
{
    /// <summary>
    /// Control of ultra sonic device.
    /// </summary>
    internal class WorkDeviceSus : WorkDevice, IExtendCounter
    {
        #region "PROPERTY"
        /// <summary>
        /// Get the instantaneous flow rate（m3）.
        /// </summary>
        public double InstantaneousFlow
        {
            get {
                // These data getters read 0 before the first good Measurement, after Close, and
                // after a Measurement whose data reply was empty or threw.
                if(_data == null) { return 0; }
                return _data.InstantaneousFlow;
            }

        }
        /// <summary>
        /// Get the totalizing flow rate（m3）.
        /// </summary>
        public double TotalizingFlow
        {
            get { 
                if(_data == null) { return 0; }
                return _data.TotalizingFlow;    }

        }
        /// <summary>
        /// Get the temperature1.
        /// </summary>
        public ushort Temperature1
        {
            get {
                if(_data == null) { return 0; }
                return _data.Temperature1;
            }
        }
        /// <summary>
        /// Get the temperature 2.
        /// </summary>
        public ushort Temperature2
        {
            get {
                if(_data == null) { return 0; }
                return _data.Temperature2;
            }
        }
        /// <summary>
        /// Get the pressure.
        /// </summary>
        public ushort Pressure
        {
            get {
                if(_data == null) { return 0; }
                return _data.Pressure;
            }
        }
        /// <summary>
        /// Get the auxiliary.
        /// </summary>
        public ushort Aux
        {
            get {
                if(_data == null) { return 0; }
                return _data.Aux;
            }
        }
        /// <summary>
        /// Get the atmosphere pressure.
        /// </summary>
        public double AtmosphericPressure
        {
            get {
                // The atmospheric value comes from its own reply, which is filled only when the
                // sensor switch is enabled and the data step succeeded. Otherwise it reads 0,
                // because each Measurement clears it.
                if(_atm == null) {
                    return 0;
                }
                return _atm.AtmosphericPressure;
            }
        }
        /// <summary>
        /// Get the flow rate unit.
        /// </summary>
        public string FlowUnit
        {
            get {
                // The units come from the reply read in Open. Measurement does not clear it, so
                // the units stay available across failed measurements until Close or the next
                // Open.
                if(_unit == null) { return ""; }
                return _unit.FlowUnit;
            }
        }
        /// <summary>
        /// Get the time unit.
        /// </summary>
        public string TimeUnit
        {
            get {
                if(_unit == null) { return ""; }
                return _unit.TimeUnit;
            }
        }
        #endregion
        #region "FIELD"
        /// <summary>
        /// _opened decides which calls do anything: Open runs only while it is false, and Close,
        /// Measurement and SetDisplay run only while it is true.
        /// </summary>
        private string _port        = "";   // port name.
        private BeldemexSus _device = null;// Device.
        private bool _opened        = false;// Opened flag.
        // Current data.
        private BeldemexSus.ResponseData _data = null;
        // Atmosphere.
        private BeldemexSus.ResponseAtmospheric _atm = null;
        // Unit.
        private BeldemexSus.ResponseUnit _unit = null;
        // Sensor switch.
        private SensorSwitchConfig _switch = null;
        #endregion
        #region "CONSTRUCTOR/DESTRUCTOR"
        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkDeviceSus(string port, string name, SensorSwitchConfig sw)
        {
            _port           = port;
            _device         = new BeldemexSus();
            // Only the reference is kept, and its EnableAtmospericSensor flag is read on every
            // Measurement. A later change to that same object therefore affects the next
            // measurement.
            _switch         = sw;
			this.DeviceTypeId	= DeviceTypes.ExtendCounter;
			this.Name			= name;
            // Status.
            this.ResetStatus();
            // Data.
            ResetData();
            // All three replies start null, so every getter returns 0 or "" until the device is
            // opened and read.
            ResetAtmosphericPressure();
            ResetUnit();
        }
        /// <summary>
        /// Release resources.
        /// </summary>
        override public void Dispose()
        {
            // Dispose neither stops the integrator nor closes the port. The null check turns a
            // second Dispose into a no-op.
            if(_device != null) {
                _device.Dispose();
                _device     = null;
            }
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
                    // The unit reply is also cleared, so a failed unit read in this call leaves
                    // the units at "" rather than showing older values.
                    ResetAtmosphericPressure();
                    ResetUnit();
                    // Open.
                    _device.Open(_port);
                    // This is set as soon as the port opens. Failures in the integrator or unit
                    // steps below still leave the device counted as open, so Close has to run
                    // before Open will work again.
                    _opened  = true;
                    // Pulse reset.
                    if(!_device.ResetIntegrator()) {
                        // A failed integrator reset is recorded, and the start and unit steps are
                        // still tried.
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_RESET);
                    }
                    // Pulse start.
                    if(!_device.StartIntegrator()) {
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_START);
                    }
                    // Unit.
                    string resp     = _device.RequestUnit();
                    // An empty unit reply leaves FlowUnit and TimeUnit at "" for the whole open
                    // session, because Measurement never rereads the units.
                    if(resp.Length > 0) {
                        _unit   = new BeldemexSus.ResponseUnit(resp);
                    }
                    else {
                        this.State    = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_UNIT);
                    }
                    // Processing time.
                    this.ProcessTime = (DateTime.Now - dt);
                    // For example, with limit 1000 and 1180.2 ms elapsed, State becomes false and
                    // a description with 1180.2 is added, even if every device step succeeded.
                    if(this.ProcessTime.TotalMilliseconds > limit) {
                        //Device error.
                        this.State  = false;
                        AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    // An exception skips the remaining steps and the timing check, leaving
                    // ProcessTime at zero.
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
            // Close also clears the units and the atmospheric reply, so every getter reads 0 or ""
            // after it.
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
                    // Pulse stop.
                    if(!_device.StopIntegrator()) {
                        // A failed integrator stop is recorded, but the port is still closed.
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_STOP);
                    }
                    // Close.
                    _device.Close();
                    // If _device.Close throws, _opened stays true and Close can be called again.
                    _opened  = false;
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                    // The timeout check here works as in Open.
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
                // Start processing timekeeping.
                DateTime dt = DateTime.Now;
                // Status.
                this.ResetStatus();
                // Data.
                ResetData();
                // The unit reply is deliberately left as it is, because only Open reads it.
                ResetAtmosphericPressure();
                // Status data.
                string resp = "";
                // The data request has its own try block, so an exception here still lets the
                // timing check below run and set ProcessTime.
                try {
                    resp        = _device.RequestData();
                    if(resp.Length > 0) {
                        _data   = new BeldemexSus.ResponseData(resp);
                    }
                    else {
                        this.State    = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_MEASUREMENT);
                   }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    AddDescription(ex.Message);
                }
                // Atmosphere.
                string atm  = "";
                try {
                    // The atmosphere is requested only when the switch enables it and State is
                    // still true. For example, if the sensor is enabled but the data reply came
                    // back empty, State is already false, this step is skipped, and
                    // AtmosphericPressure reads 0.
                    if(_switch.EnableAtmospericSensor && this.State) {
                        atm     = _device.RequestAtmosphericPressure();
                        if(atm.Length > 0) {
                            _atm    = new BeldemexSus.ResponseAtmospheric(atm);
                        }
                        else {
                            this.State    = false;
                            AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_ATMOSPHERIC);
                        }
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    AddDescription(ex.Message);
                }
                // Processing time.
                this.ProcessTime = (DateTime.Now - dt);
                // This check sits outside both try blocks, so ProcessTime is set and the limit is
                // checked on every Measurement, including ones that threw.
                if(this.ProcessTime.TotalMilliseconds > limit) {
                    //Device error.
                    this.State  = false;
                    AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                }
                // One summary message covers the data, atmosphere and timing failures together,
                // after their descriptions.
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
            // If the device is open.
            if(_opened) {
                // SetDisplay takes no limit and does no timeout check, so State becomes false only
                // when the display call throws. Its ResetStatus also clears the messages left by
                // the previous Measurement.
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Status.
                    this.ResetStatus();
					// Display.
					_device.SetDisplay(text);
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                }
                catch(Exception ex) {
                    // ProcessTime stays at zero when the display call throws, because it is
                    // assigned only after the call returns.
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
            // Clearing to null is what makes the data getters fall back to 0.
            _data   = null;
        }
        // Reset of atmospheric pressure.
        private void ResetAtmosphericPressure()
        {
            // A null atmospheric reply makes AtmosphericPressure read 0.
            _atm    = null;
        }
        // Reset of unit.
        private void ResetUnit()
        {
            // A null unit reply makes FlowUnit and TimeUnit read "".
            _unit   = null;
        }
        #endregion
    }
}
