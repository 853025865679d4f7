using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;

using MELTAVO.Properties;
using Devices;

using System.Collections.Concurrent;

namespace MELTAVO
{
	/// <summary>
	/// Work core(calculation process) class.
	/// </summary>
	internal class WorkCore : IDisposable
	{
		private const int  WAIT_INTERVAL    = 10;           //! Wait interval(msec).
		private const float DPI_X_BASE		= 96.0f;		//! DPI x-axis base(96dpi).
		private const float DPI_Y_BASE		= 96.0f;		//! DPI y-axis base(96dpi).
		private const string WORKFOLDER_PARENT = "Beldemex";//! Parent workfolder name.
		private const string ARG_FACTORY_RESET = "/reset";  //! Command line argument(Factory initialization)
		#region "PROPERTY"
		/// <summary>
		/// Get the software product name.
		/// </summary>
		public string Product			{ get; private set; }
		/// <summary>
		/// Get the software version.
		/// </summary>
		public string Version			{ get; private set; }
		/// <summary>
		/// Get the software company name.
		/// </summary>
		public string Company			{ get; private set; }
		/// <summary>
		/// Get the software edition.
		/// </summary>
		public string Edition			{ get; private set; }
		/// <summary>
		/// Get the software copyright.
		/// </summary>
		public string Copyright			{ get; private set; }
		/// <summary>
		/// Obtains whether this is a dedicated version.
		/// </summary>
		public bool IsLimitReleased     { get; private set; }
		/// <summary>
		/// Obtains whether the monitoring process is running.
		/// </summary>
		public bool IsMonitoring {
			get {
				// With no monitor this reports not running rather than throwing.
				return _monitor == null ? false : _monitor.IsAlive;
			}
		}
		/// <summary>
		/// Get whether the monitoring process is completely stopped.
		/// </summary>
		public bool IsMonitoringStopped	{
			get {
				if(_monitor == null) {
					// Also false with no monitor, so a stop is only reported while a monitor
					// object exists; StopMonitoring clears it.
					return false;
				}
				return _monitor.IsInternalStopped;
			}
		}
		/// <summary>
		/// Obtains whether the storing process is running.
		/// </summary>
		public bool IsStoring {
			get {
				return _monitor == null ? false : _monitor.IsStoring;
			}
		}
		/// <summary>
		/// Acquire whether storage processing has been completely stopped.
		/// </summary>
		public bool IsStoringStopped {
			get {
				if(_monitor == null) {
					return false;
				}
				return _monitor.IsStoringStopped;
			}
		}
		/// <summary>
		/// Obtains whether work log(system log) is running.
		/// </summary>
		public bool IsSystemLogging {
			get {
				return _log == null ? false : _log.IsAlive;
			}
		}
		/// <summary>
		/// Get whether the work log(system log) has completely stopped.
		/// </summary>
		public bool IsSystemLoggingStopped {
			get {
				if(_log == null) {
					return false;
				}
				return _log.IsInternalStopped;
			}
		}
		/// <summary>
		/// Gets the number of messages held.
		/// </summary>
		public int MessageCount {
			get {
				// A snapshot only; other threads may enqueue or dequeue right after it is read.
				return _queue.Count;
			}
		}
		/// <summary>
		/// Gets the configuration.
		/// </summary>
		public WorkConfig Config {
			get {
				return _config;
			}
		}
		/// <summary>
		/// Get dpi scale factor.
		/// </summary>
		public SizeF DpiScaleFactor { get; private set; }
		#endregion
		#region "FIELD"
		private SizeF _dpi;								//! Dot per inch.
		private string _application_name	= "";		//! Application name.
		private string _execute_folder		= "";		//! Execute folder.
		private string _work_folder			= "";		//! Work folder.
		private string _document_folder		= "";		//! Document folder.
		private string _config_file			= "";		//! Config file name.
		private Control _owner				= null;		//! For processing main thread and thread synchronization.
		private ConcurrentQueue<WorkCoreMessage> _queue;//! CORE message.
		private WorkConfig _config			= null;		//! Config.
		private WorkMonitor _monitor		= null;		//! Worker.
		private WorkLog _log				= null;		//! Process log.
		#endregion
		#region "CONSTRUCTOR"
		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkCore(Control owner)
		{
			_owner      = owner;

			// Command line argument check.
			var args    = Environment.GetCommandLineArgs();
			// Reset only on an exact, case-sensitive match of any argument, including args[0].
			var reset   = false;
			foreach(var arg in args) {
				if(arg == ARG_FACTORY_RESET) {
					reset   = true;
				}
			}
			// Get dpi scale factor.
			using(Graphics g = _owner.CreateGraphics()) {
				_dpi               = new SizeF(g.DpiX, g.DpiY);
				// Example: a 144 dpi display gives a scale factor of 1.5 on each axis.
				this.DpiScaleFactor = new SizeF(_dpi.Width / DPI_X_BASE, _dpi.Height / DPI_Y_BASE);
			}
			//
			// Create the workfolder and setting file.
			// 
			_queue 			= new ConcurrentQueue<WorkCoreMessage>();
			Assembly assembly = Assembly.GetExecutingAssembly();
			this.Product	= Resources.PRODUCT_NAME;
			AssemblyVersionAttribute version_attribute 		= (AssemblyVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyVersionAttribute));
			// Prefers the AssemblyVersion attribute and falls back to the assembly name's version.
			string version 	= version_attribute == null ? assembly.GetName().Version.ToString() : version_attribute.Version;
			string[] numbers = version.Split('.');
			this.Version	= numbers.Length < 3 ? version : string.Format("{0}.{1}.{2}", numbers[0], numbers[1], numbers[2]);
			AssemblyCopyrightAttribute copyright_attribute 	= (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			this.Copyright 	= copyright_attribute == null ? "" : copyright_attribute.Copyright;
			this.Company 	= Resources.COMPANY;
			_execute_folder     = System.IO.Path.GetDirectoryName(args[0]);
			_application_name   = System.IO.Path.GetFileNameWithoutExtension(args[0]);
			_work_folder        = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			_work_folder        = Path.Combine(_work_folder, WORKFOLDER_PARENT);
			// Work folder is ApplicationData\Beldemex\<application name>; CreateDirectory also
			// creates missing parents.
			_work_folder        = Path.Combine(_work_folder, _application_name);
			if(!Directory.Exists(_work_folder)) {
				Directory.CreateDirectory(_work_folder);
			}
			_document_folder    = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			// Example: application "X" gives "X.A3.config".
			string config_name  = string.Format("{0}.{1}{2}", _application_name, WorkConfig.CONFIG_REVISION, WorkConfig.EXTENSION);
			_config_file        = Path.Combine(_work_folder, config_name);
			// Work log(Starts processing as early as possible).
			StartSystemLogging();
			// Event subscription.
			WorkLog.BeforeFirstOutput += new EventHandler(WorkLog_BeforeFirstOutput);
			// Static events on WorkLog, not on the _log instance.
			WorkLog.ThreadClosing += new EventHandler(WorkLog_ThreadClosing);
			// Load config.
			LoadConfig(reset);
			// Release channel limit.
			ReleaseChannelLimit();
			// Output product information to work log(system log).
			if(_log != null) {
				// Must follow ReleaseChannelLimit, which sets the Edition this reports.
				_log.EnterNextInformation("Software information.", GetSoftwareInformation());
			}
			// Create process.
			_monitor            = null;
		}
		#endregion
		#region "LOG"
		// Before outputing log.
		private void WorkLog_BeforeFirstOutput(object sender, EventArgs e)
		{
			// If the setting file already exists, create a backup.
			if(File.Exists(_config_file)) {
				// Example backup name: "X.A3.config.<KeyName>.bak". File.Copy throws if that file
				// already exists.
				string fn   = string.Format("{0}.{1}.bak", Path.GetFileName(_config_file), WorkLog.KeyName);
				string bf   = Path.Combine(_work_folder, fn);
				File.Copy(_config_file, bf);
			}
		}
		// Log thread closing.
		private void WorkLog_ThreadClosing(object sender, EventArgs e)
		{
			// Logfile organization.
			string key  = string.Format("{0}.*.bak", Path.GetFileName(_config_file));
			// The pattern matches the backups made in WorkLog_BeforeFirstOutput.
			WorkLog.OrganizeFile(_work_folder, key);
		}
		#endregion
		#region "DISPOSE"
		/// <summary>
		/// Release resources.
		/// </summary>
		virtual public void Dispose()
		{
			// Monitoring.
			if(_monitor != null) {
				// Dispose does not save the config; only StopProcess does.
				_monitor.Dispose();
			}
			// Log.
			if(_log != null) {
				_log.Dispose();
			}
		}
		#endregion
		#region "APPLICATION"
		/// <summary>
		/// Stop the work core.
		/// </summary>
		public void StopProcess()
		{
			// Save configuration file.
			SaveConfig();
			// If work log is running.
			if(_log != null) {
				// The log is stopped only after SaveConfig, so a save failure can still be written
				// to it.
				_log.StopProcess();
				_log.Dispose();
				_log    = null;
			}
		}
		#endregion
		#region "CONFIG"
		// Create configuration.
		public void CreateConfig()
		{
			_config = new WorkConfig();
			_config.Initialize();
		}
		/// <summary>
		/// Load configuration file.
		/// </summary>
		/// <param name="reset">
		/// Initialize with factory settings if true.
		/// </param>
		public void LoadConfig(bool reset)
		{
			// Load configuration.
			if(File.Exists(_config_file) && (reset == false)) {
				// Any exception while reading falls back to defaults, and the failure is logged.
				try {
					using(FileStream fs = new FileStream(_config_file, FileMode.Open, FileAccess.Read)) {
						BinaryFormatter bf  = new BinaryFormatter();
						_config             = (WorkConfig)bf.Deserialize(fs);
					}
				}
				catch(Exception ex) {
					var eex = new ExceptionInfo(ex);
					var st  = eex.GetStackInfo();
					AppendLog("[CRE] Config file load failed.", st);
					// AppendLog works here because the constructor starts the log before
					// LoadConfig.
					CreateConfig();
				}
			}
			else {
				// A reset does not delete the file; the next SaveConfig overwrites it.
				CreateConfig();
			}
			// Validation record directory.
			if(!RecordConfig.ValidationPath(_config.General.Record.OutputFolder)
				|| !Directory.Exists(_config.General.Record.OutputFolder))
			{
				// A missing or invalid output folder falls back to the user's Documents folder.
				_config.General.Record.OutputFolder = _document_folder;
			}
		}
		/// <summary>
		/// Save configuration file.
		/// </summary>
		public void SaveConfig()
		{
			try { 
				// Create overwrites any existing file. Errors are only logged, so callers get no
				// failure signal.
				using(FileStream fs = new FileStream(_config_file, FileMode.Create, FileAccess.Write)) { 
					BinaryFormatter bf  = new BinaryFormatter(); 
					bf.Serialize(fs, _config); 
				}
			}
			catch(Exception ex) {
				var eex = new ExceptionInfo(ex);
				var st  = eex.GetStackInfo();
				AppendLog("[CRE] Config file save failed.", st);
			}
		}
		#endregion
		#region "HELP FILE"
		/// <summary>
		/// Get help file path name.
		/// </summary>
		public string GetHelpFile()
		{
			return Path.Combine(_execute_folder, Resources.HELP_FILE);
		}
		#endregion
        #region "CHANNEL"
        /// <summary>
        /// Returns whether the device in the specified channel is valid.
        /// </summary>
        public bool IsEnabledDevice(byte channel_number)
        {
            // A channel number of 0 or above the channel count throws; the null check only covers
            // empty slots.
            var channel = _config.Channels[WorkConfig.GetChannelIndex(channel_number)];
            // Only channel 1 is usable unless the channel limit is released.
            var limit   = channel_number == 1 || this.IsLimitReleased;

            return ((channel != null) && channel.IsEnabledDevice() && limit);
        }
        /// <summary>
        /// Returns whether the sensor in the specified channel is valid.
        /// </summary>
        public bool IsEnabledSensor(byte channel_number)
        {
            var channel = _config.Channels[WorkConfig.GetChannelIndex(channel_number)];
            return ((channel != null) && channel.IsEnabledSensor());
        }
        #endregion
        #region "MONITOR"
        /// <summary>
        /// Start monitoring.
        /// </summary>
        /// <returns>
        /// if success the return value is true.
        /// </returns>
        public bool StartMonitoring()
        {
            var ret = false;
            // If a monitor already exists this returns true without restarting it, so config
            // changes are not applied.
            if(_monitor == null) {
                try {
                    _monitor = new WorkMonitor(_queue, _log);
                    _monitor.StartProcess(_config);
                    ret     = true;
                }
                catch(Exception ex) {
                    var eex = new ExceptionInfo(ex);
                    var st  = eex.GetStackInfo();
                    AppendLog("[CRE] Monitoring stert failed.", st);
                    // A partly started monitor is disposed and cleared so a later call can retry.
                    if(_monitor != null) {
                        _monitor.Dispose();
                        _monitor    = null;
                    }
                }
            }
            else {
                ret     = true;
            }
            return ret;
        }
		/// <summary>
		/// Stop monitoring.
		/// </summary>
		/// <returns>
		/// if success the return value is true.
		/// </returns>
		public bool StopMonitoring()
		{
			bool ret    = false;

			if(_monitor != null) {
				try {
					// Processing.
					_monitor.StopProcess();
					// If StopProcess throws, _monitor stays set and this returns false.
					_monitor.Dispose();
					_monitor        = null;
					ret             = true;
				}
				catch(Exception ex) {
					var eex = new ExceptionInfo(ex);
					var st  = eex.GetStackInfo();
					AppendLog("[CRE] Monitoring stop failed.", st);
				}
			}
			else {
				ret             = true;
			}
			return ret;
		}
		/// <summary>
		/// Start storing.
		/// </summary>
		/// <returns>
		/// if success the return value is true.
		/// </returns>
		public bool StartStoring()
		{
			bool ret    = false;
			if(_monitor != null) {
				// StartStoring is static on WorkMonitor; the instance check only gates the call.
				ret     = WorkMonitor.StartStoring();
			}
			return ret;
		}
		/// <summary>
		/// Stop storing.
		/// </summary>
		/// <returns>
		/// if success the return value is true.
		/// </returns>
		public bool StopStoring()
		{
			bool ret    = false;
			if(_monitor != null) {
				ret     = WorkMonitor.StopStoring();
			}
			return ret;
		}
		/// <summary>
		/// Gets the data of all channels.
		/// </summary>
		/// <returns>
		/// Channel data array.
		/// </returns>
		public ChannelData[] GetAllChannelData()
		{
			if(_monitor == null) {
				// An empty array rather than null when not monitoring.
				return new ChannelData[0];
			}
			return _monitor.GetAllChannelData();
		}
        #endregion
		#region "MESSAGE QUEUEING"
		/// <summary>
		/// Get the core message.
		/// </summary>
		/// <returns>
		/// It returns, if there is no data message returns null.
		/// </returns>
		public WorkCoreMessage GetCoreMessage()
		{
			// Tries three times with 10 ms waits, so the calling thread can block about 30 ms when
			// the queue is empty.
			for(int cnt = 0; cnt < 3 ; cnt++) {
				WorkCoreMessage d;
				if(_queue.TryDequeue(out d)) {
					return d;
				}
				System.Threading.Thread.Sleep(WAIT_INTERVAL);
			}
			return null;
		}
		/// <summary>
		/// Set the core message.
		/// </summary>
		/// <param name="message">
		/// Information.
		/// </param>
		public void SetCoreMessage(WorkCoreMessage message)
		{
			_queue.Enqueue(message);
		}
		#endregion
		#region "SYSTEM LOGGING"
		/// <summary>
		/// Start work log(system log).
		/// </summary>
		/// <returns>
		/// if success the return value is true.
		/// </returns>
		public bool StartSystemLogging()
		{
			bool ret    = false;
			// A second call keeps the running log and returns false.
			if(_log == null) {
				_log    = new WorkLog();
				_log.StartProcess(Path.Combine(_work_folder, "LOG.txt"));
				ret     = true;
			}
			return ret;
		}
		/// <summary>
		/// Stop work log(system log).
		/// </summary>
		/// <returns>
		/// if success the return value is true.
		/// </returns>
		public bool StopSystemLogging()
		{
			bool ret    = false;
			if(_log != null) {
				_log.StopProcess();
				_log.Dispose();
				_log    = null;
				ret     = true;
			}
			return ret;
		}

