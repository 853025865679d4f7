/*
 * Accumulates a run of measurement records into one averaged record and raises Done when a set
 * number has been gathered. The first accepted record is copied into fresh Identification, Sampled
 * and Sensor objects. Each later record is merged through Sampled.AddForAveraging and Sensor.Add.
 * Every accepted record advances Count. When Count reaches AveragingCount, GenerateDone divides by
 * Count, raises Done with new data objects built from the result, and calls Initialize so the next
 * Add starts a new batch. GenerateDone can also be called directly to flush a partial batch, and
 * does nothing when Count is 0.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    ///     指定データ数毎の平均データクラス
    /// </summary>
    internal class AverageData : IExtendData, IStandardData
    {
        #region プロパティ

        /// <summary>
        ///     識別情報を取得／設定
        /// </summary>
        public IdentificationData Identification
        {
            get;
            private set;
        }

        /// <summary>
        ///     サンプル情報を取得／設定
        /// </summary>
        public SampledData Sampled
        {
            get;
            private set;
        }

        /// <summary>
        ///     センサー情報を取得／設定
        /// </summary>
        public SensorData Sensor
        {
            get;
            private set;
        }

        /// <summary>
        ///     有効な受信データ数を取得／設定
        /// </summary>
        public Int32 Count
        {
            get;
            private set;
        }

        /// <summary>
        ///     平均化データ数を取得／設定
        /// </summary>
        public Int32 AveragingCount
        {
            get;
            private set;
        }
        #endregion プロパティ

        /// <summary>
        ///     処理完了を報告するデリゲート
        /// </summary>
        /// <param name="sender">
        ///     送信元クラスのインスタンス
        /// </param>
        /// <param name="e">
        ///     測定データ情報とデータ数
        /// </param>
        public delegate void DoneEventHandler(Object sender, DoneEventArgs e);

        /// <summary>
        ///     処理完了イベント
        /// </summary>
        public event DoneEventHandler Done;

        /// <summary>
        ///     処理完了イベントキック
        /// </summary>
        /// <param name="e">
        ///     測定データ情報とデータ数
        /// </param>
        protected virtual void OnDone(DoneEventArgs e)
        {
            // The event is raised only when at least one handler is attached; with none, the
            // finished average is discarded when GenerateDone resets the accumulator.
            if (Done != null)
            {
                Done(this, e);
            }
        }

        #region コンストラクタ

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="averaging">
        ///     平均化データ数
        /// </param>
        public AverageData(Int32 averaging)
        {
            // AveragingCount is not range-checked: with 0 or 1, the first accepted Add makes Count
            // 1, which already satisfies the check in Add, so every record is emitted on its own.
            AveragingCount = averaging;
            Initialize();
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元アンサー情報
        /// </param>
        public AverageData(AverageData source)
        {
            // Only the data and counters are carried over; handlers attached to the source's Done
            // event are not, so the new instance starts with no subscribers.
            Identification = new IdentificationData(source.Identification);
            Sampled = new SampledData(source.Sampled);
            Sensor = new SensorData(source.Sensor);
            Count = source.Count;
            AveragingCount = source.AveragingCount;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     測定データ情報とデータ数クラス
        /// </summary>
        public class DoneEventArgs : EventArgs, IExtendData, IStandardData
        {
            /// <summary>
            ///     識別情報を取得／設定
            /// </summary>
            public IdentificationData Identification
            {
                get;
                private set;
            }

            /// <summary>
            ///     サンプル情報を取得／設定
            /// </summary>
            public SampledData Sampled
            {
                get;
                private set;
            }

            /// <summary>
            ///     センサー情報を取得／設定
            /// </summary>
            public SensorData Sensor
            {
                get;
                private set;
            }

            /// <summary>
            ///     有効な受信データ数を取得／設定
            /// </summary>
            public Int32 Count
            {
                get;
                private set;
            }

            /// <summary>
            ///     コンストラクタ
            /// </summary>
            /// <param name="data">
            ///     測定データ情報
            /// </param>
            /// <param name="averaging">
            ///     平均化データ数
            /// </param>
            public DoneEventArgs(IExtendData data, Int32 averaging)
            {
                // New data objects are built from the record, because GenerateDone calls
                // Initialize right after raising the event and that sets the accumulator's own
                // references to null.
                Identification = new IdentificationData(data.Identification);
                Sampled = new SampledData(data.Sampled);
                Sensor = new SensorData(data.Sensor);
                // GenerateDone passes the actual Count, so a flushed partial batch reports fewer
                // records than AveragingCount, e.g. 3 of 5.
                Count = averaging;
            }
        }

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // Resetting Count to 0 sends the next Add into the first-record branch, which is the
            // only place the null references are re-created.
            Count = 0;
            Identification = null;
            Sampled = null;
            Sensor = null;
        }

        /// <summary>
        ///     アンサーデータの加算
        /// </summary>
        /// <param name="data">
        ///     測定データ情報
        /// </param>
        /// <returns>
        ///     成否
        /// </returns>
        public Boolean Add(IExtendData data)
        {
            Boolean result = false;

            // The first record seeds the accumulator with new objects, since later adds call
            // AddForAveraging and Add on these objects rather than on the caller's.
            if (Count == 0)
            {
                Identification = new IdentificationData(data.Identification);
                Sampled = new SampledData(data.Sampled);
                Sensor = new SensorData(data.Sensor);

                result = true;
            }
            else if (Sampled.AddForAveraging(data.Sampled))
            {
                // Identification is replaced by each accepted record, so the averaged result
                // carries the last record's identification rather than the first. If
                // AddForAveraging returns false, nothing is merged and result stays false.
                Identification = new IdentificationData(data.Identification);
                Sensor.Add(data.Sensor);

                result = true;
            }

            if (result == true)
            {
                // Only accepted records advance Count. Example: with AveragingCount 5, the fifth
                // accepted record makes Count 5, and GenerateDone divides by 5, raises Done and
                // resets Count to 0.
                if (++Count >= AveragingCount)
                {
                    GenerateDone();
                }
            }

            return result;
        }

        /// <summary>
        ///     アンサーデータの平均化
        /// </summary>
        public void GenerateDone()
        {
            // The guard prevents division by a zero Count and a call through null Sampled or
            // Sensor when flushing an empty accumulator.
            if (Count > 0)
            {
                //平均化データ数で割る
                Sampled.DivForAveraging(Count);
                Sensor.Div(Count);

                // The event is raised before Initialize, so the arguments are built from the
                // averaged values before they are cleared.
                OnDone(new DoneEventArgs(this, Count));

                //初期化
                Initialize();
            }
        }
    }
}
