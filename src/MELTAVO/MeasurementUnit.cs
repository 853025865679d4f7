/*
 * Maps internal unit codes to display text and rescales volume, mass and per-time values to a
 * common base. Internal codes differ from display text: "M3" is shown as "m3", and "M" means
 * minutes and is shown as "min". Values read from data should therefore pass through the
 * GetDisplay methods before they are shown. Both the display methods and the Convert methods
 * return unknown codes or values unchanged. The Convert methods bring values to cubic metres,
 * grams and per-hour rates.
 */
namespace MELTAVO
{
    /// <summary>
    /// 単位系
    /// </summary>

    class MeasurementUnit
    {
        #region 定義

        /// <summary>
        /// 単位
        /// </summary>
        public const string UNIT_M3 = "M3";     // 【立法米】
        public const string UNIT_L  = "L";      // 【リットル】
        public const string UNIT_ML = "mL";     // 【ミリリットル】
        public const string UNIT_KG = "kg";     // 【キログラム】
        public const string UNIT_G  = "g";      // 【グラム】
        public const string UNIT_H  = "H";      // 【時】
        /// <summary>
        /// "M" here is the minute code. Compare time units against UNIT_MIN, not against any length
        /// meaning.
        /// </summary>
        public const string UNIT_MIN = "M";     // 【分】
        public const string UNIT_S  = "S";      // 【秒】

        /// <summary>
        /// 単位(表示)
        /// </summary>
        public const string DISP_UNIT_M3    = "m3";       // 【m3】
        public const string DISP_UNIT_L     = "L";        // 【L】
        public const string DISP_UNIT_ML    = "mL";       // 【mL】
        public const string DISP_UNIT_KG    = "kg";       // 【kg】
        public const string DISP_UNIT_G     = "g";        // 【g】
        public const string DISP_UNIT_H     = "h";        // 【h】
        public const string DISP_UNIT_MIN   = "min";      // 【min】
        public const string DISP_UNIT_S     = "s";        // 【s】
        public const string DISP_UNIT_KPA   = "kPa";      // 【kPa】
        public const string DISP_UNIT_C     = "°C";       // 【°C】
        public const string DISP_UNIT_F     = "°F";       // 【°F】
        public const string DISP_UNIT_K     = "K";        // 【°K】
        public const string DISP_SLASH      = "/";        // 【/】

        /// <summary>
        /// The LCD set is separate from the DISP set and uses a different degree mark than
        /// DISP_UNIT_C. None of the methods below return these values.
        /// </summary>
        public const string LCD_DISP_UNIT_C   = "ﾟC";       // 【℃】
        public const string LCD_DISP_UNIT_F   = "F";        // 【℉】
        public const string LCD_DISP_UNIT_KPA = "kPa";      // 【kPa】


        #endregion
        #region メソッド


        /// <summary>
        /// 流量単位の表示用文字列
        /// </summary>
        public static string GetDisplayFlowUnit(string unit)
        {
            // Known codes map to display text, and any other code is returned as given. For
            // example, "M3" gives "m3" and "L" gives "L".
            switch (unit)
            {
                case UNIT_M3:   return DISP_UNIT_M3;
                case UNIT_L:    return UNIT_L;
                case UNIT_ML:   return UNIT_ML;
                case UNIT_KG:   return UNIT_KG;
                case UNIT_G:    return UNIT_G;
                default:        return unit;
            }
        }

        /// <summary>
        /// 時間単位の表示用文字列
        /// </summary>

        public static string GetDisplayTimeUnit(string unit)
        {
            switch (unit)
            {
                case UNIT_H:    return DISP_UNIT_H;
                case UNIT_MIN:  return DISP_UNIT_MIN;
                case UNIT_S:    return DISP_UNIT_S;
                default:        return unit;
            }

        }

        /// <summary>
        /// 瞬時流量の単位の表示用文字列
        /// </summary>

        public static string GetDisplayInstantaneousFlowUnit(string flow_unit, string time_unit)
        {
            // Joins flow and time display units with a slash. For example, "M3" and "M" give
            // "m3/min".
            return string.Format("{0}/{1}", GetDisplayFlowUnit(flow_unit), GetDisplayTimeUnit(time_unit));
        }

        #endregion

        /// <summary>
        /// 標準状態の体積の単位を変換
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit">単位は、M3(標準時)とは呼び方が異なる為、注意が必要</param>
        /// <returns></returns>
        public static double ConvertVolumeUnit(double value, string unit)
        {
            // Converts to cubic metres. For example, 2500 with "L" gives 2.5, and 500000 with "mL"
            // gives 0.5. "M3" and any other code leave the value unchanged.
            switch (unit)
            {
                case MeasurementUnit.UNIT_L:
                    value /= 1000;
                    break;
                case MeasurementUnit.UNIT_ML:
                    value /= 1000000;
                    break;
            }

            return value;
        }

        /// <summary>
        /// 標準状態の重量の単位を変換
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit">単位は、M3(標準時)とは呼び方が異なる為、注意が必要</param>
        /// <returns></returns>
        public static double ConvertMassUnit(double value, string unit)
        {
            // Converts to grams. For example, 1.2 with "kg" gives 1200. "g" and any other code
            // leave the value unchanged.
            if (unit == MeasurementUnit.UNIT_KG)
            {
                value *= 1000;
            }

            return value;
        }


        /// <summary>
        /// 単位時間を変換
        /// </summary>
        /// <param name="value"></param>
        /// <param name="unit">単位は、M3(標準時)とは呼び方が異なる為、注意が必要</param>
        /// <returns></returns>
        public static double ConvertPerTimeUnit(double value, string unit)
        {
            // Scales a rate to per hour. For example, 3 per minute with "M" gives 180, and 0.5 per
            // second with "S" gives 1800. "H" and any other code leave the value unchanged.
            switch (unit)
            {
                case MeasurementUnit.UNIT_MIN:
                    value *= 60;
                    break;
                case MeasurementUnit.UNIT_S:
                    value *= 60 * 60;
                    break;
            }

            return value;
        }
    }
}
