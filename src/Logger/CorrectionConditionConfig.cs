/*
 * Holds the correction conditions as pairs of a selection enum and a numeric value, and turns them
 * into a standard temperature, a standard pressure and a humidity factor. Each Get method switches
 * on its selection: a named preset returns a fixed value, while None or any other value falls back
 * to the matching numeric property. The default constructor leaves every enum at 0 (None) and
 * every double at 0, so the values set in Initialize exist only after Initialize is called. Static
 * helpers convert Celsius or Fahrenheit to Kelvin and compute a water vapour pressure in kPa from
 * a Kelvin temperature.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     補正条件設定情報クラス
    /// </summary>
    [Serializable]
    public class CorrectionConditionConfig : IConfig
    {
        /// <summary>摂氏のオフセット</summary>
        public const double CELSIUS_OFFSET    = 273.15;
        /// <summary>華氏のオフセット</summary>
        public const double FAHRENHEIT_OFFSET = 459.67;

        /// <summary>デフォルトの温度[℃]</summary>
        public const double TEMPERATURE_20C = 20;
        /// <summary>デフォルトの圧力[kPa]</summary>
        public const double PRESSURE_1ATM   = 101.325;
        #region プロパティ

        /// <summary>
        ///     実測温度選択取得／設定
        /// </summary>
        public TempAcquisition TemperatureId
        {
            get;
            set;
        }

        /// <summary>
        ///     実測圧力選択取得／設定
        /// </summary>
        public PressAcquisition PressureId
        {
            get;
            set;
        }

        /// <summary>
        ///     大気圧選択取得／設定
        /// </summary>
        public AtmAcquisition AtmosphericId
        {
            get;
            set;
        }

        /// <summary>
        ///     標準温度選択取得／設定
        /// </summary>
        public StdTempAcquisition StdTempId
        {
            get;
            set;
        }

        /// <summary>
        ///     標準圧力選択取得／設定
        /// </summary>
        public StdPressAcquisition StdPressId
        {
            get;
            set;
        }

        /// <summary>
        ///     水蒸気圧補正取得／設定
        /// </summary>
        public VaporizationCorrection VaporizationId
        {
            get;
            set;
        }

        /// <summary>
        ///     湿度補正取得／設定
        /// </summary>
        public HumidityCorrection HumidityId
        {
            get;
            set;
        }

        /// <summary>
        ///     実測温度取得／設定
        /// </summary>
        public Double TemperatureValue
        {
            get;
            set;
        }

        /// <summary>
        ///     実測圧力取得／設定
        /// </summary>
        public Double PressureValue
        {
            get;
            set;
        }

        /// <summary>
        ///     大気圧取得／設定
        /// </summary>
        public Double AtmosphericValue
        {
            get;
            set;
        }

        /// <summary>
        ///     標準温度取得／設定
        /// </summary>
        public Double StdTempValue
        {
            // Used by GetStandardCelsiusTemperature only when StdTempId is neither Celsius_00 nor
            // Celsius_20, for example None; the value is in degrees Celsius and is converted to
            // Kelvin by GetStandardTemperature.
            get;
            set;
        }

        /// <summary>
        ///     標準圧力取得／設定
        /// </summary>
        public Double StdPressValue
        {
            // Returned by GetStandardPressure whenever StdPressId is not Atm_1, so it must be in
            // the same kPa unit as PRESSURE_1ATM.
            get;
            set;
        }

        /// <summary>
        ///     水蒸気圧補正値取得／設定
        /// </summary>
        public Double VaporizationValue
        {
            get;
            set;
        }

        /// <summary>
        ///     湿度取得／設定
        /// </summary>
        public Double HumidityValue
        {
            // Returned as the humidity factor itself, not as a percentage, when HumidityId is None
            // or any value without its own case; 0.95 here behaves like Factor_095.
            get;
            set;
        }

        /// <summary>
        ///     気体の密度取得／設定
        /// </summary>
        public Double GasDensityValue
        {
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public CorrectionConditionConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public CorrectionConditionConfig(CorrectionConditionConfig source)
            : this()
        {
            // Copies all fifteen properties one by one. A property added to the class must also be
            // added here and in Initialize, or copies and resets will keep the old or default
            // value. A null source throws NullReferenceException at the first read.
            TemperatureId = source.TemperatureId;
            PressureId = source.PressureId;
            AtmosphericId = source.AtmosphericId;
            StdTempId = source.StdTempId;
            StdPressId = source.StdPressId;
            VaporizationId = source.VaporizationId;
            HumidityId = source.HumidityId;
            TemperatureValue = source.TemperatureValue;
            PressureValue = source.PressureValue;
            AtmosphericValue = source.AtmosphericValue;
            StdTempValue = source.StdTempValue;
            StdPressValue = source.StdPressValue;
            VaporizationValue = source.VaporizationValue;
            HumidityValue = source.HumidityValue;
            GasDensityValue = source.GasDensityValue;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Resets every property to its working default. Vaporization correction goes to
            // Disable and humidity to Factor_100, so GetHumidityCorrectionFactor returns 1.0
            // afterwards, and every other selection goes to None. This differs from the state
            // after the default constructor, where every enum is 0 (None) and every double is 0.
            TemperatureId = TempAcquisition.None;
            PressureId = PressAcquisition.None;
            AtmosphericId = AtmAcquisition.None;
            StdTempId = StdTempAcquisition.None;
            StdPressId = StdPressAcquisition.None;
            VaporizationId = VaporizationCorrection.Disable;
            HumidityId = HumidityCorrection.Factor_100;
            TemperatureValue = TEMPERATURE_20C;
            PressureValue = PRESSURE_1ATM;
            AtmosphericValue = PRESSURE_1ATM;
            StdTempValue = TEMPERATURE_20C;
            StdPressValue = PRESSURE_1ATM;
            VaporizationValue = 2.5;
            // Because this is 0.0, switching HumidityId to None without setting a value makes
            // GetHumidityCorrectionFactor return 0.
            HumidityValue = 0.0;
            GasDensityValue = 0.2;
        }

        /// <summary>
        ///     標準温度[℃]の取得
        /// </summary>
        /// <returns>
        ///     標準温度[℃]
        /// </returns>
        public Double GetStandardCelsiusTemperature()
        {
            Double temperature;

            // None, and any byte value not named in the enum, falls to default and returns
            // StdTempValue; with the Initialize defaults (None and 20) the result is 20.
            switch (StdTempId)
            {
                case StdTempAcquisition.Celsius_00:
                    temperature = 0.0;
                    break;
                case StdTempAcquisition.Celsius_20:
                    temperature = TEMPERATURE_20C;
                    break;
                default:
                    temperature = StdTempValue;
                    break;
            }

            return temperature;
        }

        /// <summary>
        ///     標準温度[K]の取得
        /// </summary>
        /// <returns>
        ///     標準温度[K]
        /// </returns>
        public Double GetStandardTemperature()
        {
            // Example: Celsius_00 gives 0.0 + 273.15 = 273.15 K; Celsius_20 gives 293.15 K.
            return CelsiusToKelvin(GetStandardCelsiusTemperature());
        }

        /// <summary>
        ///     標準圧力取得
        /// </summary>
        /// <returns>
        ///     標準圧力
        /// </returns>
        public Double GetStandardPressure()
        {
            Double pressure;

            // Atm_1 is the only preset. None or any other value returns StdPressValue, which
            // Initialize also sets to 101.325, so both paths give 101.325 until StdPressValue is
            // changed.
            switch (StdPressId)
            {
                case StdPressAcquisition.Atm_1:
                    pressure = PRESSURE_1ATM;
                    break;
                default:
                    pressure = StdPressValue;
                    break;
            }

            return pressure;
        }

        /// <summary>
        ///     湿度補正値取得
        /// </summary>
        /// <returns>
        ///     湿度補正値
        /// </returns>
        public Double GetHumidityCorrectionFactor()
        {
            Double factor;

            // Factor_100, Factor_095 and Factor_090 map to 1.0, 0.95 and 0.90. None or any unnamed
            // value returns HumidityValue unchanged, with no range check.
            switch (HumidityId)
            {
                case HumidityCorrection.Factor_100:
                    factor = 1.0;
                    break;
                case HumidityCorrection.Factor_095:
                    factor = 0.95;
                    break;
                case HumidityCorrection.Factor_090:
                    factor = 0.90;
                    break;
                default:
                    factor = HumidityValue;
                    break;
            }

            return factor;
        }

        /// <summary>
        ///     温度[℃]から温度[K]の取得
        /// </summary>
        /// <param name="value">
        ///     温度[℃]
        /// </param>
        /// <returns>
        ///     温度[K]
        /// </returns>
        public static Double CelsiusToKelvin(Double value)
        {
            // For example, 20 °C becomes 293.15 K and 0 °C becomes 273.15 K.
            return value + CELSIUS_OFFSET;
        }

        /// <summary>
        ///     温度[F]から温度[K]の取得
        /// </summary>
        /// <param name="value">
        ///     温度[F]
        /// </param>
        /// <returns>
        ///     温度[K]
        /// </returns>
        public static Double FahrenheitToKelvin(Double value)
        {
            // 温度[K]＝(温度[F]＋459.67)×5÷9
            return (value + FAHRENHEIT_OFFSET) * 5 / 9;
        }

        /// <summary>
        ///     水蒸気圧の取得
        /// </summary>
        /// <param name="temperature">
        ///     温度[K]
        /// </param>
        /// <returns>
        ///     水蒸気圧[kPa]
        /// </returns>
        public static Double GetVaporizationPressure(Double temperature)
        {
            // Evaluates log10(p) = 7.203 − 1735.74 / (T − 39.15) and raises 10 to it, so the input
            // must already be in Kelvin. Worked example: T = 293.15 K gives 1735.74 / 254 ≈ 6.834,
            // an exponent of about 0.369 and p ≈ 2.34 kPa. A higher temperature shrinks the
            // subtracted term and raises p.
            Double temp = 7.203 - 1735.74 / (temperature - 39.15);
            return Math.Pow(10, temp);
        }

        /// <summary>
        ///     大気圧設定値
        /// </summary>
        public enum AtmAcquisition : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>センサーから取得する</summary> */ Sensor        = 1,
            /** <summary>補助入力から取得する</summary> */ Aux           = 2,
        }

        /// <summary>
        ///     湿度補正設定値
        /// </summary>
        public enum HumidityCorrection : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>相対湿度100％と仮定</summary> */  Factor_100    = 1,
            /** <summary>相対湿度95％と仮定</summary> */   Factor_095    = 2,
            /** <summary>相対湿度90％と仮定</summary> */   Factor_090    = 3,
        }

        /// <summary>
        ///     圧力設定値
        /// </summary>
        public enum PressAcquisition : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>センサーから取得する</summary> */ Sensor        = 1,
        }

        /// <summary>
        ///     標準圧力設定値
        /// </summary>
        public enum StdPressAcquisition : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>1atmを設定する</summary> */     Atm_1         = 1,
        }

        /// <summary>
        ///     標準温度設定値
        /// </summary>
        public enum StdTempAcquisition : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>0℃を設定する</summary> */      Celsius_00    = 1,
            /** <summary>20℃を設定する</summary> */     Celsius_20    = 2,
        }

        /// <summary>
        ///     温度設定値
        /// </summary>
        public enum TempAcquisition : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>温度１を取得する</summary> */    Sensor1       = 1,
            /** <summary>温度２を取得する</summary> */    Sensor2       = 2,
            /** <summary>温度１と温度２の平均を取得する</summary> */ Average = 3,
        }

        /// <summary>
        ///     水蒸気圧補正設定値
        /// </summary>
        public enum VaporizationCorrection : byte
        {
            /** <summary>選択無し</summary> */           None          = 0,
            /** <summary>有効にする</summary> */          Enable        = 1,
            /** <summary>無効にする</summary> */          Disable       = 2,
        }
    }
}
