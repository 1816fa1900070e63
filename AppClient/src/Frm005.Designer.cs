namespace AppClient
{
    partial class Frm005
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
            this.pnl_Mix = new System.Windows.Forms.Panel();
            this.lbl_Title = new WinCtls.MyLable();
            this.lbl_Out = new WinCtls.MyLable();
            this.lbl_In = new WinCtls.MyLable();
            this.mix_In = new AppClient.MixControl();
            this.tm_Mix = new WinCtls.MyTimer();
            this.pnl_Mix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mix_In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Mix)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Mix
            // 
            this.pnl_Mix.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Mix.Controls.Add(this.lbl_Title);
            this.pnl_Mix.Controls.Add(this.lbl_Out);
            this.pnl_Mix.Controls.Add(this.lbl_In);
            this.pnl_Mix.Controls.Add(this.mix_In);
            this.pnl_Mix.Location = new System.Drawing.Point(0, 0);
            this.pnl_Mix.Name = "pnl_Mix";
            this.pnl_Mix.Size = new System.Drawing.Size(1278, 634);
            this.pnl_Mix.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Title.Location = new System.Drawing.Point(290, 10);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(60, 19);
            this.lbl_Title.TabIndex = 1;
            this.lbl_Title.Text = "混音混频";
            this.lbl_Title.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Out
            // 
            this.lbl_Out.AutoSize = true;
            this.lbl_Out.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Out.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Out.Location = new System.Drawing.Point(20, 14);
            this.lbl_Out.Name = "lbl_Out";
            this.lbl_Out.Size = new System.Drawing.Size(53, 12);
            this.lbl_Out.TabIndex = 2;
            this.lbl_Out.Text = "输出通道";
            this.lbl_Out.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_In
            // 
            this.lbl_In.AutoSize = true;
            this.lbl_In.BackColor = System.Drawing.Color.Transparent;
            this.lbl_In.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_In.Location = new System.Drawing.Point(220, 14);
            this.lbl_In.Name = "lbl_In";
            this.lbl_In.Size = new System.Drawing.Size(53, 12);
            this.lbl_In.TabIndex = 3;
            this.lbl_In.Text = "输入通道";
            this.lbl_In.TextStyle = WinCtls.TextStyle.None;
            // 
            // mix_In
            // 
            this.mix_In.BackColor = System.Drawing.Color.Transparent;
            this.mix_In.Location = new System.Drawing.Point(220, 40);
            this.mix_In.Name = "mix_In";
            this.mix_In.Size = new System.Drawing.Size(53, 438);
            this.mix_In.TabIndex = 4;
            this.mix_In.TabStop = false;
            this.mix_In.ItemClick += new System.EventHandler(this.mix_In_ItemClick);
            // 
            // tm_Mix
            // 
            this.tm_Mix.Channel = null;
            this.tm_Mix.EqIndex = 0;
            this.tm_Mix.HlpfType = "0";
            this.tm_Mix.Interval = 200D;
            this.tm_Mix.SynchronizingObject = this;
            this.tm_Mix.Tag = null;
            this.tm_Mix.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Mix_Elapsed);
            // 
            // Frm005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(1278, 634);
            this.Controls.Add(this.pnl_Mix);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm005";
            this.Text = "Frm005";
            this.pnl_Mix.ResumeLayout(false);
            this.pnl_Mix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mix_In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Mix)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Mix;
        private WinCtls.MyLable lbl_Title;
        private WinCtls.MyLable lbl_Out;
        private WinCtls.MyLable lbl_In;
        private AppClient.MixControl mix_In;
        private WinCtls.MyTimer tm_Mix;
    }
}
