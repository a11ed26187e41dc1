using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace VxCAN_Utility_V1._0
{
    /// <summary>
    /// The monitor window of one module: CreateUI opens one per module for the ports that were
    /// enabled and confirmed. It opens those ports, lists the frames they receive, hands each
    /// frame to the chart and sends frames. The main window closes the ports when it closes.
    /// </summary>
    public partial class MdiChildren : Form
    {
        private VxChart _Chart;
        // The rows of DTVxCANConfig whose port opened, in the order of CB_Port's items.
        private List<DataRow> OpenRows = new List<DataRow>();

        public string ModuleName { get; set; }
        // One row per port: VxCANPort, CANPort, CANUI (0 classic CAN, 1 CAN FD), CANBR, CANFDBR.
        public DataTable DTVxCANConfig { get; set; }
        public List<byte> VxCANPorts { get; set; }
        // Whether each port opened. The main window reads it right after Show().
        public Dictionary<byte, bool> ModuleExistDic { get; set; }

        public MdiChildren(VxChart chart)
        {
            InitializeComponent();
            _Chart = chart;
            ModuleExistDic = new Dictionary<byte, bool>();
        }

        private void MdiChildren_Load(object sender, EventArgs e)
        {
            this.Text = ModuleName;
            foreach (DataRow row in DTVxCANConfig.Rows)
            {
                byte port = (byte)row["VxCANPort"];
                uint ret;
                if (IsFD(row))
                {
                    // CANFDBR is DBNull when no data rate was chosen; the driver rejects 0.
                    uint fdbr = row["CANFDBR"] == DBNull.Value ? 0 : (uint)row["CANFDBR"];
                    ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_OpenCAN_And_FD(port, (uint)row["CANBR"], fdbr);
                }
                else
                {
                    ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_OpenCAN(port, (uint)row["CANBR"]);
                }
                ModuleExistDic[port] = ret == 0;
                if (ret == 0)
                {
                    OpenRows.Add(row);
                    CB_Port.Items.Add(PortText(row));
                }
                else
                {
                    Lbl_Status.Text += PortText(row) + ": " + ErrorText(ret) + "  ";
                }
            }
            if (CB_Port.Items.Count > 0)
            {
                CB_Port.SelectedIndex = 0;
            }
            timer1.Start();
        }

        private void MdiChildren_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The ports are closed by the main window's FormClosed handler, so polling stops first.
            timer1.Stop();
        }

        // e.g. "CAN1 (VxCANPort 02)", as the module tree names the port.
        private static string PortText(DataRow row)
        {
            return "CAN" + row["CANPort"].ToString() + " (VxCANPort " + ((byte)row["VxCANPort"]).ToString("D2") + ")";
        }

        private static bool IsFD(DataRow row)
        {
            return Convert.ToUInt32(row["CANUI"]) == 1;
        }

        private static string ErrorText(uint ret)
        {
            char[] buf = new char[256];
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_GetErrorString(ret, buf);
            string s = new string(buf);
            int end = s.IndexOf('\0');
            return end < 0 ? s : s.Substring(0, end);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (DataRow row in OpenRows)
            {
                byte port = (byte)row["VxCANPort"];
                ushort count = 0;
                VxCAN_DotNET.VxCAN_DotNET.VxCAN_RxMsgCount(port, ref count);
                for (int i = 0; i < count; i++)
                {
                    uint id = 0;
                    byte mode = 0, rtr = 0, fdf = 0, len = 0;
                    byte[] data = new byte[64];
                    double ts = 0;
                    uint ret;
                    if (IsFD(row))
                    {
                        ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ReceiveCAN_And_FD(port, ref id, ref mode, ref rtr, ref fdf, ref len, data, ref ts);
                    }
                    else
                    {
                        ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_Receive(port, ref id, ref mode, ref rtr, ref len, data, ref ts);
                    }
                    if (ret != 0)
                    {
                        break;
                    }
                    byte[] rx = new byte[len];
                    Array.Copy(data, rx, len);
                    dgv_RxMsg.Rows.Add(PortText(row), id.ToString("X"), mode == 1 ? "Yes" : "No", rtr == 1 ? "Yes" : "No",
                        fdf == 1 ? "Yes" : "No", len.ToString(), BitConverter.ToString(rx).Replace("-", " "), ts.ToString());
                    _Chart.ReceiveData(port, id, rx, DateTime.Now);
                }
            }
        }

        private void CB_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a port opened for CAN FD can send FD frames.
            Chk_FDF.Enabled = IsFD(OpenRows[CB_Port.SelectedIndex]);
            if (!Chk_FDF.Enabled)
            {
                Chk_FDF.Checked = false;
            }
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            if (CB_Port.SelectedIndex < 0)
            {
                return;
            }
            DataRow row = OpenRows[CB_Port.SelectedIndex];
            uint id;
            if (!uint.TryParse(Tx_ID.Text.Trim(), NumberStyles.HexNumber, null, out id))
            {
                MessageBox.Show("The ID must be a hex number.");
                return;
            }
            string[] items = Tx_Data.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int max = Chk_FDF.Checked ? 64 : 8;
            if (items.Length > max)
            {
                MessageBox.Show("A frame holds at most " + max + " data bytes.");
                return;
            }
            byte[] data = new byte[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                if (!byte.TryParse(items[i], NumberStyles.HexNumber, null, out data[i]))
                {
                    MessageBox.Show("The data must be hex bytes separated by spaces.");
                    return;
                }
            }
            byte port = (byte)row["VxCANPort"];
            byte mode = (byte)(Chk_Mode.Checked ? 1 : 0);
            byte rtr = (byte)(Chk_RTR.Checked ? 1 : 0);
            uint ret;
            if (IsFD(row))
            {
                ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_SendCAN_And_FD(port, id, mode, rtr, (byte)(Chk_FDF.Checked ? 1 : 0), (byte)data.Length, data);
            }
            else
            {
                ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_Send(port, id, mode, rtr, (byte)data.Length, data);
            }
            if (ret != 0)
            {
                MessageBox.Show(PortText(row) + ": " + ErrorText(ret));
            }
        }
    }
}
