namespace FirmwareUpdate
{
    partial class UpdateFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFrm));
            this.myPanel2 = new WinCtls.MyPanel();
            this.myPanel1 = new WinCtls.MyPanel();
            this.lbl_Proess = new WinCtls.MyLable();
            this.pBar = new WinCtls.MyProgressBar();
            this.btn_BinPath = new WinCtls.MyBaseButton();
            this.txt_BinPath = new WinCtls.MyBaseTextBox();
            this.lbl_FileText = new WinCtls.MyLable();
            this.myPanel3 = new WinCtls.MyPanel();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.btn_Ok = new WinCtls.MyBaseButton();
            this.status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel2.Border3DStyle = WinCtls.MyPanel.BorderMode.Rect;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel2.BorderWith = 0F;
            this.myPanel2.Controls.Add(this.myPanel1);
            this.myPanel2.Controls.Add(this.myPanel3);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(459, 131);
            this.myPanel2.TabIndex = 1;
            // 
            // myPanel1
            // 
            this.myPanel1.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel1.Border3DStyle = WinCtls.MyPanel.BorderMode.Sunken;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.lbl_Proess);
            this.myPanel1.Controls.Add(this.pBar);
            this.myPanel1.Controls.Add(this.btn_BinPath);
            this.myPanel1.Controls.Add(this.txt_BinPath);
            this.myPanel1.Controls.Add(this.lbl_FileText);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(366, 131);
            this.myPanel1.TabIndex = 1;
            // 
            // lbl_Proess
            // 
            this.lbl_Proess.AutoSize = true;
            this.lbl_Proess.ForeColor = System.Drawing.Color.Silver;
            this.lbl_Proess.Location = new System.Drawing.Point(6, 83);
            this.lbl_Proess.Name = "lbl_Proess";
            this.lbl_Proess.Size = new System.Drawing.Size(65, 12);
            this.lbl_Proess.TabIndex = 20;
            this.lbl_Proess.Text = "升级进度：";
            this.lbl_Proess.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // pBar
            // 
            this.pBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.pBar.ForeColor = System.Drawing.Color.Red;
            this.pBar.Location = new System.Drawing.Point(72, 79);
            this.pBar.Name = "pBar";
            this.pBar.ProgressBarBlockSpace = 0;
            this.pBar.ProgressBarBoderStyle = WinCtls.TProgressBarBorderStyle.Sunken;
            this.pBar.ProgressBarFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(175)))), ((int)(((byte)(239)))));
            this.pBar.ProgressBarPercent = false;
            this.pBar.ProgressBarStr = "";
            this.pBar.Size = new System.Drawing.Size(283, 21);
            this.pBar.TabIndex = 19;
            // 
            // btn_BinPath
            // 
            this.btn_BinPath.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_BinPath.Image = ((System.Drawing.Image)(resources.GetObject("btn_BinPath.Image")));
            this.btn_BinPath.Location = new System.Drawing.Point(332, 30);
            this.btn_BinPath.Name = "btn_BinPath";
            this.btn_BinPath.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_BinPath.ShowNice = true;
            this.btn_BinPath.Size = new System.Drawing.Size(23, 23);
            this.btn_BinPath.TabIndex = 15;
            this.btn_BinPath.TriColor = System.Drawing.Color.White;
            this.btn_BinPath.TriRight = 4F;
            this.btn_BinPath.UseVisualStyleBackColor = true;
            this.btn_BinPath.Click += new System.EventHandler(this.btn_BinPath_Click);
            // 
            // txt_BinPath
            // 
            this.txt_BinPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.txt_BinPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_BinPath.ForeColor = System.Drawing.Color.Silver;
            this.txt_BinPath.InputTypeSet = WinCtls.MyBaseTextBox.Inputtype.Normal;
            this.txt_BinPath.Location = new System.Drawing.Point(72, 31);
            this.txt_BinPath.Name = "txt_BinPath";
            this.txt_BinPath.ReadOnly = true;
            this.txt_BinPath.Size = new System.Drawing.Size(259, 21);
            this.txt_BinPath.TabIndex = 14;
            this.txt_BinPath.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_BinPath.WaterText = "";
            // 
            // lbl_FileText
            // 
            this.lbl_FileText.AutoSize = true;
            this.lbl_FileText.ForeColor = System.Drawing.Color.Silver;
            this.lbl_FileText.Location = new System.Drawing.Point(6, 34);
            this.lbl_FileText.Name = "lbl_FileText";
            this.lbl_FileText.Size = new System.Drawing.Size(65, 12);
            this.lbl_FileText.TabIndex = 13;
            this.lbl_FileText.Text = "升级文件：";
            this.lbl_FileText.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myPanel3
            // 
            this.myPanel3.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel3.Border3DStyle = WinCtls.MyPanel.BorderMode.Sunken;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.btn_Close);
            this.myPanel3.Controls.Add(this.btn_Ok);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel3.Location = new System.Drawing.Point(366, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(93, 131);
            this.myPanel3.TabIndex = 2;
            // 
            // btn_Close
            // 
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Close.ForeColor = System.Drawing.Color.Silver;
            this.btn_Close.Location = new System.Drawing.Point(6, 77);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(80, 23);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TriColor = System.Drawing.Color.White;
            this.btn_Close.TriRight = 4F;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Ok.ForeColor = System.Drawing.Color.Silver;
            this.btn_Ok.Location = new System.Drawing.Point(6, 30);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = WinCtls.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(80, 23);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "开始升级";
            this.btn_Ok.TriColor = System.Drawing.Color.White;
            this.btn_Ok.TriRight = 4F;
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.status.Location = new System.Drawing.Point(0, 400);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(474, 22);
            this.status.TabIndex = 24;
            this.status.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 17);
            this.toolStripStatusLabel1.Text = "FOR UART";
            // 
            // UpdateFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.ClientSize = new System.Drawing.Size(459, 131);
            this.ControlBox = false;
            this.Controls.Add(this.status);
            this.Controls.Add(this.myPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固件升级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateFrm_FormClosing);
            this.Load += new System.EventHandler(this.UpdateFrm_Load);
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myPanel3.ResumeLayout(false);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinCtls.MyPanel myPanel2;
        private WinCtls.MyPanel myPanel1;
        private WinCtls.MyLable lbl_Proess;
        private WinCtls.MyProgressBar pBar;
        private WinCtls.MyBaseButton btn_BinPath;
        private WinCtls.MyBaseTextBox txt_BinPath;
        private WinCtls.MyLable lbl_FileText;
        private WinCtls.MyPanel myPanel3;
        private WinCtls.MyBaseButton btn_Close;
        private WinCtls.MyBaseButton btn_Ok;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
