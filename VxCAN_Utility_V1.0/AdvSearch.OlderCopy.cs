/*
 * Provides a search-options dialog for choosing which COM ports and serial formats to try: baud
 * rate, data bits, stop bits, parity and checksum. On load, AdvSearch finds COM ports through a
 * WMI query and restores the previous choices from comma-and-semicolon strings in application
 * settings. CheckedChanged and ItemChecked handlers, plus the select-all buttons, keep one
 * "nothing selected" flag and one red notice label per group. Btn_Confirm_Click reads those flags
 * to decide whether to warn. It then turns the checked boxes into arrays on the owning
 * VxCAN_Utility form and writes the same choices back to settings. The select-all button captions
 * double as toggle state.
 */
namespace VxCAN_Utility_V1._0
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using VxCAN_Utility_V1._0.Properties;

    /// <summary>
    /// Load and confirm both cast Owner to VxCAN_Utility, so the dialog must be shown with such a
    /// form as its Owner, or those casts throw.
    /// </summary>
    public class AdvSearch : Form
    {
        /// <summary>
        /// Ports found by GetSerialPorts, sorted by port number; set once in Form2_Load.
        /// </summary>
        private List<ComPort> UARTList;
        /// <summary>
        /// The fifteen baud-rate boxes in ascending order. Form2_Load assigns it, and
        /// Btn_Confirm_Click and ChkBox_110_CheckedChanged reassign it.
        /// </summary>
        private List<CheckBox> BaudRateList;
        /// <summary>
        /// Each _IsNo...Selected flag is true while its group has no box checked. The group
        /// handlers and select-all buttons set them, and Btn_Confirm_Click reads them to decide
        /// whether to warn.
        /// </summary>
        private bool _IsNoCOMPortSelected;
        private bool _IsNoBaudRateSelected;
        private bool _IsNoDataBitSelected;
        private bool _IsNoStopBitSelected;
        private bool _IsNoParitySelected;
        private bool _IsNoCheckSumSelected;
        private IContainer components;
        private Label Label_NoBaudRateSelected;
        private Button Btn_Confirm;
        private ListView listV_COM;
        private ImageList imageList1;
        private CheckBox checkBox1;
        private Label label3;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox chkBox_Search_UART_CAN;
        private Label label5;
        private Button Btn_BaudRate_SelectAll;
        private CheckBox ChkBox_110;
        private Button Btn_COM_SelectAll;
        private CheckBox ChkBox_921600;
        private CheckBox ChkBox_230400;
        private CheckBox ChkBox_460800;
        private CheckBox ChkBox_115200;
        private CheckBox ChkBox_57600;
        private CheckBox ChkBox_38400;
        private CheckBox ChkBox_19200;
        private CheckBox ChkBox_9600;
        private CheckBox ChkBox_4800;
        private CheckBox ChkBox_2400;
        private CheckBox ChkBox_1200;
        private CheckBox ChkBox_600;
        private CheckBox ChkBox_300;
        private CheckBox ChkBox_150;
        private TabControl TabControl_COM_Option;
        private TabPage tabPage1;
        private TabPage tabPage_BaudRate;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Label label6;
        private CheckBox ChkBox_StopBit2;
        private CheckBox ChkBox_StopBit1;
        private Label label4;
        private CheckBox ChkBox_DataBit8;
        private CheckBox ChkBox_DataBit7;
        private CheckBox ChkBox_DataBit6;
        private CheckBox ChkBox_DataBit5;
        private CheckBox ChkBox_ChecksumDisable;
        private CheckBox ChkBox_ChecksumEnable;
        private Button Btn_Format_SelectAll;
        private Label Label_NoCOMPortSelected;
        private CheckBox ChkBox_ParityOdd;
        private CheckBox ChkBox_ParityNone;
        private CheckBox ChkBox_ParityEven;
        private Label Label_NoStopBitSelected;
        private Label Label_NoDataBitSelected;
        private Label Label_NoParitySelected;
        private Button Btn_Close;
        private Label Label_NoCheckSumSelected;

        public AdvSearch()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds one ComPort per Plug and Play device whose caption contains "(COM". The name
        /// holds the "COMn" text and the description holds the full caption.
        /// </summary>
        private List<ComPort> GetSerialPorts()
        {
            List<ComPort> ComList = new List<ComPort>();
            ComList.Clear();

            // Matches on the caption text, so the port number comes only from the "(COMn)" part of
            // the device's display name.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_PnPEntity WHERE Name LIKE '%(COM%'");

            ComPort com;
            foreach (ManagementObject mo in searcher.Get())
            {
                com = new ComPort();

                com.description = mo.GetPropertyValue("Caption").ToString();
                int NamePos = com.description.LastIndexOf("(COM");
                int NameLastPos = com.description.LastIndexOf(")");

                // Keeps the text between "(" and ")". For "USB Serial Port (COM12)", NamePos is
                // 16 and NameLastPos is 22, which gives Substring(17, 5) = "COM12". LastIndexOf is
                // used so an earlier "(COM" in the caption does not win.
                com.name = com.description.Substring(NamePos + 1, (NameLastPos - NamePos) - 1);

                ComList.Add(com);
            }

            // Sorts by numeric port number rather than by text, so COM2, COM10 and COM3 come out
            // as COM2, COM3, COM10. A plain string sort would put COM10 first.
            var sortedList = from port in ComList
                    orderby Convert.ToInt32(port.name.Replace("COM", string.Empty))
                    select port;

            return new List<ComPort>(sortedList);
        }

        /// <summary>
        /// Turns a saved record such as "3,12;" into numbers. Both ',' and ';' separate values.
        /// Pieces whose trimmed length is under MiniStrLength are dropped, and the rest are parsed
        /// in order.
        /// </summary>
        private uint[] ParseSetting(string IntString, int MiniStrLength)
        {
            char[] separator = new char[] { ',', ';' };
            string[] pieces = IntString.Split(separator);
            // Drops the empty piece left after the closing ';'. For example, "3,12;" splits to
            // "3", "12" and "", and with MiniStrLength 1 only 3 and 12 remain. An empty setting
            // gives an empty array.
            pieces = pieces.Where<string>(str => (str.Trim().Length >= MiniStrLength)).ToArray<string>();
            uint[] ParseResult = new uint[pieces.Length];
            int index = 0;

            foreach (string str in pieces)
            {
                // TryParse writes 0 into the slot when a piece is not a plain number, so bad text
                // becomes 0 rather than an exception. AllowThousands also accepts "9,600"-style
                // digits, but only within a piece, since commas have already split the string.
                uint.TryParse(str.Trim(), NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out ParseResult[index]);
                index += 1;
            }
            return ParseResult;
        }

        /// <summary>
        /// Fills the dialog from settings. Setting a box's Checked to a new value raises its
        /// CheckedChanged handler, which refreshes that group's flag and notice label.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            this.listV_COM.Columns.Add("COM ports", 100);
            this.listV_COM.Columns.Add("Description", 370);

            this.UARTList = this.GetSerialPorts();

            this.listV_COM.Items.Clear();

            // COM ports are saved by number alone, without the "COM" prefix.
            uint[] tempSearchCOMRecord = ParseSetting(Settings.Default.COM_SearchCOMPorts, 1);
            for (int i = 0; i < this.UARTList.Count; i++)
            {
                ListViewItem item = new ListViewItem(this.UARTList[i].name)
                {
                    ImageIndex = 0
                };
                item.SubItems.Add(this.UARTList[i].description);
                // Strips the three-letter "COM" prefix, so "COM12" gives 12.
                uint COMNum = uint.Parse(this.UARTList[i].name.Substring(3));
                // Array.Find returns the matching value, or 0 when none matches, so equality here
                // means this port's number is in the saved record.
                if (COMNum == Array.Find(tempSearchCOMRecord, element => element == COMNum))
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
                this.listV_COM.Items.Add(item);
            }
            // The caption only tracks whether the saved record had any entries, not whether any
            // listed port was actually checked. The two handlers compare against these exact
            // strings.
            if (tempSearchCOMRecord.Length != 0)
            {
                Btn_COM_SelectAll.Text = "Deselect all COM"; }
            else
            {
                Btn_COM_SelectAll.Text = "Select all COM";
            }

            // Resets the captions to bare digits, because the loop below and Btn_Confirm_Click
            // parse Text as the rate.
            this.ChkBox_110.Text = "110";
            this.ChkBox_150.Text = "150";
            this.ChkBox_300.Text = "300";
            this.ChkBox_600.Text = "600";
            this.ChkBox_1200.Text = "1200";
            this.ChkBox_2400.Text = "2400";
            this.ChkBox_4800.Text = "4800";
            this.ChkBox_9600.Text = "9600";
            this.ChkBox_19200.Text = "19200";
            this.ChkBox_38400.Text = "38400";
            this.ChkBox_57600.Text = "57600";
            this.ChkBox_115200.Text = "115200";
            this.ChkBox_230400.Text = "230400";
            this.ChkBox_460800.Text = "460800";
            this.ChkBox_921600.Text = "921600";
            // A minimum length of 3 is used because every listed rate has at least three digits,
            // so shorter pieces are discarded before parsing.
            uint[] tempSearchBRRecord = ParseSetting(Settings.Default.COM_SearchBaudRate, 3);
            this.BaudRateList = new List<CheckBox> { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800, ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };
            for (int i = 0; i < BaudRateList.Count; i++)
            {
                uint BR = uint.Parse(this.BaudRateList[i].Text);
                if (BR == Array.Find(tempSearchBRRecord, element => element == BR))
                {
                    this.BaudRateList[i].Checked = true;
                }
                else
                {
                    this.BaudRateList[i].Checked = false;
                }
            }
            Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";

            // Replaces the designer's string tags with ints. Every reader calls Tag.ToString(), so
            // both forms parse the same way.
            this.ChkBox_DataBit5.Tag = 5;
            this.ChkBox_DataBit6.Tag = 6;
            this.ChkBox_DataBit7.Tag = 7;
            this.ChkBox_DataBit8.Tag = 8;
            uint[] tempSearchDataRecord = ParseSetting(Settings.Default.COM_SearchDataBit, 1);
            List<CheckBox> DataBitsList = new List<CheckBox> { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            for (int i = 0; i < DataBitsList.Count; i++)
            {
                uint DBit = uint.Parse(DataBitsList[i].Tag.ToString());
                if (DBit == Array.Find(tempSearchDataRecord, element => element == DBit))
                {
                    DataBitsList[i].Checked = true;
                }
                else
                {
                    DataBitsList[i].Checked = false;
                }
            }
            Btn_Format_SelectAll.Text = "Deselect all Format";

            this.ChkBox_StopBit1.Tag = 1;
            this.ChkBox_StopBit2.Tag = 2;
            uint[] tempSearchStopRecord = ParseSetting(Settings.Default.COM_SearchStopBit, 1);
            List<CheckBox> StopBitList = new List<CheckBox> { ChkBox_StopBit1, ChkBox_StopBit2 };
            for (int i = 0; i < StopBitList.Count; i++)
            {
                uint STPBit = uint.Parse(StopBitList[i].Tag.ToString());
                if (STPBit == Array.Find(tempSearchStopRecord, element => element == STPBit))
                {
                    StopBitList[i].Checked = true;
                }
                else
                {
                    StopBitList[i].Checked = false;
                }
            }

            this.ChkBox_ParityNone.Tag = 0;
            this.ChkBox_ParityOdd.Tag = 1;
            this.ChkBox_ParityEven.Tag = 2;
            uint[] tempSearchParityRecord = ParseSetting(Settings.Default.COM_SearchParity, 1);
            List<CheckBox> ParityList = new List<CheckBox> { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            for (int i = 0; i < ParityList.Count; i++)
            {
                uint PBit = uint.Parse(ParityList[i].Tag.ToString());
                // A plain Array.Find test would check None whenever 0 is absent from the record,
                // because Find returns 0 when nothing matches and None's tag is 0. Starting from
                // 100, outside the tag range 0 to 2, avoids that false match.
                uint checkedPBit = 100;
                for (int j = 0; j < tempSearchParityRecord.Length; j++)
                {
                    if (tempSearchParityRecord[j] == PBit)
                    {
                        checkedPBit = PBit;
                    }
                }
                if (checkedPBit == PBit)
                {
                    ParityList[i].Checked = true;
                }
                else
                {
                    ParityList[i].Checked = false;
                }
            }

            // Both checksum boxes are cleared first and then set only for a saved 1 (enable) or 0
            // (disable). A record holding both values checks both boxes.
            ChkBox_ChecksumEnable.Checked = false;
            ChkBox_ChecksumDisable.Checked = false;

            uint[] tempSearchCheckSumRecord = ParseSetting(Settings.Default.COM_SearchCheckSum, 1);
            for (int i = 0; i < tempSearchCheckSumRecord.Length; i++)
            {
                if (tempSearchCheckSumRecord[i] == 1)
                {
                    ChkBox_ChecksumEnable.Checked = true;
                }
                if (tempSearchCheckSumRecord[i] == 0)
                {
                    ChkBox_ChecksumDisable.Checked = true;
                }
            }
            // The option tabs are shown only when the UART/CAN search box is checked. The owner's
            // AdvSearch flag is then cleared, and only a completed Btn_Confirm_Click sets it true
            // again.
            this.TabControl_COM_Option.Visible = Settings.Default.IsSearchUARTCAN;
            this.chkBox_Search_UART_CAN.Checked = Settings.Default.IsSearchUARTCAN;
            ((VxCAN_Utility)this.Owner).AdvSearch = false;
        }

        /// <summary>
        /// The button caption holds the toggle state. "Deselect all COM" unchecks every port and
        /// flips the caption, and any other caption checks every port. Each item change also raises
        /// listV_COM_ItemChecked, but the label and flag are set directly here as well.
        /// </summary>
        private void Btn_COM_SelectAll_Click(object sender, EventArgs e)
        {
            if (this.Btn_COM_SelectAll.Text == "Deselect all COM")
            {
                foreach (ListViewItem item in this.listV_COM.Items)
                {                    
                    item.Checked = false;
                }
                this.Label_NoCOMPortSelected.Visible = true;
                _IsNoCOMPortSelected = true;
                Btn_COM_SelectAll.Text = "Select all COM";
            }
            else
            {
                foreach (ListViewItem item in this.listV_COM.Items)
                {                    
                    item.Checked = true;
                }
                this.Label_NoCOMPortSelected.Visible = false;
                _IsNoCOMPortSelected = false;
                Btn_COM_SelectAll.Text = "Deselect all COM";
            }
        }

        /// <summary>
        /// Works the same way as the COM toggle, over the fifteen boxes in BaudRateList. That list
        /// must already be set, which Form2_Load does.
        /// </summary>
        private void Btn_BaudRate_SelectAll_Click(object sender, EventArgs e)
        {
            if (this.Btn_BaudRate_SelectAll.Text == "Deselect all COM Baud Rate")
            {
                for (int i = 0; i < this.BaudRateList.Count; i++)
                {                    
                    this.BaudRateList[i].Checked = false;
                }
                this.Label_NoBaudRateSelected.Visible = true;
                _IsNoBaudRateSelected = true;
                Btn_BaudRate_SelectAll.Text = "Select all COM Baud Rate";
            }
            else
            {
                for (int i = 0; i < this.BaudRateList.Count; i++)
                {                    
                    this.BaudRateList[i].Checked = true;
                }
                this.Label_NoBaudRateSelected.Visible = false;
                _IsNoBaudRateSelected = false;
                Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";
            }
        }

        /// <summary>
        /// Covers data bits, stop bits and parity only. The checksum boxes are not in FormatList,
        /// so their flag and label are left to ChkBox_DataBit5_CheckedChanged.
        /// </summary>
        private void Btn_Format_SelectAll_Click(object sender, EventArgs e)
        {
            List<CheckBox> FormatList = new List<CheckBox> { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8, ChkBox_StopBit1, ChkBox_StopBit2, ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };

            if (this.Btn_Format_SelectAll.Text == "Deselect all Format")
            {
                for (int i = 0; i < FormatList.Count; i++)
                {                    
                    FormatList[i].Checked = false;
                }
                this.Label_NoDataBitSelected.Visible = true;
                this.Label_NoStopBitSelected.Visible = true;
                this.Label_NoParitySelected.Visible = true;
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
                this.Label_NoDataBitSelected.Visible = false;
                this.Label_NoStopBitSelected.Visible = false;
                this.Label_NoParitySelected.Visible = false;
                _IsNoDataBitSelected = false;
                _IsNoStopBitSelected = false;
                _IsNoParitySelected = false;
                Btn_Format_SelectAll.Text = "Deselect all Format";
            }
        }

        /// <summary>
        /// If any group is empty, the user is asked whether to go on, and No returns before
        /// anything is saved. Otherwise each group is collected in the same two forms: a uint or
        /// byte array for the owner, and a settings string ending in ';'.
        /// </summary>
        private void Btn_Confirm_Click(object sender, EventArgs e)
        {            
            if (this._IsNoCOMPortSelected || this._IsNoBaudRateSelected || this._IsNoDataBitSelected || this._IsNoStopBitSelected || this._IsNoParitySelected || this._IsNoCheckSumSelected)
            {
                string Caption = "Warrning! The COM port options may be incorrect";
                string MsgBody = string.Empty;

                if (this._IsNoCOMPortSelected)
                {
                    MsgBody += "There are no COM ports been selected.\n";
                }
                if (this._IsNoBaudRateSelected)
                {
                    MsgBody += "There are no \"Baud Rate\" items been selected.\n";
                }
                if (this._IsNoDataBitSelected)
                {
                    MsgBody += "There are no \"Data Bits\" items been selected.\n";
                }
                if (this._IsNoStopBitSelected)
                {
                    MsgBody += "There are no \"Stop Bits\" items been selected.\n";
                }
                if (this._IsNoParitySelected)
                {
                    MsgBody += "There are no \"Parity\" items been selected.\n";
                }
                if (this._IsNoCheckSumSelected)
                {
                    MsgBody += "There are no \"Checksum\" items been selected.\n";
                }
                MsgBody += "Nothing will be searched.\nDo you want to search with these options??";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(MsgBody, Caption, buttons);
                // Returning here leaves settings and the owner's arrays unchanged, and the owner's
                // AdvSearch stays false from Form2_Load.
                if (result == DialogResult.No)
                {
                    return;
                }
            }
                        
            int i;
            byte[] _AdSearchCOM = new byte[0];
            uint[] _AdSearchBR = new uint[0];
            uint[] _AdSearchDataBits = new uint[0];
            uint[] _AdSearchParity = new uint[0];
            uint[] _AdSearchStopBits = new uint[0];
            uint[] _AdSearchCheckSum = new uint[0];
            string SearchRecord_COM = string.Empty;
            string SearchRecord_BR = string.Empty;
            string SearchRecord_Data = string.Empty;
            string SearchRecord_Parity = string.Empty;
            string SearchRecord_Stop = string.Empty;
            string SearchRecord_CheckSum = string.Empty;
            // A single-column table, cleared before each group, holds the checked values as text
            // until they are converted to an array.
            DataTable table = new DataTable();

            table.Columns.Add("temp");
            for (i = 0; i < this.listV_COM.Items.Count; i++)
            {
                if (this.listV_COM.Items[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = this.listV_COM.Items[i].Text;
                    // The settings string gets each port number followed by ','; for example, COM3
                    // and COM12 give "3,12,".
                    SearchRecord_COM = SearchRecord_COM + this.listV_COM.Items[i].Text.Substring(3) + ",";
                }
            }
            // When the UART/CAN search is off, the owner receives empty arrays for every group.
            // The settings strings below are still built from the checked boxes.
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchCOM = new byte[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    // Port numbers must fit in a byte (0 to 255), and Convert.ToByte throws
                    // OverflowException for larger ones.
                    _AdSearchCOM[i] = Convert.ToByte(table.Rows[i][0].ToString().Substring(3));
                }
            }
            ((VxCAN_Utility)this.Owner).AdvCOM = _AdSearchCOM;
            table.Rows.Clear();

            // Rebuilt here so the loop uses the same ascending order as Form2_Load, which gives a
            // record such as "9600,115200;".
            BaudRateList = new List<CheckBox> { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800, ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };
            for (i = 0; i < BaudRateList.Count; i++)
            {
                if (BaudRateList[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = BaudRateList[i].Text;
                    SearchRecord_BR = SearchRecord_BR + BaudRateList[i].Text + ",";
                }
            }
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchBR = new uint[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    _AdSearchBR[i] = Convert.ToUInt32(table.Rows[i][0]);
                }
            }
            ((VxCAN_Utility)this.Owner).AdvBR = _AdSearchBR;            

            List<CheckBox> DataBitsList = new List<CheckBox> { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            table.Rows.Clear();
            for (i = 0; i < DataBitsList.Count; i++)
            {
                if (DataBitsList[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = DataBitsList[i].Tag.ToString();
                    SearchRecord_Data = SearchRecord_Data + DataBitsList[i].Tag.ToString() + ",";
                }
            }
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchDataBits = new uint[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    _AdSearchDataBits[i] = Convert.ToUInt32(table.Rows[i][0]);
                }
            }
            ((VxCAN_Utility)this.Owner).AdvDataBitsList = _AdSearchDataBits;
            

            List<CheckBox> StopBitsList = new List<CheckBox> { ChkBox_StopBit1, ChkBox_StopBit2 };
            table.Rows.Clear();
            for (i = 0; i < StopBitsList.Count; i++)
            {
                if (StopBitsList[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = StopBitsList[i].Tag.ToString();
                    SearchRecord_Stop = SearchRecord_Stop + StopBitsList[i].Tag.ToString() + ",";
                }
            }
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchStopBits = new uint[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    _AdSearchStopBits[i] = Convert.ToUInt32(table.Rows[i][0]);
                }
            }
            ((VxCAN_Utility)this.Owner).AdvStopBitsList = _AdSearchStopBits;

            List<CheckBox> ParityList = new List<CheckBox> { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };
            table.Rows.Clear();
            for (i = 0; i < ParityList.Count; i++)
            {
                if (ParityList[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = ParityList[i].Tag.ToString();
                    SearchRecord_Parity = SearchRecord_Parity + ParityList[i].Tag.ToString() + ",";
                }
            }
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchParity = new uint[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    _AdSearchParity[i] = Convert.ToUInt32(table.Rows[i][0]);
                }
            }
            ((VxCAN_Utility)this.Owner).AdvParityList = _AdSearchParity;

            // Disable comes first, so with both boxes checked the array and record hold 0 then 1,
            // as in "0,1;". The tags here are still the designer's strings "0" and "1".
            List<CheckBox> CheckSumList = new List<CheckBox> { ChkBox_ChecksumDisable, ChkBox_ChecksumEnable };
            table.Rows.Clear();
            for (i = 0; i < CheckSumList.Count; i++)
            {
                if (CheckSumList[i].Checked)
                {
                    table.Rows.Add(new object[0]);
                    table.Rows[table.Rows.Count - 1][0] = CheckSumList[i].Tag.ToString();
                    SearchRecord_CheckSum = SearchRecord_CheckSum + CheckSumList[i].Tag.ToString() + ",";
                }
            }
            if (chkBox_Search_UART_CAN.Checked)
            {
                _AdSearchCheckSum = new uint[table.Rows.Count];
                for (i = 0; i < table.Rows.Count; i++)
                {
                    _AdSearchCheckSum[i] = Convert.ToUInt32(table.Rows[i][0]);
                }
            }
            ((VxCAN_Utility)this.Owner).AdvCheckSumList = _AdSearchCheckSum;
            // Swaps the trailing ',' for ';', so "3,12," becomes "3,12;", which ParseSetting reads
            // back as [3, 12]. A group with nothing checked stays an empty string.
            if (SearchRecord_COM.Length != 0)
            {
                SearchRecord_COM = SearchRecord_COM.Remove(SearchRecord_COM.Length - 1, 1) + ";";
            }
            if (SearchRecord_BR.Length != 0)
            {
                SearchRecord_BR = SearchRecord_BR.Remove(SearchRecord_BR.Length - 1, 1) + ";";
            }
            if (SearchRecord_Data.Length != 0)
            {
                SearchRecord_Data = SearchRecord_Data.Remove(SearchRecord_Data.Length - 1, 1) + ";";
            }
            if (SearchRecord_Stop.Length != 0)
            {
                SearchRecord_Stop = SearchRecord_Stop.Remove(SearchRecord_Stop.Length - 1, 1) + ";";
            }
            if (SearchRecord_Parity.Length != 0)
            {
                SearchRecord_Parity = SearchRecord_Parity.Remove(SearchRecord_Parity.Length - 1, 1) + ";";
            }
            if (SearchRecord_CheckSum.Length != 0)
            {
                SearchRecord_CheckSum = SearchRecord_CheckSum.Remove(SearchRecord_CheckSum.Length - 1, 1) + ";";
            }

            // Each group is saved in the order of its checkbox list, which is the form Form2_Load
            // expects to read back next time.
            Settings.Default.COM_SearchCOMPorts = SearchRecord_COM;
            Settings.Default.COM_SearchBaudRate = SearchRecord_BR;
            Settings.Default.COM_SearchDataBit = SearchRecord_Data;
            Settings.Default.COM_SearchStopBit = SearchRecord_Stop;
            Settings.Default.COM_SearchParity = SearchRecord_Parity;
            Settings.Default.COM_SearchCheckSum = SearchRecord_CheckSum;
            Settings.Default.IsSearchUARTCAN = this.chkBox_Search_UART_CAN.Checked;
            // Settings are saved before the owner's AdvSearch flag is set true.
            Settings.Default.Save();
            ((VxCAN_Utility)this.Owner).AdvSearch = true;
            GC.Collect();
            this.Hide();
            this.Close();
        }

        /// <summary>
        /// Closes without saving anything, so the owner keeps AdvSearch false as set in Form2_Load.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Close();
        }

        /// <summary>
        /// Keeps the option tabs' visibility matched to the UART/CAN search box.
        /// </summary>
        private void chkBox_Search_UART_CAN_CheckedChanged(object sender, EventArgs e)
        {
            this.TabControl_COM_Option.Visible = chkBox_Search_UART_CAN.Checked;
        }
        
        /// <summary>
        /// Shared CheckedChanged handler for all fifteen baud-rate boxes. It recounts every box
        /// rather than looking at the sender, so the result is correct whichever box changed.
        /// </summary>
        private void ChkBox_110_CheckedChanged(object sender, EventArgs e)
        {            
            int checkedBR = 0;
            checkedBR = 0;
            BaudRateList = new List<CheckBox> { ChkBox_110, ChkBox_150, ChkBox_300, ChkBox_600, ChkBox_1200, ChkBox_2400, ChkBox_4800, ChkBox_9600, ChkBox_19200, ChkBox_38400, ChkBox_57600, ChkBox_115200, ChkBox_230400, ChkBox_460800, ChkBox_921600 };            
            for (int i = 0; i < BaudRateList.Count; i++)
            {
                if (BaudRateList[i].Checked)
                {
                    checkedBR++;
                }
            }
            if (checkedBR == 0)
            {
                this.Label_NoBaudRateSelected.Visible = true;
                _IsNoBaudRateSelected = true;
            }
            else
            {
                this.Label_NoBaudRateSelected.Visible = false;
                _IsNoBaudRateSelected = false;
            }
        }

        /// <summary>
        /// Shared by the data-bit, stop-bit, parity and checksum boxes. Each call recounts all four
        /// groups and resets all four flags and labels, whichever box raised it.
        /// </summary>
        private void ChkBox_DataBit5_CheckedChanged(object sender, EventArgs e)
        {
            int checkedDataBit = 0;
            int checkedStopBit = 0;
            int checkedParity = 0;
            int checkedCheckSum = 0;

            List<CheckBox> DataBitsList = new List<CheckBox> { ChkBox_DataBit5, ChkBox_DataBit6, ChkBox_DataBit7, ChkBox_DataBit8 };
            checkedDataBit = 0;
            for (int i = 0; i < DataBitsList.Count; i++)
            {
                if (DataBitsList[i].Checked)
                {
                    checkedDataBit++;
                }
            }
            if (checkedDataBit == 0)
            {
                this.Label_NoDataBitSelected.Visible = true;
                _IsNoDataBitSelected = true;
            }
            else
            {
                this.Label_NoDataBitSelected.Visible = false;
                _IsNoDataBitSelected = false;
            }
                        
            List<CheckBox> StopBitsList = new List<CheckBox> { ChkBox_StopBit1, ChkBox_StopBit2 };
            checkedStopBit = 0;
            for (int i = 0; i < StopBitsList.Count; i++)
            {
                if (StopBitsList[i].Checked)
                {
                    checkedStopBit++;
                }
            }
            if (checkedStopBit == 0)
            {
                this.Label_NoStopBitSelected.Visible = true;
                _IsNoStopBitSelected = true;
            }
            else
            {
                this.Label_NoStopBitSelected.Visible = false;
                _IsNoStopBitSelected = false;
            }
            
            List<CheckBox> ParityList = new List<CheckBox> { ChkBox_ParityNone, ChkBox_ParityOdd, ChkBox_ParityEven };            
            checkedParity = 0;
            for (int i = 0; i < ParityList.Count; i++)
            {
                if (ParityList[i].Checked)
                {
                    checkedParity++;
                }
            }
            if (checkedParity == 0)
            {
                this.Label_NoParitySelected.Visible = true;
                _IsNoParitySelected = true;
            }
            else
            {
                this.Label_NoParitySelected.Visible = false;
                _IsNoParitySelected = false;
            }
            
            List<CheckBox> CheckSumList = new List<CheckBox> { ChkBox_ChecksumDisable, ChkBox_ChecksumEnable };
            checkedCheckSum = 0;
            for (int i = 0; i < CheckSumList.Count; i++)
            {
                if (CheckSumList[i].Checked)
                {
                    checkedCheckSum++;
                }
            }
            if (checkedCheckSum == 0)
            {
                this.Label_NoCheckSumSelected.Visible = true;
                _IsNoCheckSumSelected = true;
            }
            else
            {
                this.Label_NoCheckSumSelected.Visible = false;
                _IsNoCheckSumSelected = false;
            }
        }

        /// <summary>
        /// Raised for each item whose check changes, including during the COM select-all loops. It
        /// recounts the whole list, so the flag ends correct after the last item.
        /// </summary>
        private void listV_COM_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int checkedCOM = 0;
            checkedCOM = 0;
            for (int i = 0; i < listV_COM.Items.Count; i++)
            {
                if (listV_COM.Items[i].Checked)
                {
                    checkedCOM++;
                }
            }
            if (checkedCOM == 0)
            {
                this.Label_NoCOMPortSelected.Visible = true;
                _IsNoCOMPortSelected = true;
            }
            else
            {
                this.Label_NoCOMPortSelected.Visible = false;
                _IsNoCOMPortSelected = false;
            }            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. Each CheckedChanged hookup comes after that
        /// box's initial Checked assignment, so the designer defaults raise no handler. Defaults
        /// are: every format and checksum box checked, no baud rate checked, and the UART/CAN
        /// search box checked. Tags are set as strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvSearch));
            this.Btn_Confirm = new Button();
            this.listV_COM = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.checkBox1 = new CheckBox();
            this.label3 = new Label();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.chkBox_Search_UART_CAN = new CheckBox();
            this.Btn_COM_SelectAll = new Button();            
            this.Btn_BaudRate_SelectAll = new Button();
            this.TabControl_COM_Option = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage_BaudRate = new TabPage();
            this.ChkBox_921600 = new CheckBox();
            this.ChkBox_230400 = new CheckBox();
            this.ChkBox_460800 = new CheckBox();
            this.ChkBox_115200 = new CheckBox();
            this.ChkBox_57600 = new CheckBox();
            this.ChkBox_38400 = new CheckBox();
            this.ChkBox_19200 = new CheckBox();
            this.ChkBox_9600 = new CheckBox();
            this.ChkBox_4800 = new CheckBox();
            this.ChkBox_2400 = new CheckBox();
            this.ChkBox_1200 = new CheckBox();
            this.ChkBox_600 = new CheckBox();
            this.ChkBox_300 = new CheckBox();
            this.ChkBox_150 = new CheckBox();
            this.ChkBox_110 = new CheckBox();
            this.tabPage3 = new TabPage();
            this.Btn_Format_SelectAll = new Button();
            this.ChkBox_ParityOdd = new CheckBox();
            this.ChkBox_ParityEven = new CheckBox();
            this.ChkBox_ParityNone = new CheckBox();
            this.label6 = new Label();
            this.ChkBox_StopBit2 = new CheckBox();
            this.ChkBox_StopBit1 = new CheckBox();
            this.label5 = new Label();
            this.ChkBox_DataBit8 = new CheckBox();
            this.ChkBox_DataBit7 = new CheckBox();
            this.ChkBox_DataBit6 = new CheckBox();
            this.ChkBox_DataBit5 = new CheckBox();
            this.label4 = new Label();
            this.tabPage4 = new TabPage();
            this.ChkBox_ChecksumDisable = new CheckBox();
            this.ChkBox_ChecksumEnable = new CheckBox();
            this.Btn_Close = new Button();
            this.Label_NoCOMPortSelected = new Label();            
            this.Label_NoBaudRateSelected = new Label();
            this.Label_NoDataBitSelected = new Label();
            this.Label_NoStopBitSelected = new Label();
            this.Label_NoParitySelected = new Label();
            this.Label_NoCheckSumSelected = new Label();
            this.TabControl_COM_Option.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage_BaudRate.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            base.SuspendLayout();

            this.Btn_Confirm.FlatAppearance.BorderColor = Color.Gray;
            this.Btn_Confirm.FlatAppearance.BorderSize = 2;
            this.Btn_Confirm.Font = new Font("Arial Rounded MT Bold", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Btn_Confirm.Image = (Image)resources.GetObject("Btn_Confirm.Image");
            this.Btn_Confirm.Location = new Point(0xed, 0x165);
            this.Btn_Confirm.Name = "Btn_Confirm";
            this.Btn_Confirm.Size = new Size(0xbf, 0x26);
            this.Btn_Confirm.TabIndex = 1;
            this.Btn_Confirm.Text = "Search CAN  products";
            this.Btn_Confirm.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Btn_Confirm.UseVisualStyleBackColor = true;
            this.Btn_Confirm.Click += new EventHandler(this.Btn_Confirm_Click);


            this.listV_COM.CheckBoxes = true;
            this.listV_COM.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);            
            this.listV_COM.Location = new Point(6, 0x23);
            this.listV_COM.Name = "listV_COM";
            this.listV_COM.Size = new Size(0x1ee, 164);
            this.listV_COM.SmallImageList = this.imageList1;
            this.listV_COM.TabIndex = 2;
            this.listV_COM.UseCompatibleStateImageBehavior = false;
            this.listV_COM.View = View.Details;
            this.listV_COM.ItemChecked += new ItemCheckedEventHandler(this.listV_COM_ItemChecked);


            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "serial-port-icon-10.png");
            this.imageList1.Images.SetKeyName(1, "SearchModules.png");

            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Font = new Font("Arial Rounded MT Bold", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBox1.ForeColor = SystemColors.ControlDark;
            this.checkBox1.Location = new Point(0x13, 50);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x97, 0x12);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Search PCI CAN card";
            this.checkBox1.UseVisualStyleBackColor = true;

            this.label3.Font = new Font("Arial Rounded MT Bold", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x13, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x21f, 0x24);
            this.label3.TabIndex = 8;
            this.label3.Text = "Search all CAN productcs in your PC. There are optional items before searching. Make sure that all modules need disconnect from CAN bus.";

            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = CheckState.Checked;
            this.checkBox2.Enabled = false;
            this.checkBox2.Font = new Font("Arial Rounded MT Bold", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBox2.ForeColor = SystemColors.ControlDark;
            this.checkBox2.Location = new Point(0xab, 50);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x9a, 0x12);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "Search I-7540D series";
            this.checkBox2.UseVisualStyleBackColor = true;

            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = CheckState.Checked;
            this.checkBox3.Enabled = false;
            this.checkBox3.Font = new Font("Arial Rounded MT Bold", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkBox3.ForeColor = SystemColors.ControlDark;
            this.checkBox3.Location = new Point(0x14d, 50);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0xa4, 0x12);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "Search I-7565-Hx series";
            this.checkBox3.UseVisualStyleBackColor = true;

            this.chkBox_Search_UART_CAN.AutoSize = true;
            this.chkBox_Search_UART_CAN.Checked = true;
            this.chkBox_Search_UART_CAN.CheckState = CheckState.Checked;
            this.chkBox_Search_UART_CAN.Font = new Font("Arial Rounded MT Bold", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkBox_Search_UART_CAN.Location = new Point(0x13, 0x4d);
            this.chkBox_Search_UART_CAN.Name = "chkBox_Search_UART_CAN";
            this.chkBox_Search_UART_CAN.Size = new Size(0x13b, 0x12);
            this.chkBox_Search_UART_CAN.TabIndex = 11;
            this.chkBox_Search_UART_CAN.Text = "Search I-7530, tM-7530, tM-7565 and I-7565 series";
            this.chkBox_Search_UART_CAN.UseVisualStyleBackColor = true;
            this.chkBox_Search_UART_CAN.CheckedChanged += new EventHandler(this.chkBox_Search_UART_CAN_CheckedChanged);


            this.Btn_COM_SelectAll.Location = new Point(6, 6);
            this.Btn_COM_SelectAll.Name = "Btn_COM_SelectAll";
            this.Btn_COM_SelectAll.Size = new Size(0x7d, 0x17);
            this.Btn_COM_SelectAll.TabIndex = 3;
            this.Btn_COM_SelectAll.Text = "Deselect all COM";
            this.Btn_COM_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_COM_SelectAll.Click += new EventHandler(this.Btn_COM_SelectAll_Click);

            this.Btn_BaudRate_SelectAll.Location = new Point(0x13, 15);
            this.Btn_BaudRate_SelectAll.Name = "Btn_BaudRate_SelectAll";
            this.Btn_BaudRate_SelectAll.Size = new Size(0x98, 0x17);
            this.Btn_BaudRate_SelectAll.TabIndex = 4;
            this.Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";
            this.Btn_BaudRate_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_BaudRate_SelectAll.Click += new EventHandler(this.Btn_BaudRate_SelectAll_Click);


            this.TabControl_COM_Option.Controls.Add(this.tabPage1);
            this.TabControl_COM_Option.Controls.Add(this.tabPage_BaudRate);
            this.TabControl_COM_Option.Controls.Add(this.tabPage3);
            this.TabControl_COM_Option.Controls.Add(this.tabPage4);
            this.TabControl_COM_Option.Location = new Point(0x13, 0x6c);
            this.TabControl_COM_Option.Name = "TabControl_COM_Option";
            this.TabControl_COM_Option.SelectedIndex = 0;
            this.TabControl_COM_Option.Size = new Size(0x210, 0xf3);
            this.TabControl_COM_Option.TabIndex = 6;

            this.tabPage1.Controls.Add(this.Label_NoCOMPortSelected);
            this.tabPage1.Controls.Add(this.Btn_COM_SelectAll);
            this.tabPage1.Controls.Add(this.listV_COM);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x208, 0xd9);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "COM Ports";
            this.tabPage1.UseVisualStyleBackColor = true;


            this.tabPage_BaudRate.Controls.Add(this.Label_NoBaudRateSelected);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_921600);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_230400);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_460800);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_115200);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_57600);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_38400);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_19200);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_9600);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_4800);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_2400);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_1200);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_600);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_300);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_150);
            this.tabPage_BaudRate.Controls.Add(this.ChkBox_110);
            this.tabPage_BaudRate.Controls.Add(this.Btn_BaudRate_SelectAll);
            this.tabPage_BaudRate.Location = new Point(4, 0x16);
            this.tabPage_BaudRate.Name = "tabPage_BaudRate";
            this.tabPage_BaudRate.Padding = new Padding(3);
            this.tabPage_BaudRate.Size = new Size(0x208, 0xd9);
            this.tabPage_BaudRate.TabIndex = 1;
            this.tabPage_BaudRate.Text = "Baud Rate";
            this.tabPage_BaudRate.UseVisualStyleBackColor = true;

            this.ChkBox_921600.AutoSize = true;
            this.ChkBox_921600.Location = new Point(0x15f, 110);
            this.ChkBox_921600.Name = "ChkBox_921600";
            this.ChkBox_921600.Size = new Size(60, 0x10);
            this.ChkBox_921600.TabIndex = 0x13;
            this.ChkBox_921600.Text = "921600";
            this.ChkBox_921600.UseVisualStyleBackColor = true;
            this.ChkBox_921600.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_230400.AutoSize = true;
            this.ChkBox_230400.Location = new Point(0xb9, 110);
            this.ChkBox_230400.Name = "ChkBox_230400";
            this.ChkBox_230400.Size = new Size(60, 0x10);
            this.ChkBox_230400.TabIndex = 0x12;
            this.ChkBox_230400.Text = "230400";
            this.ChkBox_230400.UseVisualStyleBackColor = true;
            this.ChkBox_230400.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_460800.AutoSize = true;
            this.ChkBox_460800.Location = new Point(0x10c, 110);
            this.ChkBox_460800.Name = "ChkBox_460800";
            this.ChkBox_460800.Size = new Size(60, 0x10);
            this.ChkBox_460800.TabIndex = 0x11;
            this.ChkBox_460800.Text = "460800";
            this.ChkBox_460800.UseVisualStyleBackColor = true;
            this.ChkBox_460800.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_115200.AutoSize = true;
            this.ChkBox_115200.Location = new Point(0x66, 110);
            this.ChkBox_115200.Name = "ChkBox_115200";
            this.ChkBox_115200.Size = new Size(60, 0x10);
            this.ChkBox_115200.TabIndex = 0x10;
            this.ChkBox_115200.Text = "115200";
            this.ChkBox_115200.UseVisualStyleBackColor = true;
            this.ChkBox_115200.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_57600.AutoSize = true;
            this.ChkBox_57600.Location = new Point(0x13, 110);
            this.ChkBox_57600.Name = "ChkBox_57600";
            this.ChkBox_57600.Size = new Size(0x36, 0x10);
            this.ChkBox_57600.TabIndex = 15;
            this.ChkBox_57600.Text = "57600";
            this.ChkBox_57600.UseVisualStyleBackColor = true;
            this.ChkBox_57600.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_38400.AutoSize = true;
            this.ChkBox_38400.Location = new Point(0x15f, 0x4c);
            this.ChkBox_38400.Name = "ChkBox_38400";
            this.ChkBox_38400.Size = new Size(0x36, 0x10);
            this.ChkBox_38400.TabIndex = 14;
            this.ChkBox_38400.Text = "38400";
            this.ChkBox_38400.UseVisualStyleBackColor = true;
            this.ChkBox_38400.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_19200.AutoSize = true;
            this.ChkBox_19200.Location = new Point(0x10c, 0x4c);
            this.ChkBox_19200.Name = "ChkBox_19200";
            this.ChkBox_19200.Size = new Size(0x36, 0x10);
            this.ChkBox_19200.TabIndex = 13;
            this.ChkBox_19200.Text = "19200";
            this.ChkBox_19200.UseVisualStyleBackColor = true;
            this.ChkBox_19200.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_9600.AutoSize = true;
            this.ChkBox_9600.Location = new Point(0xb9, 0x4c);
            this.ChkBox_9600.Name = "ChkBox_9600";
            this.ChkBox_9600.Size = new Size(0x30, 0x10);
            this.ChkBox_9600.TabIndex = 12;
            this.ChkBox_9600.Text = "9600";
            this.ChkBox_9600.UseVisualStyleBackColor = true;
            this.ChkBox_9600.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_4800.AutoSize = true;
            this.ChkBox_4800.Location = new Point(0x66, 0x4c);
            this.ChkBox_4800.Name = "ChkBox_4800";
            this.ChkBox_4800.Size = new Size(0x30, 0x10);
            this.ChkBox_4800.TabIndex = 11;
            this.ChkBox_4800.Text = "4800";
            this.ChkBox_4800.UseVisualStyleBackColor = true;
            this.ChkBox_4800.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_2400.AutoSize = true;
            this.ChkBox_2400.Location = new Point(0x13, 0x4c);
            this.ChkBox_2400.Name = "ChkBox_2400";
            this.ChkBox_2400.Size = new Size(0x30, 0x10);
            this.ChkBox_2400.TabIndex = 10;
            this.ChkBox_2400.Text = "2400";
            this.ChkBox_2400.UseVisualStyleBackColor = true;
            this.ChkBox_2400.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_1200.AutoSize = true;
            this.ChkBox_1200.Location = new Point(0x15f, 0x2c);
            this.ChkBox_1200.Name = "ChkBox_1200";
            this.ChkBox_1200.Size = new Size(0x30, 0x10);
            this.ChkBox_1200.TabIndex = 9;
            this.ChkBox_1200.Text = "1200";
            this.ChkBox_1200.UseVisualStyleBackColor = true;
            this.ChkBox_1200.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_600.AutoSize = true;
            this.ChkBox_600.Location = new Point(0x10c, 0x2c);
            this.ChkBox_600.Name = "ChkBox_600";
            this.ChkBox_600.Size = new Size(0x2a, 0x10);
            this.ChkBox_600.TabIndex = 8;
            this.ChkBox_600.Text = "600";
            this.ChkBox_600.UseVisualStyleBackColor = true;
            this.ChkBox_600.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_300.AutoSize = true;
            this.ChkBox_300.Location = new Point(0xb9, 0x2c);
            this.ChkBox_300.Name = "ChkBox_300";
            this.ChkBox_300.Size = new Size(0x2a, 0x10);
            this.ChkBox_300.TabIndex = 7;
            this.ChkBox_300.Text = "300";
            this.ChkBox_300.UseVisualStyleBackColor = true;
            this.ChkBox_300.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_150.AutoSize = true;
            this.ChkBox_150.Location = new Point(0x66, 0x2c);
            this.ChkBox_150.Name = "ChkBox_150";
            this.ChkBox_150.Size = new Size(0x2a, 0x10);
            this.ChkBox_150.TabIndex = 6;
            this.ChkBox_150.Text = "150";
            this.ChkBox_150.UseVisualStyleBackColor = true;
            this.ChkBox_150.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);

            this.ChkBox_110.AutoSize = true;
            this.ChkBox_110.Location = new Point(0x13, 0x2c);
            this.ChkBox_110.Name = "ChkBox_110";
            this.ChkBox_110.Size = new Size(0x2a, 0x10);
            this.ChkBox_110.TabIndex = 5;
            this.ChkBox_110.Text = "110";
            this.ChkBox_110.UseVisualStyleBackColor = true;
            this.ChkBox_110.CheckedChanged += new EventHandler(this.ChkBox_110_CheckedChanged);


            this.tabPage3.Controls.Add(this.Label_NoParitySelected);
            this.tabPage3.Controls.Add(this.Label_NoStopBitSelected);
            this.tabPage3.Controls.Add(this.Label_NoDataBitSelected);
            this.tabPage3.Controls.Add(this.Btn_Format_SelectAll);
            this.tabPage3.Controls.Add(this.ChkBox_ParityOdd);
            this.tabPage3.Controls.Add(this.ChkBox_ParityEven);
            this.tabPage3.Controls.Add(this.ChkBox_ParityNone);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.ChkBox_StopBit2);
            this.tabPage3.Controls.Add(this.ChkBox_StopBit1);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.ChkBox_DataBit8);
            this.tabPage3.Controls.Add(this.ChkBox_DataBit7);
            this.tabPage3.Controls.Add(this.ChkBox_DataBit6);
            this.tabPage3.Controls.Add(this.ChkBox_DataBit5);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Location = new Point(4, 0x16);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(0x208, 0xd9);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Format";
            this.tabPage3.UseVisualStyleBackColor = true;

            this.Btn_Format_SelectAll.Location = new Point(8, 6);
            this.Btn_Format_SelectAll.Name = "Btn_Format_SelectAll";
            this.Btn_Format_SelectAll.Size = new Size(0x98, 0x17);
            this.Btn_Format_SelectAll.TabIndex = 12;
            this.Btn_Format_SelectAll.Text = "Deselect all Format";
            this.Btn_Format_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_Format_SelectAll.Click += new EventHandler(this.Btn_Format_SelectAll_Click);

            this.ChkBox_ParityOdd.AutoSize = true;
            this.ChkBox_ParityOdd.Checked = true;
            this.ChkBox_ParityOdd.CheckState = CheckState.Checked;
            this.ChkBox_ParityOdd.Location = new Point(0x7f, 0x72);
            this.ChkBox_ParityOdd.Name = "ChkBox_ParityOdd";
            this.ChkBox_ParityOdd.Size = new Size(0x2c, 0x10);
            this.ChkBox_ParityOdd.TabIndex = 11;
            this.ChkBox_ParityOdd.Tag = "1";
            this.ChkBox_ParityOdd.Text = "Odd";
            this.ChkBox_ParityOdd.UseVisualStyleBackColor = true;
            this.ChkBox_ParityOdd.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_ParityEven.AutoSize = true;
            this.ChkBox_ParityEven.Checked = true;
            this.ChkBox_ParityEven.CheckState = CheckState.Checked;
            this.ChkBox_ParityEven.Location = new Point(0xbd, 0x72);
            this.ChkBox_ParityEven.Name = "ChkBox_ParityEven";
            this.ChkBox_ParityEven.Size = new Size(0x30, 0x10);
            this.ChkBox_ParityEven.TabIndex = 10;
            this.ChkBox_ParityEven.Tag = "2";
            this.ChkBox_ParityEven.Text = "Even";
            this.ChkBox_ParityEven.UseVisualStyleBackColor = true;
            this.ChkBox_ParityEven.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_ParityNone.AutoSize = true;
            this.ChkBox_ParityNone.Checked = true;
            this.ChkBox_ParityNone.CheckState = CheckState.Checked;
            this.ChkBox_ParityNone.Location = new Point(0x41, 0x72);
            this.ChkBox_ParityNone.Name = "ChkBox_ParityNone";
            this.ChkBox_ParityNone.Size = new Size(0x31, 0x10);
            this.ChkBox_ParityNone.TabIndex = 9;
            this.ChkBox_ParityNone.Tag = "0";
            this.ChkBox_ParityNone.Text = "None";
            this.ChkBox_ParityNone.UseVisualStyleBackColor = true;
            this.ChkBox_ParityNone.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 0x73);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "Parity      :";

            this.ChkBox_StopBit2.AutoSize = true;
            this.ChkBox_StopBit2.Checked = true;
            this.ChkBox_StopBit2.CheckState = CheckState.Checked;
            this.ChkBox_StopBit2.Location = new Point(0x7f, 0x4d);
            this.ChkBox_StopBit2.Name = "ChkBox_StopBit2";
            this.ChkBox_StopBit2.Size = new Size(0x31, 0x10);
            this.ChkBox_StopBit2.TabIndex = 7;
            this.ChkBox_StopBit2.Tag = "2";
            this.ChkBox_StopBit2.Text = "2 bits";
            this.ChkBox_StopBit2.UseVisualStyleBackColor = true;
            this.ChkBox_StopBit2.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_StopBit1.AutoSize = true;
            this.ChkBox_StopBit1.Checked = true;
            this.ChkBox_StopBit1.CheckState = CheckState.Checked;
            this.ChkBox_StopBit1.Location = new Point(0x41, 0x4d);
            this.ChkBox_StopBit1.Name = "ChkBox_StopBit1";
            this.ChkBox_StopBit1.Size = new Size(0x2d, 0x10);
            this.ChkBox_StopBit1.TabIndex = 6;
            this.ChkBox_StopBit1.Tag = "1";
            this.ChkBox_StopBit1.Text = "1 bit";
            this.ChkBox_StopBit1.UseVisualStyleBackColor = true;
            this.ChkBox_StopBit1.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 0x4e);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "Stop Bits :";

            this.ChkBox_DataBit8.AutoSize = true;
            this.ChkBox_DataBit8.Checked = true;
            this.ChkBox_DataBit8.CheckState = CheckState.Checked;
            this.ChkBox_DataBit8.Location = new Point(0xfb, 40);
            this.ChkBox_DataBit8.Name = "ChkBox_DataBit8";
            this.ChkBox_DataBit8.Size = new Size(0x31, 0x10);
            this.ChkBox_DataBit8.TabIndex = 4;
            this.ChkBox_DataBit8.Tag = "8";
            this.ChkBox_DataBit8.Text = "8 bits";
            this.ChkBox_DataBit8.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit8.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_DataBit7.AutoSize = true;
            this.ChkBox_DataBit7.Checked = true;
            this.ChkBox_DataBit7.CheckState = CheckState.Checked;
            this.ChkBox_DataBit7.Location = new Point(0xbd, 40);
            this.ChkBox_DataBit7.Name = "ChkBox_DataBit7";
            this.ChkBox_DataBit7.Size = new Size(0x31, 0x10);
            this.ChkBox_DataBit7.TabIndex = 3;
            this.ChkBox_DataBit7.Tag = "7";
            this.ChkBox_DataBit7.Text = "7 bits";
            this.ChkBox_DataBit7.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit7.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_DataBit6.AutoSize = true;
            this.ChkBox_DataBit6.Checked = true;
            this.ChkBox_DataBit6.CheckState = CheckState.Checked;
            this.ChkBox_DataBit6.Location = new Point(0x7f, 40);
            this.ChkBox_DataBit6.Name = "ChkBox_DataBit6";
            this.ChkBox_DataBit6.Size = new Size(0x31, 0x10);
            this.ChkBox_DataBit6.TabIndex = 2;
            this.ChkBox_DataBit6.Tag = "6";
            this.ChkBox_DataBit6.Text = "6 bits";
            this.ChkBox_DataBit6.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit6.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_DataBit5.AutoSize = true;
            this.ChkBox_DataBit5.Checked = true;
            this.ChkBox_DataBit5.CheckState = CheckState.Checked;
            this.ChkBox_DataBit5.Location = new Point(0x41, 40);
            this.ChkBox_DataBit5.Name = "ChkBox_DataBit5";
            this.ChkBox_DataBit5.Size = new Size(0x31, 0x10);
            this.ChkBox_DataBit5.TabIndex = 1;
            this.ChkBox_DataBit5.Tag = "5";
            this.ChkBox_DataBit5.Text = "5 bits";
            this.ChkBox_DataBit5.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit5.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 0x29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data Bits :";


            this.tabPage4.Controls.Add(this.Label_NoCheckSumSelected);
            this.tabPage4.Controls.Add(this.ChkBox_ChecksumDisable);
            this.tabPage4.Controls.Add(this.ChkBox_ChecksumEnable);
            this.tabPage4.Location = new Point(4, 0x16);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(0x208, 0xd9);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Checksum";
            this.tabPage4.UseVisualStyleBackColor = true;


            this.ChkBox_ChecksumDisable.AutoSize = true;
            this.ChkBox_ChecksumDisable.Checked = true;
            this.ChkBox_ChecksumDisable.CheckState = CheckState.Checked;
            this.ChkBox_ChecksumDisable.Location = new Point(0xb6, 30);
            this.ChkBox_ChecksumDisable.Name = "ChkBox_ChecksumDisable";
            this.ChkBox_ChecksumDisable.Size = new Size(110, 0x10);
            this.ChkBox_ChecksumDisable.TabIndex = 1;
            this.ChkBox_ChecksumDisable.Tag = "0";
            this.ChkBox_ChecksumDisable.Text = "Checksum Disable";
            this.ChkBox_ChecksumDisable.UseVisualStyleBackColor = true;
            this.ChkBox_ChecksumDisable.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.ChkBox_ChecksumEnable.AutoSize = true;
            this.ChkBox_ChecksumEnable.Checked = true;
            this.ChkBox_ChecksumEnable.CheckState = CheckState.Checked;
            this.ChkBox_ChecksumEnable.Location = new Point(0x11, 30);
            this.ChkBox_ChecksumEnable.Name = "ChkBox_ChecksumEnable";
            this.ChkBox_ChecksumEnable.Size = new Size(0x6c, 0x10);
            this.ChkBox_ChecksumEnable.TabIndex = 0;
            this.ChkBox_ChecksumEnable.Tag = "1";
            this.ChkBox_ChecksumEnable.Text = "Checksum Enable";
            this.ChkBox_ChecksumEnable.UseVisualStyleBackColor = true;
            this.ChkBox_ChecksumEnable.CheckedChanged += new EventHandler(this.ChkBox_DataBit5_CheckedChanged);

            this.Btn_Close.Font = new Font("Arial Rounded MT Bold", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Btn_Close.Location = new Point(0x1bc, 0x165);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new Size(100, 0x26);
            this.Btn_Close.TabIndex = 12;
            this.Btn_Close.Text = "Close";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new EventHandler(this.Btn_Close_Click);
            


            this.Label_NoCOMPortSelected.AutoSize = true;
            this.Label_NoCOMPortSelected.ForeColor = Color.Red;
            this.Label_NoCOMPortSelected.Location = new Point(0x92, 11);
            this.Label_NoCOMPortSelected.Name = "Label_NoCOMPortSelected";
            this.Label_NoCOMPortSelected.Size = new Size(0x15a, 12);
            this.Label_NoCOMPortSelected.TabIndex = 4;
            this.Label_NoCOMPortSelected.Text = "Notice : There are no COM ports been selected. Nothing will be searched.";
            this.Label_NoCOMPortSelected.Visible = false;

            this.Label_NoBaudRateSelected.AutoSize = true;
            this.Label_NoBaudRateSelected.ForeColor = Color.Red;
            this.Label_NoBaudRateSelected.Location = new Point(0x11, 0x97);
            this.Label_NoBaudRateSelected.Name = "Label_NoBaudRateSelected";
            this.Label_NoBaudRateSelected.Size = new Size(380, 12);
            this.Label_NoBaudRateSelected.TabIndex = 20;
            this.Label_NoBaudRateSelected.Text = "Notice : There are no \"Baud Rate\" items been selected. Nothing will be searched.";
            this.Label_NoBaudRateSelected.Visible = false;

            this.Label_NoDataBitSelected.AutoSize = true;
            this.Label_NoDataBitSelected.ForeColor = Color.Red;
            this.Label_NoDataBitSelected.Location = new Point(6, 0x95);
            this.Label_NoDataBitSelected.Name = "Label_NoDataBitSelected";
            this.Label_NoDataBitSelected.Size = new Size(0x175, 12);
            this.Label_NoDataBitSelected.TabIndex = 0x15;
            this.Label_NoDataBitSelected.Text = "Notice : There are no \"Data Bits\" items been selected. Nothing will be searched.";
            this.Label_NoDataBitSelected.Visible = false;

            this.Label_NoStopBitSelected.AutoSize = true;
            this.Label_NoStopBitSelected.ForeColor = Color.Red;
            this.Label_NoStopBitSelected.Location = new Point(6, 170);
            this.Label_NoStopBitSelected.Name = "Label_NoStopBitSelected";
            this.Label_NoStopBitSelected.Size = new Size(0x175, 12);
            this.Label_NoStopBitSelected.TabIndex = 0x16;
            this.Label_NoStopBitSelected.Text = "Notice : There are no \"Stop Bits\" items been selected. Nothing will be searched.";
            this.Label_NoStopBitSelected.Visible = false;

            this.Label_NoParitySelected.AutoSize = true;
            this.Label_NoParitySelected.ForeColor = Color.Red;
            this.Label_NoParitySelected.Location = new Point(6, 0xc0);
            this.Label_NoParitySelected.Name = "Label_NoParitySelected";
            this.Label_NoParitySelected.Size = new Size(0x166, 12);
            this.Label_NoParitySelected.TabIndex = 0x17;
            this.Label_NoParitySelected.Text = "Notice : There are no \"Parity\" items been selected. Nothing will be searched.";
            this.Label_NoParitySelected.Visible = false;

            this.Label_NoCheckSumSelected.AutoSize = true;
            this.Label_NoCheckSumSelected.ForeColor = Color.Red;
            this.Label_NoCheckSumSelected.Location = new Point(15, 0x42);
            this.Label_NoCheckSumSelected.Name = "Label_NoCheckSumSelected";
            this.Label_NoCheckSumSelected.Size = new Size(380, 12);
            this.Label_NoCheckSumSelected.TabIndex = 0x16;
            this.Label_NoCheckSumSelected.Text = "Notice : There are no \"Checksum\" items been selected. Nothing will be searched.";
            this.Label_NoCheckSumSelected.Visible = false;

            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;

            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x22b, 0x197);
            base.ControlBox = false;
            base.Controls.Add(this.Btn_Close);
            base.Controls.Add(this.TabControl_COM_Option);
            base.Controls.Add(this.chkBox_Search_UART_CAN);
            base.Controls.Add(this.checkBox3);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.Btn_Confirm);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "AdvSearch";
            this.Text = "Search Options";
            base.Load += new EventHandler(this.Form2_Load);
            this.TabControl_COM_Option.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();            
            this.tabPage_BaudRate.ResumeLayout(false);
            this.tabPage_BaudRate.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Members take the default values 0 to 14 in declaration order, so a member's value is its
        /// position, not the rate in its name. The rates used elsewhere come from checkbox text.
        /// </summary>
        private enum BaudRateValue : short
        {
            _110,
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
        /// One detected port, with its fields set directly by GetSerialPorts.
        /// </summary>
        private struct ComPort
        {
            /// <summary>
            /// Holds the "COMn" text cut from the caption. Form2_Load and the sort both rely on it
            /// starting with exactly "COM".
            /// </summary>
            public string name;
            public string description;

            public ComPort(string name, string description)
            {
                this.name = name;
                this.description = description;
            }
        }
    }
}
