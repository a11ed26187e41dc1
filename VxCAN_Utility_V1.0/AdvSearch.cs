/*
 * Shows a dialog where the user picks which serial ports and which serial settings (baud rates,
 * data bits, stop bits, parity, checksum) a later UART-to-CAN module search should try, and
 * restores the previous picks from application settings. On load, GetSerialPorts asks WMI for COM
 * devices, and ParseSetting turns each saved comma/semicolon list back into numbers that check the
 * matching boxes. SetToDefault then forces the format and checksum groups back to fixed defaults.
 * Shared CheckedChanged handlers recount each group and keep the _IsNo*Selected flags and the red
 * notice labels in step. On confirm, the checked values go as arrays onto the owning VxCAN_Utility
 * form and as strings into the settings, and the owner's AdvSearch flag, cleared on load, is set
 * true. The form must be shown with a VxCAN_Utility owner, because Load and Confirm cast Owner to
 * that type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Linq;


namespace VxCAN_Utility_V1._0
{
    public partial class AdvSearch : Form
    {
        /// <summary>
        /// Numbers the fifteen offered rates 0 to 14 in ascending order, which is the same order as
        /// the checkboxes in BaudRateList.
        /// </summary>
        enum BaudRateValue : short
        {
            _110=0,
            _150,
            _300,
            _600,
            _1200,
            _2400,
            _4800,
            _9600,
            _19200,
            _38400,
            _57600,
            _115200,
            _230400,
            _460800,
            _921600
        }
        /// <summary>
        /// Ports found by GetSerialPorts on load, sorted by COM number; the list view rows are
        /// built from it in the same order.
        /// </summary>
        List<ComPort> UARTList;
        /// <summary>
        /// The fifteen baud-rate checkboxes in ascending rate order. Form2_Load, Btn_Confirm_Click
        /// and the baud recount handler each assign the same list before using it.
        /// </summary>
        List<CheckBox> BaudRateList;
        /// <summary>
        /// One serial device: name holds the short port name such as COM3, and description holds
        /// the full device caption it was cut from.
        /// </summary>
        private struct ComPort
        {
            public string name;
            public string description;


            public ComPort(string name, string description)
            {
                this.name = name;
                this.description = description;
            }
        };

        /// <summary>
        /// Queries WMI for plug-and-play devices whose name contains "(COM" and cuts the port name
        /// out of each caption. Example: for a caption "USB Serial Port (COM12)", NamePos is the
        /// index of the last "(COM" and NameLastPos the index of the last ")", and the text between
        /// them is "COM12".
        /// </summary>
        List<ComPort> GetSerialPorts()
        {
            int NamePos;
            int NameLastPos;
            List<ComPort> ComList = new List<ComPort>();
            ComList.Clear();
            ManagementObjectSearcher moSearch;
            moSearch = new ManagementObjectSearcher("SELECT * FROM WIN32_PnPEntity WHERE Name LIKE '%(COM%'");
            foreach (ManagementObject mObj in moSearch.Get())
            {
                ComPort com = new ComPort();

                com.description = mObj.GetPropertyValue("Caption").ToString();
                NamePos = com.description.LastIndexOf("(COM");
                NameLastPos = com.description.LastIndexOf(")");
                // Starts one character past the '(' and stops before the ')', which is why the
                // length is NameLastPos - NamePos - 1.
                com.name = com.description.Substring((NamePos + 1), (NameLastPos - NamePos - 1));
                ComList.Add(com);
            }
            // Sorts numerically on the digits after "COM", so COM10 comes after COM9 rather than
            // after COM1. Convert.ToInt32 throws if a name holds anything but digits after COM.
            return new List<ComPort>(ComList.OrderBy(com => Convert.ToInt32(com.name.Replace("COM", string.Empty))));
        }

        /// <summary>
        /// SetToDefault runs right after InitializeComponent. Its Checked changes already raise the
        /// shared format/checksum recount handler that the designer wired up.
        /// </summary>
        public AdvSearch()
        {
            InitializeComponent();
            SetToDefault();
        }
        /// <summary>
        /// Each flag is true while its group has nothing checked. The recount handlers and the
        /// select-all buttons set them, and Btn_Confirm_Click reads them to decide whether to warn
        /// before searching.
        /// </summary>
        bool _IsNoCOMPortSelected = false;
        bool _IsNoBaudRateSelected = false;
        bool _IsNoDataBitSelected = false;
        bool _IsNoStopBitSelected = false;
        bool _IsNoParitySelected = false;
        bool _IsNoCheckSumSelected = false;
        /// <summary>
        /// Fixes the format to 8 data bits, 1 stop bit, no parity and checksum disabled, then shows
        /// the four notice labels that state these fixed values. It runs in the constructor and
        /// again at the end of Form2_Load, so these four groups always open at these values
        /// whatever was saved.
        /// </summary>
        void SetToDefault()
        {
            ChkBox_DataBit8.Checked = true;
            ChkBox_DataBit5.Checked = false;
            ChkBox_DataBit6.Checked = false;
            ChkBox_DataBit7.Checked = false;

            ChkBox_StopBit1.Checked = true;
            ChkBox_StopBit2.Checked = false;

            ChkBox_ParityNone.Checked = true;
            ChkBox_ParityOdd.Checked = false;
            ChkBox_ParityEven.Checked = false;

            ChkBox_ChecksumDisable.Checked = true;
            ChkBox_ChecksumEnable.Checked = false;

            // These are set after the Checked changes, so the labels end up visible even though
            // the recount handler has just hidden them for having one box checked.
            Label_NoDataBitSelected.Visible = true;
            Label_NoStopBitSelected.Visible = true;
            Label_NoParitySelected.Visible = true;
            Label_NoCheckSumSelected.Visible = true;
        }
        /// <summary>
        /// Turns a saved list into numbers. It splits on commas and semicolons, drops pieces whose
        /// trimmed length is below MiniStrLength (this removes the empty piece after the final
        /// ';'), and parses the rest. Example: "3,5;" with MiniStrLength 1 gives {3, 5}.
        /// </summary>
        private uint[] ParseSetting(string IntString, int MiniStrLength)
        {
            char[] Separator = new char[] { ',', ';' };
            string[] Pieces = IntString.Split(Separator).Where(str => str.Trim().Length >= MiniStrLength).ToArray();//delete the empty string
            uint[] ParseResult = new uint[Pieces.Length];
            int i = 0;
            foreach (string Piece in Pieces)
            {
                // Trim is needed because AllowThousands alone does not accept surrounding white
                // space. A piece that still fails to parse leaves 0 in its slot, since TryParse
                // writes 0 on failure.
                uint.TryParse(Piece.Trim(), System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out ParseResult[i++]);
            }

            return ParseResult;
        }

        /// <summary>
        /// Adds the list view columns and rows, then restores each group from its saved setting in
        /// this order: ports, baud rates, data bits, stop bits, parity, checksum.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            listV_COM.Columns.Add("COM ports", 100);
            listV_COM.Columns.Add("Description", 370);

            UARTList = GetSerialPorts();


            listV_COM.Items.Clear();
            #region UART COM Port
            // Saved COM numbers without the COM prefix; for example "3,5;" becomes {3, 5}.
            uint[] tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchCOMPorts, 1);

            for (int i = 0; i < UARTList.Count; i++)
            {
                ListViewItem ComItem = new ListViewItem(UARTList[i].name);
                ComItem.ImageIndex = 0;
                ComItem.SubItems.Add(UARTList[i].description);
                // Drops the three-letter COM prefix, so COM12 gives 12.
                UInt32 COMNum = uint.Parse(UARTList[i].name.Substring(3));

                // Array.Find returns the matching element, or 0 when none matches, so comparing
                // its result with COMNum tests membership. With {3, 5}, COM5 finds 5 and is
                // checked, while COM4 gets 0 and is not.
                if (Array.Find(tempSearchCOMRecord, element => element == COMNum) == COMNum)
                {
                    ComItem.Checked = true;
                }
                else
                {
                    ComItem.Checked = false;
                }
                listV_COM.Items.Add(ComItem);
            }
            // Mono raises no ItemChecked while the list is filled, so the same recount runs here once.
            listV_COM_ItemChecked(listV_COM, null);
            // The button text is the toggle state that Btn_COM_SelectAll_Click reads. It offers
            // Deselect when any port was saved and Select when the saved list was empty.
            if (tempSearchCOMRecord.Length != 0)
            {
                Btn_COM_SelectAll.Text = "Deselect all COM";
            }
            else
            {
                Btn_COM_SelectAll.Text = "Select all COM";
            }
            #endregion

            #region UART Baud Rate
            // These exact digit strings are parsed back as rates below and in Btn_Confirm_Click,
            // so each box's Text must stay a plain number.
            ChkBox_110.Text = "110";
            ChkBox_150.Text = "150";
            ChkBox_300.Text = "300";
            ChkBox_600.Text = "600";
            ChkBox_1200.Text = "1200";
            ChkBox_2400.Text = "2400";
            ChkBox_4800.Text = "4800";
            ChkBox_9600.Text = "9600";
            ChkBox_19200.Text = "19200";
            ChkBox_38400.Text = "38400";
            ChkBox_57600.Text = "57600";
            ChkBox_115200.Text = "115200";
            ChkBox_230400.Text = "230400";
            ChkBox_460800.Text = "460800";
            ChkBox_921600.Text = "921600";

            // A minimum length of 3 keeps every offered rate, the shortest being 110, and drops
            // empty or shorter fragments.
            tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchBaudRate, 3);
            BaudRateList = new List<CheckBox>() { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800
                                                , ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };
            for (int i = 0; i < BaudRateList.Count; i++)
            {
                UInt32 BR = uint.Parse(BaudRateList[i].Text);
                if (Array.Find(tempSearchCOMRecord, element => element == BR) == BR)
                {
                    BaudRateList[i].Checked = true;
                }
                else
                {
                    BaudRateList[i].Checked = false;
                }
            }
            // Always offers Deselect, unlike the COM button, whatever was restored.
            Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";
            #endregion

            #region UART Data Bits
            // Tags become ints here. Later code only uses Tag.ToString(), which yields the same
            // digits as the string tags set in the designer.
            ChkBox_DataBit5.Tag = 5;
            ChkBox_DataBit6.Tag = 6;
            ChkBox_DataBit7.Tag = 7;
            ChkBox_DataBit8.Tag = 8;
            tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchDataBit, 1);
            List<CheckBox> DataBitsList = new List<CheckBox>() { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            for (int i = 0; i < DataBitsList.Count; i++)
            {
                // Parsed from Tag.ToString(), so each tag must hold its plain numeric value.
                UInt32 DBit = uint.Parse(DataBitsList[i].Tag.ToString());
                if (Array.Find(tempSearchCOMRecord, element => element == DBit) == DBit)
                {
                    DataBitsList[i].Checked = true;
                }
                else
                {
                    DataBitsList[i].Checked = false;
                }
            }
            Btn_Format_SelectAll.Text = "Deselect all Format";
            #endregion

            #region UART Stop bits
            ChkBox_StopBit1.Tag = 1;
            ChkBox_StopBit2.Tag = 2;

            tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchStopBit, 1);

            List<CheckBox> StopBitList = new List<CheckBox>() { ChkBox_StopBit1, ChkBox_StopBit2 };

            for (int i = 0; i < StopBitList.Count; i++)
            {
                UInt32 STPBit = uint.Parse(StopBitList[i].Tag.ToString());
                if (Array.Find(tempSearchCOMRecord, element => element == STPBit) == STPBit)
                {
                    StopBitList[i].Checked = true;
                }
                else
                {
                    StopBitList[i].Checked = false;
                }
            }
            #endregion

            #region UART Parity
            ChkBox_ParityNone.Tag = 0;
            ChkBox_ParityOdd.Tag = 1;
            ChkBox_ParityEven.Tag = 2;
            tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchParity, 1);
            List<CheckBox> ParityList = new List<CheckBox>() { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            for (int i = 0; i < ParityList.Count; i++)
            {
                UInt32 Prty = uint.Parse(ParityList[i].Tag.ToString());
                // Array.Find cannot be used here, because None has the value 0, which Find also
                // returns when nothing matches. 100 is a sentinel that no parity tag equals, so
                // SavedPrty only becomes Prty when the saved list really holds that value.
                UInt32 SavedPrty = 100;
                for (int j = 0; j < tempSearchCOMRecord.Length; j++)
                {
                    if (tempSearchCOMRecord[j] == Prty) SavedPrty = Prty;
                }
                if (SavedPrty == Prty)
                {
                    ParityList[i].Checked = true;
                }
                else
                {
                    ParityList[i].Checked = false;
                }
            }
            #endregion

            #region UART Checksum
            // Both boxes are cleared first, so only values present in the saved list end up
            // checked: 1 checks enable and 0 checks disable. Any other number is ignored.
            ChkBox_ChecksumEnable.Checked = false;
            ChkBox_ChecksumDisable.Checked = false;
            tempSearchCOMRecord = ParseSetting(VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchCheckSum, 1);
            for (int i = 0; i < tempSearchCOMRecord.Length; i++)
            {
                if (tempSearchCOMRecord[i] == 1) ChkBox_ChecksumEnable.Checked = true;
                if (tempSearchCOMRecord[i] == 0) ChkBox_ChecksumDisable.Checked = true;
            }
            #endregion

            // The option tabs are shown only while UART-CAN searching is enabled, restored from
            // the same saved flag as the checkbox.
            TabControl_COM_Option.Visible = VxCAN_Utility_V1._0.Properties.Settings.Default.IsSearchUARTCAN;
            chkBox_Search_UART_CAN.Checked = VxCAN_Utility_V1._0.Properties.Settings.Default.IsSearchUARTCAN;

            ((VxCAN_Utility)Owner).AdvSearch = false;
            // Runs again after restoring, so the data bit, stop bit, parity and checksum values
            // read above are replaced by the fixed defaults and their notice labels are shown.
            SetToDefault();
        }

        /// <summary>
        /// Toggles on the button's own text: Deselect unchecks every row and Select checks every
        /// row. Each row change also raises listV_COM_ItemChecked, but the label, flag and text are
        /// set explicitly afterwards. With no ports listed, Select still clears the flag, so
        /// confirming raises no port warning.
        /// </summary>
        private void Btn_COM_SelectAll_Click(object sender, EventArgs e)
        {
            if (Btn_COM_SelectAll.Text == "Deselect all COM")
            {
                foreach (ListViewItem COM in listV_COM.Items)
                {
                    COM.Checked = false;
                }
                Label_NoCOMPortSelected.Visible = true;
                _IsNoCOMPortSelected = true;
                Btn_COM_SelectAll.Text = "Select all COM";
            }
            else
            {
                foreach (ListViewItem COM in listV_COM.Items)
                {
                    COM.Checked = true;
                }
                Label_NoCOMPortSelected.Visible = false;
                _IsNoCOMPortSelected = false;
                Btn_COM_SelectAll.Text = "Deselect all COM";
            }
        }

        /// <summary>
        /// The same text-driven toggle as the COM button, applied to the fifteen baud boxes. Each
        /// Checked change also runs the baud recount handler, which arrives at the same label and
        /// flag values.
        /// </summary>
        private void Btn_BaudRate_SelectAll_Click(object sender, EventArgs e)
        {

            if (Btn_BaudRate_SelectAll.Text == "Deselect all COM Baud Rate")
            {
                for (int i = 0; i < BaudRateList.Count; i++)
                {
                    BaudRateList[i].Checked = false;
                }
                Label_NoBaudRateSelected.Visible = true;
                _IsNoBaudRateSelected = true;
                Btn_BaudRate_SelectAll.Text = "Select all COM Baud Rate";
            }
            else
            {
                for (int i = 0; i < BaudRateList.Count; i++)
                {
                    BaudRateList[i].Checked = true;
                }
                Label_NoBaudRateSelected.Visible = false;
                _IsNoBaudRateSelected = false;
                Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";
            }

        }
        /// <summary>
        /// Toggles the nine data bit, stop bit and parity boxes together. The checksum boxes are
        /// not in this list, so their flag and label are left to the recount handler.
        /// </summary>
        private void Btn_Format_SelectAll_Click(object sender, EventArgs e)
        {
            
            List<CheckBox> FormatList = new List<CheckBox>() { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8, ChkBox_StopBit1, ChkBox_StopBit2, ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            if (Btn_Format_SelectAll.Text == "Deselect all Format")
            {
                for (int i = 0; i < FormatList.Count; i++)
                {
                    FormatList[i].Checked = false;
                }
                Label_NoDataBitSelected.Visible = true;
                Label_NoStopBitSelected.Visible = true;
                Label_NoParitySelected.Visible = true;
                _IsNoDataBitSelected = true;
                _IsNoStopBitSelected = true;
                _IsNoParitySelected = true;
                Btn_Format_SelectAll.Text = "Select all Format";
            }
            else
            {
                for (int i = 0; i < FormatList.Count; i++)
                {
                    FormatList[i].Checked = true;
                }
                Label_NoDataBitSelected.Visible = false;
                Label_NoStopBitSelected.Visible = false;
                Label_NoParitySelected.Visible = false;
                _IsNoDataBitSelected = false;
                _IsNoStopBitSelected = false;
                _IsNoParitySelected = false; ;
                Btn_Format_SelectAll.Text = "Deselect all Format";
            }
        }

        /// <summary>
        /// Collects every checked value, hands the arrays to the owner form, saves the same picks
        /// as strings, and sets the owner's AdvSearch flag before closing.
        /// </summary>
        private void Btn_Confirm_Click(object sender, EventArgs e)
        {
            byte[] _AdSearchCOM = new byte[0];
            uint[] _AdSearchBR = new uint[0];

            uint[] _AdSearchDataBits = new uint[0];
            uint[] _AdSearchStopBits = new uint[0];
            uint[] _AdSearchParity = new uint[0];
            uint[] _AdSearchCheckSum = new uint[0];

            string SearchRecord_COM = string.Empty;
            string SearchRecord_BR = string.Empty;
            string SearchRecord_Data = string.Empty;
            string SearchRecord_Stop = string.Empty;
            string SearchRecord_Parity = string.Empty;
            string SearchRecord_CheckSum = string.Empty;

            // A single-column DataTable stages the checked values of one group at a time, and its
            // rows are cleared before the next group.
            DataTable DT_Record = new DataTable();
            DT_Record.Columns.Add("temp");

            // Any empty group triggers a warning first. Answering No returns before the owner or
            // the settings are touched, so the owner's AdvSearch flag keeps the false value set in
            // Form2_Load.
            if (_IsNoCOMPortSelected || _IsNoBaudRateSelected || _IsNoDataBitSelected || _IsNoStopBitSelected || _IsNoParitySelected || _IsNoCheckSumSelected)
            {
                string Caption = "Warrning! The COM port options may be incorrect";
                string MsgBody = string.Empty;
                if (_IsNoCOMPortSelected)
                {
                    MsgBody = MsgBody + "There are no COM ports been selected.\n";
                }
                if (_IsNoBaudRateSelected)
                {
                    MsgBody = MsgBody + "There are no \"Baud Rate\" items been selected.\n";
                }
                if (_IsNoDataBitSelected)
                {
                    MsgBody = MsgBody + "There are no \"Data Bits\" items been selected.\n";
                }
                if (_IsNoStopBitSelected)
                {
                    MsgBody = MsgBody + "There are no \"Stop Bits\" items been selected.\n";
                }
                if (_IsNoParitySelected)
                {
                    MsgBody = MsgBody + "There are no \"Parity\" items been selected.\n";
                }
                if (_IsNoCheckSumSelected)
                {
                    MsgBody = MsgBody + "There are no \"Checksum\" items been selected.\n";
                }
                MsgBody = MsgBody + "Nothing will be searched.\nDo you want to search with these options??";
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                if (MessageBox.Show(MsgBody, Caption, btn) == DialogResult.No)
                {
                    return;
                }
            }
            // Each checked row adds its name, e.g. COM3, as a staged row, and adds its number plus
            // a comma, e.g. "3,", to the saved string.
            for (int i = 0; i < listV_COM.Items.Count; i++)
            {
                if (listV_COM.Items[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = listV_COM.Items[i].Text;
                    SearchRecord_COM = SearchRecord_COM + listV_COM.Items[i].Text.Substring(3) + ",";
                }
            }
            // Arrays are filled only while UART-CAN search is on. Otherwise the owner receives the
            // empty arrays created above, while the saved strings below still record the checked
            // boxes.
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchCOM = new byte[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    // Convert.ToByte accepts only port numbers from 0 to 255.
                    _AdSearchCOM[i] = Convert.ToByte(DT_Record.Rows[i][0].ToString().Substring(3));
                }
            }
            ((VxCAN_Utility)Owner).AdvCOM = _AdSearchCOM;

            DT_Record.Rows.Clear();

            #region Baud Rate
            BaudRateList = new List<CheckBox>() { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800
                                                , ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };
            for (int i = 0; i < BaudRateList.Count; i++)
            {
                if (BaudRateList[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = BaudRateList[i].Text;
                    SearchRecord_BR = SearchRecord_BR + BaudRateList[i].Text + ",";
                }
            }

            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchBR = new uint[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    // Convert.ToUInt32 parses the staged rate text, so "115200" becomes 115200.
                    _AdSearchBR[i] = Convert.ToUInt32(DT_Record.Rows[i][0]);
                }
            }

            ((VxCAN_Utility)Owner).AdvBR = _AdSearchBR;
            #endregion

            #region Data Bits
            List<CheckBox> DataBitsList = new List<CheckBox>() { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            DT_Record.Rows.Clear();
            for (int i = 0; i < DataBitsList.Count; i++)
            {
                if (DataBitsList[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    // The tags supply the values: data bits stage as 5 to 8, stop bits as 1 or 2,
                    // parity as 0 none, 1 odd or 2 even, and checksum as 0 disable or 1 enable.
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = DataBitsList[i].Tag.ToString();
                    SearchRecord_Data = SearchRecord_Data + DataBitsList[i].Tag.ToString() + ",";
                }
            }

            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchDataBits = new uint[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    _AdSearchDataBits[i] = Convert.ToUInt32(DT_Record.Rows[i][0]);
                }
            }

            ((VxCAN_Utility)Owner).AdvDataBitsList = _AdSearchDataBits;
            #endregion

            #region Stop Bits
            List<CheckBox> StopBitsList = new List<CheckBox>() { ChkBox_StopBit1, ChkBox_StopBit2 };
            DT_Record.Rows.Clear();
            for (int i = 0; i < StopBitsList.Count; i++)
            {
                if (StopBitsList[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = StopBitsList[i].Tag.ToString();
                    SearchRecord_Stop = SearchRecord_Stop + StopBitsList[i].Tag.ToString() + ",";
                }
            }

            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchStopBits = new uint[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    _AdSearchStopBits[i] = Convert.ToUInt32(DT_Record.Rows[i][0]);
                }
            }

            ((VxCAN_Utility)Owner).AdvStopBitsList = _AdSearchStopBits;
            #endregion

            #region Parity 
            List<CheckBox> ParityList = new List<CheckBox>() { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            DT_Record.Rows.Clear();
            for (int i = 0; i < ParityList.Count; i++)
            {
                if (ParityList[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = ParityList[i].Tag.ToString();
                    SearchRecord_Parity = SearchRecord_Parity + ParityList[i].Tag.ToString() + ",";
                }
            }

            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchParity = new uint[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    _AdSearchParity[i] = Convert.ToUInt32(DT_Record.Rows[i][0]);
                }
            }

            ((VxCAN_Utility)Owner).AdvParityList = _AdSearchParity;
            #endregion

            #region CheckSum
            // Disable comes first, so with both boxes checked the owner gets {0, 1}.
            List<CheckBox> ChkSumList = new List<CheckBox>() { ChkBox_ChecksumDisable, ChkBox_ChecksumEnable };
            DT_Record.Rows.Clear();
            for (int i = 0; i < ChkSumList.Count; i++)
            {
                if (ChkSumList[i].Checked == true)
                {
                    DT_Record.Rows.Add();
                    DT_Record.Rows[DT_Record.Rows.Count - 1][0] = ChkSumList[i].Tag.ToString();
                    SearchRecord_CheckSum = SearchRecord_CheckSum + ChkSumList[i].Tag.ToString() + ",";
                }
            }

            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchCheckSum = new uint[DT_Record.Rows.Count];
                for (int i = 0; i < DT_Record.Rows.Count; i++)
                {
                    _AdSearchCheckSum[i] = Convert.ToUInt32(DT_Record.Rows[i][0]);
                }
            }

            ((VxCAN_Utility)Owner).AdvCheckSumList = _AdSearchCheckSum;
            #endregion

            // Swaps the trailing comma for a semicolon, so "3,5," becomes "3,5;", the form
            // ParseSetting reads back. An empty group stays an empty string.
            if (SearchRecord_COM.Length != 0) SearchRecord_COM = SearchRecord_COM.Remove(SearchRecord_COM.Length - 1, 1) + ";";
            if (SearchRecord_BR.Length != 0) SearchRecord_BR = SearchRecord_BR.Remove(SearchRecord_BR.Length - 1, 1) + ";";
            if (SearchRecord_Data.Length != 0) SearchRecord_Data = SearchRecord_Data.Remove(SearchRecord_Data.Length - 1, 1) + ";";
            if (SearchRecord_Stop.Length != 0) SearchRecord_Stop = SearchRecord_Stop.Remove(SearchRecord_Stop.Length - 1, 1) + ";";
            if (SearchRecord_Parity.Length != 0) SearchRecord_Parity = SearchRecord_Parity.Remove(SearchRecord_Parity.Length - 1, 1) + ";";
            if (SearchRecord_CheckSum.Length != 0) SearchRecord_CheckSum = SearchRecord_CheckSum.Remove(SearchRecord_CheckSum.Length - 1, 1) + ";";


            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchCOMPorts = SearchRecord_COM;
            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchBaudRate = SearchRecord_BR;
            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchDataBit = SearchRecord_Data;
            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchStopBit = SearchRecord_Stop;
            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchParity = SearchRecord_Parity;
            VxCAN_Utility_V1._0.Properties.Settings.Default.COM_SearchCheckSum = SearchRecord_CheckSum;

            // Save persists all seven values, so the next Form2_Load restores them.
            VxCAN_Utility_V1._0.Properties.Settings.Default.IsSearchUARTCAN = chkBox_Search_UART_CAN.Checked;
            VxCAN_Utility_V1._0.Properties.Settings.Default.Save();

            //Share the COM module setting with Main form
            ((VxCAN_Utility)Owner).AdvSearch = true;
            GC.Collect();
            this.Hide();
            Close();
        }

        /// <summary>
        /// Closes without touching the owner or the settings, so the owner's AdvSearch flag stays
        /// false.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
            Close();
        }

        /// <summary>
        /// Only shows or hides the option tabs; the boxes inside keep their checks.
        /// Btn_Confirm_Click uses this checkbox to decide whether to fill the arrays.
        /// </summary>
        private void chkBox_Search_UART_CAN_CheckedChanged(object sender, EventArgs e)
        {
            TabControl_COM_Option.Visible = chkBox_Search_UART_CAN.Checked;
        }

        /// <summary>
        /// Shared CheckedChanged handler for all fifteen baud boxes. It counts the checked ones and
        /// shows the notice and sets the flag only when the count is 0. The list is rebuilt here,
        /// so the count does not depend on Form2_Load having assigned it.
        /// </summary>
        private void ChkBox_110_CheckedChanged(object sender, EventArgs e)
        {
            int _SelectCount = 0;
            _SelectCount = 0;
            BaudRateList = new List<CheckBox>() { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800
                                                , ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };
            for (int i = 0; i < BaudRateList.Count; i++)
            {
                if (BaudRateList[i].Checked)
                {
                    _SelectCount++;
                }
            }
            Label_NoBaudRateSelected.Visible = (_SelectCount == 0);
            _IsNoBaudRateSelected = (_SelectCount == 0);
        }

        /// <summary>
        /// Shared handler for every data bit, stop bit, parity and checksum box. Whichever box
        /// changed, it recounts all four groups, so each label and flag matches its own group.
        /// </summary>
        private void ChkBox_DataBit5_CheckedChanged(object sender, EventArgs e)
        {
            int _DataBitSelectCount = 0;
            int _StopBitSelectCount = 0;
            int _ParitySelectCount = 0;
            int _CheckSumSelectCount = 0;
            List<CheckBox> DataBitsList = new List<CheckBox>() { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            _DataBitSelectCount = 0;
            for (int i = 0; i < DataBitsList.Count; i++)
            {
                if (DataBitsList[i].Checked)
                {
                    _DataBitSelectCount++;
                }
            }
            Label_NoDataBitSelected.Visible = (_DataBitSelectCount == 0);
            _IsNoDataBitSelected = (_DataBitSelectCount == 0);
            List<CheckBox> StopBitList = new List<CheckBox>() { ChkBox_StopBit1, ChkBox_StopBit2 };
            _StopBitSelectCount = 0;
            for (int i = 0; i < StopBitList.Count; i++)
            {
                if (StopBitList[i].Checked)
                {
                    _StopBitSelectCount++;
                }
            }
            Label_NoStopBitSelected.Visible = (_StopBitSelectCount == 0);
            _IsNoStopBitSelected = (_StopBitSelectCount == 0);

            List<CheckBox> ParityList = new List<CheckBox>() { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            _ParitySelectCount = 0;
            for (int i = 0; i < ParityList.Count; i++)
            {
                if (ParityList[i].Checked)
                {
                    _ParitySelectCount++;
                }
            }
            Label_NoParitySelected.Visible = (_ParitySelectCount == 0);
            _IsNoParitySelected = (_ParitySelectCount == 0);

            List<CheckBox> CheckSumList = new List<CheckBox>() { ChkBox_ChecksumDisable, ChkBox_ChecksumEnable };
            _CheckSumSelectCount = 0;
            for (int i = 0; i < CheckSumList.Count; i++)
            {
                if (CheckSumList[i].Checked)
                {
                    _CheckSumSelectCount++;
                }
            }
            Label_NoCheckSumSelected.Visible = (_CheckSumSelectCount == 0);
            _IsNoCheckSumSelected = (_CheckSumSelectCount == 0);
        }

        /// <summary>
        /// Recounts the checked rows on every change. It never reads e, which is why Form2_Load can
        /// call it with null.
        /// </summary>
        private void listV_COM_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int _SelectCount = 0;
            _SelectCount = 0;
            for (int i = 0; i < listV_COM.Items.Count; i++)
            {
                if (listV_COM.Items[i].Checked)
                {
                    _SelectCount++;
                }
            }
            Label_NoCOMPortSelected.Visible = (_SelectCount == 0);
            _IsNoCOMPortSelected = (_SelectCount == 0);


        }

    }
}
