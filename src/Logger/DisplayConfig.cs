/*
 * Stores window placement for the main and chart forms plus a flag for showing the chart.
 * FormInfo.SaveFrom records a form's location, size and window state. LoadTo applies the stored
 * values back, after AdjustLocation moves an off-screen position onto the area from
 * GetFullWorkingArea. The default constructor leaves MainForm and ChartForm null; Initialize
 * creates them, and it must run before FormInfo methods are called through them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MELTAVO
{
    /// <summary>
    ///     表示設定情報クラス
    /// </summary>
    [Serializable]
    public class DisplayConfig : IConfig
    {
        #region プロパティ

        /// <summary>
        ///     メイン画面情報取得／設定
        /// </summary>
        public FormInfo MainForm
        {
            get;
            private set;
        }

        /// <summary>
        ///     グラフ画面情報取得／設定
        /// </summary>
        public FormInfo ChartForm
        {
            get;
            private set;
        }

        /// <summary>
        ///     グラフ表示フラグ取得／設定
        /// </summary>
        public Boolean DisplayChart
        {
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        ///     デフォルトコンストラクタ
        /// </summary>
        public DisplayConfig()
        {
        }

        /// <summary>
        ///     コピーコンストラクタ
        /// </summary>
        /// <param name="source">
        ///     コピー元設定情報
        /// </param>
        public DisplayConfig(DisplayConfig source)
        {
            // The FormInfo references are assigned, not rebuilt, so both configs share the same
            // objects and a SaveFrom through one also changes the other.
            MainForm = source.MainForm;
            ChartForm = source.ChartForm;
            DisplayChart = source.DisplayChart;
        }
        #endregion コンストラクタ

        /// <summary>
        ///     初期化処理
        /// </summary>
        public void Initialize()
        {
            // A new FormInfo has a zero size, so IsValid is false and LoadTo leaves the form
            // untouched until SaveFrom has stored a Normal-state size.
            MainForm = new FormInfo();
            ChartForm = new FormInfo();
            DisplayChart = false;
        }

        /// <summary>
        ///     ディスプレイサイズ取得
        /// </summary>
        /// <returns>
        ///     ディスプレイサイズ
        /// </returns>
        public static Rectangle GetFullWorkingArea()
        {
            // The extreme starting values let the first screen set all four edges. The result is
            // the bounding box of every screen's Bounds, including any gaps between screens; two
            // 1920×1080 screens side by side give (0, 0, 3840, 1080).
            Int32 left = Int32.MaxValue;
            Int32 right = Int32.MinValue;
            Int32 top = Int32.MaxValue;
            Int32 bottom = Int32.MinValue;

            foreach (var scrn in Screen.AllScreens)
            {
                if (left > scrn.Bounds.Left)
                    left = scrn.Bounds.Left;
                if (right < scrn.Bounds.Right)
                    right = scrn.Bounds.Right;
                if (top > scrn.Bounds.Top)
                    top = scrn.Bounds.Top;
                if (bottom < scrn.Bounds.Bottom)
                    bottom = scrn.Bounds.Bottom;
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        ///     フォーム表示レイアウト種別取得
        /// </summary>
        public enum FormLayout : byte
        {
            /** <summary>未使用</summary> */          None    = 0,

            /** <summary>横型レイアウト</summary> */  Horizon = 1,
            /** <summary>正方形レイアウト</summary> */Square  = 2,
        }

        /// <summary>
        ///     表示フォーム情報クラス
        /// </summary>
        [Serializable]
        public class FormInfo
        {
            #region プロパティ

            /// <summary>
            ///     左上位置を取得／設定
            /// </summary>
            public Point Location
            {
                get;
                private set;
            }

            /// <summary>
            ///     フォームサイズを取得／設定
            /// </summary>
            public Size Size
            {
                get;
                private set;
            }

            /// <summary>
            ///     ウィンドウ表示状態を取得／設定
            /// </summary>
            public FormWindowState WindowState
            {
                get;
                private set;
            }

            /// <summary>
            ///     位置／サイズ情報の有効／無効取得
            /// </summary>
            public Boolean IsValid
            {
                get
                {
                    // Valid only when both width and height are positive; a zero or negative value
                    // in either marks the entry as unset.
                    return (Size.Width > 0) ? (Size.Height > 0) : false;
                }
            }
            #endregion プロパティ

            #region コンストラクタ

            /// <summary>
            ///     コンストラクタ
            /// </summary>
            public FormInfo()
            {
                Location = new Point(0, 0);
                Size = new Size(0, 0);
                WindowState = FormWindowState.Normal;
            }
            #endregion コンストラクタ

            #region メソッド

            /// <summary>
            ///     フォームへの読み込み
            /// </summary>
            /// <param name="form">
            ///     読込先フォーム
            /// </param>
            public void LoadTo(Form form)
            {
                // AdjustLocation rewrites the stored Location before it is applied, so the
                // corrected position is also kept for the next save.
                if (IsValid)
                {
                    AdjustLocation();

                    // Manual start position makes Windows Forms use the bounds set here instead of
                    // its default placement.
                    form.StartPosition = FormStartPosition.Manual;
                    form.SetBounds(Location.X, Location.Y, Size.Width, Size.Height, BoundsSpecified.All);
                    // The state is set after the bounds, so a form restored from Maximized returns
                    // to the saved normal bounds.
                    form.WindowState = WindowState;
                }
            }

            /// <summary>
            ///     フォームからの読み込み
            /// </summary>
            /// <param name="form">
            ///     読込元フォーム
            /// </param>
            public void SaveFrom(Form form)
            {
                // A minimized form is skipped entirely, keeping the previous state. Location and
                // Size are read only in the Normal state, so the stored bounds never take a
                // maximized form's geometry.
                if (form.WindowState != FormWindowState.Minimized)
                {
                    if(form.WindowState == FormWindowState.Normal)
                    {
                        Location = form.Location;
                        Size = form.Size;
                    }
                    WindowState = form.WindowState;
                }
            }

            /// <summary>
            ///     位置情報の有効化
            /// </summary>
            public void AdjustLocation()
            {
                var lx = Location.X;
                var ty = Location.Y;

                var rc = GetFullWorkingArea();

                // A 64-pixel margin tolerates slightly off-screen positions. With an area of (0,
                // 0, 1920, 1080): x = -50 is kept, x = -100 moves to 0, and x = 1900 (beyond 1856)
                // moves to 1920 - width. Only the top-left corner is checked.
                if (lx < rc.Left - 64)
                {
                   lx = rc.Left;
                }
                else if (lx > rc.Right - 64)
                {
                    lx = rc.Right - Size.Width;
                }

                // The vertical check works the same way: a y above Top - 64 snaps to Top, and a y
                // below Bottom - 64 moves to Bottom - height.
                if (ty < rc.Top - 64)
                {
                    ty = rc.Top;
                }
                else if (ty > rc.Bottom - 64)
                {
                    ty = rc.Bottom - Size.Height;
                }

                Location = new Point(lx, ty);
            }
            #endregion メソッド
        }
    }
}
