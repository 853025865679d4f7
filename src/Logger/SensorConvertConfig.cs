/*
 * Converts raw ADC readings of four inputs into physical values, each through its own table of
 * ADC-value/value pairs. The conversion uses DeviationConfig.Interpolate. An empty table yields
 * NaN, which is also how SensorData marks an unused sensor. Initialize empties all four tables, so
 * every conversion returns NaN until a table is filled. The copy constructor clones each array.
 */
using System;
using System.Collections.Generic;

namespace MELTAVO
{
    /// <summary>
    ///     センサー値変換（ADC値から物理量）設定情報クラス
    /// </summary>
    [Serializable]
    public class SensorConvertConfig : IConfig
    {
        /// <summary>
        ///     温度１変換表取得／設定
        /// </summary>
        public KeyValuePair<UInt16, Double>[] Temperature1
        {
            get;
            set;
        }

        /// <summary>
        ///     温度２変換表取得／設定
        /// </summary>
        public KeyValuePair<UInt16, Double>[] Temperature2
        {
            get;
            set;
        }

        /// <summary>
        ///     圧力変換表取得／設定
        /// </summary>
        public KeyValuePair<UInt16, Double>[] Pressure
        {
            get;
            set;
        }

        /// <summary>
        ///     補助入力変換表取得／設定
        /// </summary>
        public KeyValuePair<UInt16, Double>[] Aux
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public SensorConvertConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public SensorConvertConfig(SensorConvertConfig source)
        {
            // All four source tables must be non-null; each clone is an independent array of
            // struct entries.
            Temperature1 = (KeyValuePair<UInt16, Double>[])source.Temperature1.Clone();
            Temperature2 = (KeyValuePair<UInt16, Double>[])source.Temperature2.Clone();
            Pressure = (KeyValuePair<UInt16, Double>[])source.Pressure.Clone();
            Aux = (KeyValuePair<UInt16, Double>[])source.Aux.Clone();
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Empty tables make every Convert method return NaN.
            Temperature1 = new KeyValuePair<UInt16, Double>[0];
            Temperature2 = new KeyValuePair<UInt16, Double>[0];
            Pressure = new KeyValuePair<UInt16, Double>[0];
            Aux = new KeyValuePair<UInt16, Double>[0];
        }

        /// <summary>
        ///     温度１のADC値変換（表が空なら非数値）
        /// </summary>
        public Double ConvertTemperature1(UInt16 value)
        {
            // The UInt16 reading is widened to double. With entries (0, 0.0) and (1000, 100.0), a
            // reading of 250 gives 25.0, and a reading of 1200 gives 100.0.
            return DeviationConfig.Interpolate(Temperature1, value, Double.NaN);
        }

        /// <summary>
        ///     温度２のADC値変換（表が空なら非数値）
        /// </summary>
        public Double ConvertTemperature2(UInt16 value)
        {
            return DeviationConfig.Interpolate(Temperature2, value, Double.NaN);
        }

        /// <summary>
        ///     圧力のADC値変換（表が空なら非数値）
        /// </summary>
        public Double ConvertPressure(UInt16 value)
        {
            return DeviationConfig.Interpolate(Pressure, value, Double.NaN);
        }

        /// <summary>
        ///     補助入力のADC値変換（表が空なら非数値）
        /// </summary>
        public Double ConvertAux(UInt16 value)
        {
            return DeviationConfig.Interpolate(Aux, value, Double.NaN);
        }
    }
}
