namespace MELTAVO
{
    /// <summary>
    ///     チャネル識別情報付きの測定データクラス
    /// </summary>
    public class ChannelData : ExtendData, IChannelData
    {
        /// <summary>
        ///     チャネル番号取得／設定
        /// </summary>
        public byte ChannelNumber
        {
            get;
            private set;
        }

        /// <summary>
        ///     メンバ初期化用コンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元測定データ
        /// </param>
        public ChannelData(IChannelData source)
        {
            // The measurement fields are copied first, then the channel number is taken from the
            // same source.
            this.CopyFrom(source);
            ChannelNumber = source.ChannelNumber;
        }

        /// <summary>
        ///     メンバ初期化用コンストラクタ
        /// </summary>
        /// <param name="channel_number">
        ///     チャネル番号
        /// </param>
        /// <param name="source">
        ///     コピー元拡張測定データ
        /// </param>
        public ChannelData(byte channel_number, IExtendData source)
        {
            // The channel number comes from the argument, not from the source.
            this.CopyFrom(source);
            ChannelNumber = channel_number;
        }
    }
}
