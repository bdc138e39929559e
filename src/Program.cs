/*
 * Starts the application in a fixed order. The connection dialog runs first, and the program exits
 * unless it closes with OK. Then the system tables are checked, and only after that does the main
 * window run.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (FormConnect login = new FormConnect(true))
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            CheckTables(null);
            Application.Run(new FormMain());
        }

        /// <summary>
        /// 检查系统数据表, 有问题时提示并按用户的选择修复
        /// </summary>
        public static void CheckTables(IWin32Window owner)
        {
            string message;
            Initialization.CheckTables(out message);
            // A null or empty message means the tables need no change, so no prompt is shown.
            if (string.IsNullOrEmpty(message))
                return;
            // The question is appended straight after the message, with no separator added here.
            if (MessageBox.Show(owner, "系统数据表需要调整:\n\n" + message + "是否立即修复？", "检查数据表",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (!Initialization.FixTables(out message))
                MessageBox.Show(owner, message, "修复数据表", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
