/*
 * Captures an exception and splits its stack trace into trimmed lines. The constructor does all
 * the work, and GetStackInfo then returns the innermost place, the type name and the message, in
 * that order.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    /// 例外情報
    /// </summary>

    class ExceptionInfo
    {
        #region プロパティ

        /// <summary>
        /// 発生した例外
        /// </summary>

        public Exception Exp { get; private set; }

        /// <summary>
        /// 名称
        /// </summary>

        public string Name { get; private set; }

        /// <summary>
        /// 説明文
        /// </summary>

        public string Message { get { return Exp.Message; } }

        /// <summary>
        /// 発生場所
        /// </summary>

        public string Place { get; private set; }

        /// <summary>
        /// 遷移場所
        /// </summary>

        public string[] PlaceStack { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public ExceptionInfo(Exception e)
        {
            Exp = e;

            Name = e.GetType().Name;

            // Splits on the environment newline and drops empty entries, so each element is one
            // frame, innermost first as .NET writes them.
            string[] places = e.StackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            PlaceStack = new string[places.Length];

            for (int i = 0; i < places.Length; i++)
            {
                PlaceStack[i] = places[i].Trim();
            }

            // With no frames, Place becomes an empty string rather than null, so GetStackInfo
            // still returns three non-null slots for Place and Name.
            if (PlaceStack.Length > 0)
            {
                Place = PlaceStack[0];
            }
            else
            {
                Place = "";
            }
        }

        /// <summary>
        /// 情報を取得
        /// </summary>

        public string[] GetStackInfo()
        {
            return new string[] { Place, Name, Message };
        }
    }
}
