namespace VxCAN_Utility_V1._0
{
    partial class VxCAN_Utility
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VxCAN_Utility));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tSBtn_SWConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.norToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSBtn_Chart = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_ProgressBarValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_Search = new System.Windows.Forms.Button();
            this.Btn_About = new System.Windows.Forms.Button();
            this.Btn_Open = new System.Windows.Forms.Button();
            this.Btn_Stop = new System.Windows.Forms.Button();
            this.Btn_AdvSearch = new System.Windows.Forms.Button();
            this.Btn_ReSearch = new System.Windows.Forms.Button();
            this.pBar_SearchModule = new System.Windows.Forms.ProgressBar();
            this.tView_ModuleList = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.CB_CANFDBR = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Label_BaudRateWillChange2 = new System.Windows.Forms.Label();
            this.Label_BaudRateWillChange1 = new System.Windows.Forms.Label();
            this.Btn_ConfigurationModule = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Confirm = new System.Windows.Forms.Button();
            this.Chk_EnablePort = new System.Windows.Forms.CheckBox();
            this.Tx_FirmwareVersion = new System.Windows.Forms.TextBox();
            this.Tx_ModuleName = new System.Windows.Forms.TextBox();
            this.Tx_CANPort = new System.Windows.Forms.TextBox();
            this.Tx_VxCANPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CB_CANProtocol = new System.Windows.Forms.ComboBox();
            this.CB_CANBR = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbProgressStatus = new System.Windows.Forms.Label();
            this.pgbGetModuleStatus = new System.Windows.Forms.ProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBtn_SWConfig,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.tSBtn_Chart});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1123, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tSBtn_SWConfig
            // 
            this.tSBtn_SWConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtn_SWConfig.Image = ((System.Drawing.Image)(resources.GetObject("tSBtn_SWConfig.Image")));
            this.tSBtn_SWConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtn_SWConfig.Name = "tSBtn_SWConfig";
            this.tSBtn_SWConfig.Size = new System.Drawing.Size(178, 22);
            this.tSBtn_SWConfig.Text = "Close Configuration Windows";
            this.tSBtn_SWConfig.Click += new System.EventHandler(this.tSBtn_SWConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(171, 22);
            this.toolStripButton2.Text = "UART/CAN Configuration";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.titleToolStripMenuItem,
            this.minToolStripMenuItem,
            this.norToolStripMenuItem});
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(75, 22);
            this.toolStripButton1.Text = "Windows";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.cascadeToolStripMenuItem.Text = "Cascade";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.titleToolStripMenuItem.Text = "Title";
            this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
            // 
            // minToolStripMenuItem
            // 
            this.minToolStripMenuItem.Name = "minToolStripMenuItem";
            this.minToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.minToolStripMenuItem.Text = "Minimum ";
            this.minToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
            // 
            // norToolStripMenuItem
            // 
            this.norToolStripMenuItem.Name = "norToolStripMenuItem";
            this.norToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.norToolStripMenuItem.Text = "Normal";
            this.norToolStripMenuItem.Click += new System.EventHandler(this.norToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tSBtn_Chart
            // 
            this.tSBtn_Chart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tSBtn_Chart.Image = ((System.Drawing.Image)(resources.GetObject("tSBtn_Chart.Image")));
            this.tSBtn_Chart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBtn_Chart.Name = "tSBtn_Chart";
            this.tSBtn_Chart.Size = new System.Drawing.Size(41, 22);
            this.tSBtn_Chart.Text = "Chart";
            this.tSBtn_Chart.Click += new System.EventHandler(this.tSBtn_Chart_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label_ProgressBarValue);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pBar_SearchModule);
            this.panel1.Controls.Add(this.tView_ModuleList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(228, 612);
            this.panel1.TabIndex = 5;
            // 
            // Label_ProgressBarValue
            // 
            this.Label_ProgressBarValue.AutoSize = true;
            this.Label_ProgressBarValue.Location = new System.Drawing.Point(98, 216);
            this.Label_ProgressBarValue.Name = "Label_ProgressBarValue";
            this.Label_ProgressBarValue.Size = new System.Drawing.Size(33, 12);
            this.Label_ProgressBarValue.TabIndex = 5;
            this.Label_ProgressBarValue.Text = "label7";
            this.Label_ProgressBarValue.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(219, 21);
            this.label4.TabIndex = 4;
            this.label4.Text = "Searched VxCAN ports";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Controls.Add(this.Btn_Search);
            this.panel2.Controls.Add(this.Btn_About);
            this.panel2.Controls.Add(this.Btn_Open);
            this.panel2.Controls.Add(this.Btn_Stop);
            this.panel2.Controls.Add(this.Btn_AdvSearch);
            this.panel2.Controls.Add(this.Btn_ReSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 567);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(228, 45);
            this.panel2.TabIndex = 3;
            // 
            // Btn_Search
            // 
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_Search.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Search.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_Search.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Search.Image")));
            this.Btn_Search.Location = new System.Drawing.Point(6, 5);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(30, 35);
            this.Btn_Search.TabIndex = 15;
            this.Btn_Search.UseVisualStyleBackColor = true;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Btn_About
            // 
            this.Btn_About.BackColor = System.Drawing.Color.Transparent;
            this.Btn_About.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.Btn_About.FlatAppearance.BorderSize = 0;
            this.Btn_About.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_About.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_About.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_About.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_About.Image = ((System.Drawing.Image)(resources.GetObject("Btn_About.Image")));
            this.Btn_About.Location = new System.Drawing.Point(130, 5);
            this.Btn_About.Name = "Btn_About";
            this.Btn_About.Size = new System.Drawing.Size(30, 35);
            this.Btn_About.TabIndex = 14;
            this.Btn_About.UseVisualStyleBackColor = false;
            this.Btn_About.Click += new System.EventHandler(this.Btn_About_Click);
            // 
            // Btn_Open
            // 
            this.Btn_Open.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.Btn_Open.FlatAppearance.BorderSize = 0;
            this.Btn_Open.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_Open.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_Open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Open.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Open.Image")));
            this.Btn_Open.Location = new System.Drawing.Point(188, 5);
            this.Btn_Open.Name = "Btn_Open";
            this.Btn_Open.Size = new System.Drawing.Size(34, 35);
            this.Btn_Open.TabIndex = 13;
            this.Btn_Open.UseVisualStyleBackColor = true;
            this.Btn_Open.Click += new System.EventHandler(this.Btn_Open_Click);
            // 
            // Btn_Stop
            // 
            this.Btn_Stop.Enabled = false;
            this.Btn_Stop.FlatAppearance.BorderSize = 0;
            this.Btn_Stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_Stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Stop.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Stop.Image")));
            this.Btn_Stop.Location = new System.Drawing.Point(66, 5);
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.Size = new System.Drawing.Size(30, 35);
            this.Btn_Stop.TabIndex = 12;
            this.Btn_Stop.UseVisualStyleBackColor = true;
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_AdvSearch
            // 
            this.Btn_AdvSearch.FlatAppearance.BorderSize = 0;
            this.Btn_AdvSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_AdvSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_AdvSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AdvSearch.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_AdvSearch.Image = ((System.Drawing.Image)(resources.GetObject("Btn_AdvSearch.Image")));
            this.Btn_AdvSearch.Location = new System.Drawing.Point(40, 5);
            this.Btn_AdvSearch.Name = "Btn_AdvSearch";
            this.Btn_AdvSearch.Size = new System.Drawing.Size(30, 35);
            this.Btn_AdvSearch.TabIndex = 11;
            this.Btn_AdvSearch.UseVisualStyleBackColor = true;
            this.Btn_AdvSearch.Visible = false;
            this.Btn_AdvSearch.Click += new System.EventHandler(this.Btn_AdvSearch_Click);
            // 
            // Btn_ReSearch
            // 
            this.Btn_ReSearch.FlatAppearance.BorderSize = 0;
            this.Btn_ReSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            this.Btn_ReSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.Btn_ReSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ReSearch.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_ReSearch.ImageKey = "(無)";
            this.Btn_ReSearch.Location = new System.Drawing.Point(97, 5);
            this.Btn_ReSearch.Name = "Btn_ReSearch";
            this.Btn_ReSearch.Size = new System.Drawing.Size(34, 35);
            this.Btn_ReSearch.TabIndex = 10;
            this.Btn_ReSearch.Text = " ";
            this.Btn_ReSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_ReSearch.UseVisualStyleBackColor = true;
            this.Btn_ReSearch.Visible = false;
            this.Btn_ReSearch.Click += new System.EventHandler(this.Btn_ReSearch_Click);
            // 
            // pBar_SearchModule
            // 
            this.pBar_SearchModule.Location = new System.Drawing.Point(21, 210);
            this.pBar_SearchModule.Name = "pBar_SearchModule";
            this.pBar_SearchModule.Size = new System.Drawing.Size(185, 23);
            this.pBar_SearchModule.TabIndex = 2;
            this.pBar_SearchModule.Visible = false;
            // 
            // tView_ModuleList
            // 
            this.tView_ModuleList.BackColor = System.Drawing.SystemColors.Info;
            this.tView_ModuleList.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tView_ModuleList.Location = new System.Drawing.Point(0, 27);
            this.tView_ModuleList.Name = "tView_ModuleList";
            this.tView_ModuleList.Size = new System.Drawing.Size(228, 539);
            this.tView_ModuleList.TabIndex = 1;
            this.tView_ModuleList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tView_ModuleList_BeforeSelect);
            this.tView_ModuleList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tView_ModuleList_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel3.Controls.Add(this.CB_CANFDBR);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.Label_BaudRateWillChange2);
            this.panel3.Controls.Add(this.Label_BaudRateWillChange1);
            this.panel3.Controls.Add(this.Btn_ConfigurationModule);
            this.panel3.Controls.Add(this.Btn_Cancel);
            this.panel3.Controls.Add(this.Btn_Confirm);
            this.panel3.Controls.Add(this.Chk_EnablePort);
            this.panel3.Controls.Add(this.Tx_FirmwareVersion);
            this.panel3.Controls.Add(this.Tx_ModuleName);
            this.panel3.Controls.Add(this.Tx_CANPort);
            this.panel3.Controls.Add(this.Tx_VxCANPort);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.CB_CANProtocol);
            this.panel3.Controls.Add(this.CB_CANBR);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(229, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(317, 377);
            this.panel3.TabIndex = 7;
            this.panel3.Visible = false;
            // 
            // CB_CANFDBR
            // 
            this.CB_CANFDBR.DisplayMember = "4";
            this.CB_CANFDBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_CANFDBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_CANFDBR.FormattingEnabled = true;
            this.CB_CANFDBR.Location = new System.Drawing.Point(139, 216);
            this.CB_CANFDBR.MaxDropDownItems = 30;
            this.CB_CANFDBR.Name = "CB_CANFDBR";
            this.CB_CANFDBR.Size = new System.Drawing.Size(131, 28);
            this.CB_CANFDBR.TabIndex = 23;
            this.CB_CANFDBR.Visible = false;
            this.CB_CANFDBR.SelectedIndexChanged += new System.EventHandler(this.CB_CANFDBR_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(9, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 40);
            this.label7.TabIndex = 22;
            this.label7.Text = "CANFD \r\nData Baud Rate:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Visible = false;
            // 
            // Label_BaudRateWillChange2
            // 
            this.Label_BaudRateWillChange2.AutoSize = true;
            this.Label_BaudRateWillChange2.ForeColor = System.Drawing.Color.Red;
            this.Label_BaudRateWillChange2.Location = new System.Drawing.Point(8, 272);
            this.Label_BaudRateWillChange2.Name = "Label_BaudRateWillChange2";
            this.Label_BaudRateWillChange2.Size = new System.Drawing.Size(296, 12);
            this.Label_BaudRateWillChange2.TabIndex = 21;
            this.Label_BaudRateWillChange2.Text = "new baud rate will overwrite the original setting in the module.";
            this.Label_BaudRateWillChange2.Visible = false;
            // 
            // Label_BaudRateWillChange1
            // 
            this.Label_BaudRateWillChange1.AutoSize = true;
            this.Label_BaudRateWillChange1.ForeColor = System.Drawing.Color.Red;
            this.Label_BaudRateWillChange1.Location = new System.Drawing.Point(8, 255);
            this.Label_BaudRateWillChange1.Name = "Label_BaudRateWillChange1";
            this.Label_BaudRateWillChange1.Size = new System.Drawing.Size(303, 12);
            this.Label_BaudRateWillChange1.TabIndex = 20;
            this.Label_BaudRateWillChange1.Text = "After \"Acitve Port\" --> \"Confirm\" --> \"Run the CAN port\",  the";
            this.Label_BaudRateWillChange1.Visible = false;
            // 
            // Btn_ConfigurationModule
            // 
            this.Btn_ConfigurationModule.FlatAppearance.BorderSize = 0;
            this.Btn_ConfigurationModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ConfigurationModule.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Btn_ConfigurationModule.Image = ((System.Drawing.Image)(resources.GetObject("Btn_ConfigurationModule.Image")));
            this.Btn_ConfigurationModule.Location = new System.Drawing.Point(47, 380);
            this.Btn_ConfigurationModule.Name = "Btn_ConfigurationModule";
            this.Btn_ConfigurationModule.Size = new System.Drawing.Size(187, 34);
            this.Btn_ConfigurationModule.TabIndex = 19;
            this.Btn_ConfigurationModule.UseVisualStyleBackColor = true;
            this.Btn_ConfigurationModule.Visible = false;
            this.Btn_ConfigurationModule.Click += new System.EventHandler(this.Btn_ConfigurationModule_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.FlatAppearance.BorderSize = 0;
            this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Cancel.Image")));
            this.Btn_Cancel.Location = new System.Drawing.Point(201, 333);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(81, 35);
            this.Btn_Cancel.TabIndex = 18;
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Confirm
            // 
            this.Btn_Confirm.FlatAppearance.BorderSize = 0;
            this.Btn_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Confirm.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Confirm.Image")));
            this.Btn_Confirm.Location = new System.Drawing.Point(114, 333);
            this.Btn_Confirm.Name = "Btn_Confirm";
            this.Btn_Confirm.Size = new System.Drawing.Size(81, 35);
            this.Btn_Confirm.TabIndex = 18;
            this.Btn_Confirm.UseVisualStyleBackColor = true;
            this.Btn_Confirm.Click += new System.EventHandler(this.Btn_Confirm_Click);
            // 
            // Chk_EnablePort
            // 
            this.Chk_EnablePort.AutoSize = true;
            this.Chk_EnablePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Chk_EnablePort.Location = new System.Drawing.Point(16, 338);
            this.Chk_EnablePort.Name = "Chk_EnablePort";
            this.Chk_EnablePort.Size = new System.Drawing.Size(104, 24);
            this.Chk_EnablePort.TabIndex = 17;
            this.Chk_EnablePort.Text = "Active Port";
            this.Chk_EnablePort.UseVisualStyleBackColor = true;
            this.Chk_EnablePort.CheckedChanged += new System.EventHandler(this.Chk_EnablePort_CheckedChanged);
            // 
            // Tx_FirmwareVersion
            // 
            this.Tx_FirmwareVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Tx_FirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tx_FirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tx_FirmwareVersion.Location = new System.Drawing.Point(134, 129);
            this.Tx_FirmwareVersion.Name = "Tx_FirmwareVersion";
            this.Tx_FirmwareVersion.ReadOnly = true;
            this.Tx_FirmwareVersion.Size = new System.Drawing.Size(131, 26);
            this.Tx_FirmwareVersion.TabIndex = 12;
            // 
            // Tx_ModuleName
            // 
            this.Tx_ModuleName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Tx_ModuleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tx_ModuleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tx_ModuleName.Location = new System.Drawing.Point(134, 91);
            this.Tx_ModuleName.Name = "Tx_ModuleName";
            this.Tx_ModuleName.ReadOnly = true;
            this.Tx_ModuleName.Size = new System.Drawing.Size(131, 26);
            this.Tx_ModuleName.TabIndex = 13;
            this.Tx_ModuleName.TextChanged += new System.EventHandler(this.Tx_ModuleName_TextChanged);
            // 
            // Tx_CANPort
            // 
            this.Tx_CANPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Tx_CANPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tx_CANPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tx_CANPort.Location = new System.Drawing.Point(134, 51);
            this.Tx_CANPort.Name = "Tx_CANPort";
            this.Tx_CANPort.ReadOnly = true;
            this.Tx_CANPort.Size = new System.Drawing.Size(131, 26);
            this.Tx_CANPort.TabIndex = 14;
            // 
            // Tx_VxCANPort
            // 
            this.Tx_VxCANPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Tx_VxCANPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tx_VxCANPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tx_VxCANPort.Location = new System.Drawing.Point(134, 13);
            this.Tx_VxCANPort.Name = "Tx_VxCANPort";
            this.Tx_VxCANPort.ReadOnly = true;
            this.Tx_VxCANPort.Size = new System.Drawing.Size(131, 26);
            this.Tx_VxCANPort.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "FirmwareVer:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "ModuleName:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(12, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "CANPort:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "VxCANPort:";
            // 
            // CB_CANProtocol
            // 
            this.CB_CANProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_CANProtocol.Enabled = false;
            this.CB_CANProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_CANProtocol.FormattingEnabled = true;
            this.CB_CANProtocol.Location = new System.Drawing.Point(139, 291);
            this.CB_CANProtocol.Name = "CB_CANProtocol";
            this.CB_CANProtocol.Size = new System.Drawing.Size(131, 28);
            this.CB_CANProtocol.TabIndex = 6;
            this.CB_CANProtocol.SelectedIndexChanged += new System.EventHandler(this.CB_CANProtocol_SelectedIndexChanged);
            // 
            // CB_CANBR
            // 
            this.CB_CANBR.DisplayMember = "4";
            this.CB_CANBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_CANBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_CANBR.FormattingEnabled = true;
            this.CB_CANBR.Location = new System.Drawing.Point(139, 168);
            this.CB_CANBR.Name = "CB_CANBR";
            this.CB_CANBR.Size = new System.Drawing.Size(131, 28);
            this.CB_CANBR.TabIndex = 7;
            this.CB_CANBR.SelectedIndexChanged += new System.EventHandler(this.CB_CANBR_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(12, 294);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "CAN Protocol:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "CAN Baud Rate:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Info;
            this.panel4.Controls.Add(this.lbProgressStatus);
            this.panel4.Controls.Add(this.pgbGetModuleStatus);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(448, 210);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(367, 120);
            this.panel4.TabIndex = 9;
            // 
            // lbProgressStatus
            // 
            this.lbProgressStatus.AutoSize = true;
            this.lbProgressStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgressStatus.Location = new System.Drawing.Point(170, 90);
            this.lbProgressStatus.Name = "lbProgressStatus";
            this.lbProgressStatus.Size = new System.Drawing.Size(13, 20);
            this.lbProgressStatus.TabIndex = 2;
            this.lbProgressStatus.Text = "/";
            // 
            // pgbGetModuleStatus
            // 
            this.pgbGetModuleStatus.Location = new System.Drawing.Point(20, 58);
            this.pgbGetModuleStatus.Name = "pgbGetModuleStatus";
            this.pgbGetModuleStatus.Size = new System.Drawing.Size(326, 23);
            this.pgbGetModuleStatus.Step = 1;
            this.pgbGetModuleStatus.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(76, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(221, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "Verifying VxCANPort Status ...";
            // 
            // VxCAN_Utility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 637);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "VxCAN_Utility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VxCAN_Utility v1.61";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VxCAN_Utility_FormClosing);
            this.Load += new System.EventHandler(this.VxCAN_Utility_Load);
            this.Shown += new System.EventHandler(this.VxCAN_Utility_Shown);
            this.SizeChanged += new System.EventHandler(this.VxCAN_Utility_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tSBtn_SWConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tView_ModuleList;
        private System.Windows.Forms.ProgressBar pBar_SearchModule;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button Btn_About;
        private System.Windows.Forms.Button Btn_Open;
        private System.Windows.Forms.Button Btn_Stop;
        private System.Windows.Forms.Button Btn_AdvSearch;
        private System.Windows.Forms.Button Btn_ReSearch;
        private System.Windows.Forms.ToolStripSplitButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem titleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem norToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox CB_CANProtocol;
        private System.Windows.Forms.ComboBox CB_CANBR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Tx_FirmwareVersion;
        private System.Windows.Forms.TextBox Tx_ModuleName;
        private System.Windows.Forms.TextBox Tx_CANPort;
        private System.Windows.Forms.TextBox Tx_VxCANPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Chk_EnablePort;
        private System.Windows.Forms.Button Btn_Confirm;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_ConfigurationModule;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Label_ProgressBarValue;
        private System.Windows.Forms.Button Btn_Search;
        private System.Windows.Forms.Label Label_BaudRateWillChange2;
        private System.Windows.Forms.Label Label_BaudRateWillChange1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_CANFDBR;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ProgressBar pgbGetModuleStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbProgressStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tSBtn_Chart;
    }
}
