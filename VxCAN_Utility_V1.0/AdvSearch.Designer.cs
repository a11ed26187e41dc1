namespace VxCAN_Utility_V1._0
{
    partial class AdvSearch
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvSearch));
            this.Btn_Confirm = new System.Windows.Forms.Button();
            this.listV_COM = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chkBox_Search_UART_CAN = new System.Windows.Forms.CheckBox();
            this.Btn_COM_SelectAll = new System.Windows.Forms.Button();
            this.Btn_BaudRate_SelectAll = new System.Windows.Forms.Button();
            this.TabControl_COM_Option = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Label_NoCOMPortSelected = new System.Windows.Forms.Label();
            this.tabPage_BaudRate = new System.Windows.Forms.TabPage();
            this.Label_NoBaudRateSelected = new System.Windows.Forms.Label();
            this.ChkBox_921600 = new System.Windows.Forms.CheckBox();
            this.ChkBox_230400 = new System.Windows.Forms.CheckBox();
            this.ChkBox_460800 = new System.Windows.Forms.CheckBox();
            this.ChkBox_115200 = new System.Windows.Forms.CheckBox();
            this.ChkBox_57600 = new System.Windows.Forms.CheckBox();
            this.ChkBox_38400 = new System.Windows.Forms.CheckBox();
            this.ChkBox_19200 = new System.Windows.Forms.CheckBox();
            this.ChkBox_9600 = new System.Windows.Forms.CheckBox();
            this.ChkBox_4800 = new System.Windows.Forms.CheckBox();
            this.ChkBox_2400 = new System.Windows.Forms.CheckBox();
            this.ChkBox_1200 = new System.Windows.Forms.CheckBox();
            this.ChkBox_600 = new System.Windows.Forms.CheckBox();
            this.ChkBox_300 = new System.Windows.Forms.CheckBox();
            this.ChkBox_150 = new System.Windows.Forms.CheckBox();
            this.ChkBox_110 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Label_NoParitySelected = new System.Windows.Forms.Label();
            this.Label_NoStopBitSelected = new System.Windows.Forms.Label();
            this.Label_NoDataBitSelected = new System.Windows.Forms.Label();
            this.Btn_Format_SelectAll = new System.Windows.Forms.Button();
            this.ChkBox_ParityOdd = new System.Windows.Forms.CheckBox();
            this.ChkBox_ParityEven = new System.Windows.Forms.CheckBox();
            this.ChkBox_ParityNone = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ChkBox_StopBit2 = new System.Windows.Forms.CheckBox();
            this.ChkBox_StopBit1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ChkBox_DataBit8 = new System.Windows.Forms.CheckBox();
            this.ChkBox_DataBit7 = new System.Windows.Forms.CheckBox();
            this.ChkBox_DataBit6 = new System.Windows.Forms.CheckBox();
            this.ChkBox_DataBit5 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Label_NoCheckSumSelected = new System.Windows.Forms.Label();
            this.ChkBox_ChecksumDisable = new System.Windows.Forms.CheckBox();
            this.ChkBox_ChecksumEnable = new System.Windows.Forms.CheckBox();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.TabControl_COM_Option.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage_BaudRate.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Confirm
            // 
            this.Btn_Confirm.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.Btn_Confirm.FlatAppearance.BorderSize = 2;
            this.Btn_Confirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Confirm.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Confirm.Image")));
            this.Btn_Confirm.Location = new System.Drawing.Point(237, 357);
            this.Btn_Confirm.Name = "Btn_Confirm";
            this.Btn_Confirm.Size = new System.Drawing.Size(191, 38);
            this.Btn_Confirm.TabIndex = 1;
            this.Btn_Confirm.Text = "Search CAN  products";
            this.Btn_Confirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Confirm.UseVisualStyleBackColor = true;
            this.Btn_Confirm.Click += new System.EventHandler(this.Btn_Confirm_Click);
            // 
            // listV_COM
            // 
            this.listV_COM.CheckBoxes = true;
            this.listV_COM.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listV_COM.HideSelection = false;
            this.listV_COM.Location = new System.Drawing.Point(6, 35);
            this.listV_COM.Name = "listV_COM";
            this.listV_COM.Size = new System.Drawing.Size(494, 164);
            this.listV_COM.SmallImageList = this.imageList1;
            this.listV_COM.TabIndex = 2;
            this.listV_COM.UseCompatibleStateImageBehavior = false;
            this.listV_COM.View = System.Windows.Forms.View.Details;
            this.listV_COM.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listV_COM_ItemChecked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "serial-port-icon-10.png");
            this.imageList1.Images.SetKeyName(1, "SearchModules.png");
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.checkBox1.Location = new System.Drawing.Point(19, 50);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(141, 19);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Search PCI CAN card";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(543, 36);
            this.label3.TabIndex = 8;
            this.label3.Text = "Search all CAN productcs in your PC. There are optional items before searching. M" +
    "ake sure that all modules need disconnect from CAN bus.";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Enabled = false;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.checkBox2.Location = new System.Drawing.Point(171, 50);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(148, 19);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "Search I-7540D series";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Enabled = false;
            this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.checkBox3.Location = new System.Drawing.Point(333, 50);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(158, 19);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "Search I-7565-Hx series";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // chkBox_Search_UART_CAN
            // 
            this.chkBox_Search_UART_CAN.AutoSize = true;
            this.chkBox_Search_UART_CAN.Checked = true;
            this.chkBox_Search_UART_CAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBox_Search_UART_CAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBox_Search_UART_CAN.Location = new System.Drawing.Point(19, 77);
            this.chkBox_Search_UART_CAN.Name = "chkBox_Search_UART_CAN";
            this.chkBox_Search_UART_CAN.Size = new System.Drawing.Size(305, 19);
            this.chkBox_Search_UART_CAN.TabIndex = 11;
            this.chkBox_Search_UART_CAN.Text = "Search I-7530, tM-7530, tM-7565 and I-7565 series";
            this.chkBox_Search_UART_CAN.UseVisualStyleBackColor = true;
            this.chkBox_Search_UART_CAN.CheckedChanged += new System.EventHandler(this.chkBox_Search_UART_CAN_CheckedChanged);
            // 
            // Btn_COM_SelectAll
            // 
            this.Btn_COM_SelectAll.Location = new System.Drawing.Point(6, 6);
            this.Btn_COM_SelectAll.Name = "Btn_COM_SelectAll";
            this.Btn_COM_SelectAll.Size = new System.Drawing.Size(125, 23);
            this.Btn_COM_SelectAll.TabIndex = 3;
            this.Btn_COM_SelectAll.Text = "Deselect all COM";
            this.Btn_COM_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_COM_SelectAll.Click += new System.EventHandler(this.Btn_COM_SelectAll_Click);
            // 
            // Btn_BaudRate_SelectAll
            // 
            this.Btn_BaudRate_SelectAll.Location = new System.Drawing.Point(19, 15);
            this.Btn_BaudRate_SelectAll.Name = "Btn_BaudRate_SelectAll";
            this.Btn_BaudRate_SelectAll.Size = new System.Drawing.Size(152, 23);
            this.Btn_BaudRate_SelectAll.TabIndex = 4;
            this.Btn_BaudRate_SelectAll.Text = "Deselect all COM Baud Rate";
            this.Btn_BaudRate_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_BaudRate_SelectAll.Click += new System.EventHandler(this.Btn_BaudRate_SelectAll_Click);
            // 
            // TabControl_COM_Option
            // 
            this.TabControl_COM_Option.Controls.Add(this.tabPage1);
            this.TabControl_COM_Option.Controls.Add(this.tabPage_BaudRate);
            this.TabControl_COM_Option.Controls.Add(this.tabPage3);
            this.TabControl_COM_Option.Controls.Add(this.tabPage4);
            this.TabControl_COM_Option.Location = new System.Drawing.Point(19, 108);
            this.TabControl_COM_Option.Name = "TabControl_COM_Option";
            this.TabControl_COM_Option.SelectedIndex = 0;
            this.TabControl_COM_Option.Size = new System.Drawing.Size(528, 243);
            this.TabControl_COM_Option.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Label_NoCOMPortSelected);
            this.tabPage1.Controls.Add(this.Btn_COM_SelectAll);
            this.tabPage1.Controls.Add(this.listV_COM);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(520, 217);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "COM Ports";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Label_NoCOMPortSelected
            // 
            this.Label_NoCOMPortSelected.AutoSize = true;
            this.Label_NoCOMPortSelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoCOMPortSelected.Location = new System.Drawing.Point(146, 11);
            this.Label_NoCOMPortSelected.Name = "Label_NoCOMPortSelected";
            this.Label_NoCOMPortSelected.Size = new System.Drawing.Size(346, 12);
            this.Label_NoCOMPortSelected.TabIndex = 4;
            this.Label_NoCOMPortSelected.Text = "Notice : There are no COM ports been selected. Nothing will be searched.";
            this.Label_NoCOMPortSelected.Visible = false;
            // 
            // tabPage_BaudRate
            // 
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
            this.tabPage_BaudRate.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BaudRate.Name = "tabPage_BaudRate";
            this.tabPage_BaudRate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_BaudRate.Size = new System.Drawing.Size(520, 217);
            this.tabPage_BaudRate.TabIndex = 1;
            this.tabPage_BaudRate.Text = "Baud Rate";
            this.tabPage_BaudRate.UseVisualStyleBackColor = true;
            // 
            // Label_NoBaudRateSelected
            // 
            this.Label_NoBaudRateSelected.AutoSize = true;
            this.Label_NoBaudRateSelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoBaudRateSelected.Location = new System.Drawing.Point(17, 151);
            this.Label_NoBaudRateSelected.Name = "Label_NoBaudRateSelected";
            this.Label_NoBaudRateSelected.Size = new System.Drawing.Size(380, 12);
            this.Label_NoBaudRateSelected.TabIndex = 20;
            this.Label_NoBaudRateSelected.Text = "Notice : There are no \"Baud Rate\" items been selected. Nothing will be searched.";
            this.Label_NoBaudRateSelected.Visible = false;
            // 
            // ChkBox_921600
            // 
            this.ChkBox_921600.AutoSize = true;
            this.ChkBox_921600.Location = new System.Drawing.Point(351, 110);
            this.ChkBox_921600.Name = "ChkBox_921600";
            this.ChkBox_921600.Size = new System.Drawing.Size(60, 16);
            this.ChkBox_921600.TabIndex = 19;
            this.ChkBox_921600.Text = "921600";
            this.ChkBox_921600.UseVisualStyleBackColor = true;
            this.ChkBox_921600.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_230400
            // 
            this.ChkBox_230400.AutoSize = true;
            this.ChkBox_230400.Location = new System.Drawing.Point(185, 110);
            this.ChkBox_230400.Name = "ChkBox_230400";
            this.ChkBox_230400.Size = new System.Drawing.Size(60, 16);
            this.ChkBox_230400.TabIndex = 18;
            this.ChkBox_230400.Text = "230400";
            this.ChkBox_230400.UseVisualStyleBackColor = true;
            this.ChkBox_230400.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_460800
            // 
            this.ChkBox_460800.AutoSize = true;
            this.ChkBox_460800.Location = new System.Drawing.Point(268, 110);
            this.ChkBox_460800.Name = "ChkBox_460800";
            this.ChkBox_460800.Size = new System.Drawing.Size(60, 16);
            this.ChkBox_460800.TabIndex = 17;
            this.ChkBox_460800.Text = "460800";
            this.ChkBox_460800.UseVisualStyleBackColor = true;
            this.ChkBox_460800.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_115200
            // 
            this.ChkBox_115200.AutoSize = true;
            this.ChkBox_115200.Location = new System.Drawing.Point(102, 110);
            this.ChkBox_115200.Name = "ChkBox_115200";
            this.ChkBox_115200.Size = new System.Drawing.Size(60, 16);
            this.ChkBox_115200.TabIndex = 16;
            this.ChkBox_115200.Text = "115200";
            this.ChkBox_115200.UseVisualStyleBackColor = true;
            this.ChkBox_115200.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_57600
            // 
            this.ChkBox_57600.AutoSize = true;
            this.ChkBox_57600.Location = new System.Drawing.Point(19, 110);
            this.ChkBox_57600.Name = "ChkBox_57600";
            this.ChkBox_57600.Size = new System.Drawing.Size(54, 16);
            this.ChkBox_57600.TabIndex = 15;
            this.ChkBox_57600.Text = "57600";
            this.ChkBox_57600.UseVisualStyleBackColor = true;
            this.ChkBox_57600.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_38400
            // 
            this.ChkBox_38400.AutoSize = true;
            this.ChkBox_38400.Location = new System.Drawing.Point(351, 76);
            this.ChkBox_38400.Name = "ChkBox_38400";
            this.ChkBox_38400.Size = new System.Drawing.Size(54, 16);
            this.ChkBox_38400.TabIndex = 14;
            this.ChkBox_38400.Text = "38400";
            this.ChkBox_38400.UseVisualStyleBackColor = true;
            this.ChkBox_38400.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_19200
            // 
            this.ChkBox_19200.AutoSize = true;
            this.ChkBox_19200.Location = new System.Drawing.Point(268, 76);
            this.ChkBox_19200.Name = "ChkBox_19200";
            this.ChkBox_19200.Size = new System.Drawing.Size(54, 16);
            this.ChkBox_19200.TabIndex = 13;
            this.ChkBox_19200.Text = "19200";
            this.ChkBox_19200.UseVisualStyleBackColor = true;
            this.ChkBox_19200.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_9600
            // 
            this.ChkBox_9600.AutoSize = true;
            this.ChkBox_9600.Location = new System.Drawing.Point(185, 76);
            this.ChkBox_9600.Name = "ChkBox_9600";
            this.ChkBox_9600.Size = new System.Drawing.Size(48, 16);
            this.ChkBox_9600.TabIndex = 12;
            this.ChkBox_9600.Text = "9600";
            this.ChkBox_9600.UseVisualStyleBackColor = true;
            this.ChkBox_9600.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_4800
            // 
            this.ChkBox_4800.AutoSize = true;
            this.ChkBox_4800.Location = new System.Drawing.Point(102, 76);
            this.ChkBox_4800.Name = "ChkBox_4800";
            this.ChkBox_4800.Size = new System.Drawing.Size(48, 16);
            this.ChkBox_4800.TabIndex = 11;
            this.ChkBox_4800.Text = "4800";
            this.ChkBox_4800.UseVisualStyleBackColor = true;
            this.ChkBox_4800.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_2400
            // 
            this.ChkBox_2400.AutoSize = true;
            this.ChkBox_2400.Location = new System.Drawing.Point(19, 76);
            this.ChkBox_2400.Name = "ChkBox_2400";
            this.ChkBox_2400.Size = new System.Drawing.Size(48, 16);
            this.ChkBox_2400.TabIndex = 10;
            this.ChkBox_2400.Text = "2400";
            this.ChkBox_2400.UseVisualStyleBackColor = true;
            this.ChkBox_2400.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_1200
            // 
            this.ChkBox_1200.AutoSize = true;
            this.ChkBox_1200.Location = new System.Drawing.Point(351, 44);
            this.ChkBox_1200.Name = "ChkBox_1200";
            this.ChkBox_1200.Size = new System.Drawing.Size(48, 16);
            this.ChkBox_1200.TabIndex = 9;
            this.ChkBox_1200.Text = "1200";
            this.ChkBox_1200.UseVisualStyleBackColor = true;
            this.ChkBox_1200.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_600
            // 
            this.ChkBox_600.AutoSize = true;
            this.ChkBox_600.Location = new System.Drawing.Point(268, 44);
            this.ChkBox_600.Name = "ChkBox_600";
            this.ChkBox_600.Size = new System.Drawing.Size(42, 16);
            this.ChkBox_600.TabIndex = 8;
            this.ChkBox_600.Text = "600";
            this.ChkBox_600.UseVisualStyleBackColor = true;
            this.ChkBox_600.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_300
            // 
            this.ChkBox_300.AutoSize = true;
            this.ChkBox_300.Location = new System.Drawing.Point(185, 44);
            this.ChkBox_300.Name = "ChkBox_300";
            this.ChkBox_300.Size = new System.Drawing.Size(42, 16);
            this.ChkBox_300.TabIndex = 7;
            this.ChkBox_300.Text = "300";
            this.ChkBox_300.UseVisualStyleBackColor = true;
            this.ChkBox_300.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_150
            // 
            this.ChkBox_150.AutoSize = true;
            this.ChkBox_150.Location = new System.Drawing.Point(102, 44);
            this.ChkBox_150.Name = "ChkBox_150";
            this.ChkBox_150.Size = new System.Drawing.Size(42, 16);
            this.ChkBox_150.TabIndex = 6;
            this.ChkBox_150.Text = "150";
            this.ChkBox_150.UseVisualStyleBackColor = true;
            this.ChkBox_150.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // ChkBox_110
            // 
            this.ChkBox_110.AutoSize = true;
            this.ChkBox_110.Location = new System.Drawing.Point(19, 44);
            this.ChkBox_110.Name = "ChkBox_110";
            this.ChkBox_110.Size = new System.Drawing.Size(42, 16);
            this.ChkBox_110.TabIndex = 5;
            this.ChkBox_110.Text = "110";
            this.ChkBox_110.UseVisualStyleBackColor = true;
            this.ChkBox_110.CheckedChanged += new System.EventHandler(this.ChkBox_110_CheckedChanged);
            // 
            // tabPage3
            // 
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
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(520, 217);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Format";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Label_NoParitySelected
            // 
            this.Label_NoParitySelected.AutoSize = true;
            this.Label_NoParitySelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoParitySelected.Location = new System.Drawing.Point(6, 192);
            this.Label_NoParitySelected.Name = "Label_NoParitySelected";
            this.Label_NoParitySelected.Size = new System.Drawing.Size(150, 12);
            this.Label_NoParitySelected.TabIndex = 23;
            this.Label_NoParitySelected.Text = "Notice : Parity is fixed at None.";
            // 
            // Label_NoStopBitSelected
            // 
            this.Label_NoStopBitSelected.AutoSize = true;
            this.Label_NoStopBitSelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoStopBitSelected.Location = new System.Drawing.Point(6, 170);
            this.Label_NoStopBitSelected.Name = "Label_NoStopBitSelected";
            this.Label_NoStopBitSelected.Size = new System.Drawing.Size(168, 12);
            this.Label_NoStopBitSelected.TabIndex = 22;
            this.Label_NoStopBitSelected.Text = "Notice : Stop Bits are fixed at 1 bit.";
            // 
            // Label_NoDataBitSelected
            // 
            this.Label_NoDataBitSelected.AutoSize = true;
            this.Label_NoDataBitSelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoDataBitSelected.Location = new System.Drawing.Point(6, 149);
            this.Label_NoDataBitSelected.Name = "Label_NoDataBitSelected";
            this.Label_NoDataBitSelected.Size = new System.Drawing.Size(172, 12);
            this.Label_NoDataBitSelected.TabIndex = 21;
            this.Label_NoDataBitSelected.Text = "Notice : Data Bits are fixed at 8 bits.";
            // 
            // Btn_Format_SelectAll
            // 
            this.Btn_Format_SelectAll.Enabled = false;
            this.Btn_Format_SelectAll.Location = new System.Drawing.Point(8, 6);
            this.Btn_Format_SelectAll.Name = "Btn_Format_SelectAll";
            this.Btn_Format_SelectAll.Size = new System.Drawing.Size(152, 23);
            this.Btn_Format_SelectAll.TabIndex = 12;
            this.Btn_Format_SelectAll.Text = "Deselect all Format";
            this.Btn_Format_SelectAll.UseVisualStyleBackColor = true;
            this.Btn_Format_SelectAll.Visible = false;
            this.Btn_Format_SelectAll.Click += new System.EventHandler(this.Btn_Format_SelectAll_Click);
            // 
            // ChkBox_ParityOdd
            // 
            this.ChkBox_ParityOdd.AutoSize = true;
            this.ChkBox_ParityOdd.Enabled = false;
            this.ChkBox_ParityOdd.Location = new System.Drawing.Point(127, 114);
            this.ChkBox_ParityOdd.Name = "ChkBox_ParityOdd";
            this.ChkBox_ParityOdd.Size = new System.Drawing.Size(44, 16);
            this.ChkBox_ParityOdd.TabIndex = 11;
            this.ChkBox_ParityOdd.Tag = "1";
            this.ChkBox_ParityOdd.Text = "Odd";
            this.ChkBox_ParityOdd.UseVisualStyleBackColor = true;
            this.ChkBox_ParityOdd.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_ParityEven
            // 
            this.ChkBox_ParityEven.AutoSize = true;
            this.ChkBox_ParityEven.Enabled = false;
            this.ChkBox_ParityEven.Location = new System.Drawing.Point(189, 114);
            this.ChkBox_ParityEven.Name = "ChkBox_ParityEven";
            this.ChkBox_ParityEven.Size = new System.Drawing.Size(48, 16);
            this.ChkBox_ParityEven.TabIndex = 10;
            this.ChkBox_ParityEven.Tag = "2";
            this.ChkBox_ParityEven.Text = "Even";
            this.ChkBox_ParityEven.UseVisualStyleBackColor = true;
            this.ChkBox_ParityEven.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_ParityNone
            // 
            this.ChkBox_ParityNone.AutoSize = true;
            this.ChkBox_ParityNone.Checked = true;
            this.ChkBox_ParityNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBox_ParityNone.Enabled = false;
            this.ChkBox_ParityNone.Location = new System.Drawing.Point(65, 114);
            this.ChkBox_ParityNone.Name = "ChkBox_ParityNone";
            this.ChkBox_ParityNone.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_ParityNone.TabIndex = 9;
            this.ChkBox_ParityNone.Tag = "0";
            this.ChkBox_ParityNone.Text = "None";
            this.ChkBox_ParityNone.UseVisualStyleBackColor = true;
            this.ChkBox_ParityNone.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "Parity      :";
            // 
            // ChkBox_StopBit2
            // 
            this.ChkBox_StopBit2.AutoSize = true;
            this.ChkBox_StopBit2.Enabled = false;
            this.ChkBox_StopBit2.Location = new System.Drawing.Point(127, 77);
            this.ChkBox_StopBit2.Name = "ChkBox_StopBit2";
            this.ChkBox_StopBit2.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_StopBit2.TabIndex = 7;
            this.ChkBox_StopBit2.Tag = "2";
            this.ChkBox_StopBit2.Text = "2 bits";
            this.ChkBox_StopBit2.UseVisualStyleBackColor = true;
            this.ChkBox_StopBit2.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_StopBit1
            // 
            this.ChkBox_StopBit1.AutoSize = true;
            this.ChkBox_StopBit1.Checked = true;
            this.ChkBox_StopBit1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBox_StopBit1.Enabled = false;
            this.ChkBox_StopBit1.Location = new System.Drawing.Point(65, 77);
            this.ChkBox_StopBit1.Name = "ChkBox_StopBit1";
            this.ChkBox_StopBit1.Size = new System.Drawing.Size(45, 16);
            this.ChkBox_StopBit1.TabIndex = 6;
            this.ChkBox_StopBit1.Tag = "1";
            this.ChkBox_StopBit1.Text = "1 bit";
            this.ChkBox_StopBit1.UseVisualStyleBackColor = true;
            this.ChkBox_StopBit1.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "Stop Bits :";
            // 
            // ChkBox_DataBit8
            // 
            this.ChkBox_DataBit8.AutoSize = true;
            this.ChkBox_DataBit8.Checked = true;
            this.ChkBox_DataBit8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBox_DataBit8.Enabled = false;
            this.ChkBox_DataBit8.Location = new System.Drawing.Point(251, 40);
            this.ChkBox_DataBit8.Name = "ChkBox_DataBit8";
            this.ChkBox_DataBit8.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_DataBit8.TabIndex = 4;
            this.ChkBox_DataBit8.Tag = "8";
            this.ChkBox_DataBit8.Text = "8 bits";
            this.ChkBox_DataBit8.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit8.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_DataBit7
            // 
            this.ChkBox_DataBit7.AutoSize = true;
            this.ChkBox_DataBit7.Enabled = false;
            this.ChkBox_DataBit7.Location = new System.Drawing.Point(189, 40);
            this.ChkBox_DataBit7.Name = "ChkBox_DataBit7";
            this.ChkBox_DataBit7.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_DataBit7.TabIndex = 3;
            this.ChkBox_DataBit7.Tag = "7";
            this.ChkBox_DataBit7.Text = "7 bits";
            this.ChkBox_DataBit7.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit7.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_DataBit6
            // 
            this.ChkBox_DataBit6.AutoSize = true;
            this.ChkBox_DataBit6.Enabled = false;
            this.ChkBox_DataBit6.Location = new System.Drawing.Point(127, 40);
            this.ChkBox_DataBit6.Name = "ChkBox_DataBit6";
            this.ChkBox_DataBit6.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_DataBit6.TabIndex = 2;
            this.ChkBox_DataBit6.Tag = "6";
            this.ChkBox_DataBit6.Text = "6 bits";
            this.ChkBox_DataBit6.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit6.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_DataBit5
            // 
            this.ChkBox_DataBit5.AutoSize = true;
            this.ChkBox_DataBit5.Enabled = false;
            this.ChkBox_DataBit5.Location = new System.Drawing.Point(65, 40);
            this.ChkBox_DataBit5.Name = "ChkBox_DataBit5";
            this.ChkBox_DataBit5.Size = new System.Drawing.Size(49, 16);
            this.ChkBox_DataBit5.TabIndex = 1;
            this.ChkBox_DataBit5.Tag = "5";
            this.ChkBox_DataBit5.Text = "5 bits";
            this.ChkBox_DataBit5.UseVisualStyleBackColor = true;
            this.ChkBox_DataBit5.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data Bits :";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.Label_NoCheckSumSelected);
            this.tabPage4.Controls.Add(this.ChkBox_ChecksumDisable);
            this.tabPage4.Controls.Add(this.ChkBox_ChecksumEnable);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(520, 217);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Checksum";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // Label_NoCheckSumSelected
            // 
            this.Label_NoCheckSumSelected.AutoSize = true;
            this.Label_NoCheckSumSelected.ForeColor = System.Drawing.Color.Red;
            this.Label_NoCheckSumSelected.Location = new System.Drawing.Point(15, 66);
            this.Label_NoCheckSumSelected.Name = "Label_NoCheckSumSelected";
            this.Label_NoCheckSumSelected.Size = new System.Drawing.Size(183, 12);
            this.Label_NoCheckSumSelected.TabIndex = 22;
            this.Label_NoCheckSumSelected.Text = "Notice : CheckSum is fixed at Disable.";
            // 
            // ChkBox_ChecksumDisable
            // 
            this.ChkBox_ChecksumDisable.AutoSize = true;
            this.ChkBox_ChecksumDisable.Checked = true;
            this.ChkBox_ChecksumDisable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBox_ChecksumDisable.Enabled = false;
            this.ChkBox_ChecksumDisable.Location = new System.Drawing.Point(182, 30);
            this.ChkBox_ChecksumDisable.Name = "ChkBox_ChecksumDisable";
            this.ChkBox_ChecksumDisable.Size = new System.Drawing.Size(110, 16);
            this.ChkBox_ChecksumDisable.TabIndex = 1;
            this.ChkBox_ChecksumDisable.Tag = "0";
            this.ChkBox_ChecksumDisable.Text = "Checksum Disable";
            this.ChkBox_ChecksumDisable.UseVisualStyleBackColor = true;
            this.ChkBox_ChecksumDisable.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // ChkBox_ChecksumEnable
            // 
            this.ChkBox_ChecksumEnable.AutoSize = true;
            this.ChkBox_ChecksumEnable.Enabled = false;
            this.ChkBox_ChecksumEnable.Location = new System.Drawing.Point(17, 30);
            this.ChkBox_ChecksumEnable.Name = "ChkBox_ChecksumEnable";
            this.ChkBox_ChecksumEnable.Size = new System.Drawing.Size(108, 16);
            this.ChkBox_ChecksumEnable.TabIndex = 0;
            this.ChkBox_ChecksumEnable.Tag = "1";
            this.ChkBox_ChecksumEnable.Text = "Checksum Enable";
            this.ChkBox_ChecksumEnable.UseVisualStyleBackColor = true;
            this.ChkBox_ChecksumEnable.CheckedChanged += new System.EventHandler(this.ChkBox_DataBit5_CheckedChanged);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Close.Location = new System.Drawing.Point(444, 357);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(100, 38);
            this.Btn_Close.TabIndex = 12;
            this.Btn_Close.Text = "Close";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // AdvSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(555, 407);
            this.ControlBox = false;
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.TabControl_COM_Option);
            this.Controls.Add(this.chkBox_Search_UART_CAN);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Btn_Confirm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdvSearch";
            this.Text = "Search Options";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.TabControl_COM_Option.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage_BaudRate.ResumeLayout(false);
            this.tabPage_BaudRate.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_Confirm;
        private System.Windows.Forms.ListView listV_COM;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox chkBox_Search_UART_CAN;
        private System.Windows.Forms.Button Btn_BaudRate_SelectAll;
        private System.Windows.Forms.Button Btn_COM_SelectAll;
        private System.Windows.Forms.TabControl TabControl_COM_Option;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage_BaudRate;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.CheckBox ChkBox_110;
        private System.Windows.Forms.CheckBox ChkBox_1200;
        private System.Windows.Forms.CheckBox ChkBox_600;
        private System.Windows.Forms.CheckBox ChkBox_300;
        private System.Windows.Forms.CheckBox ChkBox_150;
        private System.Windows.Forms.CheckBox ChkBox_38400;
        private System.Windows.Forms.CheckBox ChkBox_19200;
        private System.Windows.Forms.CheckBox ChkBox_9600;
        private System.Windows.Forms.CheckBox ChkBox_4800;
        private System.Windows.Forms.CheckBox ChkBox_2400;
        private System.Windows.Forms.CheckBox ChkBox_921600;
        private System.Windows.Forms.CheckBox ChkBox_230400;
        private System.Windows.Forms.CheckBox ChkBox_460800;
        private System.Windows.Forms.CheckBox ChkBox_115200;
        private System.Windows.Forms.CheckBox ChkBox_57600;
        private System.Windows.Forms.CheckBox ChkBox_ParityOdd;
        private System.Windows.Forms.CheckBox ChkBox_ParityEven;
        private System.Windows.Forms.CheckBox ChkBox_ParityNone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ChkBox_StopBit2;
        private System.Windows.Forms.CheckBox ChkBox_StopBit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ChkBox_DataBit8;
        private System.Windows.Forms.CheckBox ChkBox_DataBit7;
        private System.Windows.Forms.CheckBox ChkBox_DataBit6;
        private System.Windows.Forms.CheckBox ChkBox_DataBit5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ChkBox_ChecksumDisable;
        private System.Windows.Forms.CheckBox ChkBox_ChecksumEnable;
        private System.Windows.Forms.Button Btn_Format_SelectAll;
        private System.Windows.Forms.Label Label_NoCOMPortSelected;
        private System.Windows.Forms.Label Label_NoBaudRateSelected;
        private System.Windows.Forms.Label Label_NoParitySelected;
        private System.Windows.Forms.Label Label_NoStopBitSelected;
        private System.Windows.Forms.Label Label_NoDataBitSelected;
        private System.Windows.Forms.Label Label_NoCheckSumSelected;

    }
}
