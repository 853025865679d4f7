/*
 * Pairs a measurement's identification with its sampled data. The default constructor leaves both
 * null, so Initialize or CopyFrom must run before either is used. CopyFrom builds new objects
 * through copy constructors, so the result does not share them with the source.
 */
namespace MELTAVO
{
    /// <summary>
    ///     識別情報とサンプル情報を持つ測定データクラス
    /// </summary>
    public class StandardData : IStandardData
    {
        /// <summary>
        ///     識別情報取得／設定
        /// </summary>
        public IdentificationData Identification
        {
            get;
            private set;
        }

        /// <summary>
        ///     サンプル情報取得／設定
        /// </summary>
        public SampledData Sampled
        {
            get;
            private set;
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public StandardData()
        {
            // Both stay null until Initialize or CopyFrom runs.
            Identification = null;
            Sampled = null;
        }

        /// <summary>
        ///     省略形からのメンバ初期化
        /// </summary>
        public virtual void Initialize()
        {
            // This is virtual, so a subclass can add its own members and still call this method to
            // create these two.
            Identification = new IdentificationData();
            Sampled = new SampledData();
        }

        /// <summary>
        ///     コピー元測定データからのメンバ初期化
        /// </summary>
        /// <param name="source">
        ///     コピー元測定データ情報
        /// </param>
        public void CopyFrom(IStandardData source)
        {
            // The source's members must be non-null, because the copy constructors read their
            // properties.
            Identification = new IdentificationData(source.Identification);
            Sampled = new SampledData(source.Sampled);
        }
    }
}
