/*
 * Holds chart display settings: minimum, maximum and tick interval for four measurement axes, an
 * auto-range flag, and IDs that select the visible time window and the maximum number of plotted
 * points. Private lookups turn the IDs into numbers: GetTimeRange gives the window in milliseconds
 * and GetMaximumPoints a point cap. GetPointsAndCycle combines these with a monitoring cycle to
 * decide how many points to keep and how many samples each point spans. GetTimeAxisInterval and
 * GetDisplayTimeUnit describe the time-axis ticks, and the static list methods supply ID/label
 * pairs for selection controls. The default constructor leaves zeros and None IDs; Initialize sets
 * the usable defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTAVO
{
    /// <summary>
    ///     チャート設定情報クラス
    /// </summary>
    [Serializable]
    public class ChartConfig : IConfig
    {
        #region フィールド

        /// <summary>
        /// Window lengths are in milliseconds (60000 = 60 s). GetPointsAndCycle divides them by the
        /// monitoring cycle, so the result is a sample count only when the cycle is in the same
        /// unit.
        /// </summary>
        private const Int32 TIME_RANGE_1MIN     =         60000;
        private const Int32 TIME_RANGE_2MIN     =        120000;
        private const Int32 TIME_RANGE_10MIN    =        600000;
        private const Int32 TIME_RANGE_20MIN    =       1200000;
        private const Int32 TIME_RANGE_1HR      =       3600000;
        private const Int32 TIME_RANGE_2HR      =       7200000;
        private const Int32 TIME_RANGE_12HR     =      43200000;
        private const Int32 TIME_RANGE_24HR     =      86400000;

        /// <summary>
        /// Point caps returned by GetMaximumPoints and formatted as labels by GetMaximumPointsList.
        /// </summary>
        private const Int32 MAXIMUM_POINT_60    =            60;
        private const Int32 MAXIMUM_POINT_150   =           150;
        private const Int32 MAXIMUM_POINT_300   =           300;
        private const Int32 MAXIMUM_POINT_600   =           600;
        private const Int32 MAXIMUM_POINT_1200  =          1200;
        private const Int32 MAXIMUM_POINT_1800  =          1800;
        private const Int32 MAXIMUM_POINT_3600  =          3600;
        private const Int32 MAXIMUM_POINT_7200  =          7200;
        private const Int32 MAXIMUM_POINT_14400 =         14400;
        #endregion フィールド

        #region プロパティ

        /// <summary>
        ///     最小値（瞬時流量軸）取得／設定
        /// </summary>
        public Double InstMinimum
        {
            get;
            set;
        }

        /// <summary>
        ///     最大値（瞬時流量軸）取得／設定
        /// </summary>
        public Double InstMaximum
        {
            get;
            set;
        }

        /// <summary>
        ///     目盛間隔（瞬時流量軸）取得／設定
        /// </summary>
        public Double InstInterval
        {
            get;
            set;
        }

        /// <summary>
        ///     最小値（積算流量軸）取得／設定
        /// </summary>
        public Double TotalMinimum
        {
            get;
            set;
        }

        /// <summary>
        ///     最大値（積算流量軸）取得／設定
        /// </summary>
        public Double TotalMaximum
        {
            get;
            set;
        }

        /// <summary>
        ///     目盛間隔（積算流量軸）取得／設定
        /// </summary>
        public Double TotalInterval
        {
            get;
            set;
        }

        /// <summary>
        ///     最小値（温度軸）取得／設定
        /// </summary>
        public Double TempMinimum
        {
            get;
            set;
        }

        /// <summary>
        ///     最大値（温度軸）取得／設定
        /// </summary>
        public Double TempMaximum
        {
            get;
            set;
        }

        /// <summary>
        ///     目盛間隔（温度軸）取得／設定
        /// </summary>
        public Double TempInterval
        {
            get;
            set;
        }

        /// <summary>
        ///     最小値（圧力軸）取得／設定
        /// </summary>
        public Double PressMinimum
        {
            get;
            set;
        }

        /// <summary>
        ///     最大値（圧力軸）取得／設定
        /// </summary>
        public Double PressMaximum
        {
            get;
            set;
        }

        /// <summary>
        ///     目盛間隔（圧力軸）取得／設定
        /// </summary>
        public Double PressInterval
        {
            get;
            set;
        }

        /// <summary>
        ///     スケール自動調整フラグ取得／設定
        /// </summary>
        public Boolean AutoRange
        {
            get;
            set;
        }

        /// <summary>
        ///     表示時間幅ID取得／設定
        /// </summary>
        public TimeRange TimeRangeId
        {
            // IDs that no case handles, including None, fall back to 10-minute behaviour in both
            // GetTimeRange and GetTimeAxisInterval.
            get;
            set;
        }

        /// <summary>
        ///     最大点数ID取得／設定
        /// </summary>
        public MaximumPoints MaximumPointId
        {
            // GetMaximumPoints maps None and every ID it has no case for to 1200 points.
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public ChartConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public ChartConfig(ChartConfig source)
        {
            // Every property is a double, bool or enum, so the copy holds values only and shares
            // no objects with the source.
            InstMinimum = source.InstMinimum;
            InstMaximum = source.InstMaximum;
            InstInterval = source.InstInterval;
            TotalMinimum = source.TotalMinimum;
            TotalMaximum = source.TotalMaximum;
            TotalInterval = source.TotalInterval;
            TempMinimum = source.TempMinimum;
            TempMaximum = source.TempMaximum;
            TempInterval = source.TempInterval;
            PressMinimum = source.PressMinimum;
            PressMaximum = source.PressMaximum;
            PressInterval = source.PressInterval;
            AutoRange = source.AutoRange;
            TimeRangeId = source.TimeRangeId;
            MaximumPointId = source.MaximumPointId;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Each default interval is one tenth of the axis span, e.g. (1000 - 0) / 10 = 100 for
            // the instantaneous axis, which gives ten ticks.
            InstMinimum = 0.0;
            InstMaximum = 1000.0;
            InstInterval = (InstMaximum - InstMinimum) / 10.0;

            TotalMinimum = 0.0;
            TotalMaximum = 10000.0;
            TotalInterval = (TotalMaximum - TotalMinimum) / 10.0;

            TempMinimum = 0.0;
            TempMaximum = 50.0;
            TempInterval = (TempMaximum - TempMinimum) / 10.0;

            PressMinimum = 0.0;
            PressMaximum = 100.0;
            PressInterval = (PressMaximum - PressMinimum) / 10.0;

            AutoRange = false;

            // With these defaults and a 500 ms monitoring cycle, 600000 / 500 = 1200 candidate
            // points, exactly the cap, so GetPointsAndCycle returns a cycle of 1.
            TimeRangeId = TimeRange.Range_010min;
            MaximumPointId = MaximumPoints.Max_01200pt;
        }

        /// <summary>
        ///     時間軸目盛情報取得
        /// </summary>
        /// <param name="split">
        ///     目盛分割数
        /// </param>
        /// <param name="interval">
        ///     目盛間隔
        /// </param>
        /// <param name="unit">
        ///     時間単位ID
        /// </param>
        public void GetTimeAxisInterval(out Int32 split, out Double interval, out TimeUnit unit)
        {
            // split × interval spans the whole window in the returned unit: 12 × 5 s = 1 min, 12 ×
            // 10 min = 2 hr, 10 × 2 min = 20 min, 12 × 2 hr = 24 hr. A new range needs matching
            // cases here and in GetTimeRange.
            switch (TimeRangeId)
            {
                case TimeRange.Range_001min:
                    split = 12;
                    interval = 5.0;
                    unit = TimeUnit.Second;
                    break;
                case TimeRange.Range_002min:
                    split = 12;
                    interval = 10.0;
                    unit = TimeUnit.Second;
                    break;
                case TimeRange.Range_020min:
                    split = 10;
                    interval = 2.0;
                    unit = TimeUnit.Minutes;
                    break;
                case TimeRange.Range_01hr:
                    split = 12;
                    interval = 5.0;
                    unit = TimeUnit.Minutes;
                    break;
                case TimeRange.Range_02hr:
                    split = 12;
                    interval = 10.0;
                    unit = TimeUnit.Minutes;
                    break;
                case TimeRange.Range_12hr:
                    split = 12;
                    interval = 1.0;
                    unit = TimeUnit.Hour;
                    break;
                case TimeRange.Range_24hr:
                    split = 12;
                    interval = 2.0;
                    unit = TimeUnit.Hour;
                    break;
                // Covers Range_010min and None: 10 × 1 min = 10 minutes, which matches
                // GetTimeRange's default.
                default:
                    split = 10;
                    interval = 1.0;
                    unit = TimeUnit.Minutes;
                    break;
            }
        }

        /// <summary>
        ///     表示用時間単位取得
        /// </summary>
        /// <param name="id">
        ///     時間単位ID
        /// </param>
        /// <returns>
        ///     表示用時間単位
        /// </returns>
        public String GetDisplayTimeUnit(TimeUnit id)
        {
            // Any unhandled ID, including None, yields an empty string, so the caller gets a label
            // with no unit text.
            switch (id)
            {
                case TimeUnit.Second:
                    return Properties.Resources.CHART_TIME_UNIT_SEC;
                case TimeUnit.Minutes:
                    return Properties.Resources.CHART_TIME_UNIT_MIN;
                case TimeUnit.Hour:
                    return Properties.Resources.CHART_TIME_UNIT_HR;
                default:
                    return "";
            }
        }

        /// <summary>
        ///     最大点数とサイクルの取得
        /// </summary>
        /// <param name="monitoring_cycle">
        ///     モニタリング周期
        /// </param>
        /// <param name="points">
        ///     点数
        /// </param>
        /// <param name="cycle">
        ///     サイクル
        /// </param>
        public void GetPointsAndCycle(UInt16 monitoring_cycle, out Int32 points, out Int32 cycle)
        {
            // The point cap is read as a double so the ratio below is not truncated before it is
            // compared.
            Double maximum_points = GetMaximumPoints();
            // The cast to Double makes this a fractional division. For example, 3600000 ms / 700
            // ms gives 5142.857 rather than 5142.
            Double range_points = (Double)GetTimeRange() / monitoring_cycle;
            // Over the cap, points is clamped and cycle is rounded up so that points × cycle still
            // covers the window. Example: 24 hr with a 1000 ms cycle gives 86400 candidates; with
            // cap 1200, points = 1200 and cycle = ceil(72) = 72. For 1 hr at 700 ms, 5142.857 /
            // 1200 = 4.29, which gives a cycle of 5.
            if (range_points > maximum_points)
            {
                points = (Int32)maximum_points;
                cycle = (Int32)Math.Ceiling(range_points / maximum_points);
            }
            else
            {
                // At or under the cap every sample gets a point, and the fraction is truncated:
                // 60000 / 700 = 85.7 gives 85 points.
                points = (Int32)range_points;
                cycle = 1;
            }
        }

        /// <summary>
        ///     表示時間幅取得
        /// </summary>
        /// <returns>
        ///     表示時間幅
        /// </returns>
        private Int32 GetTimeRange()
        {
            // The 0 is always overwritten, because the default branch covers every ID without its
            // own case.
            Int32 range = 0;

            // These cases must stay aligned with GetTimeAxisInterval so the tick layout spans the
            // same window that is used to size the point buffer.
            switch (TimeRangeId)
            {
                case TimeRange.Range_001min:
                    range = TIME_RANGE_1MIN;
                    break;
                case TimeRange.Range_002min:
                    range = TIME_RANGE_2MIN;
                    break;
                case TimeRange.Range_020min:
                    range = TIME_RANGE_20MIN;
                    break;
                case TimeRange.Range_01hr:
                    range = TIME_RANGE_1HR;
                    break;
                case TimeRange.Range_02hr:
                    range = TIME_RANGE_2HR;
                    break;
                case TimeRange.Range_12hr:
                    range = TIME_RANGE_12HR;
                    break;
                case TimeRange.Range_24hr:
                    range = TIME_RANGE_24HR;
                    break;
                default:
                    range = TIME_RANGE_10MIN;
                    break;
            }

            return range;
        }

        /// <summary>
        ///     最大点数取得
        /// </summary>
        /// <returns>
        ///     最大点数
        /// </returns>
        private Int32 GetMaximumPoints()
        {
            // The 0 is always overwritten; the default branch returns the same cap that Initialize
            // selects.
            Int32 maximum = 0;

            switch (MaximumPointId)
            {
                case MaximumPoints.Max_00150pt:
                    maximum = MAXIMUM_POINT_150;
                    break;
                case MaximumPoints.Max_00300pt:
                    maximum = MAXIMUM_POINT_300;
                    break;
                case MaximumPoints.Max_00600pt:
                    maximum = MAXIMUM_POINT_600;
                    break;
                case MaximumPoints.Max_01200pt:
                    maximum = MAXIMUM_POINT_1200;
                    break;
                case MaximumPoints.Max_01800pt:
                    maximum = MAXIMUM_POINT_1800;
                    break;
                case MaximumPoints.Max_03600pt:
                    maximum = MAXIMUM_POINT_3600;
                    break;
                default:
                    maximum = MAXIMUM_POINT_1200;
                    break;
            }

            return maximum;
        }

        /// <summary>
        ///     時間幅一覧取得
        /// </summary>
        /// <returns>
        ///     時間幅一覧
        /// </returns>
        public static KeyValuePair<TimeRange, String>[] GetTimeRangeList()
        {
            // Entries appear in this order; Range_010min is listed even though both switches reach
            // it only through their default branch. Labels come from the resource file.
            List<KeyValuePair<TimeRange, String>> list = new List<KeyValuePair<TimeRange, String>>()
            {
                new KeyValuePair<TimeRange, String>(TimeRange.Range_001min, Properties.Resources.TIME_RANGE_1MIN),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_002min, Properties.Resources.TIME_RANGE_2MIN),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_010min, Properties.Resources.TIME_RANGE_10MIN),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_020min, Properties.Resources.TIME_RANGE_20MIN),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_01hr, Properties.Resources.TIME_RANGE_1HR),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_02hr, Properties.Resources.TIME_RANGE_2HR),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_12hr, Properties.Resources.TIME_RANGE_12HR),
                new KeyValuePair<TimeRange, String>(TimeRange.Range_24hr, Properties.Resources.TIME_RANGE_24HR),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     最大点数一覧取得
        /// </summary>
        /// <returns>
        ///     最大点数一覧
        /// </returns>
        public static KeyValuePair<MaximumPoints, String>[] GetMaximumPointsList()
        {
            // "N0" formats with thousands separators for the current culture, e.g. "1,200" under
            // en-US. Only these six IDs are offered, so a selection from this list always has its
            // own case in GetMaximumPoints.
            List<KeyValuePair<MaximumPoints, String>> list = new List<KeyValuePair<MaximumPoints, String>>()
            {
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_00150pt, MAXIMUM_POINT_150.ToString("N0")),
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_00300pt, MAXIMUM_POINT_300.ToString("N0")),
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_00600pt, MAXIMUM_POINT_600.ToString("N0")),
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_01200pt, MAXIMUM_POINT_1200.ToString("N0")),
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_01800pt, MAXIMUM_POINT_1800.ToString("N0")),
                new KeyValuePair<MaximumPoints, String>(MaximumPoints.Max_03600pt, MAXIMUM_POINT_3600.ToString("N0")),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     最大点数設定値
        /// </summary>
        public enum MaximumPoints : byte
        {
            /** <summary>指定無し</summary> */             None          = 0,
            /** <summary>60点</summary> */                 Max_00060pt   = 1,
            /** <summary>150点</summary> */                Max_00150pt   = 2,
            /** <summary>300点</summary> */                Max_00300pt   = 3,
            /** <summary>600点</summary> */                Max_00600pt   = 4,
            /** <summary>1,200点</summary> */              Max_01200pt   = 5,
            /** <summary>1,800点</summary> */              Max_01800pt   = 6,
            /** <summary>3,600点</summary> */              Max_03600pt   = 7,
            /** <summary>7,200点</summary> */              Max_07200pt   = 8,
            /** <summary>14,400点</summary> */             Max_14400pt   = 9,
        }

        /// <summary>
        ///     時間幅設定値
        /// </summary>
        public enum TimeRange : byte
        {
            /** <summary>指定無し</summary> */             None          = 0,
            /** <summary>1分</summary> */                  Range_001min  = 1,
            /** <summary>2分</summary> */                  Range_002min  = 2,
            /** <summary>10分</summary> */                 Range_010min  = 3,
            /** <summary>20分</summary> */                 Range_020min  = 4,
            /** <summary>1時間</summary> */                Range_01hr    = 5,
            /** <summary>2時間</summary> */                Range_02hr    = 6,
            /** <summary>12時間</summary> */               Range_12hr    = 7,
            /** <summary>24時間</summary> */               Range_24hr    = 8,
        }

        /// <summary>
        ///     時間単位値
        /// </summary>
        public enum TimeUnit : byte
        {
            /** <summary>指定無し</summary> */             None          = 0,
            /** <summary>秒</summary> */                   Second        = 1,
            /** <summary>分</summary> */                   Minutes       = 2,
            /** <summary>時間</summary> */                 Hour          = 3,
        }
    }
}
