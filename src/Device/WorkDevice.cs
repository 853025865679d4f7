using System;
using System.Windows.Forms;
using System.Collections.Generic;

using MELTAVO.Properties;

namespace MELTAVO
{
    /// <summary>
    /// Provides a device abstraction layer.
    /// </summary>
    internal abstract class WorkDevice : IWorkDevice, IDisposable
    {
        #region "PROPERTY"
        /// <summary>
        /// Device type ID.
        /// </summary>
        public DeviceTypes DeviceTypeId { get; protected set; }
		/// <summary>
		/// Device name.
		/// </summary>
		public string Name { get; protected set; }
        /// <summary>
        /// Gets whether it is right.
        /// </summary>
		public bool State { get; protected set; }
        /// <summary>
        /// Error messages.
        /// </summary>
        public string[] Messages
        {
            get {
                // Returns a copy, so callers cannot change the list, and ResetStatus does not
                // empty an array already handed out.
                return _messages.ToArray();
            }
        }
		/// <summary>
		/// Processing time.
		/// </summary>
		public TimeSpan ProcessTime { get; protected set; }
        #endregion
		#region "FIELD"
        /// <summary>
        /// Created in the constructor and never replaced, so Messages is never null.
        /// </summary>
        private List<string> _messages;     // Messages.
		#endregion
        #region "CONSTRUCTOR"
        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkDevice()
        {
            _messages = new List<string>();
        }
        #endregion
        #region "DISPOSE"
        /// <summary>
        /// Release resources.
        /// </summary>
        virtual public void Dispose()
        {
        }
        #endregion
        #region "METHOD"
        /// <summary>
        /// OPEN.
        /// </summary>
        /// <param name="limit"></param>
        abstract public void Open(int limit);
        /// <summary>
        /// CLOSE.
        /// </summary>
        /// <param name="limit"></param>
        abstract public void Close(int limit);
		/// <summary>
		/// Measurement.
		/// </summary>
        /// <param name="limit"></param>
		abstract public void Measurement(int limit);
		/// <summary>
		/// Set display.
		/// </summary>
		/// <param name="text">display text.</param>
		virtual public void SetDisplay(string text)
        {
        }
        /// <summary>
        /// Reset of status.
        /// </summary>
        protected void ResetStatus()
        {
            // Until this first runs, State is false and ProcessTime is zero, the type defaults.
            State   = true;
            _messages.Clear();
            ProcessTime = TimeSpan.Zero;
        }
        /// <summary>
        /// Add description.
        /// </summary>
        protected void AddDescription(string description)
        {
			// Added as given, without the device name.
			_messages.Add(description);
        }
        /// <summary>
        /// Add message.
        /// </summary>
        protected void AddMessage(string message)
        {
            // For example, "Timeout" from a device named "M1" becomes "Timeout [M1]". A null Name
            // gives "Timeout []".
            _messages.Add(string.Format("{0} [{1}]", message, this.Name));
        }
        #endregion
    }
}
