// Stand-in for CANModuleSetting, the separate setting tool for serial converters in Init mode:
// a window that shows which module, COM port and VxCAN port it was opened for.
using System.Drawing;
using System.Windows.Forms;

namespace CANModuleSetting
{
    public class Form1 : Form
    {
        public string ModuleName { get; set; }
        public string COMPortName { get; set; }
        public string VxCANPort { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            Text = "CAN Module Setting";
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "Module: " + ModuleName + "\nCOM port: " + COMPortName + "\nVxCANPort: " + VxCANPort,
            });
            Size = new Size(300, 150);
            base.OnLoad(e);
        }
    }
}
