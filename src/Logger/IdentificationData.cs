/*
 * Identifies one measurement by its index, request time, completion time and elapsed time since
 * the start. The copy constructor copies all four, and since all are value types the copy shares
 * nothing with the source.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     測定データの識別情報クラス
    /// </summary>
    public class IdentificationData
    {
        /// <summary>
        ///     測定番号を取得／設定
        /// </summary>
        public uint Index
        {
            get;
            set;
        }

        /// <summary>
        ///     測定要求時刻を取得／設定
        /// </summary>
        public DateTime RequestTime
        {
            get;
            set;
        }

        /// <summary>
        ///     測定完了時刻を取得／設定
        /// </summary>
        public DateTime CompleteTime
        {
            get;
            set;
        }

        /// <summary>
        ///     測定開始からの経過時間を取得／設定
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get;
            set;
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public IdentificationData()
        {
            // A new instance has index 0, both times at DateTime.MinValue and zero elapsed time
            // until a caller sets them.
            Index = 0;
            RequestTime = DateTime.MinValue;
            CompleteTime = DateTime.MinValue;
            ElapsedTime = TimeSpan.Zero;
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元識別情報
        /// </param>
        public IdentificationData(IdentificationData source)
        {
            // Assignment copies each value, so later changes to either instance do not affect the
            // other.
            Index = source.Index;
            RequestTime = source.RequestTime;
            CompleteTime = source.CompleteTime;
            ElapsedTime = source.ElapsedTime;
        }
    }
}
