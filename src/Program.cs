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
            bool new_mutext;
            String mutex_name = string.Format("{0}-{1}", Resources.COMPANY_ABBREV, Resources.PRODUCT_ABBREV);
            Mutex OpenMutex = new Mutex(true, mutex_name, out new_mutext);
            if (!new_mutext)
            {
                //既に起動しているため、アプリケーションを終了します。
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());

            GC.KeepAlive(OpenMutex);
        }
    }
}
