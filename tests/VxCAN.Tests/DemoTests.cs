/*
 * Clicks the demo form's buttons through Ui, which returns the message box texts that each action
 * raised, and checks the form's text boxes and grids. Start shows the form and loads the module
 * list, because the open, send, receive, status and log buttons all act on the grid row that is
 * selected. The send, receive, status and log tests open ports before they use them and close them
 * before closing the form.
 */
using System.Linq;
using System.Windows.Forms;
using VxCAN_V3._0_Demo;
using Xunit;

namespace VxCAN.Tests
{
    /// <summary>The V3.0 Demo's buttons, on the VxCAN stand-in's default modules.</summary>
    public class DemoTests
    {
        static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            Ui.Click(form, "Btn_GetModuleList");
            return form;
        }

        static void SelectRow(Form1 form, int row)
        {
            var grid = Ui.Find<DataGridView>(form, "dataGridView1");
            // Selection changes are made inside Ui.Boxes because selecting can raise a box.
            Ui.Boxes(() => { grid.ClearSelection(); grid.Rows[row].Selected = true; });
        }

        [Fact]
        public void VersionSearchAndModuleList()
        {
            var form = Start();
            Assert.StartsWith("VxCAN", Ui.Click(form, "Btn_GetDLLVersion").Single());
            Assert.Equal(new[] { "Search Done!" }, Ui.Click(form, "Btn_SearchModule"));
            Assert.Equal(100, Ui.Find<ProgressBar>(form, "pBar_SearchModule").Value);
            Ui.Click(form, "Btn_GetModuleList");
            var grid = Ui.Find<DataGridView>(form, "dataGridView1");
            // The grid's empty new row is skipped.
            Assert.Equal(new[] { "I-7565-H2", "I-7565-H2", "I-7565M-FD", "I-7565M-FD" },
                grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["VxCAN_NameStr"].Value));
            Assert.Equal("V1.00", grid["VxCAN_VerStr", 2].Value);
            Assert.Equal((byte)2, grid["VxCAN_LocalPortIDList", 3].Value);
            // The library's second declaration set lists the same names.
            var names = new string[50];
            // The declaration type is found by name and called with seven arguments; the fifth
            // array receives the names.
            typeof(VxCAN_DotNET.VxCAN_DotNET).Assembly.GetType("DraneLix_Demo.Properties.VxCAN_DLL").GetMethod("VxCAN_TotalCANPort")
                .Invoke(null, new object[] { (byte)0, new uint[50], new uint[50], new uint[50], names, new string[50], new byte[50] });
            Assert.Equal("I-7565M-FD", names[2]);
            // Closing runs inside Ui.Boxes in case it raises a box.
            Ui.Boxes(form.Close);
        }

        [Fact]
        public void SelectingACellOrOpeningWithoutARowAsksForAWholeRow()
        {
            var form = Start();
            var grid = Ui.Find<DataGridView>(form, "dataGridView1");
            // Selecting a single cell, not a whole row, raises the whole-row message.
            Assert.Equal(new[] { "請選擇一整列" }, Ui.Boxes(() => { grid.ClearSelection(); grid.CurrentCell = grid[4, 1]; }));
            Ui.Boxes(() => grid.ClearSelection());
            // With no row selected, Open raises the same message.
            Assert.Equal(new[] { "請選擇一整列" }, Ui.Click(form, "Btn_OpenCAN"));
            Ui.Boxes(form.Close);
        }

        [Fact]
        public void OpenSendReceiveStatusResetClose()
        {
            var form = Start();
            SelectRow(form, 1);
            Assert.Equal(new[] { "Open CAN Port done!!" }, Ui.Click(form, "Btn_OpenCAN"));
            SelectRow(form, 0);
            Assert.Equal(new[] { "Open CAN Port done!!" }, Ui.Click(form, "Btn_OpenCAN"));
            // The send uses the port of the selected row, row 0.
            Ui.Click(form, "Btn_SendCANMsg");
            Assert.StartsWith("ID = 465, Mode = 0, RTR = 0, Len = 07, Data[0] = FF", Ui.Find<TextBox>(form, "textBox1").Text);

            SelectRow(form, 1);
            // Receiving on row 1's port picks up the frame sent from row 0.
            Ui.Click(form, "Btn_ReceiveCANMsg");
            var rx = Ui.Find<DataGridView>(form, "dataGridView2");
            // The ID is shown as eight hex digits.
            Assert.Equal("00000465", rx["ID", 0].Value);
            Assert.Equal("7", rx["Len", 0].Value);
            Assert.StartsWith("FF, FF, FF, FF, FF, FF, FF", (string)rx["Data", 0].Value);

            Assert.Equal(new[] { "Module Status = 0", "CAN Chip Status = 0" }, Ui.Click(form, "Btn_CANStatus"));
            Assert.Equal(new[] { "Reset CAN Port 0 done!" }, Ui.Click(form, "Btn_ResetCAN"));
            Ui.Click(form, "Btn_CloseCAN");
            // No box at all once the port is closed.
            Assert.Empty(Ui.Click(form, "Btn_CANStatus"));
            SelectRow(form, 0);
            Ui.Click(form, "Btn_CloseCAN");
            Ui.Boxes(form.Close);
        }

        [Fact]
        public void SystemLogWritesTheFramesSent()
        {
            var form = Start();
            SelectRow(form, 2);
            Ui.Click(form, "Btn_OpenCAN");
            var log = Ui.Find<CheckBox>(form, "Chk_EnableSysLog");
            // Row 2 is port 2, which is why the log file read below is VxCANPort02.
            Assert.Equal(new[] { "Enable CAN Port 0 System Log done!" }, Ui.Boxes(() => log.Checked = true));
            Ui.Click(form, "Btn_SendCANMsg");
            Assert.Equal(new[] { "Disable CAN Port 0 System Log done!" }, Ui.Boxes(() => log.Checked = false));
            Assert.Contains("ID=00000465", System.IO.File.ReadAllText("C:/VxCANLogger/VxCANPort02.txt"));
            Ui.Click(form, "Btn_CloseCAN");
            Ui.Boxes(form.Close);
        }

        [Fact]
        public void IpConversionsAndErrorString()
        {
            var form = Start();
            Ui.Click(form, "Btn_IPToInt");
            // 192×2^24 + 168×2^16 + 255×2^8 + 1 = 3232300801.
            Assert.Equal("3232300801 => 192.168.255.1", Ui.Find<TextBox>(form, "textBox2").Text);
            Ui.Click(form, "Btn_IntToIP");
            Assert.Equal("192.168.255.1 => 3232300801", Ui.Find<TextBox>(form, "textBox3").Text);
            Ui.Click(form, "Btn_GetErrorString");
            // The returned text is padded with NUL characters, which are trimmed before comparing.
            Assert.Equal("No error", Ui.Find<TextBox>(form, "textBox4").Text.TrimEnd('\0'));
            Ui.Boxes(form.Close);
        }
    }
}
