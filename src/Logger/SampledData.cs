namespace MELTAVO
{
    /// <summary>
    ///     サンプル情報クラス（流量と補正条件）
    /// </summary>
    public class SampledData
    {
        /// <summary>
        ///     測定流量を取得／設定
        /// </summary>
        public FlowData Measured
        {
            get;
            set;
        }

        /// <summary>
        ///     補正後の体積流量を取得／設定
        /// </summary>
        public FlowData Volume
        {
            get;
            set;
        }

        /// <summary>
        ///     質量流量を取得／設定
        /// </summary>
        public FlowData Mass
        {
            get;
            set;
        }

        /// <summary>
        ///     温度[℃]を取得／設定
        /// </summary>
        public double Temperature
        {
            get;
            set;
        }

        /// <summary>
        ///     圧力[kPa]を取得／設定
        /// </summary>
        public double Pressure
        {
            get;
            set;
        }

        /// <summary>
        ///     大気圧[kPa]を取得／設定
        /// </summary>
        public double Atmospheric
        {
            get;
            set;
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public SampledData()
        {
            Measured = new FlowData();
            Volume = new FlowData();
            Mass = new FlowData();
            Temperature = 0;
            Pressure = 0;
            Atmospheric = 0;
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元サンプル情報
        /// </param>
        public SampledData(SampledData source)
        {
            // New FlowData instances are made so that accumulating into the copy does not change
            // the source's flows.
            Measured = new FlowData(source.Measured);
            Volume = new FlowData(source.Volume);
            Mass = new FlowData(source.Mass);
            Temperature = source.Temperature;
            Pressure = source.Pressure;
            Atmospheric = source.Atmospheric;
        }

        /// <summary>
        ///     平均化データの加算
        /// </summary>
        /// <param name="source">
        ///     サンプル情報
        /// </param>
        /// <returns>
        ///     成否（単位が異なる場合は加算しない）
        /// </returns>
        public bool AddForAveraging(SampledData source)
        {
            // All three units are checked before anything is added, so a mismatch leaves the
            // accumulator wholly unchanged rather than half summed.
            bool result = Measured.IsSameUnit(source.Measured)
                       && Volume.IsSameUnit(source.Volume)
                       && Mass.IsSameUnit(source.Mass);

            if (result)
            {
                Measured.AddForAveraging(source.Measured);
                Volume.AddForAveraging(source.Volume);
                Mass.AddForAveraging(source.Mass);
                // The scalar fields hold running sums until DivForAveraging turns them into means.
                // For example, 20.0 and 22.0 °C sum to 42.0, and dividing by 2 gives 21.0.
                Temperature += source.Temperature;
                Pressure += source.Pressure;
                Atmospheric += source.Atmospheric;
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
            Measured.DivForAveraging(value);
            Volume.DivForAveraging(value);
            Mass.DivForAveraging(value);
            // Double division by zero does not throw: a nonzero sum becomes infinity and a zero
            // sum becomes NaN.
            Temperature /= value;
            Pressure /= value;
            Atmospheric /= value;
        }
    }
}
