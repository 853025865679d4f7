/*
 * Groups five sub-configurations: system, record, correction switch, chart and display. Their
 * setters are private, so only Initialize or the copy constructor fill them. The default
 * constructor leaves them all null until Initialize runs.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     一般設定情報クラス
    /// </summary>
    [Serializable]
    public class GeneralConfig : IConfig
    {
        /// <summary>
        ///     システム設定取得／設定
        /// </summary>
        public SystemConfig System
        {
            get;
            private set;
        }

        /// <summary>
        ///     記録設定取得／設定
        /// </summary>
        public RecordConfig Record
        {
            get;
            private set;
        }

        /// <summary>
        ///     補正可否設定取得／設定
        /// </summary>
        public CorrectionSwitchConfig Switch
        {
            get;
            private set;
        }

        /// <summary>
        ///     チャート設定取得／設定
        /// </summary>
        public ChartConfig Chart
        {
            get;
            private set;
        }

        /// <summary>
        ///     表示設定取得／設定
        /// </summary>
        public DisplayConfig Display
        {
            get;
            private set;
        }

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public GeneralConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public GeneralConfig(GeneralConfig source)
        {
            // Each part comes from its own copy constructor, so the copy holds separate
            // sub-configuration objects from the source.
            System = new SystemConfig(source.System);
            Record = new RecordConfig(source.Record);
            Switch = new CorrectionSwitchConfig(source.Switch);
            Chart = new ChartConfig(source.Chart);
            Display = new DisplayConfig(source.Display);
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Each part is created and then initialized, because a default constructor alone, as
            // SystemConfig's shows, sets no values.
            System = new SystemConfig();
            System.Initialize();

            Record = new RecordConfig();
            Record.Initialize();

            Switch = new CorrectionSwitchConfig();
            Switch.Initialize();

            Chart = new ChartConfig();
            Chart.Initialize();

            Display = new DisplayConfig();
            Display.Initialize();
        }
    }
}
