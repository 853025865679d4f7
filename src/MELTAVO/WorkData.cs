using System.Collections;
using System.Collections.Generic;

namespace MELTAVO
{
	/// <summary>
	/// Manage all channel data.
	/// </summary>
	internal class WorkData
	{
		#region "PROPERTY"
		/// <summary>
		/// Get data for each channel.
		/// </summary>
		/// <param name="channel_number">
		/// Channel number.
		/// </param>
		/// <returns>
		/// Managed data for each channel is returned.
		/// </returns>
		public ChannelDataManage this[byte channel_number]
		{
			get {
				// Keyed by channel number as added in Initialize, not by array index.
				return _channels[channel_number];
			}
		}
		/// <summary>
		/// Gets external method of record callback.
		/// </summary>
		public ChannelAveraging.StoreCallback RecordCallback { get; private set; }
		#endregion
		#region "FIELD"
		private CmnLib.Collections.HashList<byte, ChannelDataManage> _channels;// Channel data manage.
		#endregion
		#region "CONSTRUCTOR/DESTRUCTOR"
		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkData()
		{
		}
		#endregion
		#region "INITIALIZE"
        /// <summary>
        /// Initialize.
        /// </summary>
		/// <param name="config">
		/// Config.
		/// </param>
		public void Initialize(WorkConfig config)
        {
            // Create and initialize the channel data management class.
			_channels           = new CmnLib.Collections.HashList<byte, ChannelDataManage>(config.General.System.NumberOfChannels);
			for(int i = 0; i < config.General.System.NumberOfChannels; i++) {
				// Reads the first NumberOfChannels entries of Channels, so the array must be at
				// least that long.
				byte n  = config.Channels[i].ChannelNumber;
				var c   = new ChannelDataManage(n);
				// Each channel receives the callback set at this moment, so SetRecordCallback must
				// come first; later calls do not reach existing channels.
				c.RecordCallback	= this.RecordCallback;
				c.Initialize(config);
				_channels.Add(n, c);
			}
		}
		/// <summary>
		/// Initialize all record data.
		/// </summary>
		/// <param name="config">
		/// Configuration.
		/// </param>
		public void InitializeAllRecordData(WorkConfig config)
		{
			if(_channels != null) {
				foreach(var channel in _channels) {
					channel.InitializeRecordData(config);
				}
			}
		}
		#endregion
		#region "GET DATA"
		/// <summary>
		/// Get the data of all channels.
		/// </summary>
		/// <returns>
		/// Channel data array.
		/// </returns>
		public ChannelData[] GetAllChannelData()
		{
			var channels    = new List<ChannelData>();
			// Throws if Initialize has not run, unlike InitializeAllRecordData, which checks for
			// null.
			foreach(var channel in _channels) {
				byte cn = channel.ChannelNumber;
				channels.Add(new ChannelData(cn, channel.Stock));
			}
			return channels.ToArray();
		}
		/// <summary>
		/// Get stored count.
		/// </summary>
		/// <param name="config">
		/// Configuration.
		/// </param>
		/// <returns>
		/// Stored count: if no channels values of stored counts are the same.
		/// </returns>
		public int GetStoredCount(WorkConfig config)
		{
			// Minimum output count over enabled devices, with uint.MaxValue as "none seen".
			// Example: counts 5 and 3 give 3; no enabled device gives 0.
			uint ret    = uint.MaxValue;
			foreach(var channel in _channels) {
				if(config.Channels[WorkConfig.GetChannelIndex(channel.ChannelNumber)].IsEnabledDevice()) {
					if(ret > channel.Record.OutputCount) {
						ret = channel.Record.OutputCount;
					}
				}
			}
			if(ret == uint.MaxValue) {
				ret = 0;
			}
			// In an unchecked context, counts above int.MaxValue become negative.
			return (int)ret;
		}
		#endregion
		#region "ENUMERATOR"
		/// <summary>
		/// Enumerator.
		/// </summary>
		public IEnumerator<ChannelDataManage> GetEnumerator()
		{
			foreach(var channel in _channels) {
				yield return channel;
			}
		}
		#endregion
		#region "CALLBACK"
		/// <summary>
		/// Set the storing callback method.
		/// </summary>
		/// <param name="callback">
		/// Callback data class.
		/// </param>
		public void SetRecordCallback(ChannelAveraging.StoreCallback callback)
		{
			RecordCallback   = callback;
		}
        #endregion
	}
}
