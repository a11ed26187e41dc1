using System;
using System.Windows.Forms;

namespace VxCAN_Utility_V1._0
{
    public partial class About : Form
    {
        /// <summary>
        /// Handed in by the main window and read back when the form closes, so the choice is kept
        /// between openings.
        /// </summary>
        public bool SystemLog { get; set; }

        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            char[] DLLVer = new char[600];
            if (VxCAN_DotNET.VxCAN_DotNET.VxCAN_DLL_Ver(DLLVer) == VxCAN_DotNET.VxCAN_DotNET.VxCAN_NoError)
            {
                Label_DLLVersion.Text = "VxCAN.dll: " + new string(DLLVer).TrimEnd('\0');
            }
            Chk_SystemLog.Checked = SystemLog;
        }

        private void Chk_SystemLog_CheckedChanged(object sender, EventArgs e)
        {
            SystemLog = Chk_SystemLog.Checked;
            // Switches the driver's log for every port number 0-254, as the main window does at start.
            for (int i = 0; i < 255; i++)
                VxCAN_DotNET.VxCAN_DotNET.VxCAN_EnableSystemLog((byte)i, (byte)(SystemLog ? 1 : 0));
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
