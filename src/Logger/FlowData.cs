namespace MELTAVO
{
    /// <summary>
    ///     流量情報クラス
    /// </summary>
    public class FlowData
    {
        /// <summary>
        ///     瞬時流量を取得／設定
        /// </summary>
        public double InstantaneousFlow
        {
            get;
            set;
        }

        /// <summary>
        ///     積算流量を取得／設定
        /// </summary>
        public double TotalizingFlow
        {
            get;
            set;
        }

        /// <summary>
        ///     流量単位を取得／設定
        /// </summary>
        public string FlowUnit
        {
            get;
            set;
        }

        /// <summary>
        ///     時間単位を取得／設定
        /// </summary>
        public string TimeUnit
        {
            get;
            set;
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public FlowData()
        {
            InstantaneousFlow = 0;
            TotalizingFlow = 0;
            FlowUnit = "";
            TimeUnit = "";
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元流量情報
        /// </param>
        public FlowData(FlowData source)
        {
            InstantaneousFlow = source.InstantaneousFlow;
            TotalizingFlow = source.TotalizingFlow;
            FlowUnit = source.FlowUnit;
            TimeUnit = source.TimeUnit;
        }

        /// <summary>
        ///     単位の一致判定
        /// </summary>
        /// <param name="source">
        ///     流量情報
        /// </param>
        /// <returns>
        ///     流量と時間の単位が同じか
        /// </returns>
        public bool IsSameUnit(FlowData source)
        {
            // Both unit strings are compared ordinally and case-sensitively.
            return (FlowUnit == source.FlowUnit) && (TimeUnit == source.TimeUnit);
        }

        /// <summary>
        ///     平均化データの加算
        /// </summary>
        /// <param name="source">
        ///     流量情報
        /// </param>
        /// <returns>
        ///     成否
        /// </returns>
        public bool AddForAveraging(FlowData source)
        {
            bool result = false;

            // A unit mismatch changes nothing and returns false.
            if (IsSameUnit(source))
            {
                // Instantaneous flow is summed for averaging, but totalizing flow keeps the latest
                // reading. E.g. 10, 12 and 14 sum to 36, and DivForAveraging(3) then gives 12.
                InstantaneousFlow += source.InstantaneousFlow;
                TotalizingFlow = source.TotalizingFlow;
                result = true;
            }

            return result;
        }

        /// <summary>
        ///     平均化データの除算
        /// </summary>
        /// <param name="value">
        ///     除数
        /// </param>
        public void DivForAveraging(double value)
        {
            // Only instantaneous flow is divided; totalizing flow stays the latest value. A zero
            // divisor gives infinity or NaN rather than an exception.
            InstantaneousFlow /= value;
        }

        /// <summary>
        ///     表示用流量単位取得
        /// </summary>
        /// <returns>
        ///     表示用流量単位
        /// </returns>
        public string GetDisplayFlowUnit()
        {
            return MeasurementUnit.GetDisplayFlowUnit(FlowUnit);
        }

        /// <summary>
        ///     表示用時間単位取得
        /// </summary>
        /// <returns>
        ///     表示用時間単位
        /// </returns>
        public string GetDisplayTimeUnit()
        {
            return MeasurementUnit.GetDisplayTimeUnit(TimeUnit);
        }

        /// <summary>
        ///     表示用単位込み瞬時流量取得
        /// </summary>
        /// <returns>
        ///     表示用単位込み瞬時流量
        /// </returns>
        public string GetDisplayInstantaneousFlowUnit()
        {
            // The combined unit is the flow unit, a slash, then the time unit.
            return string.Format("{0}/{1}", GetDisplayFlowUnit(), GetDisplayTimeUnit());
        }
    }
}
