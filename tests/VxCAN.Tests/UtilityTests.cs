/*
 * Tests the VxCAN Utility main window by driving it through the Ui helpers: Start shows the form
 * and pumps messages, Tree and Port read the module tree back, and Search and SearchAll rebuild
 * that tree. Search opens the search dialog through Ui.Dialog and polls the progress bar until the
 * search ends. SearchAll passes a module list through an environment variable and invokes the
 * private search directly. Ui.cs turns off test parallelization, so the tests run one after
 * another on the same process state; any test that changes the module list restores Default in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using VxCAN_Utility_V1._0;
using Xunit;

namespace VxCAN.Tests
{
    /// <summary>The VxCAN Utility's main window: module tree, search, port panel, About.</summary>
    public class UtilityTests
    {
        /// <summary>
        /// SearchAll's default module list; DefaultTree below is the tree the tests expect from it.
        /// </summary>
        const string Default = "I-7565-H2,1004,3,2;I-7565M-FD,1009,4,2";

        /// <summary>
        /// The 200 ms pump gives the form's timers and queued work time to fill the tree before a
        /// test reads it.
        /// </summary>
        static VxCAN_Utility Start()
        {
            var main = new VxCAN_Utility();
            main.Show();
            Ui.Pump(200);
            return main;
        }

        /// <summary>
        /// Flattens only two levels: each module text is followed by its children's texts, indented
        /// two spaces, and " gray" is appended when ForeColor is exactly Color.Gray, e.g.
        /// "PISO-CAN400U (Non Exist) gray".
        /// </summary>
        static string[] Tree(VxCAN_Utility main)
        {
            return Ui.Find<TreeView>(main, "tView_ModuleList").Nodes.Cast<TreeNode>()
                .SelectMany(n => new[] { n.Text + (n.ForeColor == Color.Gray ? " gray" : "") }
                    .Concat(n.Nodes.Cast<TreeNode>().Select(c => "  " + c.Text + (c.ForeColor == Color.Gray ? " gray" : "")))).ToArray();
        }

        /// <summary>
        /// Searches only the second level and matches Name against the decimal port number, e.g.
        /// Port(main, 1) finds "1"; Single throws when no child or several children share that
        /// name.
        /// </summary>
        static TreeNode Port(VxCAN_Utility main, int port)
        {
            return Ui.Find<TreeView>(main, "tView_ModuleList").Nodes.Cast<TreeNode>()
                .SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Name == port.ToString());
        }

        /// <summary>Opens the search dialog from the magnifier, lets choose act in it, waits for the search to end
        /// and returns the texts of the message boxes.</summary>
        static List<string> Search(VxCAN_Utility main, Action<AdvSearch> choose)
        {
            // The click happens inside Ui.Dialog, so choose runs once on the visible AdvSearch
            // while Ui.Boxes collects the texts of any message boxes.
            var boxes = Ui.Dialog(() => Ui.Find<Button>(main, "Btn_Search").PerformClick(), choose);
            var bar = Ui.Find<ProgressBar>(main, "pBar_SearchModule");
            // Waits at most 600 rounds of Pump(10), about six seconds or more, and stops early
            // once the bar hides; a search that never ends just returns, and the test's later
            // assertions fail.
            for (int i = 0; i < 600 && bar.Visible; i++)
                Ui.Pump(10);
            return boxes;
        }

        /// <summary>Lists every virtual module again, as a search of all of them does.</summary>
        static void SearchAll(VxCAN_Utility main, string modules = Default)
        {
            // The variable is set for the whole process, so later tests see it until another
            // SearchAll sets it again.
            Environment.SetEnvironmentVariable("VXCAN_MODULES", modules);
            ((System.Data.DataTable)Ui.Field(main, "DT_En_Module_Conf")).Rows.Clear(); // as the search dialog's close does
            // DoSearchModule is private, so it is invoked by reflection with no arguments; the 100
            // ms pump then lets its results reach the tree.
            typeof(VxCAN_Utility).GetMethod("DoSearchModule", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null);
            Ui.Pump(100);
        }

        /// <summary>
        /// The tree expected from Default: VxCANPort numbers run 00 to 03 across both modules.
        /// </summary>
        static readonly string[] DefaultTree =
        {
            "I-7565-H2", "  CAN1 (VxCANPort 00)", "  CAN2 (VxCANPort 01)",
            "I-7565M-FD", "  CAN1 (VxCANPort 02)", "  CAN2 (VxCANPort 03)",
        };

        [Fact]
        public void StartListsTheModulesAndClosesCleanly()
        {
            var main = Start();
            Assert.Equal(DefaultTree, Tree(main));
            // Closing ends the console hosts this program started, not another program's, and
            // needs no logger folder.
            string conhost = Path.Combine(Path.GetTempPath(), "conhost");
            // A copy of sleep named conhost gives both child processes the console host's name;
            // "own" is started directly by this process.
            File.Copy("/bin/sleep", conhost, true);
            var own = Process.Start(conhost, "30");
            // The shell starts the second copy in the background and prints its PID with echo $!,
            // so that copy's parent is the shell rather than this process.
            var sh = Process.Start(new ProcessStartInfo("sh", "-c '" + conhost + " 30 >/dev/null & echo $!'") { RedirectStandardOutput = true, UseShellExecute = false });
            var other = Process.GetProcessById(int.Parse(sh.StandardOutput.ReadLine()));
            // Removed recursively so that Close has to succeed without the logger folder.
            Directory.Delete("C:/VxCANLogger", true);
            try
            {
                main.Close();
                Assert.True(main.IsDisposed);
                // "own" must exit within two seconds of Close, while "other" must still be
                // running.
                Assert.True(own.WaitForExit(2000));
                Assert.False(other.HasExited);
            }
            finally
            {
                // Kills whichever copies are still alive so that no 30-second sleep outlives the
                // test.
                foreach (var p in new[] { own, other })
                    if (!p.HasExited) p.Kill();
            }
        }

        [Fact]
        public void SearchListsWhatTheChosenComPortsHoldAndKeepsTheChoices()
        {
            var main = Start();
            try
            {
                // First search: only COM3 is ticked, at 115200, so the tree holds just the first
                // module and its two ports (Take(3)), and the bar ends at 100.
                Search(main, d =>
                {
                    var coms = Ui.Find<ListView>(d, "listV_COM");
                    Assert.Equal(new[] { "COM3", "COM4" }, coms.Items.Cast<ListViewItem>().Select(i => i.Text));
                    coms.Items[0].Checked = true;
                    coms.Items[1].Checked = false;
                    Ui.Find<CheckBox>(d, "ChkBox_115200").Checked = true;
                    Ui.Find<Button>(d, "Btn_Confirm").PerformClick();
                });
                Assert.Equal(DefaultTree.Take(3), Tree(main));
                Assert.Equal(100, Ui.Find<ProgressBar>(main, "pBar_SearchModule").Value);

                bool[] kept = null;
                // Reopens the dialog and closes it without searching: the earlier ticks are still
                // there, and the tree is left unchanged.
                Search(main, d =>
                {
                    kept = Ui.Find<ListView>(d, "listV_COM").Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray();
                    Ui.Find<Button>(d, "Btn_Close").PerformClick();
                });
                Assert.Equal(new[] { true, false }, kept);
                Assert.Equal(DefaultTree.Take(3), Tree(main));

                // Nothing ticked: the warning, and a search that finds nothing.
                var warning = Search(main, d =>
                {
                    Ui.Find<ListView>(d, "listV_COM").Items[0].Checked = false;
                    Ui.Find<Button>(d, "Btn_Confirm").PerformClick();
                });
                // Unticking the only ticked port gives exactly one warning box.
                Assert.StartsWith("There are no COM ports been selected.", warning.Single());
                // Opened again, with nothing saved now, and confirmed as it opens: the same warning.
                warning = Search(main, d => Ui.Find<Button>(d, "Btn_Confirm").PerformClick());
                Assert.StartsWith("There are no COM ports been selected.", warning.Single());
            }
            finally
            {
                // The searches above shrank the tree, so the full default list is restored for
                // later tests.
                SearchAll(main);
                main.Close();
            }
        }

        [Fact]
        public void StopDuringASearchListsWhatWasFound()
        {
            var main = Start();
            var stop = Ui.Find<Button>(main, "Btn_Stop");
            // Pressed as a person would, a while after the search starts.
            bool pressed = false;
            // Fires once, 500 ms in, because it stops itself first; pressed records whether Stop
            // was enabled at that moment, which proves the click landed during the search.
            var timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) => { timer.Stop(); pressed = stop.Enabled; stop.PerformClick(); };
            timer.Start();
            Search(main, d =>
            {
                foreach (ListViewItem com in Ui.Find<ListView>(d, "listV_COM").Items)
                    com.Checked = true;
                Ui.Find<CheckBox>(d, "ChkBox_115200").Checked = true;
                Ui.Find<Button>(d, "Btn_Confirm").PerformClick();
            });
            timer.Dispose();
            Assert.True(pressed);
            // Once stopped, the button is disabled again, and the tree holds everything found so
            // far, here the full DefaultTree.
            Assert.False(stop.Enabled);
            Assert.Equal(DefaultTree, Tree(main));
            main.Close();
        }

        [Fact]
        public void PortPanelShowsThePortAndConfirmKeepsItsSettings()
        {
            var main = Start();
            var tree = Ui.Find<TreeView>(main, "tView_ModuleList");
            // Selecting port 1, CAN2 of I-7565-H2, fills the panel's text boxes.
            tree.SelectedNode = Port(main, 1);
            Assert.Equal(new[] { "1", "2", "I-7565-H2", "V1.00" },
                new[] { "Tx_VxCANPort", "Tx_CANPort", "Tx_ModuleName", "Tx_FirmwareVersion" }.Select(n => Ui.Find<TextBox>(main, n).Text));
            // The classic module offers nine bit rates and hides the FD data-rate list.
            Assert.Equal(9, Ui.Find<ComboBox>(main, "CB_CANBR").Items.Count);
            Assert.Equal(0, Ui.Find<ComboBox>(main, "CB_CANProtocol").SelectedIndex);
            Assert.False(Ui.Find<ComboBox>(main, "CB_CANFDBR").Visible);

            // Tick Active Port at 250K and Confirm: PeachPuff.
            Ui.Find<ComboBox>(main, "CB_CANBR").SelectedValue = 250000u;
            var enable = Ui.Find<CheckBox>(main, "Chk_EnablePort");
            enable.Checked = true;
            // Confirming with Active Port ticked colours the port node PeachPuff.
            Ui.Click(main, "Btn_Confirm");
            Assert.Equal(Color.PeachPuff, Port(main, 1).BackColor);

            // A change that is cancelled goes back to what was confirmed.
            tree.SelectedNode = Port(main, 1);
            Assert.Equal(250000u, Ui.Find<ComboBox>(main, "CB_CANBR").SelectedValue);
            Ui.Find<ComboBox>(main, "CB_CANBR").SelectedValue = 500000u;
            // Cancel discards the unconfirmed 500000, so reselecting shows 250000 again.
            Ui.Click(main, "Btn_Cancel");
            tree.SelectedNode = Port(main, 1);
            Assert.Equal(250000u, Ui.Find<ComboBox>(main, "CB_CANBR").SelectedValue);
            Assert.True(enable.Checked);

            // Unticked and confirmed: the port is no longer enabled.
            enable.Checked = false;
            // Confirming an unticked port shows exactly this one box, and the node's colour falls
            // back to its module's.
            Assert.Equal(new[] { "If you would like to use this virtaul CAN port, please check the \"Active Port\" option." }, Ui.Click(main, "Btn_Confirm"));
            Assert.Equal(Port(main, 1).Parent.BackColor, Port(main, 1).BackColor);

            // The FD module offers the data rates and the second protocol line.
            tree.SelectedNode = Port(main, 2);
            Assert.True(Ui.Find<ComboBox>(main, "CB_CANFDBR").Visible);
            // Port 2 belongs to the FD module, so the data-rate list is visible with fifteen
            // entries.
            Assert.Equal(15, Ui.Find<ComboBox>(main, "CB_CANFDBR").Items.Count);
            Assert.Equal("CAN FD", Ui.Find<ComboBox>(main, "CB_CANProtocol").SelectedItem);
            main.Close();
        }

        [Fact]
        public void FdDataRateListIsUsableAfterAClassicPortWasConfirmed()
        {
            var main = Start();
            var tree = Ui.Find<TreeView>(main, "tView_ModuleList");
            tree.SelectedNode = Port(main, 0);
            Ui.Find<CheckBox>(main, "Chk_EnablePort").Checked = true;
            Ui.Click(main, "Btn_Confirm");
            // Confirming classic port 0 must not leave either rate list disabled when an FD port
            // is selected next.
            tree.SelectedNode = Port(main, 2);
            Assert.True(Ui.Find<ComboBox>(main, "CB_CANBR").Enabled);
            Assert.True(Ui.Find<ComboBox>(main, "CB_CANFDBR").Enabled);
            main.Close();
        }

        [Fact]
        public void ConfigurationButtonChartAndAbout()
        {
            var main = Start();
            // A ToolStripButton is not in Controls, so Ui.Find can't reach it and the field is
            // read by reflection; each click toggles panel1.
            var config = (ToolStripButton)Ui.Field(main, "tSBtn_SWConfig");
            config.PerformClick();
            Assert.False(Ui.Find<Panel>(main, "panel1").Visible);
            config.PerformClick();
            Assert.True(Ui.Find<Panel>(main, "panel1").Visible);

            ((ToolStripButton)Ui.Field(main, "tSBtn_Chart")).PerformClick();
            Assert.True(main._Chart.Visible);
            // Closing the chart hides it without disposing it, so it can be shown again.
            main._Chart.Close();
            Assert.False(main._Chart.Visible);
            Assert.False(main._Chart.IsDisposed);

            string version = null;
            // Ui.Click runs inside Ui.Dialog, so the About dialog is handled while message boxes
            // are still being closed.
            Ui.Dialog(() => Ui.Click(main, "Btn_About"), (About a) =>
            {
                version = Ui.Find<Label>(a, "Label_DLLVersion").Text;
                Ui.Find<CheckBox>(a, "Chk_SystemLog").Checked = true;
                a.Close();
            });
            Assert.Equal("VxCAN.dll: VxCAN stand-in V1.00", version);
            bool kept = false;
            // Reopening shows the system-log tick kept from the first About; it is then cleared so
            // later tests start unticked.
            Ui.Dialog(() => Ui.Click(main, "Btn_About"), (About a) =>
            {
                kept = Ui.Find<CheckBox>(a, "Chk_SystemLog").Checked;
                Ui.Find<CheckBox>(a, "Chk_SystemLog").Checked = false;
                a.Close();
            });
            Assert.True(kept);
            main.Close();
        }

        [Fact]
        public void ClickOnAnInitModeModuleOpensTheSettingTool()
        {
            var main = Start();
            var tree = Ui.Find<TreeView>(main, "tView_ModuleList");
            // As ListModule leaves a serial converter on COM5 that answered in Init mode, on VxCANPort 2.
            ((System.Data.DataTable)Ui.Field(main, "DTUARTCAN")).Rows.Add(2, 0, "COM5");
            TreeNode module = tree.Nodes.Add("I-7530 -Init");
            module.Nodes.Add("CAN1 (VxCANPort 02)").Name = "2";
            var click = new MouseEventArgs(MouseButtons.Left, 1, module.Bounds.X + 2, module.Bounds.Y + 2, 0);
            // OnMouseDown and OnMouseUp are protected, so they are called by reflection at a point
            // two pixels inside the module node's bounds.
            Ui.Call(tree, "OnMouseDown", click);
            Ui.Call(tree, "OnMouseUp", click);

            // Expects exactly one setting tool among the MDI children, given the name before "
            // -Init", the port COM5 and VxCANPort "2"; the tree stays disabled until that tool
            // closes.
            var tool = main.MdiChildren.OfType<CANModuleSetting.Form1>().Single();
            Assert.Equal(new[] { "I-7530", "COM5", "2" }, new[] { tool.ModuleName, tool.COMPortName, tool.VxCANPort });
            Assert.False(tree.Enabled);
            tool.Close();
            Assert.True(tree.Enabled);
            main.Close();
        }

        /// <summary>How ListModule groups ports into module nodes, and marks modules whose probe fails.</summary>
        [Fact]
        public void ListModuleGroupsPortsByModuleTypeAndMarksMissingModules()
        {
            var main = Start();
            try
            {
                // Six entries: two single-port I-7565-H1 entries stay separate nodes, and the
                // probe fails for the PISO-CAN400U and the second FD board.
                SearchAll(main, "I-7565-H1,1003,5,1;I-7565-H1,1003,6,1;I-7565-H2,1004,3,2;PISO-CAN400U,2004,7,4;PISO-CAN200U-FD,2011,8,2;PISO-CAN400U-FD,2011,9,2");
                Assert.Equal(new[]
                {
                    "I-7565-H1", "  CAN1 (VxCANPort 00)",
                    "I-7565-H1", "  CAN1 (VxCANPort 01)",
                    "I-7565-H2", "  CAN1 (VxCANPort 02)", "  CAN2 (VxCANPort 03)",
                    "PISO-CAN400U (Non Exist) gray", "  CAN1 (VxCANPort 04) gray", "  CAN2 (VxCANPort 05) gray", "  CAN3 (VxCANPort 06) gray", "  CAN4 (VxCANPort 07) gray",
                    // The FD board on 8 reports its name; the one on 9 reports another.
                    "PISO-CAN200U-FD", "  CAN1 (VxCANPort 08)", "  CAN2 (VxCANPort 09)",
                    "PISO-CAN400U-FD (Non Exist) gray", "  CAN1 (VxCANPort 10) gray", "  CAN2 (VxCANPort 11) gray",
                }, Tree(main));
                // The CANPort column holds the number each child's text shows.
                Assert.Equal(new byte[] { 1, 1, 1, 2, 1, 2, 3, 4, 1, 2, 1, 2 },
                    ((System.Data.DataTable)Ui.Field(main, "DT_En_Module_Conf")).Rows.Cast<System.Data.DataRow>().Select(r => (byte)r["CANPort"]));
                // A missing module's ports can't be selected.
                var tree = Ui.Find<TreeView>(main, "tView_ModuleList");
                tree.SelectedNode = Port(main, 4);
                // Selecting a gray port is refused, so the selection does not move to it.
                Assert.NotEqual(Port(main, 4), tree.SelectedNode);
            }
            finally
            {
                // Restores the default modules that this test replaced.
                SearchAll(main);
                main.Close();
            }
        }
    }
}
