/*
 * Holds six on/off switches for the flow corrections and the correction chart as a serializable
 * settings object, with default, copy and reset paths. Every flag is false both after the default
 * constructor and after Initialize, so those two states match. The copy constructor copies each
 * flag by value.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     補正可否設定情報クラス
    /// </summary>
    [Serializable]
    public class CorrectionSwitchConfig : IConfig
    {
        /// <summary>
        ///     補正後瞬時流量算出フラグ取得／設定
        /// </summary>
        public Boolean EnableActualFlow
        {
            get;
            set;
        }

        /// <summary>
        ///     温度補正フラグ取得／設定
        /// </summary>
        public Boolean EnableTemperatureCorrection
        {
            get;
            set;
        }

        /// <summary>
        ///     圧力補正フラグ取得／設定
        /// </summary>
        public Boolean EnablePressureCorrection
        {
            get;
            set;
        }

        /// <summary>
        ///     大気圧補正有無取得／設定
        /// </summary>
        public Boolean EnableAtmosphericPressureCorrection
        {
            get;
            set;
        }

        /// <summary>
        ///     質量流量算出フラグ取得／設定
        /// </summary>
        public Boolean EnableMassFlow
        {
            get;
            set;
        }

        /// <summary>
        ///     補正導出グラフ表示フラグ取得／設定
        /// </summary>
        public Boolean EnableCorrectionChart
        {
            get;
            set;
        }

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public CorrectionSwitchConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public CorrectionSwitchConfig(CorrectionSwitchConfig source)
        {
            // Copies each of the six flags. A flag added to the class must also be added here and
            // in Initialize. A null source throws NullReferenceException at the first read.
            EnableActualFlow = source.EnableActualFlow;
            EnableTemperatureCorrection = source.EnableTemperatureCorrection;
            EnablePressureCorrection = source.EnablePressureCorrection;
            EnableAtmosphericPressureCorrection = source.EnableAtmosphericPressureCorrection;
            EnableMassFlow = source.EnableMassFlow;
            EnableCorrectionChart = source.EnableCorrectionChart;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Sets each flag to false, the same values the default constructor leaves, so calling
            // this on an existing instance returns it to the freshly constructed state.
            EnableActualFlow = false;
            EnableTemperatureCorrection = false;
            EnablePressureCorrection = false;
            EnableAtmosphericPressureCorrection = false;
            EnableMassFlow = false;
            EnableCorrectionChart = false;
        }
    }
}
