namespace AppClient
{
    partial class Frm003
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

        private void InitializeComponent()
        {
            this.pMenu_Type = new WinCtls.MyContextMenuStrip();
            this.ButterWorth = new System.Windows.Forms.ToolStripMenuItem();
            this.Bessel = new System.Windows.Forms.ToolStripMenuItem();
            this.Linkwitz = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Solpe = new WinCtls.MyContextMenuStrip();
            this.myPanel1 = new WinCtls.MyPanel();
            this.myLine6 = new WinCtls.MyLine();
            this.pnl_Save = new System.Windows.Forms.Panel();
            this.p_4 = new WinCtls.MyBaseButton();
            this.p_5 = new WinCtls.MyBaseButton();
            this.p_7 = new WinCtls.MyBaseButton();
            this.p_3 = new WinCtls.MyBaseButton();
            this.p_2 = new WinCtls.MyBaseButton();
            this.p_6 = new WinCtls.MyBaseButton();
            this.pnl_Load = new System.Windows.Forms.Panel();
            this.l_5 = new WinCtls.MyBaseButton();
            this.l_7 = new WinCtls.MyBaseButton();
            this.l_4 = new WinCtls.MyBaseButton();
            this.l_3 = new WinCtls.MyBaseButton();
            this.l_2 = new WinCtls.MyBaseButton();
            this.l_6 = new WinCtls.MyBaseButton();
            this.myLable4 = new WinCtls.MyLable();
            this.myLable3 = new WinCtls.MyLable();
            this.myLable23 = new WinCtls.MyLable();
            this.myPanel5 = new WinCtls.MyPanel();
            this.upTxt_3 = new UpDownText();
            this.myLable1 = new WinCtls.MyLable();
            this.upTxt_2 = new UpDownText();
            this.upTxt_1 = new UpDownText();
            this.upTxt_0 = new UpDownText();
            this.myLable6 = new WinCtls.MyLable();
            this.myLable8 = new WinCtls.MyLable();
            this.myLable7 = new WinCtls.MyLable();
            this.myLable20 = new WinCtls.MyLable();
            this.myPanel2 = new WinCtls.MyPanel();
            this.TimeOn = new UpDownText();
            this.myLine3 = new WinCtls.MyLine();
            this.myLable22 = new WinCtls.MyLable();
            this.upTxt_Ng = new UpDownText();
            this.myLable21 = new WinCtls.MyLable();
            this.myLable2 = new WinCtls.MyLable();
            this.myPanel4 = new WinCtls.MyPanel();
            this.btn_Geq = new WinCtls.MyBaseButton();
            this.btn_Peq = new WinCtls.MyBaseButton();
            this.btn_Bypass = new WinCtls.MyBaseButton();
            this.btn_Reset = new WinCtls.MyBaseButton();
            this.myLable5 = new WinCtls.MyLable();
            this.myPanel3 = new WinCtls.MyPanel();
            this.lbl_Qx = new WinCtls.MyLable();
            this.solpe_L = new WinCtls.MyBaseButton();
            this.type_L = new WinCtls.MyBaseButton();
            this.upTxt_L = new UpDownText();
            this.solpe_H = new WinCtls.MyBaseButton();
            this.type_H = new WinCtls.MyBaseButton();
            this.upTxt_H = new UpDownText();
            this.myLine5 = new WinCtls.MyLine();
            this.myLable18 = new WinCtls.MyLable();
            this.myLable17 = new WinCtls.MyLable();
            this.myLable16 = new WinCtls.MyLable();
            this.myLable15 = new WinCtls.MyLable();
            this.myLable14 = new WinCtls.MyLable();
            this.myLable13 = new WinCtls.MyLable();
            this.myLable12 = new WinCtls.MyLable();
            this.myLable11 = new WinCtls.MyLable();
            this.tm_Booster = new WinCtls.MyTimer();
            this.tmHlp = new WinCtls.MyTimer();
            this.tm_Rem = new WinCtls.MyTimer();
            this.pMenu_Type.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine6)).BeginInit();
            this.pnl_Save.SuspendLayout();
            this.pnl_Load.SuspendLayout();
            this.myPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_0)).BeginInit();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).BeginInit();
            this.myPanel4.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Booster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Rem)).BeginInit();
            this.SuspendLayout();
            // 
            // pMenu_Type
            // 
            this.pMenu_Type.Arrow = System.Drawing.Color.Black;
            this.pMenu_Type.AutoSize = false;
            this.pMenu_Type.Back = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pMenu_Type.BackRadius = 4;
            this.pMenu_Type.Base = System.Drawing.Color.LightGray;
            this.pMenu_Type.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_Type.Fore = System.Drawing.Color.LightGray;
            this.pMenu_Type.HoverFore = System.Drawing.Color.White;
            this.pMenu_Type.ItemAnamorphosis = false;
            this.pMenu_Type.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu_Type.ItemBorderShow = true;
            this.pMenu_Type.ItemHover = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Type.ItemPressed = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Type.ItemRadius = 4;
            this.pMenu_Type.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Type.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButterWorth,
            this.Bessel,
            this.Linkwitz});
            this.pMenu_Type.ItemSplitter = System.Drawing.Color.FromArgb(20, 20, 20);
            this.pMenu_Type.Name = "pMenu";
            this.pMenu_Type.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Type.ShowImageMargin = false;
            this.pMenu_Type.Size = new System.Drawing.Size(102, 72);
            this.pMenu_Type.TitleAnamorphosis = true;
            this.pMenu_Type.TitleColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.pMenu_Type.TitleRadius = 4;
            this.pMenu_Type.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ButterWorth
            // 
            this.ButterWorth.AutoSize = false;
            this.ButterWorth.Name = "ButterWorth";
            this.ButterWorth.Size = new System.Drawing.Size(101, 22);
            this.ButterWorth.Text = "ButterWorth";
            // 
            // Bessel
            // 
            this.Bessel.AutoSize = false;
            this.Bessel.Name = "Bessel";
            this.Bessel.Size = new System.Drawing.Size(101, 22);
            this.Bessel.Text = "Bessel";
            // 
            // Linkwitz
            // 
            this.Linkwitz.AutoSize = false;
            this.Linkwitz.Name = "Linkwitz";
            this.Linkwitz.Size = new System.Drawing.Size(101, 22);
            this.Linkwitz.Text = "Linkwitz";
            // 
            // pMenu_Solpe
            // 
            this.pMenu_Solpe.Arrow = System.Drawing.Color.Black;
            this.pMenu_Solpe.AutoSize = false;
            this.pMenu_Solpe.Back = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pMenu_Solpe.BackRadius = 4;
            this.pMenu_Solpe.Base = System.Drawing.Color.LightGray;
            this.pMenu_Solpe.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_Solpe.Fore = System.Drawing.Color.LightGray;
            this.pMenu_Solpe.HoverFore = System.Drawing.Color.White;
            this.pMenu_Solpe.ItemAnamorphosis = false;
            this.pMenu_Solpe.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu_Solpe.ItemBorderShow = true;
            this.pMenu_Solpe.ItemHover = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Solpe.ItemPressed = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Solpe.ItemRadius = 4;
            this.pMenu_Solpe.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Solpe.ItemSplitter = System.Drawing.Color.FromArgb(20, 20, 20);
            this.pMenu_Solpe.Name = "pMenu";
            this.pMenu_Solpe.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Solpe.ShowImageMargin = false;
            this.pMenu_Solpe.Size = new System.Drawing.Size(102, 72);
            this.pMenu_Solpe.TitleAnamorphosis = true;
            this.pMenu_Solpe.TitleColor = System.Drawing.Color.DarkGray;
            this.pMenu_Solpe.TitleRadius = 4;
            this.pMenu_Solpe.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel1.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel1.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel1.Controls.Add(this.myLine6);
            this.myPanel1.Controls.Add(this.pnl_Save);
            this.myPanel1.Controls.Add(this.pnl_Load);
            this.myPanel1.Controls.Add(this.myLable4);
            this.myPanel1.Controls.Add(this.myLable3);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.GlassAlpha = 80;
            this.myPanel1.GlassColor = System.Drawing.Color.FromArgb(11, 70, 191);
            this.myPanel1.GlassPosition = 0F;
            this.myPanel1.Location = new System.Drawing.Point(0, 453);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Radius = 8;
            this.myPanel1.ShowGlass = false;
            this.myPanel1.Size = new System.Drawing.Size(217, 181);
            this.myPanel1.TabIndex = 94;
            // 
            // myLine6
            // 
            this.myLine6.BackColor = System.Drawing.Color.Transparent;
            this.myLine6.InnerColor = System.Drawing.Color.FromArgb(100, 80, 80, 80);
            this.myLine6.LineColor = System.Drawing.Color.Black;
            this.myLine6.Location = new System.Drawing.Point(11, 89);
            this.myLine6.Name = "myLine6";
            this.myLine6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine6.Size = new System.Drawing.Size(190, 3);
            this.myLine6.TabIndex = 96;
            this.myLine6.TabStop = false;
            // 
            // pnl_Save
            // 
            this.pnl_Save.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Save.Controls.Add(this.p_4);
            this.pnl_Save.Controls.Add(this.p_5);
            this.pnl_Save.Controls.Add(this.p_7);
            this.pnl_Save.Controls.Add(this.p_3);
            this.pnl_Save.Controls.Add(this.p_2);
            this.pnl_Save.Controls.Add(this.p_6);
            this.pnl_Save.Location = new System.Drawing.Point(0, 22);
            this.pnl_Save.Name = "pnl_Save";
            this.pnl_Save.Size = new System.Drawing.Size(217, 70);
            this.pnl_Save.TabIndex = 51;
            // 
            // p_4
            // 
            this.p_4.BackColor = System.Drawing.Color.Transparent;
            this.p_4.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_4.ForeColor = System.Drawing.Color.DarkGray;
            this.p_4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_4.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_4.Location = new System.Drawing.Point(146, 6);
            this.p_4.Name = "p_4";
            this.p_4.Par = null;
            this.p_4.Radius = 2;
            this.p_4.ShowNice = true;
            this.p_4.Size = new System.Drawing.Size(62, 25);
            this.p_4.TabIndex = 85;
            this.p_4.TabStop = false;
            this.p_4.TagEx = null;
            this.p_4.Text = "3";
            this.p_4.TriColor = System.Drawing.Color.White;
            this.p_4.TriRight = 4F;
            this.p_4.UseVisualStyleBackColor = false;
            // 
            // p_5
            // 
            this.p_5.BackColor = System.Drawing.Color.Transparent;
            this.p_5.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_5.ForeColor = System.Drawing.Color.DarkGray;
            this.p_5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_5.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_5.Location = new System.Drawing.Point(9, 37);
            this.p_5.Name = "p_5";
            this.p_5.Par = null;
            this.p_5.Radius = 2;
            this.p_5.ShowNice = true;
            this.p_5.Size = new System.Drawing.Size(63, 25);
            this.p_5.TabIndex = 86;
            this.p_5.TabStop = false;
            this.p_5.TagEx = null;
            this.p_5.Text = "4";
            this.p_5.TriColor = System.Drawing.Color.White;
            this.p_5.TriRight = 4F;
            this.p_5.UseVisualStyleBackColor = false;
            // 
            // p_7
            // 
            this.p_7.BackColor = System.Drawing.Color.Transparent;
            this.p_7.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_7.ForeColor = System.Drawing.Color.DarkGray;
            this.p_7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_7.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_7.Location = new System.Drawing.Point(146, 37);
            this.p_7.Name = "p_7";
            this.p_7.Par = null;
            this.p_7.Radius = 2;
            this.p_7.ShowNice = true;
            this.p_7.Size = new System.Drawing.Size(62, 25);
            this.p_7.TabIndex = 88;
            this.p_7.TabStop = false;
            this.p_7.TagEx = null;
            this.p_7.Text = "6";
            this.p_7.TriColor = System.Drawing.Color.White;
            this.p_7.TriRight = 4F;
            this.p_7.UseVisualStyleBackColor = false;
            // 
            // p_3
            // 
            this.p_3.BackColor = System.Drawing.Color.Transparent;
            this.p_3.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_3.ForeColor = System.Drawing.Color.DarkGray;
            this.p_3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_3.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_3.Location = new System.Drawing.Point(78, 6);
            this.p_3.Name = "p_3";
            this.p_3.Par = null;
            this.p_3.Radius = 2;
            this.p_3.ShowNice = true;
            this.p_3.Size = new System.Drawing.Size(62, 25);
            this.p_3.TabIndex = 84;
            this.p_3.TabStop = false;
            this.p_3.TagEx = null;
            this.p_3.Text = "2";
            this.p_3.TriColor = System.Drawing.Color.White;
            this.p_3.TriRight = 4F;
            this.p_3.UseVisualStyleBackColor = false;
            // 
            // p_2
            // 
            this.p_2.BackColor = System.Drawing.Color.Transparent;
            this.p_2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_2.ForeColor = System.Drawing.Color.DarkGray;
            this.p_2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_2.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_2.Location = new System.Drawing.Point(9, 6);
            this.p_2.Name = "p_2";
            this.p_2.Par = null;
            this.p_2.Radius = 2;
            this.p_2.ShowNice = true;
            this.p_2.Size = new System.Drawing.Size(63, 25);
            this.p_2.TabIndex = 83;
            this.p_2.TabStop = false;
            this.p_2.TagEx = null;
            this.p_2.Text = "1";
            this.p_2.TriColor = System.Drawing.Color.White;
            this.p_2.TriRight = 4F;
            this.p_2.UseVisualStyleBackColor = false;
            // 
            // p_6
            // 
            this.p_6.BackColor = System.Drawing.Color.Transparent;
            this.p_6.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.p_6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.p_6.ForeColor = System.Drawing.Color.DarkGray;
            this.p_6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.p_6.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.p_6.Location = new System.Drawing.Point(78, 37);
            this.p_6.Name = "p_6";
            this.p_6.Par = null;
            this.p_6.Radius = 2;
            this.p_6.ShowNice = true;
            this.p_6.Size = new System.Drawing.Size(62, 25);
            this.p_6.TabIndex = 87;
            this.p_6.TabStop = false;
            this.p_6.TagEx = null;
            this.p_6.Text = "5";
            this.p_6.TriColor = System.Drawing.Color.White;
            this.p_6.TriRight = 4F;
            this.p_6.UseVisualStyleBackColor = false;
            // 
            // pnl_Load
            // 
            this.pnl_Load.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Load.Controls.Add(this.l_5);
            this.pnl_Load.Controls.Add(this.l_7);
            this.pnl_Load.Controls.Add(this.l_4);
            this.pnl_Load.Controls.Add(this.l_3);
            this.pnl_Load.Controls.Add(this.l_2);
            this.pnl_Load.Controls.Add(this.l_6);
            this.pnl_Load.Location = new System.Drawing.Point(0, 112);
            this.pnl_Load.Name = "pnl_Load";
            this.pnl_Load.Size = new System.Drawing.Size(217, 64);
            this.pnl_Load.TabIndex = 94;
            // 
            // l_5
            // 
            this.l_5.BackColor = System.Drawing.Color.Transparent;
            this.l_5.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_5.ForeColor = System.Drawing.Color.DarkGray;
            this.l_5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_5.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_5.Location = new System.Drawing.Point(9, 35);
            this.l_5.Name = "l_5";
            this.l_5.Par = null;
            this.l_5.Radius = 2;
            this.l_5.ShowNice = true;
            this.l_5.Size = new System.Drawing.Size(63, 25);
            this.l_5.TabIndex = 86;
            this.l_5.TabStop = false;
            this.l_5.TagEx = null;
            this.l_5.Text = "4";
            this.l_5.TriColor = System.Drawing.Color.White;
            this.l_5.TriRight = 4F;
            this.l_5.UseVisualStyleBackColor = false;
            // 
            // l_7
            // 
            this.l_7.BackColor = System.Drawing.Color.Transparent;
            this.l_7.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_7.ForeColor = System.Drawing.Color.DarkGray;
            this.l_7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_7.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_7.Location = new System.Drawing.Point(146, 35);
            this.l_7.Name = "l_7";
            this.l_7.Par = null;
            this.l_7.Radius = 2;
            this.l_7.ShowNice = true;
            this.l_7.Size = new System.Drawing.Size(62, 25);
            this.l_7.TabIndex = 88;
            this.l_7.TabStop = false;
            this.l_7.TagEx = null;
            this.l_7.Text = "6";
            this.l_7.TriColor = System.Drawing.Color.White;
            this.l_7.TriRight = 4F;
            this.l_7.UseVisualStyleBackColor = false;
            // 
            // l_4
            // 
            this.l_4.BackColor = System.Drawing.Color.Transparent;
            this.l_4.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_4.ForeColor = System.Drawing.Color.DarkGray;
            this.l_4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_4.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_4.Location = new System.Drawing.Point(146, 4);
            this.l_4.Name = "l_4";
            this.l_4.Par = null;
            this.l_4.Radius = 2;
            this.l_4.ShowNice = true;
            this.l_4.Size = new System.Drawing.Size(62, 25);
            this.l_4.TabIndex = 85;
            this.l_4.TabStop = false;
            this.l_4.TagEx = null;
            this.l_4.Text = "3";
            this.l_4.TriColor = System.Drawing.Color.White;
            this.l_4.TriRight = 4F;
            this.l_4.UseVisualStyleBackColor = false;
            // 
            // l_3
            // 
            this.l_3.BackColor = System.Drawing.Color.Transparent;
            this.l_3.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_3.ForeColor = System.Drawing.Color.DarkGray;
            this.l_3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_3.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_3.Location = new System.Drawing.Point(78, 4);
            this.l_3.Name = "l_3";
            this.l_3.Par = null;
            this.l_3.Radius = 2;
            this.l_3.ShowNice = true;
            this.l_3.Size = new System.Drawing.Size(62, 25);
            this.l_3.TabIndex = 84;
            this.l_3.TabStop = false;
            this.l_3.TagEx = null;
            this.l_3.Text = "2";
            this.l_3.TriColor = System.Drawing.Color.White;
            this.l_3.TriRight = 4F;
            this.l_3.UseVisualStyleBackColor = false;
            // 
            // l_2
            // 
            this.l_2.BackColor = System.Drawing.Color.Transparent;
            this.l_2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_2.ForeColor = System.Drawing.Color.DarkGray;
            this.l_2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_2.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_2.Location = new System.Drawing.Point(9, 4);
            this.l_2.Name = "l_2";
            this.l_2.Par = null;
            this.l_2.Radius = 2;
            this.l_2.ShowNice = true;
            this.l_2.Size = new System.Drawing.Size(63, 25);
            this.l_2.TabIndex = 83;
            this.l_2.TabStop = false;
            this.l_2.TagEx = null;
            this.l_2.Text = "1";
            this.l_2.TriColor = System.Drawing.Color.White;
            this.l_2.TriRight = 4F;
            this.l_2.UseVisualStyleBackColor = false;
            // 
            // l_6
            // 
            this.l_6.BackColor = System.Drawing.Color.Transparent;
            this.l_6.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.l_6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.l_6.ForeColor = System.Drawing.Color.DarkGray;
            this.l_6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_6.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.l_6.Location = new System.Drawing.Point(78, 35);
            this.l_6.Name = "l_6";
            this.l_6.Par = null;
            this.l_6.Radius = 2;
            this.l_6.ShowNice = true;
            this.l_6.Size = new System.Drawing.Size(62, 25);
            this.l_6.TabIndex = 87;
            this.l_6.TabStop = false;
            this.l_6.TagEx = null;
            this.l_6.Text = "5";
            this.l_6.TriColor = System.Drawing.Color.White;
            this.l_6.TriRight = 4F;
            this.l_6.UseVisualStyleBackColor = false;
            // 
            // myLable4
            // 
            this.myLable4.BackColor = System.Drawing.Color.Transparent;
            this.myLable4.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable4.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable4.Location = new System.Drawing.Point(0, 94);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(221, 22);
            this.myLable4.TabIndex = 95;
            this.myLable4.Text = "硬件存档加载";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable4.TextStyle = WinCtls.TextStyle.None;
            this.myLable4.UseCompatibleTextRendering = true;
            // 
            // myLable3
            // 
            this.myLable3.BackColor = System.Drawing.Color.Transparent;
            this.myLable3.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable3.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable3.Location = new System.Drawing.Point(0, 4);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(215, 22);
            this.myLable3.TabIndex = 93;
            this.myLable3.Text = "硬件存档保存";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable3.TextStyle = WinCtls.TextStyle.None;
            this.myLable3.UseCompatibleTextRendering = true;
            // 
            // myLable23
            // 
            this.myLable23.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable23.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable23.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable23.Location = new System.Drawing.Point(0, 452);
            this.myLable23.Name = "myLable23";
            this.myLable23.Size = new System.Drawing.Size(217, 1);
            this.myLable23.TabIndex = 104;
            this.myLable23.TextStyle = WinCtls.TextStyle.None;
            // 
            // myPanel5
            // 
            this.myPanel5.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel5.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel5.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel5.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel5.Controls.Add(this.upTxt_3);
            this.myPanel5.Controls.Add(this.myLable1);
            this.myPanel5.Controls.Add(this.upTxt_2);
            this.myPanel5.Controls.Add(this.upTxt_1);
            this.myPanel5.Controls.Add(this.upTxt_0);
            this.myPanel5.Controls.Add(this.myLable6);
            this.myPanel5.Controls.Add(this.myLable8);
            this.myPanel5.Controls.Add(this.myLable7);
            this.myPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel5.GlassAlpha = 40;
            this.myPanel5.GlassColor = System.Drawing.Color.FromArgb(11, 70, 191);
            this.myPanel5.GlassPosition = 0F;
            this.myPanel5.Location = new System.Drawing.Point(0, 318);
            this.myPanel5.MouseWheelScroll = false;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel5.Radius = 8;
            this.myPanel5.ShowGlass = false;
            this.myPanel5.Size = new System.Drawing.Size(217, 134);
            this.myPanel5.TabIndex = 95;
            // 
            // upTxt_3
            // 
            this.upTxt_3.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_3.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_3.ButtonIncrement = 1F;
            this.upTxt_3.DrawBorderImage = false;
            this.upTxt_3.DrawImage = false;
            this.upTxt_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_3.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_3.LeftRightKeyIncrement = 1F;
            this.upTxt_3.Lines = new string[] {
        "0.0dB"};
            this.upTxt_3.Location = new System.Drawing.Point(78, 102);
            this.upTxt_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_3.MaxValue = 6F;
            this.upTxt_3.MinValue = -6F;
            this.upTxt_3.MouseWheelIncrement = 1F;
            this.upTxt_3.Name = "upTxt_3";
            this.upTxt_3.Places = 1;
            this.upTxt_3.ReadOnly = false;
            this.upTxt_3.ShowDownButton = false;
            this.upTxt_3.ShowUpDown = false;
            this.upTxt_3.Size = new System.Drawing.Size(130, 24);
            this.upTxt_3.TabIndex = 106;
            this.upTxt_3.TabStop = false;
            this.upTxt_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_3.Unit = "dB";
            this.upTxt_3.UpDownKeyIncrement = 1F;
            this.upTxt_3.Value = 0F;
            this.upTxt_3.ValueChanged += new System.EventHandler(this.bass_ValueChanged);
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable1.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable1.Location = new System.Drawing.Point(6, 107);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(55, 14);
            this.myLable1.TabIndex = 105;
            this.myLable1.Text = "超低增强";
            this.myLable1.TextStyle = WinCtls.TextStyle.None;
            // 
            // upTxt_2
            // 
            this.upTxt_2.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_2.ButtonIncrement = 1F;
            this.upTxt_2.DrawBorderImage = false;
            this.upTxt_2.DrawImage = false;
            this.upTxt_2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_2.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_2.LeftRightKeyIncrement = 1F;
            this.upTxt_2.Lines = new string[] {
        "0.0dB"};
            this.upTxt_2.Location = new System.Drawing.Point(78, 71);
            this.upTxt_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_2.MaxValue = 6F;
            this.upTxt_2.MinValue = -6F;
            this.upTxt_2.MouseWheelIncrement = 1F;
            this.upTxt_2.Name = "upTxt_2";
            this.upTxt_2.Places = 1;
            this.upTxt_2.ReadOnly = false;
            this.upTxt_2.ShowDownButton = false;
            this.upTxt_2.ShowUpDown = false;
            this.upTxt_2.Size = new System.Drawing.Size(130, 24);
            this.upTxt_2.TabIndex = 104;
            this.upTxt_2.TabStop = false;
            this.upTxt_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_2.Unit = "dB";
            this.upTxt_2.UpDownKeyIncrement = 1F;
            this.upTxt_2.Value = 0F;
            this.upTxt_2.ValueChanged += new System.EventHandler(this.bass_ValueChanged);
            // 
            // upTxt_1
            // 
            this.upTxt_1.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_1.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_1.ButtonIncrement = 1F;
            this.upTxt_1.DrawBorderImage = false;
            this.upTxt_1.DrawImage = false;
            this.upTxt_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_1.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_1.LeftRightKeyIncrement = 1F;
            this.upTxt_1.Lines = new string[] {
        "0.0dB"};
            this.upTxt_1.Location = new System.Drawing.Point(78, 40);
            this.upTxt_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_1.MaxValue = 6F;
            this.upTxt_1.MinValue = -6F;
            this.upTxt_1.MouseWheelIncrement = 1F;
            this.upTxt_1.Name = "upTxt_1";
            this.upTxt_1.Places = 1;
            this.upTxt_1.ReadOnly = false;
            this.upTxt_1.ShowDownButton = false;
            this.upTxt_1.ShowUpDown = false;
            this.upTxt_1.Size = new System.Drawing.Size(130, 24);
            this.upTxt_1.TabIndex = 103;
            this.upTxt_1.TabStop = false;
            this.upTxt_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_1.Unit = "dB";
            this.upTxt_1.UpDownKeyIncrement = 1F;
            this.upTxt_1.Value = 0F;
            this.upTxt_1.ValueChanged += new System.EventHandler(this.bass_ValueChanged);
            // 
            // upTxt_0
            // 
            this.upTxt_0.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_0.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_0.ButtonIncrement = 1F;
            this.upTxt_0.DrawBorderImage = false;
            this.upTxt_0.DrawImage = false;
            this.upTxt_0.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_0.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_0.LeftRightKeyIncrement = 1F;
            this.upTxt_0.Lines = new string[] {
        "0.0dB"};
            this.upTxt_0.Location = new System.Drawing.Point(78, 9);
            this.upTxt_0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_0.MaxValue = 6F;
            this.upTxt_0.MinValue = -6F;
            this.upTxt_0.MouseWheelIncrement = 1F;
            this.upTxt_0.Name = "upTxt_0";
            this.upTxt_0.Places = 1;
            this.upTxt_0.ReadOnly = false;
            this.upTxt_0.ShowDownButton = false;
            this.upTxt_0.ShowUpDown = false;
            this.upTxt_0.Size = new System.Drawing.Size(130, 24);
            this.upTxt_0.TabIndex = 102;
            this.upTxt_0.TabStop = false;
            this.upTxt_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_0.Unit = "dB";
            this.upTxt_0.UpDownKeyIncrement = 1F;
            this.upTxt_0.Value = 0F;
            this.upTxt_0.ValueChanged += new System.EventHandler(this.bass_ValueChanged);
            // 
            // myLable6
            // 
            this.myLable6.AutoSize = true;
            this.myLable6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable6.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable6.Location = new System.Drawing.Point(6, 13);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(55, 14);
            this.myLable6.TabIndex = 99;
            this.myLable6.Text = "高音增强";
            this.myLable6.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable8
            // 
            this.myLable8.AutoSize = true;
            this.myLable8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable8.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable8.Location = new System.Drawing.Point(6, 44);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new System.Drawing.Size(55, 14);
            this.myLable8.TabIndex = 101;
            this.myLable8.Text = "中音增强";
            this.myLable8.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable7
            // 
            this.myLable7.AutoSize = true;
            this.myLable7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable7.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable7.Location = new System.Drawing.Point(6, 76);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(55, 14);
            this.myLable7.TabIndex = 100;
            this.myLable7.Text = "低音增强";
            this.myLable7.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable20
            // 
            this.myLable20.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable20.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable20.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable20.Location = new System.Drawing.Point(0, 317);
            this.myLable20.Name = "myLable20";
            this.myLable20.Size = new System.Drawing.Size(217, 1);
            this.myLable20.TabIndex = 102;
            this.myLable20.TextStyle = WinCtls.TextStyle.None;
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.Controls.Add(this.TimeOn);
            this.myPanel2.Controls.Add(this.myLine3);
            this.myPanel2.Controls.Add(this.myLable22);
            this.myPanel2.Controls.Add(this.upTxt_Ng);
            this.myPanel2.Controls.Add(this.myLable21);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel2.GlassAlpha = 40;
            this.myPanel2.GlassColor = System.Drawing.Color.FromArgb(11, 70, 191);
            this.myPanel2.GlassPosition = 0F;
            this.myPanel2.Location = new System.Drawing.Point(0, 256);
            this.myPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.ShowGlass = false;
            this.myPanel2.Size = new System.Drawing.Size(217, 61);
            this.myPanel2.TabIndex = 98;
            // 
            // TimeOn
            // 
            this.TimeOn.BackColor = System.Drawing.Color.Transparent;
            this.TimeOn.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.TimeOn.ButtonIncrement = 1F;
            this.TimeOn.DrawBorderImage = false;
            this.TimeOn.DrawImage = false;
            this.TimeOn.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeOn.ForeColor = System.Drawing.Color.DarkGray;
            this.TimeOn.LeftRightKeyIncrement = 1F;
            this.TimeOn.Lines = new string[] {
        "-20.0ms"};
            this.TimeOn.Location = new System.Drawing.Point(10, 29);
            this.TimeOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TimeOn.MaxValue = 10000F;
            this.TimeOn.MinValue = 0F;
            this.TimeOn.MouseWheelIncrement = 1F;
            this.TimeOn.Name = "TimeOn";
            this.TimeOn.Places = 1;
            this.TimeOn.ReadOnly = false;
            this.TimeOn.ShowDownButton = false;
            this.TimeOn.ShowUpDown = false;
            this.TimeOn.Size = new System.Drawing.Size(84, 24);
            this.TimeOn.TabIndex = 107;
            this.TimeOn.TabStop = false;
            this.TimeOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimeOn.Unit = "ms";
            this.TimeOn.UpDownKeyIncrement = 1F;
            this.TimeOn.Value = -20F;
            this.TimeOn.ValueChanged += new System.EventHandler(this.rem_ValueChanged);
            // 
            // myLine3
            // 
            this.myLine3.BackColor = System.Drawing.Color.Transparent;
            this.myLine3.InnerColor = System.Drawing.Color.FromArgb(100, 80, 80, 80);
            this.myLine3.LineColor = System.Drawing.Color.Black;
            this.myLine3.Location = new System.Drawing.Point(107, 12);
            this.myLine3.Name = "myLine3";
            this.myLine3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine3.Size = new System.Drawing.Size(3, 40);
            this.myLine3.TabIndex = 104;
            this.myLine3.TabStop = false;
            // 
            // myLable22
            // 
            this.myLable22.AutoSize = true;
            this.myLable22.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable22.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable22.Location = new System.Drawing.Point(8, 9);
            this.myLable22.Name = "myLable22";
            this.myLable22.Size = new System.Drawing.Size(67, 14);
            this.myLable22.TabIndex = 102;
            this.myLable22.Text = "压缩门限：";
            this.myLable22.TextStyle = WinCtls.TextStyle.None;
            // 
            // upTxt_Ng
            // 
            this.upTxt_Ng.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_Ng.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_Ng.ButtonIncrement = 1F;
            this.upTxt_Ng.DrawBorderImage = false;
            this.upTxt_Ng.DrawImage = false;
            this.upTxt_Ng.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upTxt_Ng.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_Ng.LeftRightKeyIncrement = 1F;
            this.upTxt_Ng.Lines = new string[] {
        "-20.0dB"};
            this.upTxt_Ng.Location = new System.Drawing.Point(119, 29);
            this.upTxt_Ng.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Ng.MaxValue = -60F;
            this.upTxt_Ng.MinValue = -120F;
            this.upTxt_Ng.MouseWheelIncrement = 1F;
            this.upTxt_Ng.Name = "upTxt_Ng";
            this.upTxt_Ng.Places = 1;
            this.upTxt_Ng.ReadOnly = false;
            this.upTxt_Ng.ShowDownButton = false;
            this.upTxt_Ng.ShowUpDown = false;
            this.upTxt_Ng.Size = new System.Drawing.Size(89, 24);
            this.upTxt_Ng.TabIndex = 101;
            this.upTxt_Ng.TabStop = false;
            this.upTxt_Ng.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Ng.Unit = "dB";
            this.upTxt_Ng.UpDownKeyIncrement = 1F;
            this.upTxt_Ng.Value = -20F;
            this.upTxt_Ng.ValueChanged += new System.EventHandler(this.upTxt_Ng_ValueChanged);
            // 
            // myLable21
            // 
            this.myLable21.AutoSize = true;
            this.myLable21.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable21.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable21.Location = new System.Drawing.Point(115, 9);
            this.myLable21.Name = "myLable21";
            this.myLable21.Size = new System.Drawing.Size(55, 14);
            this.myLable21.TabIndex = 100;
            this.myLable21.Text = "噪声门：";
            this.myLable21.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable2
            // 
            this.myLable2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable2.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable2.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable2.Location = new System.Drawing.Point(0, 255);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(217, 1);
            this.myLable2.TabIndex = 96;
            this.myLable2.TextStyle = WinCtls.TextStyle.None;
            // 
            // myPanel4
            // 
            this.myPanel4.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel4.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel4.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel4.Controls.Add(this.btn_Geq);
            this.myPanel4.Controls.Add(this.btn_Peq);
            this.myPanel4.Controls.Add(this.btn_Bypass);
            this.myPanel4.Controls.Add(this.btn_Reset);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel4.GlassAlpha = 40;
            this.myPanel4.GlassColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel4.GlassPosition = 0F;
            this.myPanel4.Location = new System.Drawing.Point(0, 181);
            this.myPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.ShowGlass = false;
            this.myPanel4.Size = new System.Drawing.Size(217, 74);
            this.myPanel4.TabIndex = 101;
            // 
            // btn_Geq
            // 
            this.btn_Geq.BackColor = System.Drawing.Color.Transparent;
            this.btn_Geq.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Geq.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Geq.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Geq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Geq.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_Geq.Location = new System.Drawing.Point(118, 42);
            this.btn_Geq.Name = "btn_Geq";
            this.btn_Geq.Par = null;
            this.btn_Geq.Radius = 2;
            this.btn_Geq.ShowNice = true;
            this.btn_Geq.Size = new System.Drawing.Size(90, 25);
            this.btn_Geq.TabIndex = 89;
            this.btn_Geq.TabStop = false;
            this.btn_Geq.TagEx = null;
            this.btn_Geq.Text = "参量均衡";
            this.btn_Geq.TriColor = System.Drawing.Color.White;
            this.btn_Geq.TriRight = 4F;
            this.btn_Geq.UseVisualStyleBackColor = false;
            this.btn_Geq.Click += new System.EventHandler(this.btn_Geq_Click);
            // 
            // btn_Peq
            // 
            this.btn_Peq.BackColor = System.Drawing.Color.Transparent;
            this.btn_Peq.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Peq.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Peq.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Peq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Peq.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_Peq.Location = new System.Drawing.Point(11, 42);
            this.btn_Peq.Name = "btn_Peq";
            this.btn_Peq.Par = null;
            this.btn_Peq.Radius = 2;
            this.btn_Peq.ShowNice = true;
            this.btn_Peq.Size = new System.Drawing.Size(88, 25);
            this.btn_Peq.TabIndex = 87;
            this.btn_Peq.TabStop = false;
            this.btn_Peq.TagEx = null;
            this.btn_Peq.Text = "参量均衡";
            this.btn_Peq.TriColor = System.Drawing.Color.White;
            this.btn_Peq.TriRight = 4F;
            this.btn_Peq.UseVisualStyleBackColor = false;
            this.btn_Peq.Click += new System.EventHandler(this.btn_Peq_Click);
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bypass.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Bypass.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bypass.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Bypass.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Bypass.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_Bypass.Location = new System.Drawing.Point(118, 9);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.Par = null;
            this.btn_Bypass.Radius = 2;
            this.btn_Bypass.ShowNice = true;
            this.btn_Bypass.Size = new System.Drawing.Size(90, 25);
            this.btn_Bypass.TabIndex = 88;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.TagEx = null;
            this.btn_Bypass.Text = "直通EQ";
            this.btn_Bypass.TriColor = System.Drawing.Color.White;
            this.btn_Bypass.TriRight = 4F;
            this.btn_Bypass.UseVisualStyleBackColor = false;
            this.btn_Bypass.Click += new System.EventHandler(this.btn_Bypass_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.BackColor = System.Drawing.Color.Transparent;
            this.btn_Reset.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Reset.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Reset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Reset.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_Reset.Location = new System.Drawing.Point(11, 9);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Par = null;
            this.btn_Reset.Radius = 2;
            this.btn_Reset.ShowNice = true;
            this.btn_Reset.Size = new System.Drawing.Size(88, 25);
            this.btn_Reset.TabIndex = 86;
            this.btn_Reset.TabStop = false;
            this.btn_Reset.TagEx = null;
            this.btn_Reset.Text = "复位EQ";
            this.btn_Reset.TriColor = System.Drawing.Color.White;
            this.btn_Reset.TriRight = 4F;
            this.btn_Reset.UseVisualStyleBackColor = false;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // myLable5
            // 
            this.myLable5.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable5.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable5.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable5.Location = new System.Drawing.Point(0, 180);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(217, 1);
            this.myLable5.TabIndex = 97;
            this.myLable5.TextStyle = WinCtls.TextStyle.None;
            // 
            // myPanel3
            // 
            this.myPanel3.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel3.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel3.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel3.Controls.Add(this.lbl_Qx);
            this.myPanel3.Controls.Add(this.solpe_L);
            this.myPanel3.Controls.Add(this.type_L);
            this.myPanel3.Controls.Add(this.upTxt_L);
            this.myPanel3.Controls.Add(this.solpe_H);
            this.myPanel3.Controls.Add(this.type_H);
            this.myPanel3.Controls.Add(this.upTxt_H);
            this.myPanel3.Controls.Add(this.myLine5);
            this.myPanel3.Controls.Add(this.myLable18);
            this.myPanel3.Controls.Add(this.myLable17);
            this.myPanel3.Controls.Add(this.myLable16);
            this.myPanel3.Controls.Add(this.myLable15);
            this.myPanel3.Controls.Add(this.myLable14);
            this.myPanel3.Controls.Add(this.myLable13);
            this.myPanel3.Controls.Add(this.myLable12);
            this.myPanel3.Controls.Add(this.myLable11);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel3.GlassAlpha = 40;
            this.myPanel3.GlassColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel3.GlassPosition = 0F;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = false;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Radius = 8;
            this.myPanel3.ShowGlass = true;
            this.myPanel3.Size = new System.Drawing.Size(217, 180);
            this.myPanel3.TabIndex = 99;
            // 
            // lbl_Qx
            // 
            this.lbl_Qx.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.lbl_Qx.BorderColor = System.Drawing.Color.DarkGray;
            this.lbl_Qx.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.lbl_Qx.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Qx.Location = new System.Drawing.Point(2, 1);
            this.lbl_Qx.Name = "lbl_Qx";
            this.lbl_Qx.Size = new System.Drawing.Size(213, 30);
            this.lbl_Qx.TabIndex = 85;
            this.lbl_Qx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Qx.TextStyle = WinCtls.TextStyle.Relievo;
            // 
            // solpe_L
            // 
            this.solpe_L.BackColor = System.Drawing.Color.Transparent;
            this.solpe_L.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.solpe_L.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solpe_L.ForeColor = System.Drawing.Color.DarkGray;
            this.solpe_L.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.solpe_L.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.solpe_L.Location = new System.Drawing.Point(118, 146);
            this.solpe_L.Name = "solpe_L";
            this.solpe_L.Par = null;
            this.solpe_L.Radius = 2;
            this.solpe_L.ShowDown = true;
            this.solpe_L.ShowNice = true;
            this.solpe_L.Size = new System.Drawing.Size(90, 25);
            this.solpe_L.TabIndex = 82;
            this.solpe_L.TabStop = false;
            this.solpe_L.TagEx = null;
            this.solpe_L.Text = "12dB/Oct";
            this.solpe_L.TriColor = System.Drawing.Color.DarkGray;
            this.solpe_L.TriRight = 4F;
            this.solpe_L.UseVisualStyleBackColor = false;
            this.solpe_L.Click += new System.EventHandler(this.btn_slope_Click);
            // 
            // type_L
            // 
            this.type_L.BackColor = System.Drawing.Color.Transparent;
            this.type_L.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.type_L.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.type_L.ForeColor = System.Drawing.Color.DarkGray;
            this.type_L.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.type_L.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.type_L.Location = new System.Drawing.Point(118, 97);
            this.type_L.Name = "type_L";
            this.type_L.Par = null;
            this.type_L.Radius = 2;
            this.type_L.ShowDown = true;
            this.type_L.ShowNice = true;
            this.type_L.Size = new System.Drawing.Size(90, 25);
            this.type_L.TabIndex = 80;
            this.type_L.TabStop = false;
            this.type_L.TagEx = null;
            this.type_L.Text = "ButterWorth";
            this.type_L.TriColor = System.Drawing.Color.DarkGray;
            this.type_L.TriRight = 4F;
            this.type_L.UseVisualStyleBackColor = false;
            this.type_L.Click += new System.EventHandler(this.btn_type_Click);
            // 
            // upTxt_L
            // 
            this.upTxt_L.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_L.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_L.ButtonIncrement = 1F;
            this.upTxt_L.DrawBorderImage = false;
            this.upTxt_L.DrawImage = false;
            this.upTxt_L.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.upTxt_L.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_L.LeftRightKeyIncrement = 1F;
            this.upTxt_L.Lines = new string[] {
        "20Hz"};
            this.upTxt_L.Location = new System.Drawing.Point(118, 49);
            this.upTxt_L.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_L.MaxValue = 20000F;
            this.upTxt_L.MinValue = 20F;
            this.upTxt_L.MouseWheelIncrement = 1F;
            this.upTxt_L.Name = "upTxt_L";
            this.upTxt_L.ReadOnly = false;
            this.upTxt_L.ShowDownButton = false;
            this.upTxt_L.ShowUpDown = false;
            this.upTxt_L.Size = new System.Drawing.Size(90, 24);
            this.upTxt_L.TabIndex = 78;
            this.upTxt_L.TabStop = false;
            this.upTxt_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_L.Unit = "Hz";
            this.upTxt_L.UpDownKeyIncrement = 1F;
            this.upTxt_L.Value = 20F;
            this.upTxt_L.ValueChanged += new System.EventHandler(this.upTxt_ValueChanged);
            // 
            // solpe_H
            // 
            this.solpe_H.BackColor = System.Drawing.Color.Transparent;
            this.solpe_H.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.solpe_H.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solpe_H.ForeColor = System.Drawing.Color.DarkGray;
            this.solpe_H.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.solpe_H.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.solpe_H.Location = new System.Drawing.Point(10, 146);
            this.solpe_H.Name = "solpe_H";
            this.solpe_H.Par = null;
            this.solpe_H.Radius = 2;
            this.solpe_H.ShowDown = true;
            this.solpe_H.ShowNice = true;
            this.solpe_H.Size = new System.Drawing.Size(89, 25);
            this.solpe_H.TabIndex = 75;
            this.solpe_H.TabStop = false;
            this.solpe_H.TagEx = null;
            this.solpe_H.Text = "12dB/Oct";
            this.solpe_H.TriColor = System.Drawing.Color.DarkGray;
            this.solpe_H.TriRight = 4F;
            this.solpe_H.UseVisualStyleBackColor = false;
            this.solpe_H.Click += new System.EventHandler(this.btn_slope_Click);
            // 
            // type_H
            // 
            this.type_H.BackColor = System.Drawing.Color.Transparent;
            this.type_H.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.type_H.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.type_H.ForeColor = System.Drawing.Color.DarkGray;
            this.type_H.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.type_H.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.type_H.Location = new System.Drawing.Point(9, 97);
            this.type_H.Name = "type_H";
            this.type_H.Par = null;
            this.type_H.Radius = 2;
            this.type_H.ShowDown = true;
            this.type_H.ShowNice = true;
            this.type_H.Size = new System.Drawing.Size(90, 25);
            this.type_H.TabIndex = 73;
            this.type_H.TabStop = false;
            this.type_H.TagEx = null;
            this.type_H.Text = "ButterWorth";
            this.type_H.TriColor = System.Drawing.Color.DarkGray;
            this.type_H.TriRight = 4F;
            this.type_H.UseVisualStyleBackColor = false;
            this.type_H.Click += new System.EventHandler(this.btn_type_Click);
            // 
            // upTxt_H
            // 
            this.upTxt_H.BackColor = System.Drawing.Color.Transparent;
            this.upTxt_H.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upTxt_H.ButtonIncrement = 1F;
            this.upTxt_H.DrawBorderImage = false;
            this.upTxt_H.DrawImage = false;
            this.upTxt_H.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upTxt_H.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_H.LeftRightKeyIncrement = 1F;
            this.upTxt_H.Lines = new string[] {
        "20Hz"};
            this.upTxt_H.Location = new System.Drawing.Point(9, 49);
            this.upTxt_H.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_H.MaxValue = 20000F;
            this.upTxt_H.MinValue = 20F;
            this.upTxt_H.MouseWheelIncrement = 1F;
            this.upTxt_H.Name = "upTxt_H";
            this.upTxt_H.ReadOnly = false;
            this.upTxt_H.ShowDownButton = false;
            this.upTxt_H.ShowUpDown = false;
            this.upTxt_H.Size = new System.Drawing.Size(90, 24);
            this.upTxt_H.TabIndex = 70;
            this.upTxt_H.TabStop = false;
            this.upTxt_H.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_H.Unit = "Hz";
            this.upTxt_H.UpDownKeyIncrement = 1F;
            this.upTxt_H.Value = 20F;
            this.upTxt_H.ValueChanged += new System.EventHandler(this.upTxt_ValueChanged);
            // 
            // myLine5
            // 
            this.myLine5.BackColor = System.Drawing.Color.Transparent;
            this.myLine5.InnerColor = System.Drawing.Color.FromArgb(100, 80, 80, 80);
            this.myLine5.LineColor = System.Drawing.Color.Black;
            this.myLine5.Location = new System.Drawing.Point(103, 8);
            this.myLine5.Name = "myLine5";
            this.myLine5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine5.Size = new System.Drawing.Size(10, 162);
            this.myLine5.TabIndex = 84;
            this.myLine5.TabStop = false;
            // 
            // myLable18
            // 
            this.myLable18.AutoSize = true;
            this.myLable18.BackColor = System.Drawing.Color.Transparent;
            this.myLable18.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable18.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable18.Location = new System.Drawing.Point(115, 128);
            this.myLable18.Name = "myLable18";
            this.myLable18.Size = new System.Drawing.Size(43, 14);
            this.myLable18.TabIndex = 83;
            this.myLable18.Text = "斜率：";
            this.myLable18.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable17
            // 
            this.myLable17.AutoSize = true;
            this.myLable17.BackColor = System.Drawing.Color.Transparent;
            this.myLable17.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable17.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable17.Location = new System.Drawing.Point(115, 79);
            this.myLable17.Name = "myLable17";
            this.myLable17.Size = new System.Drawing.Size(43, 14);
            this.myLable17.TabIndex = 81;
            this.myLable17.Text = "类型：";
            this.myLable17.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable16
            // 
            this.myLable16.AutoSize = true;
            this.myLable16.BackColor = System.Drawing.Color.Transparent;
            this.myLable16.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable16.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable16.Location = new System.Drawing.Point(115, 31);
            this.myLable16.Name = "myLable16";
            this.myLable16.Size = new System.Drawing.Size(43, 14);
            this.myLable16.TabIndex = 79;
            this.myLable16.Text = "频率：";
            this.myLable16.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable15
            // 
            this.myLable15.AutoSize = true;
            this.myLable15.BackColor = System.Drawing.Color.Transparent;
            this.myLable15.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.myLable15.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable15.Location = new System.Drawing.Point(150, 5);
            this.myLable15.Name = "myLable15";
            this.myLable15.Size = new System.Drawing.Size(34, 19);
            this.myLable15.TabIndex = 77;
            this.myLable15.Text = "LPF";
            this.myLable15.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable14
            // 
            this.myLable14.AutoSize = true;
            this.myLable14.BackColor = System.Drawing.Color.Transparent;
            this.myLable14.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable14.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable14.Location = new System.Drawing.Point(7, 128);
            this.myLable14.Name = "myLable14";
            this.myLable14.Size = new System.Drawing.Size(43, 14);
            this.myLable14.TabIndex = 76;
            this.myLable14.Text = "斜率：";
            this.myLable14.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable13
            // 
            this.myLable13.AutoSize = true;
            this.myLable13.BackColor = System.Drawing.Color.Transparent;
            this.myLable13.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable13.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable13.Location = new System.Drawing.Point(7, 79);
            this.myLable13.Name = "myLable13";
            this.myLable13.Size = new System.Drawing.Size(43, 14);
            this.myLable13.TabIndex = 74;
            this.myLable13.Text = "类型：";
            this.myLable13.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable12
            // 
            this.myLable12.AutoSize = true;
            this.myLable12.BackColor = System.Drawing.Color.Transparent;
            this.myLable12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.myLable12.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable12.Location = new System.Drawing.Point(34, 5);
            this.myLable12.Name = "myLable12";
            this.myLable12.Size = new System.Drawing.Size(38, 19);
            this.myLable12.TabIndex = 72;
            this.myLable12.Text = "HPF";
            this.myLable12.TextStyle = WinCtls.TextStyle.None;
            // 
            // myLable11
            // 
            this.myLable11.AutoSize = true;
            this.myLable11.BackColor = System.Drawing.Color.Transparent;
            this.myLable11.Font = new System.Drawing.Font("Calibri", 9F);
            this.myLable11.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable11.Location = new System.Drawing.Point(7, 31);
            this.myLable11.Name = "myLable11";
            this.myLable11.Size = new System.Drawing.Size(43, 14);
            this.myLable11.TabIndex = 71;
            this.myLable11.Text = "频率：";
            this.myLable11.TextStyle = WinCtls.TextStyle.None;
            // 
            // tm_Booster
            // 
            this.tm_Booster.Channel = null;
            this.tm_Booster.EqIndex = 0;
            this.tm_Booster.HlpfType = null;
            this.tm_Booster.Interval = 150D;
            this.tm_Booster.SynchronizingObject = this;
            this.tm_Booster.Tag = null;
            this.tm_Booster.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Booster_Elapsed);
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = "0";
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            this.tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(this.tmHlp_Elapsed);
            // 
            // tm_Rem
            // 
            this.tm_Rem.Channel = null;
            this.tm_Rem.EqIndex = 0;
            this.tm_Rem.HlpfType = null;
            this.tm_Rem.Interval = 150D;
            this.tm_Rem.SynchronizingObject = this;
            this.tm_Rem.Tag = null;
            this.tm_Rem.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Rem_Elapsed);
            // 
            // Frm003
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.ClientSize = new System.Drawing.Size(217, 634);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLable23);
            this.Controls.Add(this.myPanel5);
            this.Controls.Add(this.myLable20);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myLable2);
            this.Controls.Add(this.myPanel4);
            this.Controls.Add(this.myLable5);
            this.Controls.Add(this.myPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm003";
            this.Text = "Frm003";
            this.Resize += new System.EventHandler(this.Frm003_Resize);
            this.pMenu_Type.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine6)).EndInit();
            this.pnl_Save.ResumeLayout(false);
            this.pnl_Load.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_0)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).EndInit();
            this.myPanel4.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Booster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Rem)).EndInit();
            this.ResumeLayout(false);

        }

        private WinCtls.MyPanel myPanel1;
        private System.Windows.Forms.Panel pnl_Load;
        private WinCtls.MyBaseButton l_5;
        private WinCtls.MyBaseButton l_7;
        private WinCtls.MyBaseButton l_4;
        private WinCtls.MyBaseButton l_3;
        private WinCtls.MyBaseButton l_2;
        private WinCtls.MyBaseButton l_6;
        private WinCtls.MyLable myLable4;
        private System.Windows.Forms.Panel pnl_Save;
        private WinCtls.MyBaseButton p_5;
        private WinCtls.MyBaseButton p_7;
        private WinCtls.MyBaseButton p_4;
        private WinCtls.MyBaseButton p_3;
        private WinCtls.MyBaseButton p_2;
        private WinCtls.MyBaseButton p_6;
        private WinCtls.MyLable myLable3;
        private WinCtls.MyPanel myPanel5;
        private UpDownText upTxt_3;
        private WinCtls.MyLable myLable1;
        private UpDownText upTxt_2;
        private UpDownText upTxt_1;
        private UpDownText upTxt_0;
        private WinCtls.MyLable myLable6;
        private WinCtls.MyLable myLable8;
        private WinCtls.MyLable myLable7;
        private WinCtls.MyLine myLine6;
        private WinCtls.MyTimer tm_Booster;
        private WinCtls.MyPanel myPanel3;
        private WinCtls.MyLable myLable11;
        private UpDownText upTxt_H;
        private WinCtls.MyLable myLable12;
        private WinCtls.MyLable myLable13;
        private WinCtls.MyBaseButton type_H;
        private WinCtls.MyLable myLable14;
        private WinCtls.MyBaseButton solpe_H;
        private WinCtls.MyLable myLable15;
        private WinCtls.MyLable myLable16;
        private UpDownText upTxt_L;
        private WinCtls.MyLable myLable17;
        private WinCtls.MyBaseButton type_L;
        private WinCtls.MyLable myLable18;
        private WinCtls.MyBaseButton solpe_L;
        private WinCtls.MyLine myLine5;
        private WinCtls.MyLable myLable5;
        private WinCtls.MyPanel myPanel4;
        private WinCtls.MyPanel myPanel2;
        private WinCtls.MyBaseButton btn_Reset;
        private WinCtls.MyBaseButton btn_Peq;
        private WinCtls.MyBaseButton btn_Bypass;
        private WinCtls.MyLable myLable2;
        private WinCtls.MyLable myLable20;
        private WinCtls.MyLable myLable22;
        private UpDownText upTxt_Ng;
        private WinCtls.MyLable myLable21;
        private WinCtls.MyLine myLine3;
        private WinCtls.MyLable myLable23;
        private WinCtls.MyContextMenuStrip pMenu_Type;
        private System.Windows.Forms.ToolStripMenuItem ButterWorth;
        private System.Windows.Forms.ToolStripMenuItem Bessel;
        private System.Windows.Forms.ToolStripMenuItem Linkwitz;
        private WinCtls.MyContextMenuStrip pMenu_Solpe;
        private WinCtls.MyTimer tmHlp;
        private WinCtls.MyLable lbl_Qx;
        private UpDownText TimeOn;
        private WinCtls.MyBaseButton btn_Geq;
        private WinCtls.MyTimer tm_Rem;
    }
}
