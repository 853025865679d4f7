/*
 * Message types passed between processing parts, all rooted at WorkMessage, in three families.
 * Core messages are notices with a place, state and stack text; copied measurement data; and
 * stored counts. Monitor messages are per channel and gather text lines, a health flag and a
 * processing time. Store messages are per channel and either carry a StoreData row or mark a
 * channel's end. Both monitor and store messages take their channel number and key name from a
 * ChannelConfig when constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTAVO
{
    /// <summary>
    /// 処理メッセージ
    /// </summary>
    
    public abstract class WorkMessage
    {
    }

    /// <summary>
    /// コアメッセージ
    /// </summary>

    abstract class WorkCoreMessage : WorkMessage
    {
    }

    /// <summary>
    /// 通知メッセージ
    /// </summary>

    class NoticeMessage : WorkCoreMessage
    {
        #region プロパティ

        /// <summary>
        /// 処理場所
        /// </summary>

        public WorkPlace Place { get; private set; }

        /// <summary>
        /// 処理状態
        /// </summary>

        public WorkState State { get; private set; }

        /// <summary>
        /// メッセージ
        /// </summary>

        public string Message { get; set; }

        /// <summary>
        /// 詳細(スタック参照)
        /// </summary>

        public string[] Descriptions { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public NoticeMessage(WorkPlace place, WorkState state)
        {
            // Place and state are fixed at construction. Message stays settable and starts empty.
            Place = place;
            State = state;

            Message = "";
            // Descriptions starts as an empty array rather than null, so readers can enumerate it
            // before SetDescriptions is called.
            Descriptions = new string[0];
        }

        /// <summary>
        /// コールスタック
        /// </summary>

        public void SetDescriptions(string[] messages)
        {
            // 反転
            Array.Reverse(messages);

            // Array.Reverse works in place, so the caller's array is reversed and then kept by
            // reference. For example, ["a","b","c"] becomes ["c","b","a"] both here and for the
            // caller. A null argument makes Array.Reverse throw ArgumentNullException.
            Descriptions = messages;
        }
    }

    /// <summary>
    /// 流量と標準値、センサー温度と圧力を組み合わせたデータ
    /// </summary>

    class DataMessage : WorkCoreMessage, 
                        IChannelData, 
                        IExtendData, 
                        IStandardData
    {
        #region IChannelData メンバ

        public Byte ChannelNumber { get; private set; }

        #endregion

        #region IExtendData メンバ

        /// <summary>
        /// 識別情報
        /// </summary>

        public IdentificationData Identification { get; private set; }

        /// <summary>
        /// 流量と標準値
        /// </summary>

        public SampledData Sampled { get; private set; }

        /// <summary>
        /// センサーの温度と圧力
        /// </summary>

        public SensorData Sensor { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataMessage(MeasuredChannelMessage measured)
        {
            // The channel number is a value type and is copied as is.
            ChannelNumber = measured.ChannelNumber;

            // 参照ではなく、コピーで問題ない為
            Identification = new IdentificationData(measured.Identification);
            Sampled = new SampledData(measured.Sampled);
            Sensor = new SensorData(measured.Sensor);
        }
    }

    /// <summary>
    /// 記録数
    /// </summary>

    class StoredMessage : WorkCoreMessage
    {
        #region プロパティ

        public int StoredCount { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public StoredMessage(int count)
        {
            // The count is stored exactly as given.
            StoredCount = count;
        }
    }

    /// <summary>
    /// 監視メッセージ
    /// </summary>

    class WorkMonitorMessage : WorkMessage
    {
        #region フィールド

        /// <summary>
        /// Backing list that is only appended to. Readers get copies of it through Messages.
        /// </summary>
        private List<string> _messages;

        #endregion

        #region プロパティ

        /// <summary>
        /// チャンネル番号
        /// </summary>

        public Byte ChannelNumber { get; private set; }

        /// <summary>
        /// キー名
        /// </summary>

        public string KeyName { get; private set; }

        /// <summary>
        /// 正常かどうかの状態
        /// </summary>

        public bool State { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>

        public string[] Messages { get { return _messages.ToArray(); } }

        /// <summary>
        /// 処理時間
        /// </summary>

        public TimeSpan ProcessTime { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        
        public WorkMonitorMessage(ChannelConfig channel)
        {
            // The list must exist before any of the Add methods run.
            _messages = new List<string>();

            ChannelNumber = channel.ChannelNumber;
            KeyName = channel.KeyName;
            // State starts true and stays true unless a caller sets it.
            State = true;
        }

        /// <summary>
        /// メッセージを追加(キー名付き)
        /// </summary>

        public void AddMessage(string messages)
        {
            // Appends the key name in brackets. For example, "Timeout" for key "CH1" is stored as
            // "Timeout [CH1]".
            _messages.Add(string.Format("{0} [{1}]", messages, KeyName));
        }

        /// <summary>
        /// 説明を追加
        /// </summary>

        public void AddDescription(string description)
        {
            // Added as given, without the key name.
            _messages.Add(description);
        }

        /// <summary>
        /// 説明を追加
        /// </summary>

        public void AddDescriptions(string[] descriptions)
        {
            // Appends the items in order. A null array makes AddRange throw ArgumentNullException.
            _messages.AddRange(descriptions);
        }
    }

    /// <summary>
    /// 監視チャンネルオープン
    /// </summary>

    class OpenedChannelMessage : WorkMonitorMessage,
                                IStandardData
    {
        #region IExtendData メンバ

        /// <summary>
        /// 識別情報
        /// </summary>

        public IdentificationData Identification { get; private set; }

        /// <summary>
        /// 流量と標準値
        /// </summary>

        public SampledData Sampled { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public OpenedChannelMessage(ChannelConfig channel)
            : base(channel)
        {
            // Starts with newly constructed identification and sampled data. Unlike
            // MeasuredChannelMessage, it has no sensor data.
            Identification = new IdentificationData();
            Sampled = new SampledData();
        }
    }

    /// <summary>
    /// 監視チャンネルクローズ
    /// </summary>

    class ClosedChannelMessage : WorkMonitorMessage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>

        public ClosedChannelMessage(ChannelConfig channel)
            : base(channel)
        {
        }
    }

    /// <summary>
    /// 測定チャンネル
    /// </summary>

    class MeasuredChannelMessage : WorkMonitorMessage, 
                                   IChannelData, 
                                   IExtendData, 
                                   IStandardData
    {
        #region IExtendData メンバ

        /// <summary>
        /// 識別情報
        /// </summary>

        public IdentificationData Identification { get; private set; }

        /// <summary>
        /// 流量と標準値
        /// </summary>

        public SampledData Sampled { get; private set; }

        /// <summary>
        /// センサーの温度と圧力
        /// </summary>

        public SensorData Sensor { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public MeasuredChannelMessage(ChannelConfig channel)
            : base(channel)
        {
            // Newly constructed identification, sampled and sensor data. DataMessage builds its
            // copies from these three objects.
            Identification = new IdentificationData();
            Sampled = new SampledData();
            Sensor = new SensorData();
        }
    }

    /// <summary>
    /// 保存メッセージ
    /// </summary>
    class WorkStoreMessage : WorkMessage
    {
        #region プロパティ

        /// <summary>
        /// チャンネル番号
        /// </summary>

        public Byte ChannelNumber { get; private set; }

        /// <summary>
        /// キー名
        /// </summary>

        public string KeyName { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public WorkStoreMessage(ChannelConfig channel)
        {
            // Store messages identify their channel the same way monitor messages do.
            ChannelNumber = channel.ChannelNumber;
            KeyName = channel.KeyName;
        }
    }

    /// <summary>
    /// 保存チャンネルデータ
    /// </summary>

    class StoreChannelDataMessage : WorkStoreMessage
    {
        #region プロパティ

        /// <summary>
        /// データ
        /// </summary>

        public StoreData Data { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public StoreChannelDataMessage(ChannelConfig channel, StoreData data)
            : base(channel)
        {
            // The StoreData object is kept by reference, not copied.
            Data = data;
        }
    }

    /// <summary>
    /// 保存チャンネル終了メッセージ
    /// </summary>

    class StoreChannelCloseMessage : WorkStoreMessage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>

        public StoreChannelCloseMessage(ChannelConfig channel) 
            : base(channel)
        {
        }
    }
}
