namespace AppClient
{
    partial class Frm011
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
            this.pnl_Car = new System.Windows.Forms.Panel();
            this.lbl_Title = new WinCtls.MyLable();
            this.lbl_Unit = new WinCtls.MyLable();
            this.lbl_Off = new WinCtls.MyLable();
            this.tm_Delay = new WinCtls.MyTimer();
            this.pnl_Car.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Delay)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Car
            // 
            this.pnl_Car.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Car.Controls.Add(this.lbl_Title);
            this.pnl_Car.Controls.Add(this.lbl_Unit);
            this.pnl_Car.Controls.Add(this.lbl_Off);
            this.pnl_Car.Location = new System.Drawing.Point(0, 0);
            this.pnl_Car.Name = "pnl_Car";
            this.pnl_Car.Size = new System.Drawing.Size(1278, 634);
            this.pnl_Car.TabIndex = 0;
            this.pnl_Car.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Car_Paint);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Title.Location = new System.Drawing.Point(300, 20);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(60, 19);
            this.lbl_Title.TabIndex = 1;
            this.lbl_Title.Text = "延时联调";
            this.lbl_Title.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.AutoSize = true;
            this.lbl_Unit.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Unit.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Unit.Location = new System.Drawing.Point(1000, 24);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(65, 12);
            this.lbl_Unit.TabIndex = 2;
            this.lbl_Unit.Text = "延时 (毫秒)";
            this.lbl_Unit.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Off
            // 
            this.lbl_Off.AutoSize = true;
            this.lbl_Off.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Off.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Off.Location = new System.Drawing.Point(40, 50);
            this.lbl_Off.Name = "lbl_Off";
            this.lbl_Off.Size = new System.Drawing.Size(29, 12);
            this.lbl_Off.TabIndex = 3;
            this.lbl_Off.Text = "关闭";
            this.lbl_Off.TextStyle = WinCtls.TextStyle.None;
            // 
            // tm_Delay
            // 
            this.tm_Delay.Channel = null;
            this.tm_Delay.EqIndex = 0;
            this.tm_Delay.HlpfType = "0";
            this.tm_Delay.Interval = 200D;
            this.tm_Delay.SynchronizingObject = this;
            this.tm_Delay.Tag = null;
            this.tm_Delay.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Delay_Elapsed);
            // 
            // Frm011
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(1278, 634);
            this.Controls.Add(this.pnl_Car);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm011";
            this.Text = "Frm011";
            this.pnl_Car.ResumeLayout(false);
            this.pnl_Car.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Delay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Car;
        private WinCtls.MyLable lbl_Title;
        private WinCtls.MyLable lbl_Unit;
        private WinCtls.MyLable lbl_Off;
        private WinCtls.MyTimer tm_Delay;
    }
}
