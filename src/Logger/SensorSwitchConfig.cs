/*
 * Holds one on/off flag for each sensor input (two temperature sensors, pressure, auxiliary and
 * atmospheric pressure) as a serializable settings object. Every flag is false after the default
 * constructor and after Initialize. The copy constructor copies each of the five flags by value.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     センサー種別毎の有効無効を表す設定情報クラス
    /// </summary>
    [Serializable]
    public class SensorSwitchConfig :IConfig
    {
        /// <summary>
        ///     温度Ｓ１センサー使用フラグ取得／設定
        /// </summary>
        public Boolean EnableTemperature1Sensor
        {
            get;
            set;
        }

        /// <summary>
        ///     温度Ｓ２センサー使用フラグ取得／設定
        /// </summary>
        public Boolean EnableTemperature2Sensor
        {
            get;
            set;
        }

        /// <summary>
        ///     圧力センサー使用フラグ取得／設定
        /// </summary>
        public Boolean EnablePressureSensor
        {
            get;
            set;
        }

        /// <summary>
        ///     補助入力センサー使用フラグ取得／設定
        /// </summary>
        public Boolean EnableAuxSensor
        {
            get;
            set;
        }

        /// <summary>
        ///     大気圧センサー使用フラグ取得／設定
        /// </summary>
        public Boolean EnableAtmospericSensor
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public SensorSwitchConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public SensorSwitchConfig(SensorSwitchConfig source)
            : this()
        {
            // A null source throws NullReferenceException at the first read. Any flag added to the
            // class must be added here and in Initialize too.
            EnableTemperature1Sensor = source.EnableTemperature1Sensor;
            EnableTemperature2Sensor = source.EnableTemperature2Sensor;
            EnablePressureSensor = source.EnablePressureSensor;
            EnableAuxSensor = source.EnableAuxSensor;
            EnableAtmospericSensor = source.EnableAtmospericSensor;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Resets each of the five flags to false, which is also the state a freshly
            // constructed instance starts in.
            EnableTemperature1Sensor = false;
            EnableTemperature2Sensor = false;
            EnablePressureSensor = false;
            EnableAuxSensor = false;
            EnableAtmospericSensor = false;
        }
    }
}
