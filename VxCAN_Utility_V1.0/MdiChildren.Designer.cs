namespace VxCAN_Utility_V1._0
{
    partial class MdiChildren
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
            this.components = new System.ComponentModel.Container();
            this.dgv_RxMsg = new System.Windows.Forms.DataGridView();
            this.Col_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_RTR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Len = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.CB_Port = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Tx_ID = new System.Windows.Forms.TextBox();
            this.Chk_Mode = new System.Windows.Forms.CheckBox();
            this.Chk_RTR = new System.Windows.Forms.CheckBox();
            this.Chk_FDF = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Tx_Data = new System.Windows.Forms.TextBox();
            this.Btn_Send = new System.Windows.Forms.Button();
            this.Lbl_Status = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_RxMsg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_RxMsg
            // 
            this.dgv_RxMsg.AllowUserToAddRows = false;
            this.dgv_RxMsg.AllowUserToDeleteRows = false;
            this.dgv_RxMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_RxMsg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Port,
            this.Col_ID,
            this.Col_Mode,
            this.Col_RTR,
            this.Col_FDF,
            this.Col_Len,
            this.Col_Data,
            this.Col_TimeStamp});
            this.dgv_RxMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_RxMsg.Location = new System.Drawing.Point(0, 20);
            this.dgv_RxMsg.Name = "dgv_RxMsg";
            this.dgv_RxMsg.ReadOnly = true;
            this.dgv_RxMsg.RowHeadersVisible = false;
            this.dgv_RxMsg.Size = new System.Drawing.Size(684, 281);
            this.dgv_RxMsg.TabIndex = 0;
            // 
            // Col_Port
            // 
            this.Col_Port.HeaderText = "Port";
            this.Col_Port.Name = "Col_Port";
            this.Col_Port.ReadOnly = true;
            this.Col_Port.Width = 130;
            // 
            // Col_ID
            // 
            this.Col_ID.HeaderText = "ID";
            this.Col_ID.Name = "Col_ID";
            this.Col_ID.ReadOnly = true;
            this.Col_ID.Width = 70;
            // 
            // Col_Mode
            // 
            this.Col_Mode.HeaderText = "29-bit";
            this.Col_Mode.Name = "Col_Mode";
            this.Col_Mode.ReadOnly = true;
            this.Col_Mode.Width = 45;
            // 
            // Col_RTR
            // 
            this.Col_RTR.HeaderText = "RTR";
            this.Col_RTR.Name = "Col_RTR";
            this.Col_RTR.ReadOnly = true;
            this.Col_RTR.Width = 40;
            // 
            // Col_FDF
            // 
            this.Col_FDF.HeaderText = "FDF";
            this.Col_FDF.Name = "Col_FDF";
            this.Col_FDF.ReadOnly = true;
            this.Col_FDF.Width = 40;
            // 
            // Col_Len
            // 
            this.Col_Len.HeaderText = "Len";
            this.Col_Len.Name = "Col_Len";
            this.Col_Len.ReadOnly = true;
            this.Col_Len.Width = 40;
            // 
            // Col_Data
            // 
            this.Col_Data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Data.HeaderText = "Data";
            this.Col_Data.Name = "Col_Data";
            this.Col_Data.ReadOnly = true;
            // 
            // Col_TimeStamp
            // 
            this.Col_TimeStamp.HeaderText = "Time Stamp";
            this.Col_TimeStamp.Name = "Col_TimeStamp";
            this.Col_TimeStamp.ReadOnly = true;
            this.Col_TimeStamp.Width = 90;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.CB_Port);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.Tx_ID);
            this.panel1.Controls.Add(this.Chk_Mode);
            this.panel1.Controls.Add(this.Chk_RTR);
            this.panel1.Controls.Add(this.Chk_FDF);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.Tx_Data);
            this.panel1.Controls.Add(this.Btn_Send);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 301);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 60);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port";
            // 
            // CB_Port
            // 
            this.CB_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Port.Location = new System.Drawing.Point(40, 6);
            this.CB_Port.Name = "CB_Port";
            this.CB_Port.Size = new System.Drawing.Size(150, 21);
            this.CB_Port.TabIndex = 1;
            this.CB_Port.SelectedIndexChanged += new System.EventHandler(this.CB_Port_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "ID (hex)";
            // 
            // Tx_ID
            // 
            this.Tx_ID.Location = new System.Drawing.Point(255, 6);
            this.Tx_ID.Name = "Tx_ID";
            this.Tx_ID.Size = new System.Drawing.Size(80, 20);
            this.Tx_ID.TabIndex = 3;
            // 
            // Chk_Mode
            // 
            this.Chk_Mode.AutoSize = true;
            this.Chk_Mode.Location = new System.Drawing.Point(345, 8);
            this.Chk_Mode.Name = "Chk_Mode";
            this.Chk_Mode.Size = new System.Drawing.Size(70, 17);
            this.Chk_Mode.TabIndex = 4;
            this.Chk_Mode.Text = "29-bit ID";
            this.Chk_Mode.UseVisualStyleBackColor = true;
            // 
            // Chk_RTR
            // 
            this.Chk_RTR.AutoSize = true;
            this.Chk_RTR.Location = new System.Drawing.Point(425, 8);
            this.Chk_RTR.Name = "Chk_RTR";
            this.Chk_RTR.Size = new System.Drawing.Size(48, 17);
            this.Chk_RTR.TabIndex = 5;
            this.Chk_RTR.Text = "RTR";
            this.Chk_RTR.UseVisualStyleBackColor = true;
            // 
            // Chk_FDF
            // 
            this.Chk_FDF.AutoSize = true;
            this.Chk_FDF.Enabled = false;
            this.Chk_FDF.Location = new System.Drawing.Point(485, 8);
            this.Chk_FDF.Name = "Chk_FDF";
            this.Chk_FDF.Size = new System.Drawing.Size(75, 17);
            this.Chk_FDF.TabIndex = 6;
            this.Chk_FDF.Text = "FD frame";
            this.Chk_FDF.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Data (hex)";
            // 
            // Tx_Data
            // 
            this.Tx_Data.Location = new System.Drawing.Point(70, 33);
            this.Tx_Data.Name = "Tx_Data";
            this.Tx_Data.Size = new System.Drawing.Size(490, 20);
            this.Tx_Data.TabIndex = 8;
            // 
            // Btn_Send
            // 
            this.Btn_Send.Location = new System.Drawing.Point(575, 6);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(90, 47);
            this.Btn_Send.TabIndex = 9;
            this.Btn_Send.Text = "Send";
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lbl_Status.ForeColor = System.Drawing.Color.Red;
            this.Lbl_Status.Location = new System.Drawing.Point(0, 0);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(684, 20);
            this.Lbl_Status.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MdiChildren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.dgv_RxMsg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Lbl_Status);
            this.Name = "MdiChildren";
            this.Text = "MdiChildren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MdiChildren_FormClosing);
            this.Load += new System.EventHandler(this.MdiChildren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_RxMsg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_RxMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_RTR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Len;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TimeStamp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CB_Port;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Tx_ID;
        private System.Windows.Forms.CheckBox Chk_Mode;
        private System.Windows.Forms.CheckBox Chk_RTR;
        private System.Windows.Forms.CheckBox Chk_FDF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Tx_Data;
        private System.Windows.Forms.Button Btn_Send;
        private System.Windows.Forms.Label Lbl_Status;
        private System.Windows.Forms.Timer timer1;
    }
}
