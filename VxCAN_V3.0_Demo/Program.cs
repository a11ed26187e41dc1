/*
 * Turns on visual styles, turns off GDI+ compatible text rendering, then runs Form1 on this STA
 * thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace VxCAN_V3._0_Demo
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
