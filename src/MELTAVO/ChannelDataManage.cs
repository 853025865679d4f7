/*
 * Holds one channel's number, the data it currently shows and records, and the averaging object
 * that records it. Build it with the channel number, set RecordCallback, then call Initialize.
 * Initialize makes a fresh ExtendData and rebuilds Record from the channel's config entry and a
 * record cycle derived from the monitoring cycle time.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    /// チャンネルされるデータの管理
    /// </summary>

    class ChannelDataManage
    {
        #region プロパティ

        /// <summary>
        /// チャンネル番号
        /// </summary>

        public Byte ChannelNumber { get; private set; }

        /// <summary>
        /// 表示、記録対象データ
        /// </summary>

        public ExtendData Stock { get; private set; }

        /// <summary>
        /// 記録
        /// </summary>

        public ChannelAveraging Record { get; private set; }

        /// <summary>
        /// コールバック
        /// </summary>

        public ChannelAveraging.StoreCallback RecordCallback { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public ChannelDataManage(byte channel_number)
        {
            // The channel number is fixed for the object's lifetime, and it is the key used to
            // find this channel's entry in the config.
            ChannelNumber = channel_number;
        }

        /// <summary>
        /// 初期化
        /// </summary>

        public void Initialize(WorkConfig config)
        {
            // Each call replaces Stock, so any values held from before are dropped.
            Stock = new ExtendData();

            InitializeRecordData(config);
        }

        /// <summary>
        /// 記録用データ管理の初期化
        /// </summary>

        public void InitializeRecordData(WorkConfig config)
        {
            int index = WorkConfig.GetChannelIndex(ChannelNumber);
            ChannelConfig channel = config.Channels[index];

            // The record settings turn the monitoring cycle time into the cycle that
            // ChannelAveraging is built with.
            int cycle = config.General.Record.GetRecordCycle(config.General.System.MonitoringCycleTime);

            // The delegate in RecordCallback at this moment is handed to the new ChannelAveraging.
            // Assigning RecordCallback later does not reach this Record until InitializeRecordData
            // runs again.
            Record = new ChannelAveraging(channel, cycle, RecordCallback);

            Record.Initialize();
        }
    }

}
