/*
 * Drives the main utility through its module tree and Run button, then checks the monitor windows
 * that Run creates and the ports behind them. Enable selects a port node, ticks it active and
 * confirms. Run clicks Open and pumps messages until a child window appears, because the children
 * are created by a call invoked onto this thread. Send fills a window's transmit fields and
 * returns the message box texts, and Rows pumps briefly so that received frames reach the grid.
 * Ports are shared by the whole process, so each test closes its main window, which also closes
 * its ports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VxCAN_Utility_V1._0;
using Xunit;

namespace VxCAN.Tests
{
    /// <summary>The monitor windows that Run opens, on the VxCAN stand-in's default modules
    /// (I-7565-H2 on ports 0 and 1, I-7565M-FD on ports 2 and 3).</summary>
    public class MdiChildrenTests
    {
        static VxCAN_Utility Start()
        {
            // A failed test leaves its windows open and polling the shared virtual bus.
            foreach (var open in Application.OpenForms.OfType<VxCAN_Utility>().ToList())
                open.Close();
            var main = new VxCAN_Utility();
            main.Show();
            // Pumping lets the new window finish loading before its controls are used.
            Ui.Pump(100);
            return main;
        }

        static TreeNode Node(VxCAN_Utility main, int port)
        {
            // The tree has modules at the top level and ports below them, and each port node is
            // named by its port number.
            return Ui.Find<TreeView>(main, "tView_ModuleList").Nodes.Cast<TreeNode>()
                .SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Name == port.ToString());
        }

        // As in the panel: select the port, optionally pick a protocol line, tick Active Port, Confirm.
        static void Enable(VxCAN_Utility main, int port, int protocol = -1)
        {
            Ui.Find<TreeView>(main, "tView_ModuleList").SelectedNode = Node(main, port);
            if (protocol >= 0)
                Ui.Find<ComboBox>(main, "CB_CANProtocol").SelectedIndex = protocol;
            Ui.Find<CheckBox>(main, "Chk_EnablePort").Checked = true;
            Ui.Click(main, "Btn_Confirm");
        }

        // Run: Btn_Open starts the thread whose CreateUI is invoked on this thread while it pumps.
        static MdiChildren[] Run(VxCAN_Utility main)
        {
            Ui.Click(main, "Btn_Open");
            // Waits up to 500 × 10 ms for the first child window, then sorts the children by
            // title.
            for (int i = 0; i < 500 && main.MdiChildren.Length == 0; i++)
                Ui.Pump(10);
            return main.MdiChildren.Cast<MdiChildren>().OrderBy(c => c.Text).ToArray();
        }

        static MdiChildren[] StartAndRun(params int[] ports)
        {
            var main = Start();
            foreach (int p in ports)
                Enable(main, p);
            return Run(main);
        }

        static string[][] Rows(MdiChildren child)
        {
            Ui.Pump(200);
            // The first seven cells of each row are read as strings.
            return Ui.Find<DataGridView>(child, "dgv_RxMsg").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Take(7).Select(c => (string)c.Value).ToArray()).ToArray();
        }

        static List<string> Send(MdiChildren child, int port, string id, string data, bool fdf = false)
        {
            Ui.Find<ComboBox>(child, "CB_Port").SelectedIndex = port;
            Ui.Find<TextBox>(child, "Tx_ID").Text = id;
            Ui.Find<TextBox>(child, "Tx_Data").Text = data;
            // The FD check box is always set, so an earlier FD send does not carry over.
            Ui.Find<CheckBox>(child, "Chk_FDF").Checked = fdf;
            return Ui.Click(child, "Btn_Send");
        }

        [Fact]
        public void RunOpensOneWindowPerModuleWithAllPortsActive()
        {
            var windows = StartAndRun(0, 1, 2, 3);
            var main = (VxCAN_Utility)windows[0].MdiParent;
            Assert.Equal(new[] { "I-7565-H2", "I-7565M-FD" }, windows.Select(w => w.Text));
            Assert.All(Enumerable.Range(0, 4), p =>
            {
                Assert.Equal(Color.LightGreen, Node(main, p).BackColor);
                Assert.True(main._Chart.IsVxCANPortActive[(byte)p]);
            });
            // The second window in title order holds ports 2 and 3, and both opened.
            Assert.Equal(new byte[] { 2, 3 }, windows[1].ModuleExistDic.Where(d => d.Value).Select(d => d.Key));
            main.Close();
        }

        // The FD open asked of a classic module, and the classic open at a rate the driver rejects.
        [Theory]
        [InlineData(1, 0u, "CAN1 (VxCANPort 00): Not supported by this hardware")]
        [InlineData(0, 12345u, "CAN1 (VxCANPort 00): Invalid setting")]
        public void PortWhoseOpenFailsIsOrangeAndShowsItsError(int protocol, uint rate, string error)
        {
            var main = Start();
            Enable(main, 0, protocol);
            if (rate != 0)
            {
                // The configuration table of enabled ports is changed before Run, so the open uses
                // the rate the driver rejects.
                var conf = (DataTable)typeof(VxCAN_Utility).GetField("DT_En_Module_Conf", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                conf.Rows[0]["CANBR"] = rate;
            }
            var child = Run(main).Single();
            // A failed open leaves the port marked absent, colours its node orange, keeps it
            // inactive in the chart and leaves it out of the port list.
            Assert.False(child.ModuleExistDic[0]);
            Assert.Equal(Color.Orange, Node(main, 0).BackColor);
            Assert.False(main._Chart.IsVxCANPortActive[0]);
            Assert.Equal(error, Ui.Find<Label>(child, "Lbl_Status").Text.Trim());
            Assert.Empty(Ui.Find<ComboBox>(child, "CB_Port").Items);
            main.Close();
        }

        [Fact]
        public void FrameSentOnCan1IsListedOnCan2AndHandedToTheChart()
        {
            var child = StartAndRun(0, 1).Single();
            var main = (VxCAN_Utility)child.MdiParent;
            var toChart = new List<VxChart.RxDataEventArgs>();
            main._Chart.DataPassed += (s, e) => toChart.Add(e);
            // No box means the send was accepted. The frame sent on port 0 is listed by the window
            // as received on port 1.
            Assert.Empty(Send(child, 0, "123", "01 02 03 04"));
            Assert.Equal(new[] { new[] { "CAN2 (VxCANPort 01)", "123", "No", "No", "No", "4", "01 02 03 04" } }, Rows(child));
            var rx = toChart.Single();
            Assert.Equal((byte)1, rx.VxCANPort);
            Assert.Equal(0x123u, rx.CANID);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, rx.Data);
            main.Close();
        }

        [Fact]
        public void ValuesOfFramesSentAppearInTheChartSetUpForPort1AndId123()
        {
            var child = StartAndRun(0, 1).Single();
            var main = (VxCAN_Utility)child.MdiParent;
            var chart = main._Chart;
            Ui.Boxes(() =>
            {
                Ui.Call(main, "tSBtn_Chart_Click", null, EventArgs.Empty);
                // The attribute is added through the chart's add handler, and its row is ticked by
                // setting the cell, without the edit form.
                Ui.Call(chart, "edit_AddAttributeSetting", null, new VxChart.VxChart_Add_AttributeEventArgs("1", "123", "Speed", "UInt16", "0", "Big", "x*0.1", "km"));
                Ui.Find<DataGridView>(chart, "dgvChartInfo").Rows[0].Cells["dgvCheckBox"].Value = true;
                Ui.Find<TextBox>(chart, "tbChartName").Text = "C1";
                Ui.Call(chart, "pbAddChart_Click", null, EventArgs.Empty);
            });
            var row = chart.tabControl.TabPages[0].Controls.OfType<DataGridView>().Single().Rows[0];
            // 0x01F4 is 500, which the formula x*0.1 turns into 50.
            Send(child, 0, "123", "01 F4");
            // Polls up to 100 × 20 ms for the value to arrive.
            for (int i = 0; i < 100 && !"50".Equals(row.Cells["Value"].Value); i++)
                Ui.Pump(20);
            Assert.Equal("50", row.Cells["Value"].Value);
            chart.Hide();
            main.Close();
        }

        [Theory]
        [InlineData("zz", "01", "The ID must be a hex number.")]
        [InlineData("123", "1 2 3 4 5 6 7 8 9", "A frame holds at most 8 data bytes.")]
        [InlineData("123", "1 G", "The data must be hex bytes separated by spaces.")]
        public void BadIdOrDataGivesAMessageAndSendsNothing(string id, string data, string message)
        {
            var child = StartAndRun(0, 1).Single();
            Assert.Equal(new[] { message }, Send(child, 0, id, data));
            // A rejected send puts no frame on the bus, so nothing is received.
            Assert.Empty(Rows(child));
            child.MdiParent.Close();
        }

        [Fact]
        public void FdFrameOf12BytesArrivesWholeOnTheFdModulesOtherPort()
        {
            var child = StartAndRun(2, 3).Single();
            Assert.Empty(Send(child, 0, "1ABCDE", "0 1 2 3 4 5 6 7 8 9 A B", true));
            // The FD column reads Yes and all 12 bytes arrive, more than the 8 that a classic
            // frame can hold.
            Assert.Equal(new[] { new[] { "CAN2 (VxCANPort 03)", "1ABCDE", "No", "No", "Yes", "12", "00 01 02 03 04 05 06 07 08 09 0A 0B" } }, Rows(child));
            child.MdiParent.Close();
        }

        [Fact]
        public void ClosingAWindowClosesItsPortsAndClosingTheProgramRaisesNothing()
        {
            var windows = StartAndRun(0, 1, 2, 3);
            var main = (VxCAN_Utility)windows[0].MdiParent;
            windows[0].Close();
            ushort count = 0;
            // Closing the window closed port 0, so asking that port for its count returns the port
            // error.
            Assert.Equal(VxCAN_DotNET.VxCAN_DotNET.ERR_VxCANPortError, VxCAN_DotNET.VxCAN_DotNET.VxCAN_RxMsgCount(0, ref count));
            // The node's colour goes back to that of its module node.
            Assert.Equal(Node(main, 0).Parent.BackColor, Node(main, 0).BackColor);
            Assert.Equal("", Node(main, 1).Tag);
            Assert.False(main._Chart.IsVxCANPortActive[1]);
            // Not enabled any more: Run opens nothing for ports 0 and 1.
            Ui.Click(main, "Btn_Open");
            // 1500 ms gives Run time to open a window if it were going to.
            Ui.Pump(1500);
            Assert.Single(main.MdiChildren);
            main.Close();
            // Closing the main window also closed the ports of the window still open.
            Assert.Equal(VxCAN_DotNET.VxCAN_DotNET.ERR_VxCANPortError, VxCAN_DotNET.VxCAN_DotNET.VxCAN_RxMsgCount(3, ref count));
        }

        [Fact]
        public void WindowsMenuArrangesTwoWindows()
        {
            var windows = StartAndRun(0, 1, 2, 3);
            var main = (VxCAN_Utility)windows[0].MdiParent;
            // Each menu item is clicked by calling its handler, whose name is the item name plus
            // _Click.
            Action<string> click = name => Ui.Call(main, name + "_Click", null, EventArgs.Empty);
            click("cascadeToolStripMenuItem");
            // Cascade gives the windows a fixed border, and tile makes them sizable again.
            Assert.All(windows, w => Assert.Equal(FormBorderStyle.FixedSingle, w.FormBorderStyle));
            Assert.NotEqual(windows[0].Location, windows[1].Location);
            click("titleToolStripMenuItem");
            Assert.All(windows, w => Assert.Equal(FormBorderStyle.Sizable, w.FormBorderStyle));
            Assert.False(windows[0].Bounds.IntersectsWith(windows[1].Bounds));
            click("minToolStripMenuItem");
            Assert.All(windows, w => Assert.Equal(FormWindowState.Minimized, w.WindowState));
            click("norToolStripMenuItem");
            Assert.All(windows, w => Assert.Equal(FormWindowState.Normal, w.WindowState));
            main.Close();
        }
    }
}
