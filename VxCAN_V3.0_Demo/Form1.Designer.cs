namespace VxCAN_V3._0_Demo
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_GetDLLVersion = new System.Windows.Forms.Button();
            this.Btn_SearchModule = new System.Windows.Forms.Button();
            this.pBar_SearchModule = new System.Windows.Forms.ProgressBar();
            this.Btn_GetModuleList = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Btn_OpenCAN = new System.Windows.Forms.Button();
            this.Btn_SendCANMsg = new System.Windows.Forms.Button();
            this.Btn_ReceiveCANMsg = new System.Windows.Forms.Button();
            this.Btn_CloseCAN = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Btn_ResetCAN = new System.Windows.Forms.Button();
            this.Btn_CANStatus = new System.Windows.Forms.Button();
            this.Chk_EnableSysLog = new System.Windows.Forms.CheckBox();
            this.Btn_IPToInt = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Btn_IntToIP = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.Btn_GetErrorString = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_GetDLLVersion
            // 
            this.Btn_GetDLLVersion.Location = new System.Drawing.Point(12, 12);
            this.Btn_GetDLLVersion.Name = "Btn_GetDLLVersion";
            this.Btn_GetDLLVersion.Size = new System.Drawing.Size(129, 35);
            this.Btn_GetDLLVersion.TabIndex = 0;
            this.Btn_GetDLLVersion.Text = "Get DLL Version";
            this.Btn_GetDLLVersion.UseVisualStyleBackColor = true;
            this.Btn_GetDLLVersion.Click += new System.EventHandler(this.Btn_GetDLLVersion_Click);
            // 
            // Btn_SearchModule
            // 
            this.Btn_SearchModule.Location = new System.Drawing.Point(12, 51);
            this.Btn_SearchModule.Name = "Btn_SearchModule";
            this.Btn_SearchModule.Size = new System.Drawing.Size(129, 35);
            this.Btn_SearchModule.TabIndex = 0;
            this.Btn_SearchModule.Text = "Search Module";
            this.Btn_SearchModule.UseVisualStyleBackColor = true;
            this.Btn_SearchModule.Click += new System.EventHandler(this.Btn_SearchModule_Click);
            // 
            // pBar_SearchModule
            // 
            this.pBar_SearchModule.Location = new System.Drawing.Point(12, 87);
            this.pBar_SearchModule.Name = "pBar_SearchModule";
            this.pBar_SearchModule.Size = new System.Drawing.Size(644, 23);
            this.pBar_SearchModule.TabIndex = 3;
            // 
            // Btn_GetModuleList
            // 
            this.Btn_GetModuleList.Location = new System.Drawing.Point(12, 116);
            this.Btn_GetModuleList.Name = "Btn_GetModuleList";
            this.Btn_GetModuleList.Size = new System.Drawing.Size(129, 35);
            this.Btn_GetModuleList.TabIndex = 0;
            this.Btn_GetModuleList.Text = "Get Module List";
            this.Btn_GetModuleList.UseVisualStyleBackColor = true;
            this.Btn_GetModuleList.Click += new System.EventHandler(this.Btn_GetModuleList_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 152);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(644, 102);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Btn_OpenCAN
            // 
            this.Btn_OpenCAN.Location = new System.Drawing.Point(12, 260);
            this.Btn_OpenCAN.Name = "Btn_OpenCAN";
            this.Btn_OpenCAN.Size = new System.Drawing.Size(129, 35);
            this.Btn_OpenCAN.TabIndex = 5;
            this.Btn_OpenCAN.Text = "Open CAN";
            this.Btn_OpenCAN.UseVisualStyleBackColor = true;
            this.Btn_OpenCAN.Click += new System.EventHandler(this.Btn_OpenCAN_Click);
            // 
            // Btn_SendCANMsg
            // 
            this.Btn_SendCANMsg.Location = new System.Drawing.Point(12, 301);
            this.Btn_SendCANMsg.Name = "Btn_SendCANMsg";
            this.Btn_SendCANMsg.Size = new System.Drawing.Size(129, 35);
            this.Btn_SendCANMsg.TabIndex = 5;
            this.Btn_SendCANMsg.Text = "Send CAN Message";
            this.Btn_SendCANMsg.UseVisualStyleBackColor = true;
            this.Btn_SendCANMsg.Click += new System.EventHandler(this.Btn_SendCANMsg_Click);
            // 
            // Btn_ReceiveCANMsg
            // 
            this.Btn_ReceiveCANMsg.Location = new System.Drawing.Point(527, 300);
            this.Btn_ReceiveCANMsg.Name = "Btn_ReceiveCANMsg";
            this.Btn_ReceiveCANMsg.Size = new System.Drawing.Size(129, 35);
            this.Btn_ReceiveCANMsg.TabIndex = 5;
            this.Btn_ReceiveCANMsg.Text = "Receive CAN Message";
            this.Btn_ReceiveCANMsg.UseVisualStyleBackColor = true;
            this.Btn_ReceiveCANMsg.Click += new System.EventHandler(this.Btn_ReceiveCANMsg_Click);
            // 
            // Btn_CloseCAN
            // 
            this.Btn_CloseCAN.Location = new System.Drawing.Point(147, 260);
            this.Btn_CloseCAN.Name = "Btn_CloseCAN";
            this.Btn_CloseCAN.Size = new System.Drawing.Size(129, 35);
            this.Btn_CloseCAN.TabIndex = 5;
            this.Btn_CloseCAN.Text = "Close CAN";
            this.Btn_CloseCAN.UseVisualStyleBackColor = true;
            this.Btn_CloseCAN.Click += new System.EventHandler(this.Btn_CloseCAN_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(12, 342);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(644, 70);
            this.dataGridView2.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(147, 301);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox1.Size = new System.Drawing.Size(374, 34);
            this.textBox1.TabIndex = 6;
            // 
            // Btn_ResetCAN
            // 
            this.Btn_ResetCAN.Location = new System.Drawing.Point(282, 260);
            this.Btn_ResetCAN.Name = "Btn_ResetCAN";
            this.Btn_ResetCAN.Size = new System.Drawing.Size(129, 35);
            this.Btn_ResetCAN.TabIndex = 0;
            this.Btn_ResetCAN.Text = "Reset CAN";
            this.Btn_ResetCAN.UseVisualStyleBackColor = true;
            this.Btn_ResetCAN.Click += new System.EventHandler(this.Btn_ResetCAN_Click);
            // 
            // Btn_CANStatus
            // 
            this.Btn_CANStatus.Location = new System.Drawing.Point(417, 260);
            this.Btn_CANStatus.Name = "Btn_CANStatus";
            this.Btn_CANStatus.Size = new System.Drawing.Size(129, 35);
            this.Btn_CANStatus.TabIndex = 0;
            this.Btn_CANStatus.Text = "CAN Status";
            this.Btn_CANStatus.UseVisualStyleBackColor = true;
            this.Btn_CANStatus.Click += new System.EventHandler(this.Btn_CANStatus_Click);
            // 
            // Chk_EnableSysLog
            // 
            this.Chk_EnableSysLog.AutoSize = true;
            this.Chk_EnableSysLog.Location = new System.Drawing.Point(12, 428);
            this.Chk_EnableSysLog.Name = "Chk_EnableSysLog";
            this.Chk_EnableSysLog.Size = new System.Drawing.Size(114, 16);
            this.Chk_EnableSysLog.TabIndex = 7;
            this.Chk_EnableSysLog.Text = "Enable System Log";
            this.Chk_EnableSysLog.UseVisualStyleBackColor = true;
            this.Chk_EnableSysLog.CheckedChanged += new System.EventHandler(this.Chk_EnableSysLog_CheckedChanged);
            // 
            // Btn_IPToInt
            // 
            this.Btn_IPToInt.Location = new System.Drawing.Point(12, 450);
            this.Btn_IPToInt.Name = "Btn_IPToInt";
            this.Btn_IPToInt.Size = new System.Drawing.Size(129, 35);
            this.Btn_IPToInt.TabIndex = 8;
            this.Btn_IPToInt.Text = "IP to Int";
            this.Btn_IPToInt.UseVisualStyleBackColor = true;
            this.Btn_IPToInt.Click += new System.EventHandler(this.Btn_IPToInt_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(147, 450);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(183, 35);
            this.textBox2.TabIndex = 9;
            // 
            // Btn_IntToIP
            // 
            this.Btn_IntToIP.Location = new System.Drawing.Point(336, 450);
            this.Btn_IntToIP.Name = "Btn_IntToIP";
            this.Btn_IntToIP.Size = new System.Drawing.Size(129, 35);
            this.Btn_IntToIP.TabIndex = 10;
            this.Btn_IntToIP.Text = "Int to IP";
            this.Btn_IntToIP.UseVisualStyleBackColor = true;
            this.Btn_IntToIP.Click += new System.EventHandler(this.Btn_IntToIP_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(473, 450);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(183, 35);
            this.textBox3.TabIndex = 9;
            // 
            // Btn_GetErrorString
            // 
            this.Btn_GetErrorString.Location = new System.Drawing.Point(12, 493);
            this.Btn_GetErrorString.Name = "Btn_GetErrorString";
            this.Btn_GetErrorString.Size = new System.Drawing.Size(129, 35);
            this.Btn_GetErrorString.TabIndex = 11;
            this.Btn_GetErrorString.Text = "Get Error String";
            this.Btn_GetErrorString.UseVisualStyleBackColor = true;
            this.Btn_GetErrorString.Click += new System.EventHandler(this.Btn_GetErrorString_Click);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(147, 491);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(509, 35);
            this.textBox4.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 540);
            this.Controls.Add(this.Btn_GetErrorString);
            this.Controls.Add(this.Btn_IntToIP);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.Btn_IPToInt);
            this.Controls.Add(this.Chk_EnableSysLog);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Btn_ReceiveCANMsg);
            this.Controls.Add(this.Btn_SendCANMsg);
            this.Controls.Add(this.Btn_CloseCAN);
            this.Controls.Add(this.Btn_OpenCAN);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pBar_SearchModule);
            this.Controls.Add(this.Btn_SearchModule);
            this.Controls.Add(this.Btn_GetModuleList);
            this.Controls.Add(this.Btn_CANStatus);
            this.Controls.Add(this.Btn_ResetCAN);
            this.Controls.Add(this.Btn_GetDLLVersion);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_GetDLLVersion;
        private System.Windows.Forms.Button Btn_SearchModule;
        private System.Windows.Forms.ProgressBar pBar_SearchModule;
        private System.Windows.Forms.Button Btn_GetModuleList;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button Btn_OpenCAN;
        private System.Windows.Forms.Button Btn_SendCANMsg;
        private System.Windows.Forms.Button Btn_ReceiveCANMsg;
        private System.Windows.Forms.Button Btn_CloseCAN;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button Btn_ResetCAN;
        private System.Windows.Forms.Button Btn_CANStatus;
        private System.Windows.Forms.CheckBox Chk_EnableSysLog;
        private System.Windows.Forms.Button Btn_IPToInt;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button Btn_IntToIP;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button Btn_GetErrorString;
        private System.Windows.Forms.TextBox textBox4;
    }
}
