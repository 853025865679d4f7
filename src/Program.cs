/*
 * Entry point that lets only one instance run. It takes a named mutex built from two resource
 * strings, exits at once if that name already exists, and otherwise runs the main form until it
 * closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MELTAVO.Forms;
using MELTAVO.Properties;

namespace MELTAVO
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool created_new;
            String mutex_name = string.Format("{0}-{1}", Resources.COMPANY_ABBREV, Resources.PRODUCT_ABBREV);
            // The mutex is requested as initially owned. created_new comes back false when another
            // process already holds the name.
            Mutex mutex = new Mutex(true, mutex_name, out created_new);
            if (!created_new)
            {
                //既に起動しているため、アプリケーションを終了します。
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());

            // Keeps the mutex reachable until Run returns, so it is not collected and its name
            // freed while the form is open.
            GC.KeepAlive(mutex);
        }
    }
}
