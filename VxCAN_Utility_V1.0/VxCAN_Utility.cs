/*
 * Finds the CAN ports that the VxCAN driver library reports and groups them in a tree, one parent
 * node per run of ports that share a base address. Each module is then checked in a way that
 * depends on its type code: a serial command exchange, an open through the VCI or VxCAN library, a
 * TCP name query, or a read of PCI board information. Ports that fail are grayed. Selecting a port
 * fills a side panel whose baud rate, protocol and enable choices are kept in DT_En_Module_Conf.
 * That table holds working columns, Last* columns that Confirm commits, and an Active flag for
 * ports that a running window owns. Run opens one MDI child per module group that has committed
 * enabled ports. Closing a child closes its ports and clears those flags, and the shared VxChart
 * is told each port's state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using VxCAN_DotNET;
using VCI_CAN_DotNET;
using System.Threading;
using PISOCAN_Net;
using pisocanfd_net;
using System.Net.Sockets;
using System.Net; 
using System.Net.NetworkInformation;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Management;
using System.Text.RegularExpressions;

namespace VxCAN_Utility_V1._0
{
    public partial class VxCAN_Utility : Form
    {
        private int childFormNumber = 0;
        /// <summary>
        /// Number of parent nodes built by the last ListModule pass; it is written into the Module
        /// column of each config row, and CreateUI loops over groups 0 to ModuleGroup-1 to match
        /// that column.
        /// </summary>
        private int ModuleGroup = 0;
        /// <summary>
        /// Pulls the port number out of a child node's text, for example "CAN2 (VxCANPort 05)"
        /// captures "05", which int.Parse turns into 5.
        /// </summary>
        private string Pattern = @"VxCANPort (\d+)";
        /// <summary>
        /// One row per child node, added by ListModule in column order. CANBR, CANFDBR, CANUI and
        /// Enable are the working values the panel edits, the Last* columns are the copy that
        /// Confirm commits, and Active is true while an MDI child owns the port.
        /// </summary>
        DataTable DT_En_Module_Conf = new DataTable();
        /// <summary>
        /// One row for each serially probed port: its VxCANPort index, a Status of 1 for run mode
        /// or 0 for init mode, and the "COMn" address. The columns are untyped, so every comparison
        /// reads them with ToString.
        /// </summary>
        DataTable DTUARTCAN = new DataTable();
        /// <summary>
        /// Passed into the About dialog and read back from it when that dialog closes.
        /// </summary>
        private bool SystemLog = false;
        /// <summary>
        /// Firmware version strings filled by VxCAN_TotalCANPort and indexed by VxCANPort number
        /// when a port is selected. There are 50 slots to match the other driver arrays.
        /// </summary>
        private string[] _VxCAN_VerStr = new string[50];
        /// <summary>
        /// True while the left panel holding the tree is hidden by the configuration toolbar
        /// button.
        /// </summary>
        private bool toggle = false;
        /// <summary>
        /// LockCNode guards tree node color and text changes, which come both from the UI thread
        /// and from the BeginInvoke callback queued by the probe thread.
        /// </summary>
        private readonly object LockCNode = new object(); bool IsCascadeLayout = true;
        /// <summary>
        /// P/Invoke of the Win32 debug output call; the messages only show in an attached debugger
        /// or a debug viewer.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString(string lpOutputString);
        /// <summary>
        /// One chart form shared by every MdiChildren window; its IsVxCANPortActive dictionary is
        /// rebuilt by ListModule and updated whenever ports open or close.
        /// </summary>
        public VxChart _Chart = new VxChart();

        public VxCAN_Utility()
        {

            // Must run first, because ButtonInit attaches tool tips to buttons that
            // InitializeComponent creates.
            InitializeComponent();
            ButtonInit();
        }

        /// <summary>
        /// Attaches hover texts to the search and run buttons: each shows after 500 ms, stays 3 s,
        /// and shows even when the form is inactive.
        /// </summary>
        private void ButtonInit()
        {
            ToolTip Tip = new ToolTip();
            Tip.AutoPopDelay = 3000;
            Tip.InitialDelay = 500;
            Tip.ReshowDelay = 500;
            Tip.ShowAlways = true;
            Tip.SetToolTip(this.Btn_ReSearch, "Research Module");
            Tip.SetToolTip(this.Btn_AdvSearch, "Advanced Search Module");
            Tip.SetToolTip(this.Btn_Stop, "Stop Search Module");
            Tip.SetToolTip(this.Btn_Open, "Run the CAN port");
            Tip.SetToolTip(this.Btn_About, "Information");
        }

        /// <summary>
        /// Fills the protocol list and the rate list and builds the columns of both tables. Columns
        /// must exist before ListModule adds rows by position in Shown, which runs after Load.
        /// </summary>
        private void VxCAN_Utility_Load(object sender, EventArgs e)
        {
            // Each line of ProtocolList.txt becomes one protocol entry, and its zero-based
            // position is what the CANUI column stores. If the file is missing the list stays
            // empty. The CAN FD branch of AfterSelect selects index 1, which needs at least two
            // lines.
            if (File.Exists(Environment.CurrentDirectory + @"\ProtocolList.txt"))
            {
                string[] ProtocolList = File.ReadAllLines(Environment.CurrentDirectory + @"\ProtocolList.txt");
                for (int i = 0; i < ProtocolList.Length; i++)
                {
                    CB_CANProtocol.Items.Add(ProtocolList[i]);
                }
                if (ProtocolList.Length > 0)
                {
                    CB_CANProtocol.SelectedIndex = 0;
                }
            }
            // Nominal CAN bit rates in bit/s, shown by name; binding through DataSource makes
            // CB_CANBR.SelectedValue return the uint in BRValue, for example "500K" yields 500000.
            DataTable DT_CANBR = new DataTable();
            DT_CANBR.Columns.Add("BRName", typeof(string));
            DT_CANBR.Columns.Add("BRValue", typeof(uint));
            DT_CANBR.Rows.Add(new object[] { "10K", 10000 });
            DT_CANBR.Rows.Add(new object[] { "20K", 20000 });
            DT_CANBR.Rows.Add(new object[] { "50K", 50000 });
            DT_CANBR.Rows.Add(new object[] { "100K", 100000 });
            DT_CANBR.Rows.Add(new object[] { "125K", 125000 });
            DT_CANBR.Rows.Add(new object[] { "250K", 250000 });
            DT_CANBR.Rows.Add(new object[] { "500K", 500000 });
            DT_CANBR.Rows.Add(new object[] { "800K", 800000 });
            DT_CANBR.Rows.Add(new object[] { "1000K", 1000000 });
            CB_CANBR.DataSource = DT_CANBR;
            CB_CANBR.DisplayMember = "BRName";
            CB_CANBR.ValueMember = "BRValue";
            DT_CANBR = null;
            // Column order matters: ListModule adds each row as a positional object array, so
            // reordering these columns means reordering that array too.
            DT_En_Module_Conf.Columns.Add("Module", typeof(uint));
            DT_En_Module_Conf.Columns.Add("ModuleName", typeof(string));
            DT_En_Module_Conf.Columns.Add("VxCANPort", typeof(byte));
            DT_En_Module_Conf.Columns.Add("CANPort", typeof(byte));
            DT_En_Module_Conf.Columns.Add("CANBR", typeof(uint));
            DT_En_Module_Conf.Columns.Add("CANFDBR", typeof(uint));
            DT_En_Module_Conf.Columns.Add("CANUI", typeof(UInt32));
            DT_En_Module_Conf.Columns.Add("Enable", typeof(bool));
            DT_En_Module_Conf.Columns.Add("Active", typeof(bool));
            DT_En_Module_Conf.Columns.Add("LastCANBR", typeof(uint));
            DT_En_Module_Conf.Columns.Add("LastCANFDBR", typeof(uint));
            DT_En_Module_Conf.Columns.Add("LastCANUI", typeof(uint));
            DT_En_Module_Conf.Columns.Add("LastEnable", typeof(bool));
            // Columns are added without types, so values are stored as strings; this is why
            // AfterSelect compares Status with "0".
            DTUARTCAN.Columns.Add("VxCANPort");
            DTUARTCAN.Columns.Add("Status");
            DTUARTCAN.Columns.Add("Address");
        }

        /// <summary>
        /// Refresh paints the window before ListModule blocks the UI thread with hardware probes.
        /// The loop afterwards switches the driver system log off for ports 0 to 254, undoing the
        /// enabling that ListModule does for each found port.
        /// </summary>
        private void VxCAN_Utility_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            ListModule();
            tView_ModuleList.ExpandAll();
            for (int i = 0; i < 255; i++)
                VxCAN_DotNET.VxCAN_DotNET.VxCAN_EnableSystemLog((byte)i, 0);
        }

        /// <summary>
        /// One-shot use: the timer is turned off before listing, so a long ListModule cannot be
        /// re-entered by the next tick.
        /// </summary>
        private void tm1_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)(sender)).Enabled = false;
            ListModule();
        }

        /// <summary>
        /// Starts a driver search and polls its percentage every 10 ms on the calling thread.
        /// Counter t is never reset, so it counts every poll whose value equals the last changed
        /// value over the whole search. At the 5000th such poll, at least 50 s of sleeping, the bar
        /// is forced to 100 and the loop ends.
        /// </summary>
        private void DoSearchModule()
        {
            byte Percentage = 0;
            pBar_SearchModule.Visible = true;
            Label_ProgressBarValue.Visible = true;
            pBar_SearchModule.Value = 0;
            if (VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModule() == 0)
            {
                int t = 0;
                int pro_tmp=0;
                while (pBar_SearchModule.Value < pBar_SearchModule.Maximum)
                {
                    VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref Percentage);
                    pBar_SearchModule.Value = Convert.ToInt32(Percentage);
                    if (pBar_SearchModule.Value == pro_tmp)
                    {
                        t++;
                        if (t == 5000)
                        {
                            pBar_SearchModule.Value = 100;
                            break;
                        }
                    }
                    else
                    {
                        pro_tmp = pBar_SearchModule.Value;
                    }
                    System.Threading.Thread.Sleep(10);
                }
            }
            // Relisting runs only on a full bar; if VxCAN_SearchCANModule returns non-zero the bar
            // stays at 0 and the tree is left as it was.
            if (pBar_SearchModule.Value == 100)
            {
                ListModule();
                Btn_Search.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the tree from the driver's port list in two passes. The first probes serial
        /// modules and creates one parent per change of base address. The second walks the ports
        /// again, attaches children, adds one config row per child and runs a type-specific
        /// existence probe. The form is disabled and a progress panel is shown during the second
        /// pass.
        /// </summary>
        private void ListModule()
        {

            uint ret = 0;
            byte TotalPort = 0;
            // Driver output arrays of 50 entries each, indexed by VxCANPort; only the first
            // TotalPort entries are meaningful after the call.
            byte[] CheckSum = new byte[50];
            uint[] ModuleType = new uint[50];
            uint[] ModuleBaseAddr = new uint[50];
            uint[] ChannelAckSet = new uint[50];
            string[] VXCANModuleName = new string[50];
            byte[] status;
            for (int a = 0; a < 50; a++)
            {
                // Each name and version slot starts as 50 NUL characters before VxCAN_TotalCANPort
                // writes into the arrays.
                VXCANModuleName[a] = new string('\0', 50);
                _VxCAN_VerStr[a] = new string('\0', 50);
            }
            // Serial probe results are rebuilt from scratch on every listing, so stale COM rows
            // from an earlier search do not linger.
            DTUARTCAN.Rows.Clear();
            ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_TotalCANPort(ref TotalPort, ModuleType, ModuleBaseAddr, ChannelAckSet, VXCANModuleName, _VxCAN_VerStr, CheckSum);
            // On a non-zero return the whole tree build is skipped, but the gray pass and the
            // chart reset below still run, with TotalPort still 0.
            if (ret == 0)
            {
                // Per-port result: 0 means reachable or not serially probed, 1 means the module
                // answers in checksum mode, and 2 means no usable answer.
                status = new byte[TotalPort];
                // A sentinel that no real base address is expected to equal, so the first port
                // always starts a parent node.
                uint ModuleGroup_Tmp = 99999999;
                if (tView_ModuleList.Nodes.Count > 0)
                {
                    tView_ModuleList.Nodes.Clear();
                }
                for (int i = 0; i < TotalPort; i++)
                {
                    VxCAN_DotNET.VxCAN_DotNET.VxCAN_EnableSystemLog((byte)i, 1);
                }
                for (int Index = 0; Index < TotalPort; Index++)
                {
                    // Only these four type codes are probed over a serial line. For them,
                    // ModuleBaseAddr holds the COM number and ChannelAckSet the baud rate passed
                    // to AskCOMPort.
                    switch (ModuleType[Index])
                    {
                        case 1001:
                        case 1002:
                        case 1005:
                        case 1007:
                            string strcmd = string.Empty;
                            try
                            {
                                // An empty reply, one of two characters or less, or one starting
                                // "?3" sends the module down the checksum branch below.
                                strcmd = AskCOMPort("COM" + ModuleBaseAddr[Index].ToString(), (int)ChannelAckSet[Index], "#PM\r");
                                if (strcmd != string.Empty && strcmd.Length > 2 && strcmd.Substring(0, 2) != "?3" )  //2014/8/13 I-7530做Additional Define後Set Mode也會回?3,加上判斷字串是否為FT，若為FT應回應!R無CheckSum。
                                {
                                    string tmp = strcmd;
                                    //Pure protocol without CheckSum Mode
                                    strcmd = AskCOMPort("COM" + ModuleBaseAddr[Index].ToString(), (int)ChannelAckSet[Index], "#A\r");
                                    // The mode reply decides the name. "!R" keeps the name reply
                                    // minus its first two characters. "!S" also drops the last two
                                    // characters and appends " -Init". Any other reply leaves the
                                    // driver's name, status 0, and no DTUARTCAN row.
                                    if (strcmd != string.Empty && strcmd.Length > 2)
                                    {
                                        if (strcmd.Substring(0, 2) == "!R")
                                        {
                                            VXCANModuleName[Index] = tmp.Substring(2);
                                            DTUARTCAN.Rows.Add(Index, 1, "COM" + ModuleBaseAddr[Index].ToString());
                                            status[Index] = 0;
                                        }
                                        else if (strcmd.Substring(0, 2) == "!S") //init mode
                                        {
                                            // Substring(2, Length - 4) keeps the middle: a
                                            // 10-character reply keeps characters 2 through 7.
                                            VXCANModuleName[Index] = tmp.Substring(2, tmp.Length - 4);
                                            VXCANModuleName[Index] += " -Init";
                                            DTUARTCAN.Rows.Add(Index, 0, "COM" + ModuleBaseAddr[Index].ToString());
                                            status[Index] = 0;
                                        }
                                    }
                                    else
                                    {
                                        // No answer to the mode query after a usable name reply
                                        // means the port cannot be talked to.
                                        status[Index] = 2;
                                    }
                                    
                                }
                                else  //Check Sum Mode 第一次多去溝?3
                                {
                                    // Same name-then-mode exchange, using the command strings for
                                    // checksum mode.
                                    strcmd = AskCOMPort("COM" + ModuleBaseAddr[Index].ToString(), (int)ChannelAckSet[Index], "#PMC0\r");
                                    if (strcmd != string.Empty && strcmd.Length > 2)
                                    {
                                        string tmp = strcmd;
                                        strcmd = AskCOMPort("COM" + ModuleBaseAddr[Index].ToString(), (int)ChannelAckSet[Index], "#A64\r");
                                        if (strcmd != string.Empty && strcmd.Length > 2)
                                        {
                                            if (strcmd.Substring(0, 2) == "!R")
                                            {
                                                // Only an "!R" reply is accepted here; the name is
                                                // trimmed at both ends, gets " (CkSum Mode)" and
                                                // status 1. A different reply leaves status 0 and no
                                                // DTUARTCAN row.
                                                VXCANModuleName[Index] = tmp.Substring(2, tmp.Length - 4);
                                                VXCANModuleName[Index] += " (CkSum Mode)";
                                                DTUARTCAN.Rows.Add(Index, 1, "COM" + ModuleBaseAddr[Index].ToString());
                                                status[Index] = 1;
                                            }
                                        }
                                        else
                                        {
                                            status[Index] = 2;
                                        }
                                        
                                    }
                                    else
                                    {
                                        status[Index] = 2;
                                    }
                                    
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                // AskCOMPort has already shown its own message box and rethrown.
                                // The port is marked absent here and the loop goes on to the next
                                // port.
                                OutputDebugString("Verify UARTCAN Module Fail: " + ex.Message);
                                MessageBox.Show("Verify UARTCAN Module Fail: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                status[Index] = 2;
                            }
                            break;
                        default:
                            break;
                    }

                    // A parent is added only when the base address differs from the previous
                    // port's. Ports of one module must therefore come out of the driver next to
                    // each other. The parent's text is the first port's name, possibly changed by
                    // the serial probe above.
                    if (ModuleGroup_Tmp != ModuleBaseAddr[Index])
                    {
                        ModuleGroup_Tmp = ModuleBaseAddr[Index];
                        tView_ModuleList.Nodes.Add(VXCANModuleName[Index]);
                    }
                }
                // Reset so the second pass numbers parents 0, 1, 2 in tree order; these numbers
                // become the Module column.
                ModuleGroup = 0;
                // Index where the next parent's scan starts; a parent that stops at a port of
                // another module stores that port here.
                int l = 0;
                // The form is disabled for the second pass, so no clicks reach the tree while
                // nodes and rows are being added.
                pgbGetModuleStatus.Maximum = Convert.ToInt32(TotalPort);
                pgbGetModuleStatus.Minimum = 0;
                panel4.Visible = true;
                this.Enabled = false;
                this.Refresh();
                foreach (TreeNode Node in tView_ModuleList.Nodes)
                {
                    // Cleared by any failed probe of this parent's ports and read after the inner
                    // loop to mark the parent.
                    bool IsModuleExist = true;
                    // Module_tmp counts the ports already placed under this node, starting at 1.
                    // It is also the CANx number shown in the child text, which the CANPort column
                    // stores.
                    int Module_tmp=1;
                    for (int i = l; i < TotalPort; i++)
                    {
                        pgbGetModuleStatus.Refresh();
                        // A port belongs to the current parent while its name equals the parent's
                        // text; other ports are skipped but still advance the progress bar.
                        if (Node.Text == VXCANModuleName[i])
                        {
                            string cNodeText = string.Empty;
                            // The default label, for example Module_tmp 1 and port 3 give "CAN1
                            // (VxCANPort 03)".
                            cNodeText ="CAN" + Module_tmp.ToString() + " (VxCANPort " + i.ToString("D2") + ")";
                            // One port per parent for these types. The first port leaves
                            // Module_tmp above 1 after its increments. The next same-named port
                            // then hits the break and is left in l for the next parent.
                            if (ModuleType[i] == 1002 || ModuleType[i] == 1003 || ModuleType[i] == 1001 || ModuleType[i] == 1000 || ModuleType[i] == 1012 || ModuleType[i] == 1005 || ModuleType[i] == 1007 || ModuleType[i] == 2002 || ModuleType[i] == 2010)
                            {
                                if (Module_tmp > 1)
                                {
                                    l = i; //Node loction
                                    Module_tmp++;
                                     break;
                                }
                                Module_tmp++;
                            }
                            // Two ports per parent for these types. With the counter advanced
                            // after each port, the first gets CAN1 and the second CAN2. A third
                            // same-named port sees Module_tmp 3, which is above 2 and odd, and
                            // breaks so it starts a new parent.
                            if (ModuleType[i] == 1004 || ModuleType[i] == 1009 || ModuleType[i] == 1008 || ModuleType[i] == 2000 || ModuleType[i] == 2003 || ModuleType[i] == 2011 || ModuleType[i] == 2006 || ModuleType[i] == 2008 || ModuleType[i] == 1011 || ModuleType[i] == 1010)
                            {
                                int module_index=0;
                                if (Module_tmp > 2)
                                {
                                    if (Module_tmp%2==1)
                                    {
                                        module_index = 1;
                                        l = i; //Node loction
                                        break;
                                    }
                                    module_index = 2;
                                    cNodeText = "CAN" + module_index.ToString() + " (VxCANPort " + i.ToString("D2") + ")";
                                }
                                
                            }
                            // Four ports per parent: counts 1 to 4 label CAN1 to CAN4, and the
                            // fifth same-named port sees 5 % 4 == 1 and breaks.
                            if (ModuleType[i] == 2001 || ModuleType[i] == 2004 || ModuleType[i] == 2007 || ModuleType[i] == 2009 || ModuleType[i] == 2012)
                            {
                                int module_index = 0;
                                if (Module_tmp > 4)
                                {
                                    if (Module_tmp % 4 == 1)
                                    {
                                        module_index = 1;
                                        l = i; //Node loction
                                        break;
                                    }
                                    module_index = Module_tmp%4;
                                    cNodeText = "CAN" + module_index.ToString() + " (VxCANPort " + i.ToString("D2") + ")";
                                }
                            }

                            // Eight ports per parent: counts 1 to 8 give CAN1 to CAN8, and count 9
                            // with 9 % 8 == 1 breaks for a new parent.
                            if (ModuleType[i] == 2005)
                            {
                                int module_index = 0;
                                if (Module_tmp > 8)
                                {
                                    if (Module_tmp % 8 == 1)
                                    {
                                        module_index = 1;
                                        l = i; //Node loction
                                        break;
                                    }
                                    module_index = Module_tmp % 8;
                                    cNodeText = "CAN" + module_index.ToString() + " (VxCANPort " + i.ToString("D2") + ")";
                                }
                            }

                            #region 2014/2/13 for device without verify
                            // For the serially probed types, the parent's text is brought in line
                            // with the port's DTUARTCAN status. Status "0" appends " -Init" once;
                            // any other status strips the suffix if the text has it.
                            if (ModuleType[i] == 1001 || ModuleType[i] == 1002 || ModuleType[i] == 1005 || ModuleType[i] == 1007)
                            {
                                for (int dt_idx = 0; dt_idx < DTUARTCAN.Rows.Count; dt_idx++)
                                {
                                    if (i.ToString() == DTUARTCAN.Rows[dt_idx][0].ToString())
                                    {
                                        if (DTUARTCAN.Rows[dt_idx][1].ToString() == "0") //init mode
                                        {
                                            if (!Node.Text.Contains("-Init"))
                                            {
                                                Node.Text += " -Init";
                                            }

                                        }
                                        else
                                        {
                                            if (Node.Text.Contains("-Init"))
                                            {
                                                Node.Text = Node.Text.Substring(0, Node.Text.Length - 5);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            // The child's Name is the bare port number. AfterSelect, Confirm and
                            // the panel's text box all look ports up by this Name.
                            TreeNode cNode = Node.Nodes.Add(cNodeText);
                            cNode.Name = i.ToString();
                            // The CANPort value comes from the label, for example "CAN2 (VxCANPort
                            // 05)" splits to "CAN2 ", Substring(3) gives "2 " and Trim gives 2.
                            // Rates and their Last* copies start at 125000, protocol at 0, and all
                            // flags at false.
                            DT_En_Module_Conf.Rows.Add(new object[] { ModuleGroup, VXCANModuleName[i], Convert.ToByte(i), Convert.ToByte(cNodeText.Split('(')[0].Substring(3).Trim()), 125000, 125000, 0, false, false, 125000, 125000, 0, false });
                            if (status != null)
                            {
                                // A port with no serial answer grays its parent and child and tags
                                // the parent " (Non Exist)", which BeforeSelect then uses to
                                // refuse selecting its children.
                                if (status[i] == 2)
                                {
                                    Node.ForeColor = Color.Gray;
                                    lock (LockCNode)
                                    {
                                        cNode.ForeColor = Color.Gray;
                                    }
                                    Node.Text += " (Non Exist)";
                                }
                                else if (status[i] == 1) //CheckSum Mode
                                {
                                    // Checked first because the serial probe may already have put
                                    // this suffix into the name.
                                    if (!Node.Text.Contains("CkSum Mode"))
                                    {
                                        Node.Text += " (CkSum Mode)";
                                    }
                                }

                            }
                            // Type-specific existence check; a failure only clears IsModuleExist
                            // here, and graying happens after the switch.
                            switch (ModuleType[i])
                            {
                                case 1003:
                                case 1004:
                                    if (VXCANModuleName[i] == "I-7565-H2")  //2014/6/19 I-7565-H2不支援可讀SID，故用VCI搜尋不到為某些版本?7565-H2
                                    {
                                        byte vType = 2;
                                        uint vSub_Typ = 0;
                                        // The port is closed before opening, presumably so a
                                        // handle left open does not make the open fail, and closed
                                        // again after a successful open. Only the open's return
                                        // value decides existence. The one module name tested
                                        // selects a different device type byte for the open.
                                        ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_CloseCAN((byte)ModuleBaseAddr[i]);
                                        ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_OpenCAN_NoStruct((byte)ModuleBaseAddr[i], vType, vSub_Typ, vSub_Typ);
                                        if (ret != 0)
                                        {
                                            IsModuleExist = false;
                                        }
                                        else
                                        {
                                            ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_CloseCAN((byte)ModuleBaseAddr[i]);
                                        }
                                    }
                                    else
                                    {
                                        byte vType = 1;
                                        uint vSub_Typ = 0;
                                        ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_CloseCAN((byte)ModuleBaseAddr[i]);
                                        ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_OpenCAN_NoStruct((byte)ModuleBaseAddr[i], vType, vSub_Typ, vSub_Typ);
                                        Thread.Sleep(10);
                                        if (ret != 0)
                                        {
                                            IsModuleExist = false;
                                        }
                                        else
                                        {
                                            ret = (uint)VCI_CAN_DotNET.VCI_SDK.VCI_CloseCAN((byte)ModuleBaseAddr[i]);
                                        }
                                    }
                                    break;
                                case 1008: //CANFDBoard
                                    // The VxCAN port is opened with both rates at 100000 only to
                                    // see whether it responds, and closed again on success.
                                    ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_OpenCAN_And_FD((byte)i, 100000, 100000);
                                    if (ret != 0)
                                    {
                                        IsModuleExist = false;
                                        OutputDebugString("VxCANPort " + i.ToString() + " 不存在");
                                    }
                                    else
                                    {
                                        ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_CloseCAN((byte)i);
                                    }
                                    break;
                                case 1009: // PISO-CAN100, I-7565M-FD
                                    // This type is probed on a worker thread, so a hung open holds
                                    // the UI thread only until the Join timeout. A failure is
                                    // written back through BeginInvoke, which does not wait for the
                                    // joining UI thread, and grays the child node and adds
                                    // " (Non Exist)" to it rather than to the parent.
                                    Thread ProbeThread = new Thread(() => {
                                        // The thread reads i and cNode into locals when its body
                                        // starts running.
                                        byte i_copy = (byte)i;
                                        TreeNode cNodeCopy=cNode;
                                        uint fdRet = 0;
                                        // Success means the port exists; its receive and transmit
                                        // buffers are cleared before closing so the probe leaves
                                        // nothing queued.
                                        fdRet = VxCAN_DotNET.VxCAN_DotNET.VxCAN_OpenCAN_And_FD(i_copy, 100000, 1000000);
                                        if (fdRet != 0)
                                        {
                                            try
                                            {
                                                // The node belongs to the UI thread, so the change
                                                // is posted to it; the UI thread runs it once it is
                                                // free of the current listing.
                                                if (tView_ModuleList.InvokeRequired)
                                                {
                                                    tView_ModuleList.BeginInvoke(new Action(() =>
                                                    {
                                                        lock (LockCNode)
                                                        {
                                                            cNodeCopy.ForeColor = Color.Gray;
                                                            cNodeCopy.Text += " (Non Exist)";
                                                        }
                                                    }));
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                OutputDebugString("VxCANPort " + i_copy.ToString() + " OpenCAN_And_FD ex:" + ex.ToString());
                                            }
                                            finally
                                            {
                                                OutputDebugString("VxCANPort " + i_copy.ToString() + " OpenCAN_And_FDRet:" + fdRet.ToString());
                                            }
                                        }
                                        else
                                        {
                                            fdRet = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ClearRxBuffer(i_copy);
                                            fdRet = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ClearTxBuffer(i_copy);
                                            fdRet = VxCAN_DotNET.VxCAN_DotNET.VxCAN_CloseCAN(i_copy);
                                        }
                                    });
                                    // A background thread does not keep the process alive if the
                                    // probe is still stuck when the program exits.
                                    ProbeThread.IsBackground = true;
                                    ProbeThread.Start();
                                    try
                                    {
                                        ProbeThread.Join(7000);//7秒還沒有回應 先關掉，避免backgroud臨時物件過多
                                    }
                                    catch (Exception ex)
                                    {
                                        OutputDebugString("VxCANPort " + i.ToString() + ex.ToString());
                                    }
                                    break;

                                case 1000:
                                    //Ethernet type
                                    byte[] m_cHv = new byte[4];
                                    for (int h = 0; h < m_cHv.Length; h++)
                                    {
                                        m_cHv[h] = 0;
                                    }
                                    ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_dwIPToBYTEArray(ModuleBaseAddr[i], m_cHv);
                                    string IPAddressStr = m_cHv[0].ToString() + "." + m_cHv[1].ToString() + "." + m_cHv[2].ToString() + "." + m_cHv[3].ToString();
                                    // A failed ping marks the module absent without trying TCP.
                                    // After a successful ping the code connects to port 10000,
                                    // sends the name query and reads up to 7 bytes. Those bytes
                                    // must equal the driver's name.
                                    Ping ping = new Ping();
                                    try
                                    {
                                        if (ping.Send(IPAddressStr).Status == IPStatus.Success)
                                        {
                                            Socket clients = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                            IPAddress[] ipa = Dns.GetHostAddresses(IPAddressStr);
                                            clients.Connect(ipa, 10000);
                                            var Cmd = Encoding.UTF8.GetBytes("99#PM");
                                            clients.Send(Cmd);

                                            // The buffer starts as zeros, so a reply shorter than
                                            // 7 bytes leaves NUL characters at the end and the
                                            // name never matches.
                                            byte[] NameBytes = new byte[7];
                                            clients.Receive(NameBytes);
                                            char[] chars = Encoding.UTF8.GetChars(NameBytes);
                                            string NameStr = string.Empty;
                                            for (int a = 0; a < 7; a++)
                                            {
                                                NameStr += (chars[a]).ToString();

                                            }
                                            if(NameStr!=VXCANModuleName[i])
                                            {
                                                IsModuleExist = false;
                                            }
                                            clients.Close();
                                        }
                                        else
                                        {
                                            IsModuleExist = false;
                                        }
                                    }
                                    catch(Exception ex)
                                    {
                                        OutputDebugString("Verify I-7540D Failed: " + ex.Message);
                                        MessageBox.Show("Verify I-7540D Failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        IsModuleExist = false;
                                    }
                                    break;
                                case 2000:
                                case 2001:
                                case 2002:
                                case 2003:
                                case 2004:
                                case 2005:
                                case 2006:
                                case 2007:
                                case 2008:
                                case 2009:
                                case 2010:
                                    {
                                        // PCI board types: ModuleBaseAddr is the board number. The
                                        // board must activate and report its IDs, and the name
                                        // looked up from the vendor and sub-vendor IDs must equal
                                        // the driver's name. Otherwise the module counts as
                                        // missing.
                                        ret = PISOCAN.CAN_ActiveBoard((byte)ModuleBaseAddr[i]);
                                        if (ret == 0)
                                        {
                                            uint BID = 0;
                                            uint b_venID = 0;
                                            uint b_devID = 0;
                                            uint b_subVenID = 0;
                                            uint b_subDevID = 0;
                                            uint b_Rev = 0;
                                            string BoardName = string.Empty;
                                            ret = PISOCAN.CAN_GetBoardInf((byte)ModuleBaseAddr[i], out BID, out b_venID, out b_devID, out b_subVenID, out b_subDevID, out b_Rev);
                                            if (ret == 0)
                                            {
                                                // An ID pair not listed leaves BoardName empty,
                                                // which never equals a real name, so the port is
                                                // grayed.
                                                switch (b_venID)
                                                {
                                                    case 0x9030:
                                                        if (b_subVenID == 0xc110)
                                                            BoardName = "PISO-CAN100U";
                                                        if (b_subVenID == 0xc250)
                                                            BoardName = "PCM-CAN200"; 
                                                        if (b_subVenID == 0xc410)
                                                            BoardName = "PISO-CAN400U";
                                                        if (b_subVenID == 0xc450)
                                                            BoardName = "PCM-CAN400";
                                                        if (b_subVenID == 0xc810)
                                                            BoardName = "PISO-CAN800U";
                                                        if (b_subVenID == 0xc150)
                                                            BoardName = "PCM-CAN100";
                                                        break;
                                                    case 0x9050:
                                                        if (b_subVenID == 0xc200)
                                                            BoardName = "PISO-CAN200"; 
                                                        if (b_subVenID == 0xc280)
                                                            BoardName = "PEX-CAN200i";
                                                        if (b_subVenID == 0xc400)
                                                            BoardName = "PISO-CAN400";
                                                        if (b_subVenID == 0xc480)
                                                            BoardName = "PEX-CAN400i";
                                                        break;
                                                    default:
                                                        if (b_venID == 0xc002 && b_subVenID == 0xc210)
                                                            BoardName = "PISO-CAN200U";
                                                        break;
                                                }
                                                if (BoardName != VXCANModuleName[i])
                                                {
                                                    IsModuleExist = false;
                                                }
                                            }
                                            else
                                            {
                                                IsModuleExist = false;
                                            }
                                            // Closing runs whenever activation succeeded, whether
                                            // or not the name matched.
                                            ret = PISOCAN.CAN_CloseBoard((byte)ModuleBaseAddr[i]);
                                        }
                                        else
                                        {
                                            IsModuleExist = false;
                                            OutputDebugString(string.Format("PISOCAN200U ActiveBoard Error Ret = {0}", ret));
                                        }
                                    }
                                    break;
                                    case 2011:
                                case 2012:
                                    {
                                        // For these boards the StreamMode value from the board
                                        // information picks the name: 0 and 1 map to the two names
                                        // listed. Any other value leaves the string empty, and the
                                        // module counts as missing.
                                        ret = PISOCANFD.CANFD_ActiveBoard((byte)ModuleBaseAddr[i]);
                                        if (ret != 0)
                                        {
                                            IsModuleExist = false;
                                        }
                                        else
                                        {
                                            UInt16 Venderid, Devid, Subvenid, Subdevid, Version;
                                            UInt16 NoOfCanPort;
                                            Byte BID;
                                            Byte StreamMode;
                                            string BoardStr = string.Empty;
                                            Venderid = Devid = Subvenid = Subdevid = Version = 0;
                                            NoOfCanPort = 0;
                                            BID = 0;
                                            StreamMode = 0;
                                            ret = PISOCANFD.CANFD_GetBoardInf((byte)ModuleBaseAddr[i],ref Venderid,ref Devid,ref Subvenid,ref Subdevid,ref NoOfCanPort,ref Version,ref StreamMode,ref BID);
                                            switch(StreamMode)
                                            {
                                                case 0:
                                                    BoardStr = "PISO-CAN200U-FD";
                                                    break;
                                                case 1:
                                                    BoardStr ="PISO-CAN400U-FD";
                                                    break;
                                           }
                                            if (BoardStr != String.Empty && BoardStr == VXCANModuleName[i])
                                            {
                                                ret = PISOCANFD.CANFD_CloseBoard((byte)ModuleBaseAddr[i]);
                                            }
                                            else
                                                IsModuleExist = false;
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // The threaded type is left out because its thread grays only the
                            // child node.
                            if (!IsModuleExist && ModuleType[i] != 1009)
                            {
                                Node.ForeColor = Color.Gray;
                                lock (LockCNode) { cNode.ForeColor = Color.Gray; };
                            }
                            // A second advance of the per-parent counter, skipped when the
                            // parent's text contains one of the three substrings. With the advance
                            // at the top of the single-port block, that block's counter grows by 2
                            // per port, and the break still comes at the next same-named port.
                            if (!Node.Text.Contains("7530") && !Node.Text.Contains("7540") && !Node.Text.Contains("100"))
                                Module_tmp++;
                            // Only the local reference is cleared, under the same lock the
                            // callbacks take.
                            lock (LockCNode) { cNode = null; }
                           
                        }
                        // Progress is counted by port index, for example i = 2 of 8 shows "3/8"; a
                        // port that breaks out is counted when the next parent reaches it.
                        pgbGetModuleStatus.Value = i + 1;
                        lbProgressStatus.Text = (i + 1).ToString() + "/" + TotalPort.ToString();
                        lbProgressStatus.Refresh();
                        // Expanding on every step lets the user watch children appear during a
                        // long verification.
                        tView_ModuleList.ExpandAll();
                        

                    }
                    // Parents whose text contains the substring tested here are not tagged,
                    // because their threaded probe marks the child instead.
                    if (!IsModuleExist && !Node.Text.Contains("I-7565M-FD"))
                    {
                        Node.Text += " (Non Exist)";
                    }
                    ModuleGroup++;
                }
                // Re-enabled only when the driver call succeeded, the same case that disabled the
                // form.
                this.Enabled = true;
                panel4.Visible = false;
            }
            //Part of Module Nonexist,Eumn Nodes,Gray.
           foreach (TreeNode tmpNode in tView_ModuleList.Nodes)
            {
               // Any parent tagged " (Non Exist)", from a failed serial answer or a failed probe,
               // has all of its children grayed as well.
               if (tmpNode.Text.Contains("Non Exist"))
               {
                   foreach (TreeNode cNode in tmpNode.Nodes)
                   {
                       lock (LockCNode) { cNode.ForeColor = Color.Gray; }
                   }
               }
            }

            pBar_SearchModule.Visible = false;
            Label_ProgressBarValue.Visible = false;
            // Every found port starts as inactive in the chart, keyed 0 to TotalPort-1; after a
            // failed driver call the dictionary stays empty.
            _Chart.IsVxCANPortActive.Clear();
            for (int i = 0; i < TotalPort; i++)
            {
                _Chart.IsVxCANPortActive.Add((byte)i, false);
            }
            this.Focus();
        }
        #region Advanced Search Method
        /// <summary>
        /// Search settings filled in before DoAdvSearchModule runs; each array's length is passed
        /// to the driver as a byte, so counts over 255 wrap around.
        /// </summary>
        public byte[] AdvCOM { get; set; }
        public uint[] AdvBR { get; set; }
        public uint[] AdvDataBitsList { get; set; }
        public uint[] AdvStopBitsList { get; set; }
        public uint[] AdvParityList { get; set; }
        public uint[] AdvCheckSumList { get; set; }
        /// <summary>
        /// Runs on a background thread: the search is started off the UI thread, then the polling
        /// loop is marshaled onto it with Invoke. DoEvents keeps the window painting and clickable
        /// while the loop sleeps 10 ms per poll. The loop ends only when the driver's percentage
        /// reaches the bar's maximum.
        /// </summary>
        private void DoAdvSearchModule()
        {
            uint ret = 0;
            byte Percentage = 0;
            ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModuleExAll((byte)AdvCOM.Length, AdvCOM, (byte)AdvBR.Length, AdvBR, (byte)AdvDataBitsList.Length, AdvDataBitsList, (byte)AdvStopBitsList.Length, AdvStopBitsList, (byte)AdvParityList.Length, AdvParityList, (byte)AdvCheckSumList.Length, AdvCheckSumList);
            if (ret == 0)
            {
                this.Invoke(new EventHandler(delegate
                {
                    while (pBar_SearchModule.Value < pBar_SearchModule.Maximum)
                    {
                        ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref Percentage);
                        pBar_SearchModule.Value = Convert.ToInt32(Percentage);
                        Label_ProgressBarValue.Text = pBar_SearchModule.Value.ToString() + " %";
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }));
            }
            // Relisting is marshaled too, because ListModule touches controls; it runs only when
            // the bar ended at 100.
            if (pBar_SearchModule.Value == 100)
            {
                Application.DoEvents();
                this.Invoke(new EventHandler(delegate
                {
                    ListModule();
                    Btn_Search.Enabled = true;
                    Btn_Stop.Enabled = false;
                }));
            }
        }
        #endregion

        /// <summary>
        /// Asks the driver to stop searching. The bar is visible only between the start of a search
        /// and the end of a listing, so relisting happens only when a search was running.
        /// </summary>
        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_StopSearch();
            if (pBar_SearchModule.Visible == true)
            {
                ListModule();
            }
            Btn_Stop.Enabled = false;
            Btn_Search.Enabled = true;
        }

        /// <summary>
        /// Shows the search settings dialog modally; fm2_FormClosed decides afterwards whether to
        /// search.
        /// </summary>
        private void Btn_AdvSearch_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            AdvSearch fm = new AdvSearch();
            fm.FormClosed += new FormClosedEventHandler(fm2_FormClosed);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.ShowDialog(this);
            
        }
        /// <summary>
        /// Flag read after the dialog closes; a search starts only when it is true.
        /// </summary>
        public bool AdvSearch { get; set; }
        private void fm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the tree and every config row before a new search; ListModule itself only
            // appends rows, so this is where old rows are dropped.
            if (AdvSearch == true)
            {
                Btn_Stop.Enabled = true;
                Btn_Search.Enabled = false;
                tView_ModuleList.Nodes.Clear();
                DT_En_Module_Conf.Rows.Clear();
                pBar_SearchModule.Visible = true;
                Label_ProgressBarValue.Visible = true;
                pBar_SearchModule.Value = 0;
                // After the short pause the main form is activated again, then the search runs on
                // a below-normal background thread so the UI thread stays free to run the Invoke
                // blocks.
                Thread.Sleep(100);
                this.Activate();
                Thread th = new Thread(DoAdvSearchModule)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.BelowNormal
                };
                th.Start();
            }
        }

        /// <summary>
        /// Same dialog and search flow as the search button.
        /// </summary>
        private void Btn_ReSearch_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            AdvSearch fm = new AdvSearch();
            fm.FormClosed += new FormClosedEventHandler(fm2_FormClosed);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the information dialog modally with the current log flag; the button stays
        /// disabled until _Ab_FormClosing reads the flag back.
        /// </summary>
        private void Btn_About_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            About form = new About()
            {
                SystemLog = SystemLog
            };
            form.FormClosing += new FormClosingEventHandler(_Ab_FormClosing);
            Btn_About.Enabled = false;
            form.ShowDialog();
        }

        private void _Ab_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemLog = ((About)(sender)).SystemLog;
            Btn_About.Enabled = true;
        }

        private void VxCAN_Utility_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the tree filling the space between the toolbar and the bottom button strip.
            tView_ModuleList.Height = this.Height - panel2.Height - toolStrip1.Height;
        }



        /// <summary>
        /// Hides or shows the tree panel. On hiding, the selection is cleared, so clicking the same
        /// port after reopening raises AfterSelect again.
        /// </summary>
        private void tSBtn_SWConfig_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            if (!toggle)
            {
                panel1.Visible = false;
                panel3.Visible = false;
                tView_ModuleList.SelectedNode = null;
                toggle = true;
                this.tSBtn_SWConfig.Text = "Open Configuration Windows";
            }
            else
            {
                panel1.Visible = true;
                toggle = false;
                this.tSBtn_SWConfig.Text = "Close Configuration Windows";
            }
        }
        /// <summary>
        /// Cascades the child windows with fixed borders.
        /// </summary>
        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in this.MdiChildren)
            {
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
            }
            this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
            // IsCascadeLayout remembers the last layout: cascade uses fixed borders and tile
            // sizable ones, and minimize and normal reapply the matching style.
            IsCascadeLayout = true;
        }

        /// <summary>
        /// Tiles the child windows with sizable borders and records that tile was the last layout.
        /// </summary>
        private void titleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in this.MdiChildren)
            {
                form.FormBorderStyle = FormBorderStyle.Sizable;
            }
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
            IsCascadeLayout = false;
        }

        /// <summary>
        /// The border style is reapplied from the last layout before minimizing, so restored
        /// windows keep the look of that layout.
        /// </summary>
        private void minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in this.MdiChildren)
            {
                if (IsCascadeLayout == true)
                {
                    form.FormBorderStyle = FormBorderStyle.FixedSingle;
                }
                else
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                }
                form.WindowState = FormWindowState.Minimized;
            }
        }

        private void norToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in this.MdiChildren)
            {
                if (IsCascadeLayout == true)
                {
                    form.FormBorderStyle = FormBorderStyle.FixedSingle;
                }
                else
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                }
                form.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Refuses selection of children that CreateUI tagged "Disabled" because a window runs
        /// them, children of a parent marked " (Non Exist)", and children whose own text says "
        /// (Non Exist)". Parent nodes stay selectable. Errors are only written to the debug output.
        /// </summary>
        private void tView_ModuleList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag.ToString() == "Disabled")
                    {
                        e.Cancel = true;
                    }
                }
                if (e.Node.Parent != null)
                {
                    if (e.Node.Parent.Text != null)
                    {
                        if (e.Node.Parent.Text.Contains("Non Exist"))
                        {
                            e.Cancel = true;
                        }
                    }
                }
                if (e.Node.Parent != null)
                {
                    if (e.Node.Text.Contains("Non Exist"))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString(ex.Message);
            }
        }

        /// <summary>
        /// Two jobs. A mouse click on a parent in init mode opens the module settings window for
        /// the matching serial port. Selecting a child fills the side panel from the node text and
        /// the port's config row.
        /// </summary>
        private void tView_ModuleList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tView_ModuleList.SelectedNode.Level == 0 && e.Action == TreeViewAction.ByMouse)
            {
                // Looks for a DTUARTCAN row in init mode whose port equals the Name of the
                // parent's first child.
                if (tView_ModuleList.SelectedNode.Text.Contains("-Init") && DTUARTCAN.Rows.Count > 0) 
                {
                    for (int dt_idx = 0; dt_idx < DTUARTCAN.Rows.Count; dt_idx++)
                    {
                        if (DTUARTCAN.Rows[dt_idx]["Status"].ToString() == "0")
                        {
                            if (tView_ModuleList.SelectedNode.Nodes[0].Name != DTUARTCAN.Rows[dt_idx]["VxCANPort"].ToString())
                            {
                                continue;
                            }
                            // The module name drops the last 6 characters, the length of " -Init";
                            // for example "ABC -Init" becomes "ABC".
                            CANModuleSetting.Form1 form = new CANModuleSetting.Form1()
                                {
                                    MdiParent = this,
                                    ModuleName = tView_ModuleList.SelectedNode.Text.Substring(0, tView_ModuleList.SelectedNode.Text.Length - 6),
                                    COMPortName = DTUARTCAN.Rows[dt_idx]["Address"].ToString(),
                                    VxCANPort = DTUARTCAN.Rows[dt_idx]["VxCANPort"].ToString()
                                };
                            // The tree stays disabled until _CANSettingForm_FormClosed re-enables
                            // it, so only one settings window can be opened at a time from here.
                            tView_ModuleList.Enabled = false;
                            form.FormClosed += new FormClosedEventHandler(_CANSettingForm_FormClosed);
                            form.Shown += new EventHandler(_CANSettingForm_Shown);
                            form.Show();
                            panel3.Visible = false;
                            break;
                        }
                        else
                        {
                            if (tView_ModuleList.SelectedNode.Name == DTUARTCAN.Rows[dt_idx]["VxCANPort"].ToString())
                            {
                                MessageBox.Show("Please set " + Tx_ModuleName.Text.Trim() + " with Init Mode and research again!");
                            }
                        }
                    }
                }
            }
            if (e.Node.Level == 1)
            {
                panel3.Visible = true;

                // Modules in checksum mode get a read-only panel: every selector and button is
                // hidden or disabled and the user is told to change the module first.
                if (tView_ModuleList.SelectedNode.Parent.Text.Contains("CkSum"))
                {
                    Tx_VxCANPort.Text = tView_ModuleList.SelectedNode.Name;
                    string[] NodeTextParts = e.Node.Text.Split('(');
                    // Same parsing as in ListModule: the text before "(" minus "CAN" is the CAN
                    // port number.
                    Tx_CANPort.Text = NodeTextParts[0].Substring(3).Trim();
                    Tx_ModuleName.Text = e.Node.Parent.Text;
                    // The port number from the node's Name indexes the version array in base 10,
                    // for example "5" reads slot 5.
                    Tx_FirmwareVersion.Text = _VxCAN_VerStr[Convert.ToInt16(Tx_VxCANPort.Text, 10)];
                    CB_CANBR.Enabled = false;
                    CB_CANBR.Visible = false;
                    CB_CANFDBR.Enabled = false;
                    CB_CANFDBR.Visible = false;
                    label5.Visible = false;
                    CB_CANProtocol.Enabled = false;
                    CB_CANProtocol.Visible = false;
                    label6.Visible = false;
                    label7.Visible = false;
                    Chk_EnablePort.Enabled = false;
                    Btn_Confirm.Enabled = false;
                    Btn_Cancel.Enabled = false;
                    
                    MessageBox.Show("To continue, please disable the CheckSum setting first in Init mode.", "VxCAN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                }
                else
                {
                    Tx_VxCANPort.Text = tView_ModuleList.SelectedNode.Name;
                    string[] NodeTextParts = e.Node.Text.Split('(');
                    Tx_CANPort.Text = NodeTextParts[0].Substring(3).Trim();
                    Tx_ModuleName.Text = e.Node.Parent.Text;
                    Tx_FirmwareVersion.Text = _VxCAN_VerStr[Convert.ToInt16(Tx_VxCANPort.Text, 10)];
                    label7.Visible = false;
                    CB_CANFDBR.Visible = false;

                    //2014/2/19 If "I-7530-FT" then add 10k baudrate op.
                    if (Tx_ModuleName.Text.Contains("I-7530-FT"))
                    {
                        // A shorter rate list topped at 125K for the one module name tested.
                        DataTable DT_FT_CANBR = new DataTable();
                        DT_FT_CANBR.Columns.Add("BRName", typeof(string));
                        DT_FT_CANBR.Columns.Add("BRValue", typeof(uint));
                        DT_FT_CANBR.Rows.Add(new object[] { "10K", 10000 });
                        DT_FT_CANBR.Rows.Add(new object[] { "20K", 20000 });
                        DT_FT_CANBR.Rows.Add(new object[] { "50K", 50000 });
                        DT_FT_CANBR.Rows.Add(new object[] { "100K", 100000 });
                        DT_FT_CANBR.Rows.Add(new object[] { "125K", 125000 });
                        CB_CANBR.DataSource = DT_FT_CANBR;
                        CB_CANBR.DisplayMember = "BRName";
                        CB_CANBR.ValueMember = "BRValue";
                        CB_CANProtocol.SelectedIndex = 0;
                    }
                    //CANFDBoard
                    if (Tx_ModuleName.Text.Contains("I-7565M-FD") || Tx_ModuleName.Text.Contains("ECAN-240-FD") || Tx_ModuleName.Text.Contains("ECAN-200-FD") || Tx_ModuleName.Text.Contains("PISO-CAN200U-FD") || Tx_ModuleName.Text.Contains("PISO-CAN400U-FD"))
                    {
                        // CAN FD names get the data-phase list, from 100K up to 10000K, plus
                        // protocol index 1 and the visible data rate selector.
                        DataTable DT_CANFDBR = new DataTable();
                        DT_CANFDBR.Columns.Add("FDBRName", typeof(string));
                        DT_CANFDBR.Columns.Add("FDBRValue", typeof(uint));
                        DT_CANFDBR.Rows.Add(new object[] { "100K", 100000 });
                        DT_CANFDBR.Rows.Add(new object[] { "125K", 125000 });
                        DT_CANFDBR.Rows.Add(new object[] { "250K", 250000 });
                        DT_CANFDBR.Rows.Add(new object[] { "500K", 500000 });
                        DT_CANFDBR.Rows.Add(new object[] { "800K", 800000 });
                        DT_CANFDBR.Rows.Add(new object[] { "1000K", 1000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "2000K", 2000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "3000K", 3000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "4000K", 4000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "5000K", 5000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "6000K", 6000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "7000K", 7000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "8000K", 8000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "9000K", 9000000 });
                        DT_CANFDBR.Rows.Add(new object[] { "10000K", 10000000 });
                        CB_CANFDBR.DataSource = DT_CANFDBR;
                        CB_CANFDBR.DisplayMember = "FDBRName";
                        CB_CANFDBR.ValueMember = "FDBRValue";
                        CB_CANProtocol.SelectedIndex = 1;
                        label7.Visible = true;
                        CB_CANFDBR.Visible = true;
                        DT_CANFDBR = null ;
                    }
                    else //2014/4/25 I-7565M-FD was added
                    {
                        // Every other module gets the standard nine-rate list and protocol index
                        // 0.
                        DataTable DT_CANBR = new DataTable();
                        DT_CANBR.Columns.Add("BRName", typeof(string));
                        DT_CANBR.Columns.Add("BRValue", typeof(uint));
                        DT_CANBR.Rows.Add(new object[] { "10K", 10000 });
                        DT_CANBR.Rows.Add(new object[] { "20K", 20000 });
                        DT_CANBR.Rows.Add(new object[] { "50K", 50000 });
                        DT_CANBR.Rows.Add(new object[] { "100K", 100000 });
                        DT_CANBR.Rows.Add(new object[] { "125K", 125000 });
                        DT_CANBR.Rows.Add(new object[] { "250K", 250000 });
                        DT_CANBR.Rows.Add(new object[] { "500K", 500000 });
                        DT_CANBR.Rows.Add(new object[] { "800K", 800000 });
                        DT_CANBR.Rows.Add(new object[] { "1000K", 1000000 });
                        CB_CANBR.DataSource = DT_CANBR;
                        CB_CANBR.DisplayMember = "BRName";
                        CB_CANBR.ValueMember = "BRValue";
                        CB_CANProtocol.SelectedIndex = 0;
                    }
                    CB_CANBR.Enabled = true;
                    CB_CANFDBR.Enabled = true;
                    CB_CANBR.Visible = true;
                    label5.Visible = true;
                    CB_CANProtocol.Visible = true;
                    label6.Visible = true;
                    Chk_EnablePort.Enabled = true;
                    Btn_Confirm.Enabled = true;
                    Btn_Cancel.Enabled = true;

                    // Must come after the lists are rebound. Rebinding and the SelectedIndex
                    // assignments fire the change handlers, which clear Enable in this port's row
                    // and uncheck the box. Setting the selectors from LastCANBR and LastCANFDBR,
                    // then the check box from LastEnable, restores the committed state. A checked
                    // box copies the selector values back into the working columns.
                    int j = Convert.ToInt16(Tx_VxCANPort.Text);
                    CB_CANBR.SelectedValue = DT_En_Module_Conf.Rows[j]["LastCANBR"];
                    CB_CANFDBR.SelectedValue = DT_En_Module_Conf.Rows[j]["LastCANFDBR"];
                    Chk_EnablePort.Checked = Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["LastEnable"]);
                }
            }
        }

        /// <summary>
        /// Clearing the selection lets a later click on the same parent raise AfterSelect again.
        /// </summary>
        private void _CANSettingForm_Shown(object sender, EventArgs e)
        {
            tView_ModuleList.SelectedNode = null;
        }

        /// <summary>
        /// Dispose and a forced collection free the settings window before the tree is enabled
        /// again.
        /// </summary>
        private void _CANSettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((CANModuleSetting.Form1)sender).Dispose();
            System.GC.Collect();
            tView_ModuleList.Enabled = true;
        }

        /// <summary>
        /// Commits the working columns of every row, not just the shown port, into the Last*
        /// columns that Run and the panel read. Each enabled port that no window runs yet gets a
        /// highlighted background; each disabled port gets its parent's background back. The
        /// warning does not stop the commit.
        /// </summary>
        private void Btn_Confirm_Click(object sender, EventArgs e) 
        {
            if (!Chk_EnablePort.Checked)
            {
                MessageBox.Show("If you would like to use this virtaul CAN port, please check the \"Active Port\" option.", "Caution!");
            }
            panel3.Visible = false;
            tView_ModuleList.SelectedNode = null;
          
            for (int i = 0; i < DT_En_Module_Conf.Rows.Count; i++)
            {
                DT_En_Module_Conf.Rows[i]["LastCANBR"] = DT_En_Module_Conf.Rows[i]["CANBR"];
                DT_En_Module_Conf.Rows[i]["LastCANFDBR"] = DT_En_Module_Conf.Rows[i]["CANFDBR"];
                DT_En_Module_Conf.Rows[i]["LastCANUI"] = DT_En_Module_Conf.Rows[i]["CANUI"];
                DT_En_Module_Conf.Rows[i]["LastEnable"] = DT_En_Module_Conf.Rows[i]["Enable"];
            }
            for (int i = 0; i < DT_En_Module_Conf.Rows.Count; i++)
            {
                if (Convert.ToBoolean(DT_En_Module_Conf.Rows[i]["Enable"]) == true)
                {
                    // Each row is matched to its child by comparing the row index with the node's
                    // Name, across all parents.
                    foreach (var item in tView_ModuleList.Nodes)
                    {
                        foreach (TreeNode cNode in ((TreeNode)item).Nodes)
                        {
                            if (cNode.Name == i.ToString())
                            {
                                if (Convert.ToBoolean(DT_En_Module_Conf.Rows[i]["Active"]) == false)
                                    cNode.BackColor = Color.PeachPuff;
                            }

                        }
                    }
                }
                else
                {
                    foreach (TreeNode Node in tView_ModuleList.Nodes)
                    {
                        foreach (TreeNode cNode in Node.Nodes)
                        {
                            if (cNode.Name == i.ToString())
                            {
                                cNode.BackColor = Node.BackColor;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the shown port's row in step with the check box. Checking copies the current
        /// selections into the working columns, with no data rate stored as DBNull. Unchecking
        /// restores them from the Last* columns and pushes them back into the selectors. An enabled
        /// port has its selectors locked.
        /// </summary>
        private void Chk_EnablePort_CheckedChanged(object sender, EventArgs e)
        {
            int j = Convert.ToInt16(Tx_VxCANPort.Text);

                if (Chk_EnablePort.Checked == true)
                {
                    DT_En_Module_Conf.Rows[j]["Enable"] = true;
                    DT_En_Module_Conf.Rows[j]["CANBR"] = CB_CANBR.SelectedValue == null ? System.DBNull.Value : CB_CANBR.SelectedValue;
                    DT_En_Module_Conf.Rows[j]["CANUI"] = CB_CANProtocol.SelectedIndex;
                    if (CB_CANFDBR.SelectedValue == null)
                        DT_En_Module_Conf.Rows[j]["CANFDBR"] = DBNull.Value;
                    else
                        DT_En_Module_Conf.Rows[j]["CANFDBR"] = CB_CANFDBR.SelectedValue;
                }
                else
                {
                    DT_En_Module_Conf.Rows[j]["Enable"] = false;
                    DT_En_Module_Conf.Rows[j]["CANBR"] = DT_En_Module_Conf.Rows[j]["LastCANBR"];
                    DT_En_Module_Conf.Rows[j]["CANFDBR"] = DT_En_Module_Conf.Rows[j]["LastCANFDBR"];
                    DT_En_Module_Conf.Rows[j]["CANUI"] = DT_En_Module_Conf.Rows[j]["LastCANUI"];
                    // Assigning SelectedValue can fire CB_CANBR_SelectedIndexChanged, which writes
                    // the same restored rate back into the row.
                    CB_CANBR.SelectedValue = DT_En_Module_Conf.Rows[j]["CANBR"];
                    if (DT_En_Module_Conf.Rows[j]["LastCANFDBR"] == DBNull.Value)
                        CB_CANFDBR.SelectedValue = null;
                    else
                        CB_CANFDBR.SelectedValue = DT_En_Module_Conf.Rows[j]["CANFDBR"];
                }
                // When enabled, all three selectors are locked; when not, only the two rate
                // selectors are unlocked.
                if (Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["Enable"]) == true)
                {
                    CB_CANBR.Enabled = false;
                    CB_CANFDBR.Enabled = false;
                    CB_CANProtocol.Enabled = false;
                }
                else
                {
                    CB_CANBR.Enabled = true;
                    CB_CANFDBR.Enabled = true;
                }
        }

        /// <summary>
        /// After the loop every row's Enable equals its LastEnable. Unconfirmed check box changes
        /// therefore never open ports. The work then goes to a background thread that immediately
        /// hands it back to the UI thread through Invoke.
        /// </summary>
        private void Btn_Open_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DT_En_Module_Conf.Rows.Count; i++)
            {
                if (DT_En_Module_Conf.Rows[i]["LastEnable"] != DT_En_Module_Conf.Rows[i]["Enable"])
                {
                    DT_En_Module_Conf.Rows[i]["Enable"] = DT_En_Module_Conf.Rows[i]["LastEnable"];
                }
            }
            Thread RunCAN = new Thread(CreateUI);
            RunCAN.IsBackground = true;
            RunCAN.Priority = ThreadPriority.Highest;
            RunCAN.Start();
        }
        /// <summary>
        /// For each module group it opens one MDI child over the rows that are enabled, committed
        /// and not yet running, and marks those rows Active. It then colors each running port's
        /// node: gray text and a "Disabled" tag, plus green or orange by the child's
        /// ModuleExistDic. The chart learns the same state. Everything runs inside Invoke on the UI
        /// thread.
        /// </summary>
        private void CreateUI()
        {
            this.Invoke(new EventHandler(delegate
            {
                tView_ModuleList.SelectedNode = null;
                this.tSBtn_SWConfig.Text = "Open Configuration Windows";
                panel3.Visible = false;
                tView_ModuleList.SelectedNode = null;
                DataView dt = new DataView(DT_En_Module_Conf);
                System.Collections.Generic.List<MdiChildren> mc = new System.Collections.Generic.List<MdiChildren>();
                for (int i = 0; i < this.ModuleGroup; i++)
                {

                    // DataView compares the string literals with the typed columns; for i = 1 the
                    // filter selects Module 1 rows with Enable and LastEnable true and Active
                    // false.
                    dt.RowFilter = "Module = '" + i.ToString() + "' AND Enable = 'true' AND Active = 'false' AND LastEnable = 'true' ";
                    if (dt.Count > 0)
                    {
                        DataTable DTVxCANConfig = new DataTable();
                        DTVxCANConfig.Columns.Add("VxCANPort", typeof(byte));
                        DTVxCANConfig.Columns.Add("CANPort", typeof(byte));
                        DTVxCANConfig.Columns.Add("CANUI", typeof(uint));
                        DTVxCANConfig.Columns.Add("CANBR", typeof(uint));
                        DTVxCANConfig.Columns.Add("CANFDBR", typeof(uint));
                        
                        System.Collections.Generic.List<byte> VxCANPorts = new System.Collections.Generic.List<byte>();
                        for (int j = 0; j < dt.Count; j++)
                        {
                            // Column order matches DTVxCANConfig: port, CAN port, protocol index,
                            // rate, data rate.
                            DTVxCANConfig.Rows.Add(new object[] { dt[j]["VxCANPort"], dt[j]["CANPort"], dt[j]["CANUI"], dt[j]["CANBR"], dt[j]["CANFDBR"] });
                            VxCANPorts.Add((byte)dt[j]["VxCANPort"]);
                        }
                        // The window's Name is the module name; _MdiChildren_FormClosed filters
                        // config rows by this Name to find its ports.
                        MdiChildren form = new MdiChildren(_Chart)
                        {
                            MdiParent = this,
                            ModuleName = dt[0]["ModuleName"].ToString(),
                            DTVxCANConfig = DTVxCANConfig,
                            Name = dt[0]["ModuleName"].ToString(),
                        };
                        form.FormClosed += new FormClosedEventHandler(_MdiChildren_FormClosed);
                        form.Location = new Point(10, 10);
                        form.VxCANPorts = VxCANPorts;
                        mc.Add(form);
                        form.Show();
                        foreach (DataRowView DR in dt)
                        {
                            // Marking the rows Active keeps a second Run from opening the same
                            // ports again while this window is open.
                            DR["Active"] = true;
                        }
                    }
                    // Sleeps on the UI thread for every group, opened or not, so four groups hold
                    // the window for at least 2 s.
                    System.Threading.Thread.Sleep(500);
                }
                // Covers ports that were already running, but only windows created in this call,
                // held in mc, can change a node's background.
                dt.RowFilter = "Active = 'true'";

                if (dt.Count > 0)
                {
                    for (int k = 0; k < dt.Count; k++)
                    {
                        foreach (TreeNode Node in tView_ModuleList.Nodes) //Do chagne color of tree
                        {
                            if (Node.Text == dt[k]["ModuleName"].ToString())
                            {
                                try
                                {
                                    foreach (TreeNode tN in Node.Nodes)
                                    {
                                        Match m = Regex.Match(tN.Text, Pattern);
                                        if (m.Success)
                                        {

                                            // The captured digits are parsed back to a number, so
                                            // "VxCANPort 05" compares equal to port 5.
                                            int vxPort = int.Parse(m.Groups[1].Value);
                                            if ((byte)dt[k]["VxCANPort"] == vxPort)
                                            {
                                                if (Node.ForeColor != Color.Gray)
                                                {
                                                    Node.ForeColor = Color.Gray;
                                                }
                                                tN.ForeColor = Color.Gray;
                                                tN.Tag = "Disabled";
                                                foreach(MdiChildren Child in mc)
                                                {
                                                    foreach (byte vb in Child.VxCANPorts)
                                                    {
                                                        // Only ports listed in both the window's port list
                                                        // and its ModuleExistDic get a color and a chart
                                                        // update.
                                                        if (vb ==vxPort && Child.ModuleExistDic.ContainsKey(vb))
                                                        {
                                                            if (Child.ModuleExistDic[vb])
                                                            {
                                                                tN.BackColor = Color.LightGreen;
                                                                _Chart.IsVxCANPortActive[vb] = true;
                                                                _Chart.ReceiveStatus(vb, true);
                                                            }
                                                            else
                                                            {
                                                                tN.BackColor = Color.Orange;
                                                                _Chart.IsVxCANPortActive[vb] = false;
                                                                _Chart.ReceiveStatus(vb, false);
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    OutputDebugString(ex.ToString());
                                }
                            }
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Runs when a module window closes. Each of its ports is closed through the driver and
        /// marked inactive in the chart. Its config rows have Active, LastEnable and Enable
        /// cleared, so the next Run will not reopen them unless confirmed again. Its tree nodes get
        /// normal colors and an empty tag, so BeforeSelect allows them again.
        /// </summary>
        private void _MdiChildren_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataView dt = new DataView(DT_En_Module_Conf);
            string Pattern = @"VxCANPort (\d+)";
            // Rows are chosen by the window's Name, which CreateUI set to the module name, and
            // then narrowed to the ports the window owned.
            dt.RowFilter = "ModuleName = '" + ((MdiChildren)(sender)).Name + "'";
            MdiChildren mC = (MdiChildren)sender;
            foreach (byte VxCANPortTmp in mC.VxCANPorts)
            {
                VxCAN_DotNET.VxCAN_DotNET.VxCAN_CloseCAN(VxCANPortTmp);
                _Chart.IsVxCANPortActive[VxCANPortTmp] = false;
                _Chart.ReceiveStatus(VxCANPortTmp, false);
            }
            for (int i = 0; i < dt.Count; i++)
            {
                if (mC.VxCANPorts.Contains(Convert.ToByte(dt[i]["VxCANPort"])))
                {
                    dt[i]["Active"] = false;
                    dt[i]["LastEnable"] = false;
                    dt[i]["Enable"] = false;
                }
            }


            if (dt.Count > 0)
            {
                for (int i = 0; i < dt.Count; i++)
                {
                    if (mC.VxCANPorts.Contains(Convert.ToByte(dt[i]["VxCANPort"])))
                    {
                        dt[i]["Active"] = false;
                    }
                    foreach (TreeNode Node in tView_ModuleList.Nodes) //Do chagne color of tree
                    {
                        if (Node.Text == dt[i]["ModuleName"].ToString())
                        {
                            foreach (TreeNode tN in Node.Nodes)
                            {
                                Match m = Regex.Match(tN.Text, Pattern);
                                if (m.Success)
                                {
                                    int vxPort = int.Parse(m.Groups[1].Value);
                                    // Only the nodes of this window's ports are reset; other
                                    // running ports under the same parent keep their colors and
                                    // tags.
                                    if (mC.VxCANPorts.Contains((byte)vxPort))
                                    {
                                        if (Node.ForeColor == Color.Gray)
                                        {
                                            Node.ForeColor = Color.Black;
                                        }
                                        tN.ForeColor = Color.Black;
                                        tN.BackColor = Node.BackColor;
                                        tN.Tag = "";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Thread.Sleep(100);
            // The view and the window are disposed after the flags and colors are reset, and no
            // other code in this form keeps a reference to them.
            dt.Dispose();
            ((MdiChildren)(sender)).Dispose();

        }

        /// <summary>
        /// Splits the sender's title at spaces: the first word must equal a parent's text, and the
        /// second word, split at "_", supplies a piece that is compared with the text between a
        /// child's first "(" and ")". Matching children get black text. A title without a space, or
        /// a second word without "_", throws on the index.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string[] a = ((System.Windows.Forms.Form)sender).Text.Split(' ');
            string[] b = a[1].Split('_');
            foreach (TreeNode Node in tView_ModuleList.Nodes)
            {
                if (Node.Text == a[0])
                {
                    foreach (TreeNode cNode in Node.Nodes)
                    {
                        if (cNode.Text.Split(new char[] { '(', ')' }).GetValue(1).ToString() == b[1])
                        {
                            cNode.ForeColor = Color.Black;
                        }
                    }
                }
            }
            a = null;
            b = null;
        }

        private void VxCAN_Utility_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing each child runs _MdiChildren_FormClosed, so every open port is closed
            // through the driver before the program exits.
            foreach (Form item in this.MdiChildren)
            {
                item.Close();
            }

            // Each console host process is looked up through WMI's Win32_Process by its id to read
            // its parent id, and that id is compared with this process's id.
            foreach (Process process in Process.GetProcessesByName("conhost")) //for console of VCI & ZLG
            {
                // Only the console hosts this program started are ended, not other programs'.
                if (Convert.ToInt32(new ManagementObject("Win32_Process.Handle='" + process.Id + "'").GetPropertyValue("ParentProcessId")) == Process.GetCurrentProcess().Id)
                    process.Kill();
            }

            #region Clean VxCANLogger Log
            // Age is measured from creation time against one timestamp taken before both scans.
            // Anything older than three days is removed. There is nothing to clean when the
            // driver never made the folder.
            if (!Directory.Exists("C:\\VxCANLogger\\"))
                return;
            DateTime now = DateTime.Now;
            // GetFiles and GetDirectories list entries right away, while the age filter runs
            // lazily during the foreach loops; only top-level .txt files and top-level folders are
            // considered.
            var files = new DirectoryInfo("C:\\VxCANLogger\\")
                .GetFiles("*.txt")
                .Where(p => (now - p.CreationTime).TotalDays > 3);
            var folders = new DirectoryInfo("C:\\VxCANLogger\\")
                .GetDirectories()
                .Where(p => (now - p.CreationTime).TotalDays > 3);
            foreach (var file in files)
            {
                file.Delete();
            }
            // Folders are deleted with their contents; files inside a folder count only through
            // the folder's own age.
            foreach (var folder in folders)
            {
                folder.Delete(true);//True可以回終到所有資料夾檔案都刪光，False只會刪空資料夾
            }
            #endregion
        }

        /// <summary>
        /// Hides the panel. When the box is unchecked, or the port was never committed as enabled,
        /// the working values go back to the committed ones. A committed, still checked port keeps
        /// its values. CANBR and CANUI are written after the check box because its change handler
        /// copies the current selector values over them.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            tView_ModuleList.SelectedNode = null;
            int j = Convert.ToInt16(Tx_VxCANPort.Text);
            if (!Chk_EnablePort.Checked || !Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["LastEnable"]))
            {
                DT_En_Module_Conf.Rows[j]["Enable"] = DT_En_Module_Conf.Rows[j]["LastEnable"];
                Chk_EnablePort.Checked = Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["Enable"]);
                DT_En_Module_Conf.Rows[j]["CANBR"] = DT_En_Module_Conf.Rows[j]["LastCANBR"];
                DT_En_Module_Conf.Rows[j]["CANUI"] = DT_En_Module_Conf.Rows[j]["LastCANUI"];
            }
        }

        /// <summary>
        /// Any rate change unchecks the port and stores the new rate. The empty text guard covers
        /// Load, where binding the list fires this handler before any port is shown.
        /// </summary>
        private void CB_CANBR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tx_VxCANPort.Text != string.Empty)
            {
                int j = Convert.ToInt16(Tx_VxCANPort.Text);
                DT_En_Module_Conf.Rows[j]["Enable"] = false;
                // Unchecking a checked box runs Chk_EnablePort_CheckedChanged first, which can put
                // the Last* values back into the row and the selector.
                Chk_EnablePort.Checked = Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["Enable"]);
                DT_En_Module_Conf.Rows[j]["CANBR"] = CB_CANBR.SelectedValue;
            }
        }

        /// <summary>
        /// Same as the rate handler for the data-phase rate; a cleared selection is stored as
        /// DBNull.
        /// </summary>
        private void CB_CANFDBR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tx_VxCANPort.Text != string.Empty)
            {
                int j = Convert.ToInt16(Tx_VxCANPort.Text);
                DT_En_Module_Conf.Rows[j]["Enable"] = false;
                Chk_EnablePort.Checked = Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["Enable"]);
                if (CB_CANFDBR.SelectedValue != null)
                    DT_En_Module_Conf.Rows[j]["CANFDBR"] = CB_CANFDBR.SelectedValue;
                else
                    DT_En_Module_Conf.Rows[j]["CANFDBR"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Stores the protocol's position in the list as CANUI, so the order of lines in
        /// ProtocolList.txt defines these values.
        /// </summary>
        private void CB_CANProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tx_VxCANPort.Text != string.Empty)
            {
                int j = Convert.ToInt16(Tx_VxCANPort.Text);
                DT_En_Module_Conf.Rows[j]["Enable"] = false;
                Chk_EnablePort.Checked = Convert.ToBoolean(DT_En_Module_Conf.Rows[j]["Enable"]);
                DT_En_Module_Conf.Rows[j]["CANUI"] = CB_CANProtocol.SelectedIndex;
            }
        }

        /// <summary>
        /// Opens the named COM port at the given baud rate with 8 data bits, no parity and one stop
        /// bit. It clears both buffers, sends the command, then polls up to 500 times with 2 ms
        /// sleeps, at least 1 s in all. The reply is everything before the first carriage return.
        /// No carriage return in time gives an empty string, and any serial error is shown and then
        /// rethrown.
        /// </summary>
        private string AskCOMPort(string _str, int _BaudRate, string _cmd)  //一定要先用VxCAN_SearchCANModule先找出是Init mode
        {
            SerialPort sp = new SerialPort(_str);
            if (!sp.IsOpen)
            {
                sp.BaudRate = _BaudRate;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                try
                {
                    sp.Open();
                    sp.DiscardInBuffer();
                    sp.DiscardOutBuffer();
                    sp.Write(_cmd);
                    string Recev = string.Empty;
                    int saftycnt = 0;
                    while (saftycnt < 500)
                    {
                        if (sp.BytesToRead > 0)
                        {
                            // Characters are collected one at a time, and a carriage return ends
                            // the reply without being added to it.
                            int temp = sp.ReadChar();
                            if (temp == 13)  //CR
                            {
                                sp.Close();
                                CalculateCheckSum1(Recev);
                                return Recev.Substring(0, Recev.Length);  //Sub name string
                            }
                            else
                            {
                                Recev += Convert.ToString((char)temp);
                            }
                        }
                        saftycnt++;
                        System.Threading.Thread.Sleep(2);
                    }
                    sp.Close();
                }
                catch (Exception ex)
                {
                    sp.Close();
                    MessageBox.Show(ex.Message);
                    throw (ex);
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Sums every character except the last two, keeps the low byte and compares it, as
        /// upper-case hex, with those two characters. Example: "AB83" gives 0x41 + 0x42 = 0x83, so
        /// true. Input shorter than two characters gives false.
        /// </summary>
        private bool CalculateCheckSum1(string _str)//for I-7530
        {
            bool result = false;
            char[] cmdchar = _str.ToCharArray();
            if (cmdchar.Length < 2)
                return result;
            UInt16 cs1 = 0;
            // The 16-bit sum may wrap past 65535, but 65536 is a multiple of 256, so the low byte
            // compared below is the same as with an unbounded sum.
            for (int i = 0; i < cmdchar.Length - 2; i++)
            {
                cs1 += Convert.ToUInt16(cmdchar[i]);
            }
            // The last two characters must be upper-case hex: a reply ending in "83" matches, one
            // ending in "8c" never does, because X2 formats as "8C".
            string cs1_str = cmdchar[cmdchar.Length - 2].ToString() + cmdchar[cmdchar.Length - 1].ToString();
            if ((cs1 & 0x00ff).ToString("X2") == cs1_str)
            {
                result = true;
            }
            return result;
        }

        private void Btn_ConfigurationModule_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same dialog and search flow as the search button.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            AdvSearch fm = new AdvSearch();
            fm.FormClosed += new FormClosedEventHandler(fm2_FormClosed);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the search settings dialog; the search itself starts in fm2_FormClosed only when
        /// the dialog sets the AdvSearch flag.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            panel3.Visible = false;
            AdvSearch fm = new AdvSearch();
            fm.FormClosed += new FormClosedEventHandler(fm2_FormClosed);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.ShowDialog(this);
        }

        private void Tx_ModuleName_TextChanged(object sender, EventArgs e)
        {
            // The two warning labels show only for an exact match with one of the listed names; a
            // parent text with a suffix such as " -Init" or " (CkSum Mode)" hides them.
            switch (Tx_ModuleName.Text)
            {
                case "I-7530":
                case "I-7530A":
                case "tM-7530":
                case "I-7530-FT":
                case "I-7565":
                case "tM-7565":
                case "tM-7530A":
                    Label_BaudRateWillChange1.Visible = true;
                    Label_BaudRateWillChange2.Visible = true;
                    break;
                default:
                    Label_BaudRateWillChange1.Visible = false;
                    Label_BaudRateWillChange2.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Shows the shared chart, restores it if minimized and brings it to the front. Each click
        /// adds one more subscription to both chart events.
        /// </summary>
        private void tSBtn_Chart_Click(object sender, EventArgs e)
        {
            _Chart.Show();
            _Chart.StatusPassed += new EventHandler<VxChart.VxCANStatusEventArgs>(VxChart_StatusPassed);
            _Chart.DataPassed += new EventHandler<VxChart.RxDataEventArgs>(VxChart_RxDataPassed);
            _Chart.Refresh();
            if (_Chart.WindowState == FormWindowState.Minimized)
            {
                _Chart.WindowState = FormWindowState.Normal;
            }
            _Chart.BringToFront();
        }

        void VxChart_RxDataPassed(object sender, VxChart.RxDataEventArgs e)
        {
        }

        void VxChart_StatusPassed(object sender, VxChart.VxCANStatusEventArgs e)
        {
        }
      

      
    }
}
