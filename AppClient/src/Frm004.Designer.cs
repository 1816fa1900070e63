using DevOpt;
namespace AppClient
{
    partial class Frm004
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
            this.pnl_G = new WinCtls.MyPanel();
            this.lbl_Qx = new WinCtls.MyLable();
            this.myLable16 = new WinCtls.MyLable();
            this.myLable12 = new WinCtls.MyLable();
            this.tm_Gain = new WinCtls.MyTimer();
            this.Menu_Fc = new WinCtls.MyContextMenuStrip();
            this.ts_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_0_2_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_1_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_1_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_2_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_2_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_1_2_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_2_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_2_3_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_2_3_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_2_3_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_3_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_3_8_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_3_8_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_3_8_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tm_Delay = new WinCtls.MyTimer();
            this.pMenu_Delay = new WinCtls.MyContextMenuStrip();
            this.ts_ms = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_cm = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_inch = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_G.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).BeginInit();
            this.Menu_Fc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Delay)).BeginInit();
            this.pMenu_Delay.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_G
            // 
            this.pnl_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl_G.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl_G.Border3DStyle = WinCtls.MyPanel.BorderMode.Flat;
            this.pnl_G.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_G.Controls.Add(this.lbl_Qx);
            this.pnl_G.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_G.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(70)))), ((int)(((byte)(191)))));
            this.pnl_G.GlassPosition = 0F;
            this.pnl_G.Location = new System.Drawing.Point(1, 1);
            this.pnl_G.MouseWheelScroll = true;
            this.pnl_G.Name = "pnl_G";
            this.pnl_G.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_G.ShowGlass = false;
            this.pnl_G.Size = new System.Drawing.Size(1060, 219);
            this.pnl_G.TabIndex = 99;
            // 
            // lbl_Qx
            // 
            this.lbl_Qx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.lbl_Qx.BorderColor = System.Drawing.Color.DarkGray;
            this.lbl_Qx.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.lbl_Qx.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Qx.Location = new System.Drawing.Point(722, 29);
            this.lbl_Qx.Name = "lbl_Qx";
            this.lbl_Qx.Size = new System.Drawing.Size(213, 155);
            this.lbl_Qx.TabIndex = 86;
            this.lbl_Qx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Qx.TextStyle = WinCtls.TextStyle.Bold;
            // 
            // myLable16
            // 
            this.myLable16.BackColor = System.Drawing.Color.Transparent;
            this.myLable16.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable16.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable16.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable16.Location = new System.Drawing.Point(0, 0);
            this.myLable16.Name = "myLable16";
            this.myLable16.Size = new System.Drawing.Size(1, 220);
            this.myLable16.TabIndex = 106;
            this.myLable16.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable12
            // 
            this.myLable12.BackColor = System.Drawing.Color.Transparent;
            this.myLable12.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable12.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable12.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable12.Location = new System.Drawing.Point(1, 0);
            this.myLable12.Name = "myLable12";
            this.myLable12.Size = new System.Drawing.Size(1060, 1);
            this.myLable12.TabIndex = 100;
            this.myLable12.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // tm_Gain
            // 
            this.tm_Gain.Channel = null;
            this.tm_Gain.EqIndex = 0;
            this.tm_Gain.HlpfType = "0";
            this.tm_Gain.Interval = 200D;
            this.tm_Gain.SynchronizingObject = this;
            this.tm_Gain.Tag = null;
            this.tm_Gain.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Gain_Elapsed);
            // 
            // Menu_Fc
            // 
            this.Menu_Fc.Arrow = System.Drawing.Color.Black;
            this.Menu_Fc.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.Menu_Fc.BackRadius = 4;
            this.Menu_Fc.Base = System.Drawing.Color.LightGray;
            this.Menu_Fc.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.Menu_Fc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Menu_Fc.Fore = System.Drawing.Color.LightGray;
            this.Menu_Fc.HoverFore = System.Drawing.Color.White;
            this.Menu_Fc.ItemAnamorphosis = false;
            this.Menu_Fc.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Menu_Fc.ItemBorderShow = true;
            this.Menu_Fc.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.Menu_Fc.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.Menu_Fc.ItemRadius = 4;
            this.Menu_Fc.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.Menu_Fc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_0,
            this.ts_0_1,
            this.ts_0_2,
            this.ts_1_1,
            this.ts_1_2,
            this.ts_2_3,
            this.ts_3_8});
            this.Menu_Fc.ItemSplitter = System.Drawing.Color.Black;
            this.Menu_Fc.Name = "Menu";
            this.Menu_Fc.RadiusStyle = WinCtls.RoundStyle.None;
            this.Menu_Fc.ShowImageMargin = false;
            this.Menu_Fc.Size = new System.Drawing.Size(76, 158);
            this.Menu_Fc.TitleAnamorphosis = true;
            this.Menu_Fc.TitleColor = System.Drawing.Color.Black;
            this.Menu_Fc.TitleRadius = 4;
            this.Menu_Fc.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ts_0
            // 
            this.ts_0.Name = "ts_0";
            this.ts_0.Size = new System.Drawing.Size(75, 22);
            this.ts_0.Text = "OFF";
            this.ts_0.Click += new System.EventHandler(this.ts_0_Click);
            // 
            // ts_0_1
            // 
            this.ts_0_1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_0_1_7,
            this.ts_0_1_4,
            this.ts_0_1_6,
            this.ts_0_1_2,
            this.ts_0_1_3,
            this.ts_0_1_1});
            this.ts_0_1.Name = "ts_0_1";
            this.ts_0_1.Size = new System.Drawing.Size(75, 22);
            this.ts_0_1.Text = "前左";
            // 
            // ts_0_1_7
            // 
            this.ts_0_1_7.Name = "ts_0_1_7";
            this.ts_0_1_7.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_7.Tag = "5";
            this.ts_0_1_7.Text = "全频";
            // 
            // ts_0_1_4
            // 
            this.ts_0_1_4.Name = "ts_0_1_4";
            this.ts_0_1_4.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_4.Tag = "3";
            this.ts_0_1_4.Text = "高频";
            // 
            // ts_0_1_6
            // 
            this.ts_0_1_6.Name = "ts_0_1_6";
            this.ts_0_1_6.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_6.Tag = "4";
            this.ts_0_1_6.Text = "中高频";
            // 
            // ts_0_1_2
            // 
            this.ts_0_1_2.Name = "ts_0_1_2";
            this.ts_0_1_2.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_2.Tag = "1";
            this.ts_0_1_2.Text = "中频";
            // 
            // ts_0_1_3
            // 
            this.ts_0_1_3.Name = "ts_0_1_3";
            this.ts_0_1_3.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_3.Tag = "2";
            this.ts_0_1_3.Text = "中低频";
            // 
            // ts_0_1_1
            // 
            this.ts_0_1_1.Name = "ts_0_1_1";
            this.ts_0_1_1.Size = new System.Drawing.Size(112, 22);
            this.ts_0_1_1.Tag = "0";
            this.ts_0_1_1.Text = "低频";
            // 
            // ts_0_2
            // 
            this.ts_0_2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_0_2_7,
            this.ts_0_2_4,
            this.ts_0_2_6,
            this.ts_0_2_2,
            this.ts_0_2_3,
            this.ts_0_2_1});
            this.ts_0_2.Name = "ts_0_2";
            this.ts_0_2.Size = new System.Drawing.Size(75, 22);
            this.ts_0_2.Text = "前右";
            // 
            // ts_0_2_7
            // 
            this.ts_0_2_7.Name = "ts_0_2_7";
            this.ts_0_2_7.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_7.Tag = "5";
            this.ts_0_2_7.Text = "全频";
            // 
            // ts_0_2_4
            // 
            this.ts_0_2_4.Name = "ts_0_2_4";
            this.ts_0_2_4.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_4.Tag = "3";
            this.ts_0_2_4.Text = "高频";
            // 
            // ts_0_2_6
            // 
            this.ts_0_2_6.Name = "ts_0_2_6";
            this.ts_0_2_6.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_6.Tag = "4";
            this.ts_0_2_6.Text = "中高频";
            // 
            // ts_0_2_2
            // 
            this.ts_0_2_2.Name = "ts_0_2_2";
            this.ts_0_2_2.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_2.Tag = "1";
            this.ts_0_2_2.Text = "中频";
            // 
            // ts_0_2_3
            // 
            this.ts_0_2_3.Name = "ts_0_2_3";
            this.ts_0_2_3.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_3.Tag = "2";
            this.ts_0_2_3.Text = "中低频";
            // 
            // ts_0_2_1
            // 
            this.ts_0_2_1.Name = "ts_0_2_1";
            this.ts_0_2_1.Size = new System.Drawing.Size(112, 22);
            this.ts_0_2_1.Tag = "0";
            this.ts_0_2_1.Text = "低频";
            // 
            // ts_1_1
            // 
            this.ts_1_1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_1_1_7,
            this.ts_1_1_4,
            this.ts_1_1_1});
            this.ts_1_1.Name = "ts_1_1";
            this.ts_1_1.Size = new System.Drawing.Size(75, 22);
            this.ts_1_1.Text = "后左";
            // 
            // ts_1_1_7
            // 
            this.ts_1_1_7.Name = "ts_1_1_7";
            this.ts_1_1_7.Size = new System.Drawing.Size(100, 22);
            this.ts_1_1_7.Tag = "5";
            this.ts_1_1_7.Text = "全频";
            // 
            // ts_1_1_4
            // 
            this.ts_1_1_4.Name = "ts_1_1_4";
            this.ts_1_1_4.Size = new System.Drawing.Size(100, 22);
            this.ts_1_1_4.Tag = "3";
            this.ts_1_1_4.Text = "高频";
            // 
            // ts_1_1_1
            // 
            this.ts_1_1_1.Name = "ts_1_1_1";
            this.ts_1_1_1.Size = new System.Drawing.Size(100, 22);
            this.ts_1_1_1.Tag = "0";
            this.ts_1_1_1.Text = "低频";
            // 
            // ts_1_2
            // 
            this.ts_1_2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_1_2_7,
            this.ts_1_2_4,
            this.ts_1_2_1});
            this.ts_1_2.Name = "ts_1_2";
            this.ts_1_2.Size = new System.Drawing.Size(75, 22);
            this.ts_1_2.Text = "后右";
            // 
            // ts_1_2_7
            // 
            this.ts_1_2_7.Name = "ts_1_2_7";
            this.ts_1_2_7.Size = new System.Drawing.Size(100, 22);
            this.ts_1_2_7.Tag = "5";
            this.ts_1_2_7.Text = "全频";
            // 
            // ts_1_2_4
            // 
            this.ts_1_2_4.Name = "ts_1_2_4";
            this.ts_1_2_4.Size = new System.Drawing.Size(100, 22);
            this.ts_1_2_4.Tag = "3";
            this.ts_1_2_4.Text = "高频";
            // 
            // ts_1_2_1
            // 
            this.ts_1_2_1.Name = "ts_1_2_1";
            this.ts_1_2_1.Size = new System.Drawing.Size(100, 22);
            this.ts_1_2_1.Tag = "0";
            this.ts_1_2_1.Text = "低频";
            // 
            // ts_2_3
            // 
            this.ts_2_3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_2_3_7,
            this.ts_2_3_4,
            this.ts_2_3_1});
            this.ts_2_3.Name = "ts_2_3";
            this.ts_2_3.Size = new System.Drawing.Size(75, 22);
            this.ts_2_3.Text = "中置";
            // 
            // ts_2_3_7
            // 
            this.ts_2_3_7.Name = "ts_2_3_7";
            this.ts_2_3_7.Size = new System.Drawing.Size(100, 22);
            this.ts_2_3_7.Tag = "5";
            this.ts_2_3_7.Text = "全频";
            // 
            // ts_2_3_4
            // 
            this.ts_2_3_4.Name = "ts_2_3_4";
            this.ts_2_3_4.Size = new System.Drawing.Size(100, 22);
            this.ts_2_3_4.Tag = "3";
            this.ts_2_3_4.Text = "高频";
            // 
            // ts_2_3_1
            // 
            this.ts_2_3_1.Name = "ts_2_3_1";
            this.ts_2_3_1.Size = new System.Drawing.Size(100, 22);
            this.ts_2_3_1.Tag = "0";
            this.ts_2_3_1.Text = "低频";
            // 
            // ts_3_8
            // 
            this.ts_3_8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_3_8_3,
            this.ts_3_8_1,
            this.ts_3_8_2});
            this.ts_3_8.Name = "ts_3_8";
            this.ts_3_8.Size = new System.Drawing.Size(75, 22);
            this.ts_3_8.Text = "超低";
            // 
            // ts_3_8_3
            // 
            this.ts_3_8_3.Name = "ts_3_8_3";
            this.ts_3_8_3.Size = new System.Drawing.Size(112, 22);
            this.ts_3_8_3.Tag = "2";
            this.ts_3_8_3.Text = "超低";
            // 
            // ts_3_8_1
            // 
            this.ts_3_8_1.Name = "ts_3_8_1";
            this.ts_3_8_1.Size = new System.Drawing.Size(112, 22);
            this.ts_3_8_1.Tag = "0";
            this.ts_3_8_1.Text = "左超低";
            // 
            // ts_3_8_2
            // 
            this.ts_3_8_2.Name = "ts_3_8_2";
            this.ts_3_8_2.Size = new System.Drawing.Size(112, 22);
            this.ts_3_8_2.Tag = "1";
            this.ts_3_8_2.Text = "右超低";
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
            // pMenu_Delay
            // 
            this.pMenu_Delay.Arrow = System.Drawing.Color.Black;
            this.pMenu_Delay.AutoSize = false;
            this.pMenu_Delay.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pMenu_Delay.BackRadius = 4;
            this.pMenu_Delay.Base = System.Drawing.Color.LightGray;
            this.pMenu_Delay.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_Delay.Fore = System.Drawing.Color.LightGray;
            this.pMenu_Delay.HoverFore = System.Drawing.Color.White;
            this.pMenu_Delay.ItemAnamorphosis = false;
            this.pMenu_Delay.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu_Delay.ItemBorderShow = true;
            this.pMenu_Delay.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_Delay.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_Delay.ItemRadius = 4;
            this.pMenu_Delay.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Delay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_ms,
            this.ts_cm,
            this.ts_inch});
            this.pMenu_Delay.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.pMenu_Delay.Name = "pMenu";
            this.pMenu_Delay.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Delay.ShowImageMargin = false;
            this.pMenu_Delay.Size = new System.Drawing.Size(77, 73);
            this.pMenu_Delay.TitleAnamorphosis = true;
            this.pMenu_Delay.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.pMenu_Delay.TitleRadius = 4;
            this.pMenu_Delay.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ts_ms
            // 
            this.ts_ms.AutoSize = false;
            this.ts_ms.Name = "ts_ms";
            this.ts_ms.Size = new System.Drawing.Size(76, 22);
            this.ts_ms.Text = "毫秒";
            // 
            // ts_cm
            // 
            this.ts_cm.AutoSize = false;
            this.ts_cm.Name = "ts_cm";
            this.ts_cm.Size = new System.Drawing.Size(76, 22);
            this.ts_cm.Text = "厘米";
            // 
            // ts_inch
            // 
            this.ts_inch.AutoSize = false;
            this.ts_inch.Name = "ts_inch";
            this.ts_inch.Size = new System.Drawing.Size(76, 22);
            this.ts_inch.Text = "英寸";
            // 
            // Frm004
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1061, 220);
            this.Controls.Add(this.pnl_G);
            this.Controls.Add(this.myLable12);
            this.Controls.Add(this.myLable16);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm004";
            this.Text = "Frm004";
            this.Resize += new System.EventHandler(this.Frm004_Resize);
            this.pnl_G.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).EndInit();
            this.Menu_Fc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tm_Delay)).EndInit();
            this.pMenu_Delay.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private WinCtls.MyTimer tm_Gain;
        private WinCtls.MyPanel pnl_G;
        private WinCtls.MyLable myLable12;
        private WinCtls.MyLable myLable16;
        private WinCtls.MyContextMenuStrip Menu_Fc;
        private System.Windows.Forms.ToolStripMenuItem ts_0;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_7;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_4;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_6;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_3;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_7;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_4;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_6;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_3;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_7;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_4;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_7;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_4;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_1;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_7;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_4;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_1;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_3;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_1;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_2;
        private WinCtls.MyTimer tm_Delay;
        private WinCtls.MyLable lbl_Qx;
        private WinCtls.MyContextMenuStrip pMenu_Delay;
        private System.Windows.Forms.ToolStripMenuItem ts_ms;
        private System.Windows.Forms.ToolStripMenuItem ts_cm;
        private System.Windows.Forms.ToolStripMenuItem ts_inch;

    }
}
