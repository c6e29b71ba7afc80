/*
 * Starts the WinForms application with one MainWindow. A named system mutex makes a second launch
 * show a warning box and return instead of opening another window.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BeldaNia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //单程序实例功能
            Mutex runOne = new Mutex(false, "SINGLE_INSTANCE_MUTEX_QGClient");
            // WaitOne with a zero timeout tries to take the mutex without blocking. If another
            // process holds it, the handle is closed and nulled so the else branch reports the
            // program as already running.
            if (!runOne.WaitOne(0, false))
            { 
                runOne.Close();
                runOne = null;
            }
            if (runOne != null)
            {
                try
                {
                    Application.Run(new MainWindow());
                    // Keeps the mutex referenced until the message loop ends, so it is not
                    // collected and released while the window is open.
                    GC.KeepAlive(runOne);
                }
                catch
                {
                    MessageBox.Show("窗口初始化错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(Environment.ExitCode);
                    Application.Exit();
                }
            } 
            else
            {

                MessageBox.Show("程序已启动！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
