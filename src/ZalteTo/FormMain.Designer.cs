namespace ZalteTo
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FM_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.FM_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FM_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgramMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PM_FirmwareInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.PM_ModeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PM_SelectHex = new System.Windows.Forms.ToolStripMenuItem();
            this.PM_Download = new System.Windows.Forms.ToolStripMenuItem();
            this.PM_Verify = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel_Mode = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel_Port = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.TSB_Connect = new System.Windows.Forms.ToolStripButton();
            this.TSB_Disconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSB_FirmwareInfo = new System.Windows.Forms.ToolStripButton();
            this.TSB_ModeChange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSB_SelectHex = new System.Windows.Forms.ToolStripButton();
            this.TSB_Download = new System.Windows.Forms.ToolStripButton();
            this.TSB_Verify = new System.Windows.Forms.ToolStripButton();
            this.timer_PKProc = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.GB_MCUWrite = new System.Windows.Forms.GroupBox();
            this.Btn_SelectHex = new System.Windows.Forms.Button();
            this.Txt_FileName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.timer_MDChk = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.GB_MCUWrite.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.ProgramMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(506, 24);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "MenuStrip";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FM_Connect,
            this.FM_Disconnect,
            this.toolStripSeparator5,
            this.FM_Exit});
            this.FileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(57, 20);
            this.FileMenu.Text = "File (&F)";
            // 
            // FM_Connect
            // 
            this.FM_Connect.Image = ((System.Drawing.Image)(resources.GetObject("FM_Connect.Image")));
            this.FM_Connect.ImageTransparentColor = System.Drawing.Color.Black;
            this.FM_Connect.Name = "FM_Connect";
            this.FM_Connect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.FM_Connect.Size = new System.Drawing.Size(198, 22);
            this.FM_Connect.Text = "Connect (&C)";
            this.FM_Connect.Click += new System.EventHandler(this.FM_Connect_Click);
            // 
            // FM_Disconnect
            // 
            this.FM_Disconnect.Image = ((System.Drawing.Image)(resources.GetObject("FM_Disconnect.Image")));
            this.FM_Disconnect.Name = "FM_Disconnect";
            this.FM_Disconnect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.FM_Disconnect.Size = new System.Drawing.Size(198, 22);
            this.FM_Disconnect.Text = "Disconnect (&D)";
            this.FM_Disconnect.Click += new System.EventHandler(this.FM_Disconnect_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
            // 
            // FM_Exit
            // 
            this.FM_Exit.Image = ((System.Drawing.Image)(resources.GetObject("FM_Exit.Image")));
            this.FM_Exit.Name = "FM_Exit";
            this.FM_Exit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.FM_Exit.Size = new System.Drawing.Size(198, 22);
            this.FM_Exit.Text = "Exit (&X)";
            this.FM_Exit.Click += new System.EventHandler(this.FM_Exit_Click);
            // 
            // ProgramMenu
            // 
            this.ProgramMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PM_FirmwareInfo,
            this.PM_ModeChange,
            this.toolStripSeparator2,
            this.PM_SelectHex,
            this.PM_Download,
            this.PM_Verify});
            this.ProgramMenu.Name = "ProgramMenu";
            this.ProgramMenu.Size = new System.Drawing.Size(86, 20);
            this.ProgramMenu.Text = "Program (&P)";
            // 
            // PM_FirmwareInfo
            // 
            this.PM_FirmwareInfo.Image = ((System.Drawing.Image)(resources.GetObject("PM_FirmwareInfo.Image")));
            this.PM_FirmwareInfo.Name = "PM_FirmwareInfo";
            this.PM_FirmwareInfo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.PM_FirmwareInfo.Size = new System.Drawing.Size(286, 22);
            this.PM_FirmwareInfo.Text = "Firmware Infomation (&F)";
            this.PM_FirmwareInfo.Click += new System.EventHandler(this.PM_FirmwareInfo_Click);
            // 
            // PM_ModeChange
            // 
            this.PM_ModeChange.Image = ((System.Drawing.Image)(resources.GetObject("PM_ModeChange.Image")));
            this.PM_ModeChange.Name = "PM_ModeChange";
            this.PM_ModeChange.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.PM_ModeChange.Size = new System.Drawing.Size(286, 22);
            this.PM_ModeChange.Text = "Application/Bootloader Change";
            this.PM_ModeChange.Click += new System.EventHandler(this.PM_ModeChange_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(283, 6);
            // 
            // PM_SelectHex
            // 
            this.PM_SelectHex.Image = ((System.Drawing.Image)(resources.GetObject("PM_SelectHex.Image")));
            this.PM_SelectHex.Name = "PM_SelectHex";
            this.PM_SelectHex.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.PM_SelectHex.Size = new System.Drawing.Size(286, 22);
            this.PM_SelectHex.Text = "Select Hex (&S)";
            this.PM_SelectHex.Click += new System.EventHandler(this.PM_SelectHex_Click);
            // 
            // PM_Download
            // 
            this.PM_Download.Image = ((System.Drawing.Image)(resources.GetObject("PM_Download.Image")));
            this.PM_Download.Name = "PM_Download";
            this.PM_Download.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.PM_Download.Size = new System.Drawing.Size(286, 22);
            this.PM_Download.Text = "Download (&D)";
            this.PM_Download.Click += new System.EventHandler(this.PM_Download_Click);
            // 
            // PM_Verify
            // 
            this.PM_Verify.Image = ((System.Drawing.Image)(resources.GetObject("PM_Verify.Image")));
            this.PM_Verify.Name = "PM_Verify";
            this.PM_Verify.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.PM_Verify.Size = new System.Drawing.Size(286, 22);
            this.PM_Verify.Text = "Verify (&V)";
            this.PM_Verify.Click += new System.EventHandler(this.PM_Verify_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatusLabel_Mode,
            this.StatusLabel_Port});
            this.statusStrip.Location = new System.Drawing.Point(0, 137);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(506, 22);
            this.statusStrip.TabIndex = 31;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = false;
            this.StatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.StatusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.StatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(350, 17);
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusLabel_Mode
            // 
            this.StatusLabel_Mode.AutoSize = false;
            this.StatusLabel_Mode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.StatusLabel_Mode.Name = "StatusLabel_Mode";
            this.StatusLabel_Mode.Size = new System.Drawing.Size(80, 17);
            // 
            // StatusLabel_Port
            // 
            this.StatusLabel_Port.AutoSize = false;
            this.StatusLabel_Port.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.StatusLabel_Port.Name = "StatusLabel_Port";
            this.StatusLabel_Port.Size = new System.Drawing.Size(60, 17);
            this.StatusLabel_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_Connect,
            this.TSB_Disconnect,
            this.toolStripSeparator1,
            this.TSB_FirmwareInfo,
            this.TSB_ModeChange,
            this.toolStripSeparator3,
            this.TSB_SelectHex,
            this.TSB_Download,
            this.TSB_Verify});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(506, 25);
            this.toolStrip.TabIndex = 32;
            // 
            // TSB_Connect
            // 
            this.TSB_Connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_Connect.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Connect.Image")));
            this.TSB_Connect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_Connect.Name = "TSB_Connect";
            this.TSB_Connect.Size = new System.Drawing.Size(23, 22);
            this.TSB_Connect.Text = "toolStripDropDownButton1";
            this.TSB_Connect.ToolTipText = "Connect";
            this.TSB_Connect.Click += new System.EventHandler(this.FM_Connect_Click);
            // 
            // TSB_Disconnect
            // 
            this.TSB_Disconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_Disconnect.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Disconnect.Image")));
            this.TSB_Disconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_Disconnect.Name = "TSB_Disconnect";
            this.TSB_Disconnect.Size = new System.Drawing.Size(23, 22);
            this.TSB_Disconnect.Text = "toolStripButton1";
            this.TSB_Disconnect.ToolTipText = "Disconnect";
            this.TSB_Disconnect.Click += new System.EventHandler(this.FM_Disconnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TSB_FirmwareInfo
            // 
            this.TSB_FirmwareInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_FirmwareInfo.Image = ((System.Drawing.Image)(resources.GetObject("TSB_FirmwareInfo.Image")));
            this.TSB_FirmwareInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_FirmwareInfo.Name = "TSB_FirmwareInfo";
            this.TSB_FirmwareInfo.Size = new System.Drawing.Size(23, 22);
            this.TSB_FirmwareInfo.Text = "Firmware Infomation";
            this.TSB_FirmwareInfo.Click += new System.EventHandler(this.PM_FirmwareInfo_Click);
            // 
            // TSB_ModeChange
            // 
            this.TSB_ModeChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_ModeChange.Image = ((System.Drawing.Image)(resources.GetObject("TSB_ModeChange.Image")));
            this.TSB_ModeChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_ModeChange.Name = "TSB_ModeChange";
            this.TSB_ModeChange.Size = new System.Drawing.Size(23, 22);
            this.TSB_ModeChange.Text = "Mode Change";
            this.TSB_ModeChange.Click += new System.EventHandler(this.PM_ModeChange_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TSB_SelectHex
            // 
            this.TSB_SelectHex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_SelectHex.Image = ((System.Drawing.Image)(resources.GetObject("TSB_SelectHex.Image")));
            this.TSB_SelectHex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_SelectHex.Name = "TSB_SelectHex";
            this.TSB_SelectHex.Size = new System.Drawing.Size(23, 22);
            this.TSB_SelectHex.Text = "Select Hex";
            this.TSB_SelectHex.Click += new System.EventHandler(this.PM_SelectHex_Click);
            // 
            // TSB_Download
            // 
            this.TSB_Download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_Download.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Download.Image")));
            this.TSB_Download.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_Download.Name = "TSB_Download";
            this.TSB_Download.Size = new System.Drawing.Size(23, 22);
            this.TSB_Download.Text = "Download";
            this.TSB_Download.Click += new System.EventHandler(this.PM_Download_Click);
            // 
            // TSB_Verify
            // 
            this.TSB_Verify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TSB_Verify.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Verify.Image")));
            this.TSB_Verify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_Verify.Name = "TSB_Verify";
            this.TSB_Verify.Size = new System.Drawing.Size(23, 22);
            this.TSB_Verify.Text = "Verify";
            this.TSB_Verify.Click += new System.EventHandler(this.PM_Verify_Click);
            // 
            // timer_PKProc
            // 
            this.timer_PKProc.Interval = 10;
            this.timer_PKProc.Tick += new System.EventHandler(this.timer_PKProc_Tick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "hex file(*.hex)|*.hex|all|*.*";
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // timer_Status
            // 
            this.timer_Status.Enabled = true;
            this.timer_Status.Interval = 1000;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // GB_MCUWrite
            // 
            this.GB_MCUWrite.Controls.Add(this.Btn_SelectHex);
            this.GB_MCUWrite.Controls.Add(this.Txt_FileName);
            this.GB_MCUWrite.Controls.Add(this.label13);
            this.GB_MCUWrite.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_MCUWrite.Location = new System.Drawing.Point(9, 49);
            this.GB_MCUWrite.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.GB_MCUWrite.Name = "GB_MCUWrite";
            this.GB_MCUWrite.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.GB_MCUWrite.Size = new System.Drawing.Size(488, 80);
            this.GB_MCUWrite.TabIndex = 36;
            this.GB_MCUWrite.TabStop = false;
            // 
            // Btn_SelectHex
            // 
            this.Btn_SelectHex.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Btn_SelectHex.Location = new System.Drawing.Point(456, 16);
            this.Btn_SelectHex.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Btn_SelectHex.Name = "Btn_SelectHex";
            this.Btn_SelectHex.Size = new System.Drawing.Size(24, 26);
            this.Btn_SelectHex.TabIndex = 1;
            this.Btn_SelectHex.Text = "...";
            this.Btn_SelectHex.UseVisualStyleBackColor = true;
            this.Btn_SelectHex.Click += new System.EventHandler(this.PM_SelectHex_Click);
            // 
            // Txt_FileName
            // 
            this.Txt_FileName.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Txt_FileName.Location = new System.Drawing.Point(9, 44);
            this.Txt_FileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Txt_FileName.Name = "Txt_FileName";
            this.Txt_FileName.ReadOnly = true;
            this.Txt_FileName.Size = new System.Drawing.Size(471, 23);
            this.Txt_FileName.TabIndex = 1;
            this.Txt_FileName.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(9, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(218, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Select the MCU firmware file. (*.hex)";
            // 
            // timer_MDChk
            // 
            this.timer_MDChk.Interval = 1000;
            this.timer_MDChk.Tick += new System.EventHandler(this.timer_MDChk_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 159);
            this.Controls.Add(this.GB_MCUWrite);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jig Firmware Download Tool";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.GB_MCUWrite.ResumeLayout(false);
            this.GB_MCUWrite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem FM_Connect;
        private System.Windows.Forms.ToolStripMenuItem FM_Disconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem FM_Exit;
        private System.Windows.Forms.ToolStripMenuItem ProgramMenu;
        private System.Windows.Forms.ToolStripMenuItem PM_Download;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel_Port;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton TSB_Connect;
        private System.Windows.Forms.ToolStripButton TSB_Disconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Timer timer_PKProc;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Timer timer_Status;
        private System.Windows.Forms.ToolStripMenuItem PM_SelectHex;
        private System.Windows.Forms.ToolStripButton TSB_SelectHex;
        private System.Windows.Forms.ToolStripButton TSB_Download;
        private System.Windows.Forms.ToolStripMenuItem PM_Verify;
        private System.Windows.Forms.ToolStripMenuItem PM_FirmwareInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSB_FirmwareInfo;
        private System.Windows.Forms.ToolStripButton TSB_Verify;
        internal System.Windows.Forms.GroupBox GB_MCUWrite;
        internal System.Windows.Forms.Button Btn_SelectHex;
        internal System.Windows.Forms.TextBox Txt_FileName;
        internal System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TSB_ModeChange;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel_Mode;
        private System.Windows.Forms.Timer timer_MDChk;
        private System.Windows.Forms.ToolStripMenuItem PM_ModeChange;
    }
}
