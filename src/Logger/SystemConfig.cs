/*
 * Holds the basic system settings: channel count, monitoring cycle in milliseconds, LCD screen
 * rotation, and the base font that frmMain applies to its window. The class is serializable, but
 * _limit_released is marked NonSerialized. That flag is never written with the configuration, and
 * after deserialization it keeps the field default of false. Within this class the flag is only
 * copied or set to false, and IsLimitReleased reads it.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     システム設定情報クラス
    /// </summary>
    [Serializable]
    public class SystemConfig : IConfig
    {
        /// <summary>
        ///     チャンネル数取得／設定
        /// </summary>
        public Byte NumberOfChannels
        {
            get;
            set;
        }

        /// <summary>
        ///     モニタリング周期[ms]取得／設定
        /// </summary>
        public UInt16 MonitoringCycleTime
        {
            get;
            set;
        }

        /// <summary>
        ///     LCD表示切替周期（表示１画面あたりの周期数）取得／設定
        /// </summary>
        public UInt16 RotationCycle
        {
            get;
            set;
        }

        /// <summary>
        ///     基本フォント名取得／設定
        /// </summary>
        public String FontName
        {
            get;
            set;
        }

        /// <summary>
        ///     基本フォントサイズ取得／設定
        /// </summary>
        public Single FontSize
        {
            get;
            set;
        }

        /// <summary>
        ///     チャンネル制限解除フラグ（単一チャンネル版は解除しない）
        /// </summary>
        [NonSerialized]
        private Boolean _limit_released;

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public SystemConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public SystemConfig(SystemConfig source)
        {
            NumberOfChannels = source.NumberOfChannels;
            MonitoringCycleTime = source.MonitoringCycleTime;
            RotationCycle = source.RotationCycle;
            FontName = source.FontName;
            FontSize = source.FontSize;
            // The copy constructor copies the flag directly, so in-memory copies keep its state
            // even though serialization drops it.
            _limit_released = source._limit_released;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Defaults are 4 channels, a 1000 ms cycle, 5 cycles per LCD screen and a 9-point
            // font.
            NumberOfChannels = 4;
            MonitoringCycleTime = 1000;
            RotationCycle = 5;
            FontName = "MS UI Gothic";
            FontSize = 9;
            _limit_released = false;
        }

        /// <summary>
        ///     チャンネル制限が解除されているかの取得
        /// </summary>
        /// <returns>
        ///     解除されていれば true（単一チャンネル版では false）
        /// </returns>
        public Boolean IsLimitReleased()
        {
            return _limit_released;
        }
    }
}
