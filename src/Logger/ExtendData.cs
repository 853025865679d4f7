namespace MELTAVO
{
    /// <summary>
    ///     センサー情報付きの測定データクラス
    /// </summary>
    public class ExtendData : StandardData, IExtendData
    {
        /// <summary>
        ///     センサー情報取得／設定
        /// </summary>
        public SensorData Sensor
        {
            get;
            private set;
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public ExtendData()
        {
            Sensor = null;
        }

        /// <summary>
        ///     省略形からのメンバ初期化
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            Sensor = new SensorData();
        }

        /// <summary>
        ///     コピー元測定データからのメンバ初期化
        /// </summary>
        /// <param name="source">
        ///     コピー元測定データ情報
        /// </param>
        public void CopyFrom(IExtendData source)
        {
            base.CopyFrom(source);
            Sensor = new SensorData(source.Sensor);
        }
    }
}
