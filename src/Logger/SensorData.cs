/*
 * Holds five sensor readings, each NaN while unused. Add and Div let a caller sum samples and then
 * divide to get an average. NaN spreads through both, so a sensor that is unused in any added
 * sample stays NaN.
 */
namespace MELTAVO
{
    /// <summary>
    ///     センサー情報クラス（使用しないセンサーは非数値のまま）
    /// </summary>
    public class SensorData
    {
        /// <summary>
        ///     温度１[℃]を取得／設定
        /// </summary>
        public double Temperature1
        {
            get;
            set;
        }

        /// <summary>
        ///     温度２[℃]を取得／設定
        /// </summary>
        public double Temperature2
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
        ///     補助入力を取得／設定
        /// </summary>
        public double Aux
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
        public SensorData()
        {
            // NaN here marks a sensor with no reading.
            Temperature1 = double.NaN;
            Temperature2 = double.NaN;
            Pressure = double.NaN;
            Aux = double.NaN;
            Atmospheric = double.NaN;
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元センサー情報
        /// </param>
        public SensorData(SensorData source)
        {
            // A sum should start from a copy of the first sample. An instance built with the
            // default constructor is all NaN, and adding to it keeps it NaN.
            Temperature1 = source.Temperature1;
            Temperature2 = source.Temperature2;
            Pressure = source.Pressure;
            Aux = source.Aux;
            Atmospheric = source.Atmospheric;
        }

        /// <summary>
        ///     センサー情報の加算
        /// </summary>
        /// <param name="source">
        ///     センサー情報
        /// </param>
        public void Add(SensorData source)
        {
            // NaN + x is NaN, so each field stays NaN once either operand is NaN.
            Temperature1 += source.Temperature1;
            Temperature2 += source.Temperature2;
            Pressure += source.Pressure;
            Aux += source.Aux;
            Atmospheric += source.Atmospheric;
        }

        /// <summary>
        ///     センサー情報の除算
        /// </summary>
        /// <param name="value">
        ///     除数
        /// </param>
        public void Div(double value)
        {
            // Starting from a copy of a sample at 20.0 and adding 21.0 and 22.0 gives 63.0; Div(3)
            // then gives 21.0. Under IEEE rules, Div(0) gives infinity, or NaN for a zero sum.
            Temperature1 /= value;
            Temperature2 /= value;
            Pressure /= value;
            Aux /= value;
            Atmospheric /= value;
        }
    }
}
