using System;
using System.Windows.Forms;

namespace StoryDiagram
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
            // FrmMain's FormClosing stores its place and size; they are kept for the next start here.
            Properties.Settings.Default.Save();
        }
    }
}
