/*
 * Wraps a standard-counter device reached through a named port and exposes its latest reading.
 * Open connects, reads one data reply, then resets and starts the integrator; Measurement reads a
 * fresh data reply; Close stops the integrator and closes the port. Each of these calls first
 * clears the inherited status and the stored reply. It then records each failed step as a
 * description and a single summary message, and times the call against the limit in milliseconds.
 * The flow and unit getters read from the stored reply, so they return 0 or "" whenever none is
 * held.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MELTAVO.Properties;
using Devices;

namespace MELTAVO
{
    /// <summary>
    /// Control of standard device.
    /// </summary>
    internal class WorkDeviceStf : WorkDevice, IStandardCounter
    {
        #region "PROPERTY"
        /// <summary>
        /// Get the instantaneous flow rate（m3）.
        /// </summary>
        public double InstantaneousFlow
        {
            get {
                // _data is null before the first good read, after Close, and after a Measurement
                // whose reply was empty or threw, because Open, Close and Measurement all clear it
                // first.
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
                return _data.TotalizingFlow; 
            }
        }
        /// <summary>
        /// Get the flow rate unit.
        /// </summary>
        public string FlowUnit
        {
            get {
                // The units come from the same data reply as the flow values, so they read ""
                // exactly when the flows read 0 because no reply is held.
                if(_data == null) { return ""; }
                return _data.FlowUnit; 
            }
        }
        /// <summary>
        /// Get the time unit.
        /// </summary>
        public string TimeUnit
        {
            get { 
                if(_data == null) { return ""; }
                return _data.TimeUnit; 
            }
        }
        #endregion
        #region "FIELD"
        /// <summary>
        /// _device is created by the constructor and released only by Dispose. _opened decides
        /// which calls do anything: Open runs only while it is false, and Close and Measurement run
        /// only while it is true. A skipped call leaves State, Messages and ProcessTime as the
        /// previous call left them.
        /// </summary>
        private string _port        = "";   // port name.
        private BeldemexStf _device = null;// Device.
        private bool _opened        = false;// Opened flag.
        // Current data.
        private BeldemexStf.ResponseData _data = null;
        #endregion
        #region "CONSTRUCTOR/DESTRUCTOR"
        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkDeviceStf(string port, string name)
        {
            _port           = port;
            // Creating the device object does not open the port; that happens in Open.
            _device         = new BeldemexStf();
			this.DeviceTypeId	= DeviceTypes.StandardCounter;
			this.Name			= name;
            // Status.
            this.ResetStatus();
            // Data.
            ResetData();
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
                    // Reset.
                    ResetStatus();
                    // Data.
                    ResetData();
                    // Open.
                    _device.Open(_port);
                    // This is set as soon as the port opens, before the reads below. A failed unit
                    // read or integrator step still leaves the device counted as open, so Close
                    // has to run before Open will do anything again.
                    _opened  = true;
                    // Unit.
                    string rd   = _device.RequestData();
                    // An empty reply leaves _data null and marks the call failed. The integrator
                    // steps still run, so every failing step adds its own description.
                    if(rd.Length > 0) {
                        _data   = new BeldemexStf.ResponseData(rd);
                    }
                    else {
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_UNIT);
                    }
                    // Pulse reset.
                    if(!_device.ResetIntegrator()) {
                        // A false return from the integrator reset is recorded, but it does not
                        // stop the start step from being tried.
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_RESET);
                    }
                    // Pulse start.
                    if(!_device.StartIntegrator()) {
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_START);
                    }
                    // Processing time.
                    this.ProcessTime    = (DateTime.Now - dt);
                    // The elapsed time covers everything from before the reset to the last device
                    // call. For example, with limit 500 and 730.4 ms elapsed, State becomes false
                    // and a description with 730.4 is added.
                    if(this.ProcessTime.TotalMilliseconds > limit) {
                        //Device error.
                        this.State  = false;
                        AddDescription(string.Format(Resources.DEVICE_ERROR_DESCRIPTION_TIMEOVER, this.ProcessTime.TotalMilliseconds));
                    }
                }
                catch(Exception ex) {
                    //Device error.
                    this.State  = false;
                    // An exception skips the remaining steps and the timing check. ProcessTime
                    // therefore keeps the zero set by ResetStatus.
                    AddDescription(ex.Message);
                }
                if(!this.State) {
                    // The summary is added after all descriptions and is tagged with Name by
                    // AddMessage, so Messages lists the causes first.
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
                    // Reset.
                    ResetStatus();
                    // Data.
                    ResetData();
                    // Pulse stop.
                    if(!_device.StopIntegrator()) {
                        // A failed integrator stop is recorded, but the port is still closed.
                        this.State  = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_STOP);
                    }
                    // Close.
                    _device.Close();
                    // If _device.Close throws, this line is not reached. _opened stays true, so
                    // Close can be called again.
                    _opened  = false;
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
                string response = "";
                try {
                    // Start processing timekeeping.
                    DateTime dt = DateTime.Now;
                    // Reset.
                    ResetStatus();
                    // Data.
                    ResetData();
                    // Measurement.
                    response    = _device.RequestData();
                    // Any non-empty reply is parsed into a new data object; an empty reply leaves
                    // the getters at 0 and "".
                    if(response.Length > 0) {
                        _data   = new BeldemexStf.ResponseData(response);
                    }
                    else {
                        this.State    = false;
                        AddDescription(Resources.DEVICE_ERROR_DESCRIPTION_MEASUREMENT);
                    }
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
        #region "INTERNAL"
        // Reset of data.
        private void ResetData()
        {
            // Clearing to null is what makes every getter fall back to 0 or "".
            _data   = null;
        }
        #endregion
    }
}
