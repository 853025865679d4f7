/*
 * One recorded channel sample with a running number, stored together with the standard temperature
 * and pressure, rendered as a 15-column row. The rows come in two parallel forms. The Csv methods
 * build one comma-separated line with quoted text. The Strings methods build string arrays holding
 * the same columns in the same order. The header, unit and data rows line up column for column, so
 * adding or moving a column means changing all six row methods together. ConvertString turns every
 * measured value into text and writes missing (NaN) values as "non".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using MELTAVO.Properties;

namespace MELTAVO
{
    /// <summary>
    /// 保存データ
    /// </summary>
    class StoreData : ChannelData
    {
        /// <summary>
        /// 区切り文字
        /// </summary>
        public const char CSV_DLMT = ',';

        /// <summary>
        /// 二重引用符
        /// </summary>
        public const char CSV_QUOTE = '"';

        /// <summary>
        /// 処理時間(表示)の書式
        /// </summary>
        public const string ELAPSEDTIME_FMT = @"hh\:mm\:ss";

        /// <summary>
        /// No.
        /// </summary>
        public UInt32 Index { get; private set; }

        /// <summary>
        /// 標準状態の温度
        /// </summary>
        public double StandardTemperature { get; private set; }

        /// <summary>
        /// 標準状態の圧力
        /// </summary>
        public double StandardPressure { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public StoreData(Byte channel_number, UInt32 index, IExtendData data, double std_temp, double std_press)
            : base(channel_number, data)
        {
            // Index becomes the "No." column exactly as given.
            Index = index;
            // Standard temperature and pressure are kept on the object but are not written by any
            // of the row methods here.
            StandardTemperature = std_temp;
            StandardPressure = std_press;
        }

        /// <summary>
        /// ヘッダーを取得(CSV文字列)
        /// </summary>

        public static string GetHeaderCsv()
        {
            // Writes the 15 column titles from resources, each wrapped in double quotes and
            // separated by commas.
            StringBuilder buff = new StringBuilder();

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_NO);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_TIME);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_ELAPSED);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_MEASURE_INST);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_MEASURE_TOTAL);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_VOLUME_INST);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_VOLUME_TOTAL);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_TEMPERATURE);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_SENSOR_TEMP1);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_SENSOR_TEMP2);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_PRESSURE);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_SENSOR_AUX);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_ATMOSPHERIC);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_MASS_INST);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);
            buff.Append(Resources.EXCEL_HEADER_MASS_TOTAL);
            // The last column gets no delimiter after it, so the line ends without a trailing
            // comma.
            buff.Append(CSV_QUOTE);

            return buff.ToString();
        }

        /// <summary>
        /// 単位列を取得(CSV文字列)
        /// </summary>

        public string GetUnitCsv()
        {
            // The number, time and elapsed columns have no unit, so they are written as bare
            // commas, which leaves those three cells empty.
            StringBuilder buff = new StringBuilder();

            buff.Append(CSV_DLMT);    // No.
            buff.Append(CSV_DLMT);    // 時刻
            buff.Append(CSV_DLMT);    // 測定時間

            buff.Append(CSV_QUOTE);   // 瞬時流量[測定値]
            // The unit comes from the sample's own flow and time codes. For example, a sample in
            // "M3" per "M" writes "m3/min".
            buff.Append(Sampled.Measured.GetDisplayInstantaneousFlowUnit());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 積算流量[測定値]
            buff.Append(Sampled.Measured.GetDisplayFlowUnit());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 瞬時流量[標準値]
            buff.Append(Sampled.Volume.GetDisplayInstantaneousFlowUnit());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 積算流量[標準値]
            buff.Append(Sampled.Volume.GetDisplayFlowUnit());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 温度[測定値]
            // Temperatures are always labelled °C, and pressure and atmospheric pressure are
            // always labelled kPa, whatever the sample holds.
            buff.Append(MeasurementUnit.DISP_UNIT_C);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 温度[センサー内蔵温度1]
            buff.Append(MeasurementUnit.DISP_UNIT_C);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 温度[センサー内蔵温度2]
            buff.Append(MeasurementUnit.DISP_UNIT_C);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 圧力[測定値]
            buff.Append(MeasurementUnit.DISP_UNIT_KPA);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            // The sensor's built-in pressure column has no unit label, so only a comma is written.
            buff.Append(CSV_DLMT);    // 圧力[センサー内蔵値]

            buff.Append(CSV_QUOTE);   // 大気圧
            buff.Append(MeasurementUnit.DISP_UNIT_KPA);
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            // The mass columns take their rate unit and total unit from Sampled.Mass, in the same
            // way as the flow columns.
            buff.Append(CSV_QUOTE);   // 質量[測定値]
            buff.Append(Sampled.Mass.GetDisplayInstantaneousFlowUnit());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);   // 質量[標準値]
            buff.Append(Sampled.Mass.GetDisplayFlowUnit());
            buff.Append(CSV_QUOTE);

            return buff.ToString();
        }

        /// <summary>
        /// データを取得(CSV文字列)
        /// </summary>

        public string GetDataCsv()
        {
            StringBuilder buff = new StringBuilder();

            // Index is written bare, without quotes.
            buff.Append(Index);         // No.
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);     // 時刻
            // ToLongTimeString formats with the current culture and gives the time of day only,
            // with no date.
            buff.Append(Identification.RequestTime.ToLongTimeString());
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            buff.Append(CSV_QUOTE);     // 測定時間
            // In a TimeSpan custom format the colons must be escaped, and "hh" is the hours within
            // a day. So 1 day 2:03:04 prints as 02:03:04.
            buff.Append(Identification.ElapsedTime.ToString(ELAPSEDTIME_FMT));
            buff.Append(CSV_QUOTE);
            buff.Append(CSV_DLMT);

            // Passing quote=true only affects NaN. Numbers are written bare, and a missing value
            // becomes a quoted "non".
            buff.Append(ConvertString(Sampled.Measured.InstantaneousFlow, true));   // 瞬時流量[測定値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Measured.TotalizingFlow, true));      // 積算流量[測定値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Volume.InstantaneousFlow, true));     // 瞬時流量[標準値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Volume.TotalizingFlow, true));        // 積算流量[標準値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Temperature, true));                  // 温度[測定値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sensor.Temperature1, true));                  // 温度[センサー内蔵温度1]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sensor.Temperature2, true));                  // 温度[センサー内蔵温度2]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Pressure, true));                     // 圧力[測定値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sensor.Aux, true));                           // 圧力[センサー内蔵値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Atmospheric, true));                  // 大気圧
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Mass.InstantaneousFlow, true));       // 質量[測定値]
            buff.Append(CSV_DLMT);

            buff.Append(ConvertString(Sampled.Mass.TotalizingFlow, true));          // 質量[標準値]

            return buff.ToString();
        }

        /// <summary>
        /// ヘッダーを取得
        /// </summary>

        public static string[] GetHeaderStrings()
        {
            // Same titles, in the same order, as GetHeaderCsv, but unquoted and one per element.
            List<string> row = new List<string>();

            row.Add(Resources.EXCEL_HEADER_NO);
            row.Add(Resources.EXCEL_HEADER_TIME);
            row.Add(Resources.EXCEL_HEADER_ELAPSED);
            row.Add(Resources.EXCEL_HEADER_MEASURE_INST);
            row.Add(Resources.EXCEL_HEADER_MEASURE_TOTAL);
            row.Add(Resources.EXCEL_HEADER_VOLUME_INST);
            row.Add(Resources.EXCEL_HEADER_VOLUME_TOTAL);
            row.Add(Resources.EXCEL_HEADER_TEMPERATURE);
            row.Add(Resources.EXCEL_HEADER_SENSOR_TEMP1);
            row.Add(Resources.EXCEL_HEADER_SENSOR_TEMP2);
            row.Add(Resources.EXCEL_HEADER_PRESSURE);
            row.Add(Resources.EXCEL_HEADER_SENSOR_AUX);
            row.Add(Resources.EXCEL_HEADER_ATMOSPHERIC);
            row.Add(Resources.EXCEL_HEADER_MASS_INST);
            row.Add(Resources.EXCEL_HEADER_MASS_TOTAL);

            return row.ToArray();
        }

        /// <summary>
        /// 単位列を取得
        /// </summary>

        public string[] GetUnitStrings()
        {
            List<string> row = new List<string>();

            // Empty strings hold the places of the three unit-less columns, so each index matches
            // the header.
            row.Add("");    // No.
            row.Add("");    // 時刻
            row.Add("");    // 測定時間

            string inst_unit = Sampled.Measured.GetDisplayInstantaneousFlowUnit();
            string flow_unit = Sampled.Measured.GetDisplayFlowUnit();
            row.Add(inst_unit);     // 瞬時流量[測定値]
            row.Add(flow_unit);     // 積算流量[測定値]

            inst_unit = Sampled.Volume.GetDisplayInstantaneousFlowUnit();
            flow_unit = Sampled.Volume.GetDisplayFlowUnit();
            row.Add(inst_unit);     // 瞬時流量[標準値]
            row.Add(flow_unit);     // 積算流量[標準値]

            row.Add(MeasurementUnit.DISP_UNIT_C);   // 温度[測定値]
            row.Add(MeasurementUnit.DISP_UNIT_C);   // 温度[センサー内蔵温度1]
            row.Add(MeasurementUnit.DISP_UNIT_C);   // 温度[センサー内蔵温度2]
            row.Add(MeasurementUnit.DISP_UNIT_KPA); // 圧力[測定値]
            // Left empty, matching the blank cell for this column in GetUnitCsv.
            row.Add("");             // 圧力[センサー内蔵値]
            row.Add(MeasurementUnit.DISP_UNIT_KPA); // 大気圧

            inst_unit = Sampled.Mass.GetDisplayInstantaneousFlowUnit();
            flow_unit = Sampled.Mass.GetDisplayFlowUnit();
            row.Add(inst_unit);     // 質量[測定値]
            row.Add(flow_unit);     // 質量[標準値]

            return row.ToArray();
        }

        /// <summary>
        /// データを取得
        /// </summary>

        public string[] GetDataStrings()
        {
            List<string> row = new List<string>();

            // Same fields in the same order as GetDataCsv, but unquoted. A NaN value becomes plain
            // non.
            row.Add(Index.ToString());                              // No.
            row.Add(Identification.RequestTime.ToLongTimeString()); // 時刻
            row.Add(Identification.ElapsedTime.ToString(ELAPSEDTIME_FMT)); // 測定時間

            row.Add(ConvertString(Sampled.Measured.InstantaneousFlow));     // 瞬時流量[測定値]
            row.Add(ConvertString(Sampled.Measured.TotalizingFlow));        // 積算流量[測定値]

            row.Add(ConvertString(Sampled.Volume.InstantaneousFlow));       // 瞬時流量[標準値]
            row.Add(ConvertString(Sampled.Volume.TotalizingFlow));          // 積算流量[標準値]

            row.Add(ConvertString(Sampled.Temperature));                    // 温度[測定値]
            row.Add(ConvertString(Sensor.Temperature1));                    // 温度[センサー内蔵温度1]
            row.Add(ConvertString(Sensor.Temperature2));                    // 温度[センサー内蔵温度2]
            row.Add(ConvertString(Sampled.Pressure));                       // 圧力[測定値]
            row.Add(ConvertString(Sensor.Aux));                             // 圧力[センサー内蔵値]
            row.Add(ConvertString(Sampled.Atmospheric));                    // 大気圧

            row.Add(ConvertString(Sampled.Mass.InstantaneousFlow));         // 質量[測定値]
            row.Add(ConvertString(Sampled.Mass.TotalizingFlow));            // 質量[標準値]

            return row.ToArray();
        }

        /// <summary>
        /// 文字列へ変換
        /// </summary>

        public static string ConvertString(double value, string format, bool quote)
        {
            // NaN gives "non", wrapped in double quotes when quote is set. Any other value uses
            // format when it is non-empty and the default ToString otherwise. For example, 1.5
            // with "F3" gives "1.500", and NaN with quote gives "non" in quotes.
            StringBuilder buff = new StringBuilder();

            if (double.IsNaN(value))
            {
                if (quote)
                {
                    buff.Append(CSV_QUOTE);
                    buff.Append("non");
                    buff.Append(CSV_QUOTE);
                }
                else
                {
                    buff.Append("non");
                }
            }
            else if (format != null && format.Length > 0)
            {
                // format is a .NET numeric format string applied with the current culture. An
                // invalid pattern makes ToString throw FormatException.
                buff.Append(value.ToString(format));
            }
            else
            {
                buff.Append(value.ToString());
            }

            return buff.ToString();
        }
        /// <summary>
        /// Formatted and never quoted.
        /// </summary>
        public static string ConvertString(double value, string format)
        {
            return ConvertString(value, format, false);
        }
        /// <summary>
        /// Default formatting, with quotes only around "non".
        /// </summary>
        public static string ConvertString(double value, bool quote)
        {
            return ConvertString(value, null, quote);
        }
        /// <summary>
        /// Default formatting, no quotes, and NaN becomes plain non.
        /// </summary>
        public static string ConvertString(double value)
        {
            return ConvertString(value, null, false);
        }
    }
}
