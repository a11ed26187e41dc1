namespace VxCAN_Utility_V1._0
{
    partial class About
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
            this.Label_ProgramName = new System.Windows.Forms.Label();
            this.Label_DLLVersion = new System.Windows.Forms.Label();
            this.Chk_SystemLog = new System.Windows.Forms.CheckBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_ProgramName
            // 
            this.Label_ProgramName.AutoSize = true;
            this.Label_ProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Label_ProgramName.Location = new System.Drawing.Point(20, 20);
            this.Label_ProgramName.Name = "Label_ProgramName";
            this.Label_ProgramName.Size = new System.Drawing.Size(160, 20);
            this.Label_ProgramName.TabIndex = 0;
            this.Label_ProgramName.Text = "VxCAN Utility V1.0";
            // 
            // Label_DLLVersion
            // 
            this.Label_DLLVersion.AutoSize = true;
            this.Label_DLLVersion.Location = new System.Drawing.Point(22, 55);
            this.Label_DLLVersion.Name = "Label_DLLVersion";
            this.Label_DLLVersion.Size = new System.Drawing.Size(60, 13);
            this.Label_DLLVersion.TabIndex = 1;
            this.Label_DLLVersion.Text = "VxCAN.dll:";
            // 
            // Chk_SystemLog
            // 
            this.Chk_SystemLog.AutoSize = true;
            this.Chk_SystemLog.Location = new System.Drawing.Point(24, 85);
            this.Chk_SystemLog.Name = "Chk_SystemLog";
            this.Chk_SystemLog.Size = new System.Drawing.Size(82, 17);
            this.Chk_SystemLog.TabIndex = 2;
            this.Chk_SystemLog.Text = "System Log";
            this.Chk_SystemLog.UseVisualStyleBackColor = true;
            this.Chk_SystemLog.CheckedChanged += new System.EventHandler(this.Chk_SystemLog_CheckedChanged);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(200, 115);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 25);
            this.Btn_OK.TabIndex = 3;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // About
            // 
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 155);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Chk_SystemLog);
            this.Controls.Add(this.Label_DLLVersion);
            this.Controls.Add(this.Label_ProgramName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Label_ProgramName;
        private System.Windows.Forms.Label Label_DLLVersion;
        private System.Windows.Forms.CheckBox Chk_SystemLog;
        private System.Windows.Forms.Button Btn_OK;
    }
}
