/*
 * Holds the chosen serial port, device model code and LCD content setting, plus the string codes
 * and names for models. Static helpers turn stored codes into display text, using resource strings
 * for the empty "none" codes. Other static methods build ID/label lists for selection controls;
 * the port list combines a none entry with the pairs from Rs232c.GetPortList. The default
 * constructor leaves both strings null and the LCD setting at 0 (None); Initialize sets the empty
 * "none" strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Devices;

namespace MELTAVO
{
    /// <summary>
    ///     装置設定情報クラス
    /// </summary>
    [Serializable]
    public class DeviceConfig : IConfig
    {
        /// <summary>ポート番号：選択なし</summary>
        public const String COMPORT_NONE      = "";

        /// <summary>機種ID：選択なし</summary> 
        public const String MODEL_ID_NONE     = "";
        /// <summary>機種ID：標準流量計</summary> 
        public const String MODEL_ID_STF      = "STF";
        /// <summary>機種ID：超音波流量計</summary> 
        public const String MODEL_ID_SUS      = "SUS";
        /// <summary>機種ID：バーチャル流量計</summary> 
        public const String MODEL_ID_VRT      = "VRT";
        /// <summary>機種ID：エラー</summary> 
        public const String MODEL_ID_ERR      = "ERR";

        /// <summary>機種名：標準流量計</summary> 
        public const String MODEL_NAME_STF    = MODEL_ID_STF;
        /// <summary>機種名：超音波流量計</summary> 
        public const String MODEL_NAME_SUS    = MODEL_ID_SUS;
        /// <summary>機種名：バーチャル流量計</summary> 
        public const String MODEL_NAME_VRT    = "VIRTUAL";
        /// <summary>機種名：エラー</summary> 
        public const String MODEL_NAME_ERR    = "ERROR";
        #region プロパティ

        /// <summary>
        ///     ポート番号取得／設定
        /// </summary>
        public String Port
        {
            // The empty string (COMPORT_NONE) means no port. A null value passes through
            // GetDisplayPort unchanged, because a C# string switch does not match null against
            // case "".
            get;
            set;
        }

        /// <summary>
        ///     機種ID取得／設定
        /// </summary>
        public String ModelId
        {
            // Compared by exact string match in GetDisplayModel, so a code with a different case
            // or extra spaces falls through to the default and is shown raw.
            get;
            set;
        }

        /// <summary>
        ///     LCD表示内容設定値取得／設定
        /// </summary>
        public LcdContents DisplayContentsId
        {
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public DeviceConfig()
            :base()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public DeviceConfig(DeviceConfig source)
            : this()
        {
            // Strings are immutable and LcdContents is a value type, so sharing them with the
            // source leaves the two configs independent.
            Port = source.Port;
            ModelId = source.ModelId;
            DisplayContentsId = source.DisplayContentsId;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // The reset values equal the keys of the first entries in the list methods, so a reset
            // config selects the "none" row in each list.
            Port = COMPORT_NONE;
            ModelId = MODEL_ID_NONE;
            DisplayContentsId = LcdContents.None;
        }

        /// <summary>
        ///     表示用ポート番号取得
        /// </summary>
        /// <param name="port">
        ///     ポート番号
        /// </param>
        /// <returns>
        ///     表示用ポート番号
        /// </returns>
        public static String GetDisplayPort(String port)
        {
            // Only the exact empty string is replaced with the resource text; any other value,
            // e.g. "COM3", is returned as given.
            switch (port)
            {
                case COMPORT_NONE:
                    return Properties.Resources.COMPORT_NONE;
                default:
                    return port;
            }
        }

        /// <summary>
        ///     表示用機種名取得
        /// </summary>
        /// <param name="model">
        ///     機種ID
        /// </param>
        /// <returns>
        ///     表示用機種名
        /// </returns>
        public static String GetDisplayModel(String model)
        {
            // STF and SUS display names equal their IDs. Any other code, including VRT and ERR,
            // falls to the default and is returned as the raw code.
            switch (model)
            {
                case MODEL_ID_NONE:
                    return Properties.Resources.MODEL_NONE;
                case MODEL_ID_STF:
                    return MODEL_NAME_STF;
                case MODEL_ID_SUS:
                    return MODEL_NAME_SUS;
                default:
                    return model;
            }
        }

        /// <summary>
        ///     ポート一覧取得
        /// </summary>
        /// <returns>
        ///     ポート一覧
        /// </returns>
        public static KeyValuePair<String, String>[] GetPortList()
        {
            // The none entry always comes first, followed by whatever pairs Rs232c.GetPortList
            // returns; the list is rebuilt on each call.
            List<KeyValuePair<String, String>> list = new List<KeyValuePair<String, String>>()
            {
                new KeyValuePair<String, String>(COMPORT_NONE, Properties.Resources.COMPORT_NONE),
            };

            list.AddRange(Rs232c.GetPortList());

            return list.ToArray();
        }

        /// <summary>
        ///     機種一覧取得
        /// </summary>
        /// <returns>
        ///     機種一覧
        /// </returns>
        public static KeyValuePair<String, String>[] GetModelList()
        {
            // Only the none, STF and SUS entries are offered for selection.
            List<KeyValuePair<String, String>> list = new List<KeyValuePair<String, String>>()
            {
                new KeyValuePair<String, String>(MODEL_ID_NONE, Properties.Resources.MODEL_NONE),
                new KeyValuePair<String, String>(MODEL_ID_STF, MODEL_NAME_STF),
                new KeyValuePair<String, String>(MODEL_ID_SUS, MODEL_NAME_SUS),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     LCD表示内容一覧取得
        /// </summary>
        /// <returns>
        ///     LCD表示内容一覧
        /// </returns>
        public static KeyValuePair<LcdContents, String>[] GetDisplayContentsList()
        {
            // Entries follow the enum's numeric order 0 to 4.
            List<KeyValuePair<LcdContents, String>> list = new List<KeyValuePair<LcdContents, String>>()
            {
                new KeyValuePair<LcdContents, String>(LcdContents.None, Properties.Resources.CONTAINS_NONE),
                new KeyValuePair<LcdContents, String>(LcdContents.FlowRate, Properties.Resources.CONTAINS_FLOW),
                new KeyValuePair<LcdContents, String>(LcdContents.Temperature, Properties.Resources.CONTAINS_TEMP),
                new KeyValuePair<LcdContents, String>(LcdContents.Pressure, Properties.Resources.CONTAINS_PRESS),
                new KeyValuePair<LcdContents, String>(LcdContents.Rotation, Properties.Resources.CONTAINS_ROTATION),
            };
            return list.ToArray();
        }

        /// <summary>
        ///     LCD表示内容設定値
        /// </summary>
        public enum LcdContents : byte
        {
            /** <summary>選択無し</summary> */             None          = 0,
            /** <summary>瞬時流量と積算流量</summary> */   FlowRate      = 1,
            /** <summary>温度</summary> */                 Temperature   = 2,
            /** <summary>圧力</summary> */                 Pressure      = 3,
            /** <summary>順に切替</summary> */             Rotation      = 4,
        }
    }
}
