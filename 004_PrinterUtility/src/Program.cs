/*
 * Shows the main form, passing it the command-line arguments, only when no other process with the
 * same name is running; otherwise it exits without opening a window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
namespace Printer_Utility
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (IsOneInstance() == true)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain(args));
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Looks at every process that shares the current process name and returns false as soon as
        /// one has a different id, so any second running copy blocks startup.
        /// </summary>
        public static bool IsOneInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            foreach (Process process in processes)
            {
                if (current.Id != process.Id)
                    if (current.ProcessName == process.ProcessName)
                        return false;
            }
            return true;
        }
    }
}
