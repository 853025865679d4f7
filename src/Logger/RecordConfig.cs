using System;
using System.Collections.Generic;
using System.IO;

namespace MELTAVO
{
    /// <summary>
    ///     記録設定情報クラス
    /// </summary>
    [Serializable]
    public class RecordConfig : IConfig
    {
        #region プロパティ

        /// <summary>
        ///     出力方法ID取得／設定
        /// </summary>
        public OutputMethod OutputMethodId
        {
            get;
            set;
        }

        /// <summary>
        ///     出力先フォルダ取得／設定
        /// </summary>
        public String OutputFolder
        {
            get;
            set;
        }

        /// <summary>
        ///     基本ファイル名取得／設定
        /// </summary>
        public String BaseFilename
        {
            get;
            set;
        }

        /// <summary>
        ///     記録周期ID取得／設定
        /// </summary>
        public RecordCycle RecordCycleId
        {
            get;
            set;
        }

        /// <summary>
        ///     モニタリング開始時の自動記録フラグ取得／設定
        /// </summary>
        public Boolean AutoLogging
        {
            get;
            set;
        }

        /// <summary>
        ///     記録件数（0は無制限）取得／設定
        /// </summary>
        public UInt16 NumberOfRecords
        {
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public RecordConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public RecordConfig(RecordConfig source)
        {
            // Every property is an enum, a Boolean, a UInt16 or an immutable String. This
            // member-wise copy therefore leaves nothing shared that either side could change under
            // the other.
            OutputMethodId = source.OutputMethodId;
            OutputFolder = source.OutputFolder;
            BaseFilename = source.BaseFilename;
            RecordCycleId = source.RecordCycleId;
            AutoLogging = source.AutoLogging;
            NumberOfRecords = source.NumberOfRecords;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Defaults are CSV output, no folder chosen, the product abbreviation as file name,
            // one record per measurement, no automatic start, and 0 meaning no limit on the record
            // count.
            OutputMethodId = OutputMethod.Csv;
            OutputFolder = "";
            BaseFilename = Properties.Resources.PRODUCT_ABBREV;
            RecordCycleId = RecordCycle.None;
            AutoLogging = false;
            NumberOfRecords = 0;
        }

        /// <summary>
        ///     １記録あたりの平均化データ数取得
        /// </summary>
        /// <param name="monitoring_cycle">
        ///     モニタリング周期[ms]
        /// </param>
        /// <returns>
        ///     記録周期÷モニタリング周期（最小１）
        /// </returns>
        public Int32 GetRecordCycle(UInt16 monitoring_cycle)
        {
            // Starts at 0, so None and any value not listed in the switch end at the floor of 1
            // below.
            Int32 cycle = 0;

            switch (RecordCycleId)
            {
                case RecordCycle.Cycle_01sec:
                    cycle = 1000;
                    break;
                case RecordCycle.Cycle_02sec:
                    cycle = 2000;
                    break;
                case RecordCycle.Cycle_06sec:
                    cycle = 6000;
                    break;
                case RecordCycle.Cycle_30sec:
                    cycle = 30000;
                    break;
                case RecordCycle.Cycle_01min:
                    cycle = 60000;
                    break;
                case RecordCycle.Cycle_02min:
                    cycle = 120000;
                    break;
                case RecordCycle.Cycle_10min:
                    cycle = 600000;
                    break;
            }

            // The guard keeps a zero monitoring cycle from throwing DivideByZeroException. In that
            // case the millisecond value itself is returned undivided.
            if (monitoring_cycle > 0)
            {
                // Integer division truncates, so the averaging count rounds down. A 6000 ms record
                // cycle at a 400 ms monitoring cycle gives 15, and 1000 ms at 300 ms gives 3.
                cycle /= monitoring_cycle;
            }

            // Floor of one: a record cycle shorter than the monitoring cycle, such as 1000 / 2000
            // = 0, still yields a count of 1, one sample per record.
            return Math.Max(cycle, 1);
        }

        /// <summary>
        ///     パス名の検証
        /// </summary>
        /// <returns>
        ///     パスに使用できない文字が無ければ true
        /// </returns>
        public static Boolean ValidationPath(String path)
        {
            // A null argument throws NullReferenceException here and in the other validators. An
            // empty string passes, so emptiness must be checked separately.
            return path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }

        /// <summary>
        ///     ファイル名の検証
        /// </summary>
        /// <returns>
        ///     ファイル名に使用できない文字が無ければ true
        /// </returns>
        public static Boolean ValidationFilename(String filename)
        {
            return filename.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        ///     Excelブック名の検証
        /// </summary>
        /// <returns>
        ///     ブック名に使用できない文字が無ければ true
        /// </returns>
        public static Boolean ValidationBookname(String bookname)
        {
            return bookname.IndexOfAny(ComExcel.XLApplication.INVALID_BOOK_NAME_CHARS) < 0;
        }

        /// <summary>
        ///     Excelシート名の検証
        /// </summary>
        /// <returns>
        ///     シート名に使用できない文字が無ければ true
        /// </returns>
        public static Boolean ValidationSheetname(String sheetname)
        {
            return sheetname.IndexOfAny(ComExcel.XLApplication.INVALID_SHEET_NAME_CHARS) < 0;
        }

        /// <summary>
        ///     出力方法一覧取得
        /// </summary>
        /// <returns>
        ///     出力方法一覧
        /// </returns>
        public static KeyValuePair<OutputMethod, String>[] GetOutputMethodList()
        {
            // The array order is the order callers receive, with None first.
            List<KeyValuePair<OutputMethod, String>> list = new List<KeyValuePair<OutputMethod, String>>()
            {
                new KeyValuePair<OutputMethod, String>(OutputMethod.None, Properties.Resources.OUTPUT_METHOD_NONE),
                new KeyValuePair<OutputMethod, String>(OutputMethod.Csv, Properties.Resources.OUTPUT_METHOD_CSV),
                new KeyValuePair<OutputMethod, String>(OutputMethod.Excel, Properties.Resources.OUTPUT_METHOD_EXCEL),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     記録周期一覧取得
        /// </summary>
        /// <returns>
        ///     記録周期一覧
        /// </returns>
        public static KeyValuePair<RecordCycle, String>[] GetRecordCycleList()
        {
            // Entries follow the enum order from None up to ten minutes. Keep them in step with
            // the switch in GetRecordCycle when a cycle is added.
            List<KeyValuePair<RecordCycle, String>> list = new List<KeyValuePair<RecordCycle, String>>()
            {
                new KeyValuePair<RecordCycle, String>(RecordCycle.None, Properties.Resources.RECORD_CYCLE_NONE),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_01sec, Properties.Resources.RECORD_CYCLE_1SEC),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_02sec, Properties.Resources.RECORD_CYCLE_2SEC),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_06sec, Properties.Resources.RECORD_CYCLE_6SEC),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_30sec, Properties.Resources.RECORD_CYCLE_30SEC),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_01min, Properties.Resources.RECORD_CYCLE_1MIN),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_02min, Properties.Resources.RECORD_CYCLE_2MIN),
                new KeyValuePair<RecordCycle, String>(RecordCycle.Cycle_10min, Properties.Resources.RECORD_CYCLE_10MIN),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     出力方法設定値
        /// </summary>
        public enum OutputMethod : byte
        {
            /** <summary>出力しない</summary> */         None          = 0,
            /** <summary>CSVファイル</summary> */        Csv           = 1,
            /** <summary>Excelブック</summary> */        Excel         = 2,
        }

        /// <summary>
        ///     記録周期設定値
        /// </summary>
        public enum RecordCycle : byte
        {
            /** <summary>測定毎</summary> */             None          = 0,
            /** <summary>1秒</summary> */                Cycle_01sec   = 1,
            /** <summary>2秒</summary> */                Cycle_02sec   = 2,
            /** <summary>6秒</summary> */                Cycle_06sec   = 3,
            /** <summary>30秒</summary> */               Cycle_30sec   = 4,
            /** <summary>1分</summary> */                Cycle_01min   = 5,
            /** <summary>2分</summary> */                Cycle_02min   = 6,
            /** <summary>10分</summary> */               Cycle_10min   = 7,
        }
    }
}
