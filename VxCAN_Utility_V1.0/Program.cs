using System;
using System.Windows.Forms;

namespace VxCAN_Utility_V1._0
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the utility.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new VxCAN_Utility());
        }
    }
}
