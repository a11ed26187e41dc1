namespace VxCAN_Utility_V1._0
{
    partial class VxChart_Edit_Attribute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbVxCANPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCANID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAttributeName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDataConvertToType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbStart = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbEndian = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbUnit = new System.Windows.Forms.TextBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "VxCANPort";
            // 
            // tbVxCANPort
            // 
            this.tbVxCANPort.Location = new System.Drawing.Point(140, 15);
            this.tbVxCANPort.Name = "tbVxCANPort";
            this.tbVxCANPort.Size = new System.Drawing.Size(170, 22);
            this.tbVxCANPort.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "CAN ID (Hex)";
            // 
            // tbCANID
            // 
            this.tbCANID.Location = new System.Drawing.Point(140, 45);
            this.tbCANID.Name = "tbCANID";
            this.tbCANID.Size = new System.Drawing.Size(170, 22);
            this.tbCANID.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Attribute Name";
            // 
            // tbAttributeName
            // 
            this.tbAttributeName.Location = new System.Drawing.Point(140, 75);
            this.tbAttributeName.Name = "tbAttributeName";
            this.tbAttributeName.Size = new System.Drawing.Size(170, 22);
            this.tbAttributeName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Data Convert To Type";
            // 
            // cbDataConvertToType
            // 
            this.cbDataConvertToType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataConvertToType.FormattingEnabled = true;
            this.cbDataConvertToType.Items.AddRange(new object[] {
            "Bool",
            "SignedByte",
            "UnsignedByte",
            "Int16",
            "UInt16",
            "Int32",
            "UInt32",
            "Float"});
            this.cbDataConvertToType.Location = new System.Drawing.Point(140, 105);
            this.cbDataConvertToType.Name = "cbDataConvertToType";
            this.cbDataConvertToType.Size = new System.Drawing.Size(170, 22);
            this.cbDataConvertToType.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "Start";
            // 
            // tbStart
            // 
            this.tbStart.Location = new System.Drawing.Point(140, 135);
            this.tbStart.Name = "tbStart";
            this.tbStart.Size = new System.Drawing.Size(170, 22);
            this.tbStart.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "Endian";
            // 
            // cbEndian
            // 
            this.cbEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndian.FormattingEnabled = true;
            this.cbEndian.Items.AddRange(new object[] {
            "Big",
            "Little"});
            this.cbEndian.Location = new System.Drawing.Point(140, 165);
            this.cbEndian.Name = "cbEndian";
            this.cbEndian.Size = new System.Drawing.Size(170, 22);
            this.cbEndian.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 198);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "Math";
            // 
            // tbMath
            // 
            this.tbMath.Location = new System.Drawing.Point(140, 195);
            this.tbMath.Name = "tbMath";
            this.tbMath.Size = new System.Drawing.Size(170, 22);
            this.tbMath.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "Unit";
            // 
            // tbUnit
            // 
            this.tbUnit.Location = new System.Drawing.Point(140, 225);
            this.tbUnit.Name = "tbUnit";
            this.tbUnit.Size = new System.Drawing.Size(170, 22);
            this.tbUnit.TabIndex = 15;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(140, 265);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 25);
            this.Btn_OK.TabIndex = 16;
            this.Btn_OK.Text = "Add";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(230, 265);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.Btn_Cancel.TabIndex = 17;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // VxChart_Edit_Attribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 305);
            this.Controls.Add(this.tbUnit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbMath);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbEndian);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbStart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDataConvertToType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAttributeName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCANID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbVxCANPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VxChart_Edit_Attribute";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Attribute";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbVxCANPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCANID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAttributeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDataConvertToType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbStart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbEndian;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbMath;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbUnit;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
