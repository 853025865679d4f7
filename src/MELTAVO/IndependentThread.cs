/*
 * Base for objects that run work on their own thread. Subclasses report whether the thread exists
 * and what stage it is in, and Dispose asks a live thread to stop.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    /// 独立したスレッド
    /// </summary>

    abstract class IndependentThread : IDisposable
    {
        #region 列挙型

        /// <summary>
        /// プロセスの状態
        /// </summary>

        public enum ProcessState
        {
            None,
            Preprocess,
            Running,
            PostProcess,
            WaitForTasks
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// スレッドが生成済みかどうか
        /// </summary>

        public abstract bool IsAlive { get; }

        /// <summary>
        /// 処理の状態
        /// </summary>

        public abstract ProcessState State { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 終了の依頼
        /// </summary>

        public abstract void StopProcess();

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// オブジェクトが破棄される前の処理
        /// </summary>

        public virtual void Dispose()
        {
            // A stop is requested only while IsAlive is true, so disposing an idle or finished
            // object does nothing. Overrides should call base.Dispose to keep this.
            if (IsAlive)
            {
                StopProcess();
            }
        }

        #endregion
    }
}