        /// <summary>
        /// Gets the software information as a string array.
        /// </summary>
        /// <returns>
        /// Software information.
        /// </returns>
        public string[] GetSoftwareInformation()
        {
            string[] infos  = new List<string> {
                "Config: " + Path.GetFileName(_config_file),
                "Version: " + this.Version,
                "Edition: " + this.Edition,
                "Product: " + this.Product,
                "Company: " + this.Company,
            }.ToArray();
            return infos;
        }
        /// <summary>
        /// Append information of work log(system log).
        /// </summary>
        /// <param name="message">
        /// Log message.
        /// </param>
        public void AppendLog(string message)
        {
			AppendLog(message, null);
        }
        /// <summary>
        /// Append information of work log(system log).
        /// </summary>
        /// <param name="message">
        /// Log message.
        /// </param>
        /// <param name="descriptions">
        /// Error description.
        /// </param>
        public void AppendLog(string message, string[] descriptions)
        {
            // Messages are dropped while no log is running, for example after StopProcess.
            if(_log != null) { _log.AppendLogRequest(message, descriptions); }
        }
        #endregion
		#region "SETTING(COMBINATION LEAK DETECTOR)"
		/// <summary>
		/// Set to limited release version.
		/// </summary>
		public void ReleaseChannelLimit()
		{
			// Limited release version.
			IsLimitReleased	= _config.General.System.IsLimitReleased();
			// Reads the loaded config, so it must run after LoadConfig, and again if the config
			// changes.
			if(IsLimitReleased) {
				Edition			= Resources.EDITION_MULTI;
			}
			else {
				Edition			= Resources.EDITION_SINGLE;
			}
		}
		#endregion
    }
}
