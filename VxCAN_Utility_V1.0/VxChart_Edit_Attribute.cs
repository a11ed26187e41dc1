using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VxCAN_Utility_V1._0
{
    /// <summary>
    /// Adds an attribute (Add raises AddAttributeSelected) or modifies one (OK raises
    /// ModifyAttribute). VxChart converts the port, Start and CAN ID without a try and checks the
    /// formula without a message, so those are checked here and reported to the user first. The
    /// form stays open after raising an event; VxChart closes it after a successful modify.
    /// </summary>
    public partial class VxChart_Edit_Attribute : Form
    {
        public event EventHandler<VxChart.VxChart_Add_AttributeEventArgs> AddAttributeSelected;
        public event EventHandler<VxChart.VxChart_Modify_AttributeEventArgs> ModifyAttribute;

        private bool IsModify = false;
        private int PrePxmlIndex;
        private int PreDgvRowIndex;

        // Open to add a new attribute
        public VxChart_Edit_Attribute()
        {
            InitializeComponent();
            cbDataConvertToType.SelectedIndex = 0;
            cbEndian.SelectedIndex = 0;
        }

        // Open filled in to modify an attribute; the two indexes are handed back unchanged.
        public VxChart_Edit_Attribute(byte port, uint canId, string name, string type, float start, string endian, string math, string unit, int pxmlIndex, int dgvRowIndex)
        {
            InitializeComponent();
            IsModify = true;
            PrePxmlIndex = pxmlIndex;
            PreDgvRowIndex = dgvRowIndex;
            this.Text = "Modify Attribute";
            Btn_OK.Text = "OK";
            tbVxCANPort.Text = port.ToString();
            tbCANID.Text = canId.ToString("X");
            tbAttributeName.Text = name;
            cbDataConvertToType.SelectedItem = type;
            tbStart.Text = start.ToString();
            // A missing endian reads frames in order, as Big does.
            cbEndian.SelectedIndex = endian == "Little" ? 1 : 0;
            tbMath.Text = math;
            tbUnit.Text = unit;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            byte port;
            if (!byte.TryParse(tbVxCANPort.Text.Trim(), out port))
            {
                MessageBox.Show("VxCANPort must be a number from 0 to 255.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The CAN ID is hex, with or without a leading "0x".
            string canId = tbCANID.Text.Trim();
            uint id;
            if (!uint.TryParse(canId.StartsWith("0x") ? canId.Substring(2) : canId, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out id))
            {
                MessageBox.Show("CAN ID must be a hex number, for example 1A0.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cbDataConvertToType.SelectedItem == null)
            {
                MessageBox.Show("Please select Data Convert To Type.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string type = cbDataConvertToType.SelectedItem.ToString();
            // Bool reads one bit, so Start is byte.bit with the bit from 0 to 7 (2.3 is byte 2, bit
            // 3). The other types read from a whole byte offset.
            string start = tbStart.Text.Trim();
            if (type == "Bool" && !Regex.IsMatch(start, @"^\d+(\.[0-7])?$"))
            {
                MessageBox.Show("Start must be byte.bit for Bool, for example 2.3 (bit 0~7).", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (type != "Bool" && !Regex.IsMatch(start, @"^\d+$"))
            {
                MessageBox.Show("Start must be a byte offset, for example 0.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!new VxMathCal().VerifyMath(tbMath.Text))
            {
                MessageBox.Show("Invalid math format: " + tbMath.Text, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (IsModify)
            {
                ModifyAttribute?.Invoke(this, new VxChart.VxChart_Modify_AttributeEventArgs(port.ToString(), canId, tbAttributeName.Text, type, start,
                    cbEndian.Text, tbMath.Text, tbUnit.Text, PrePxmlIndex, PreDgvRowIndex));
            }
            else
            {
                AddAttributeSelected?.Invoke(this, new VxChart.VxChart_Add_AttributeEventArgs(port.ToString(), canId, tbAttributeName.Text, type, start,
                    cbEndian.Text, tbMath.Text, tbUnit.Text));
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
