namespace AppClient
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.cm_DeleteDev = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_CopyDev = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_PasteDev = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Adv = new WinCtls.MyContextMenuStrip();
            this.ts_Learn = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Reset = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Lang = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Logoin = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_EditPw = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_About = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_File = new WinCtls.MyContextMenuStrip();
            this.ts_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_SaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_LoadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Delay = new WinCtls.MyContextMenuStrip();
            this.ts_ms = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_cm = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_inch = new System.Windows.Forms.ToolStripMenuItem();
            this.myPanel3 = new WinCtls.MyPanel();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_Tool = new WinCtls.MyPanel();
            this.btn_Dc = new WinCtls.MyBaseButton();
            this.btn_Home = new WinCtls.MyBaseButton();
            this.myLine1 = new WinCtls.MyLine();
            this.btn_Delay_Link = new WinCtls.MyBaseButton();
            this.btn_ClearOut = new WinCtls.MyBaseButton();
            this.myLine5 = new WinCtls.MyLine();
            this.btn_Mix = new WinCtls.MyBaseButton();
            this.btn_DefOut = new WinCtls.MyBaseButton();
            this.myLine3 = new WinCtls.MyLine();
            this.btn_sSrc = new WinCtls.MyBaseButton();
            this.myLable3 = new WinCtls.MyLable();
            this.btn_mSrc = new WinCtls.MyBaseButton();
            this.myLable2 = new WinCtls.MyLable();
            this.btn_Connect = new WinCtls.MyBaseButton();
            this.mpnl = new AppClient.MovePanel();
            this.btn_Max = new AppClient.SelectButton();
            this.btn_Adv = new WinCtls.MyBaseButton();
            this.btn_File = new WinCtls.MyBaseButton();
            this.btn_Min = new WinCtls.MyImageButton();
            this.btn_Close = new WinCtls.MyImageButton();
            this.tm = new WinCtls.MyTimer();
            this.tm_OnlineTest = new WinCtls.MyTimer();
            this.tm_Gain = new WinCtls.MyTimer();
            this.pMenu = new WinCtls.MyContextMenuStrip();
            this.ts_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_25 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_33 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_50 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_75 = new System.Windows.Forms.ToolStripMenuItem();
            this.pMenu_Adv.SuspendLayout();
            this.pMenu_File.SuspendLayout();
            this.pMenu_Delay.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.pnl_Tool.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
              ((System.ComponentModel.ISupportInitialize)(this.myLine5)).BeginInit();
              ((System.ComponentModel.ISupportInitialize)(this.myLine3)).BeginInit();
            this.mpnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_OnlineTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).BeginInit();
            this.pMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // cm_DeleteDev
            // 
            this.cm_DeleteDev.Name = "cm_DeleteDev";
            this.cm_DeleteDev.Size = new System.Drawing.Size(32, 19);
            // 
            // cm_CopyDev
            // 
            this.cm_CopyDev.Name = "cm_CopyDev";
            this.cm_CopyDev.Size = new System.Drawing.Size(32, 19);
            // 
            // cm_PasteDev
            // 
            this.cm_PasteDev.Name = "cm_PasteDev";
            this.cm_PasteDev.Size = new System.Drawing.Size(32, 19);
            // 
            // pMenu_Adv
            // 
            this.pMenu_Adv.Arrow = System.Drawing.Color.Black;
            this.pMenu_Adv.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pMenu_Adv.BackRadius = 4;
            this.pMenu_Adv.Base = System.Drawing.Color.LightGray;
            this.pMenu_Adv.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_Adv.Fore = System.Drawing.Color.LightGray;
            this.pMenu_Adv.HoverFore = System.Drawing.Color.White;
            this.pMenu_Adv.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pMenu_Adv.ItemAnamorphosis = false;
            this.pMenu_Adv.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu_Adv.ItemBorderShow = true;
            this.pMenu_Adv.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_Adv.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_Adv.ItemRadius = 4;
            this.pMenu_Adv.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Adv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Learn,
            this.ts_Reset,
            this.btn_Update,
            this.toolStripSeparator1,
            this.btn_Lang,
            this.btn_Logoin,
            this.btn_EditPw,
            this.btn_About});
            this.pMenu_Adv.ItemSplitter = System.Drawing.Color.Black;
            this.pMenu_Adv.Name = "pMenu";
            this.pMenu_Adv.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_Adv.Size = new System.Drawing.Size(137, 164);
            this.pMenu_Adv.TitleAnamorphosis = true;
            this.pMenu_Adv.TitleColor = System.Drawing.Color.Black;
            this.pMenu_Adv.TitleRadius = 4;
            this.pMenu_Adv.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ts_Learn
            // 
            this.ts_Learn.Name = "ts_Learn";
            this.ts_Learn.Size = new System.Drawing.Size(136, 22);
            this.ts_Learn.Text = "方控学习";
            this.ts_Learn.Click += new System.EventHandler(this.ts_Learn_Click);
            // 
            // ts_Reset
            // 
            this.ts_Reset.Name = "ts_Reset";
            this.ts_Reset.Size = new System.Drawing.Size(136, 22);
            this.ts_Reset.Text = "恢复出厂值";
            this.ts_Reset.Click += new System.EventHandler(this.ts_Reset_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(136, 22);
            this.btn_Update.Text = "固件升级";
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // btn_Lang
            // 
            this.btn_Lang.Name = "btn_Lang";
            this.btn_Lang.Size = new System.Drawing.Size(136, 22);
            this.btn_Lang.Text = "简体中文";
            this.btn_Lang.Click += new System.EventHandler(this.btn_Lang_Click);
            // 
            // btn_Logoin
            // 
            this.btn_Logoin.Name = "btn_Logoin";
            this.btn_Logoin.Size = new System.Drawing.Size(136, 22);
            this.btn_Logoin.Text = "管理员登录";
            this.btn_Logoin.Click += new System.EventHandler(this.btn_Logoin_Click);
            // 
            // btn_EditPw
            // 
            this.btn_EditPw.Name = "btn_EditPw";
            this.btn_EditPw.Size = new System.Drawing.Size(136, 22);
            this.btn_EditPw.Text = "修改密码";
            this.btn_EditPw.Click += new System.EventHandler(this.btn_EditPw_Click);
            // 
            // btn_About
            // 
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(136, 22);
            this.btn_About.Text = "关于";
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // pMenu_File
            // 
            this.pMenu_File.Arrow = System.Drawing.Color.Black;
            this.pMenu_File.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pMenu_File.BackRadius = 4;
            this.pMenu_File.Base = System.Drawing.Color.LightGray;
            this.pMenu_File.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_File.Fore = System.Drawing.Color.LightGray;
            this.pMenu_File.HoverFore = System.Drawing.Color.White;
            this.pMenu_File.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pMenu_File.ItemAnamorphosis = false;
            this.pMenu_File.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pMenu_File.ItemBorderShow = true;
            this.pMenu_File.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_File.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(118)))), ((int)(((byte)(211)))));
            this.pMenu_File.ItemRadius = 4;
            this.pMenu_File.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_File.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Save,
            this.ts_Load,
            this.toolStripSeparator4,
            this.ts_SaveAll,
            this.ts_LoadAll});
            this.pMenu_File.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.pMenu_File.Name = "pMenu";
            this.pMenu_File.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu_File.Size = new System.Drawing.Size(149, 98);
            this.pMenu_File.TitleAnamorphosis = true;
            this.pMenu_File.TitleColor = System.Drawing.Color.Black;
            this.pMenu_File.TitleRadius = 4;
            this.pMenu_File.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ts_Save
            // 
            this.ts_Save.Name = "ts_Save";
            this.ts_Save.Size = new System.Drawing.Size(148, 22);
            this.ts_Save.Text = "PC存档";
            this.ts_Save.Click += new System.EventHandler(this.ts_Save_Click);
            // 
            // ts_Load
            // 
            this.ts_Load.Name = "ts_Load";
            this.ts_Load.Size = new System.Drawing.Size(148, 22);
            this.ts_Load.Text = "PC调档";
            this.ts_Load.Click += new System.EventHandler(this.ts_Load_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // ts_SaveAll
            // 
            this.ts_SaveAll.Name = "ts_SaveAll";
            this.ts_SaveAll.Size = new System.Drawing.Size(148, 22);
            this.ts_SaveAll.Text = "导出整机存档";
            this.ts_SaveAll.Click += new System.EventHandler(this.ts_SaveAll_Click);
            // 
            // ts_LoadAll
            // 
            this.ts_LoadAll.Name = "ts_LoadAll";
            this.ts_LoadAll.Size = new System.Drawing.Size(148, 22);
            this.ts_LoadAll.Text = "导入整机存档";
            this.ts_LoadAll.Click += new System.EventHandler(this.ts_LoadAll_Click);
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
            // myPanel3
            // 
            this.myPanel3.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel3.Border3DStyle = WinCtls.MyPanel.BorderMode.All;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel3.Controls.Add(this.pnl_Main);
            this.myPanel3.Controls.Add(this.pnl_Tool);
            this.myPanel3.Controls.Add(this.mpnl);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.myPanel3.GlassPosition = 0F;
            this.myPanel3.Location = new System.Drawing.Point(0, 0);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.ShowGlass = false;
            this.myPanel3.Size = new System.Drawing.Size(1280, 700);
            this.myPanel3.TabIndex = 91;
            // 
            // pnl_Main
            // 
            this.pnl_Main.AutoScroll = true;
            this.pnl_Main.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(1, 65);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(1278, 634);
            this.pnl_Main.TabIndex = 15;
            // 
            // pnl_Tool
            // 
            this.pnl_Tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl_Tool.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl_Tool.Border3DStyle = WinCtls.MyPanel.BorderMode.Bottom;
            this.pnl_Tool.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl_Tool.Controls.Add(this.btn_Dc);
            this.pnl_Tool.Controls.Add(this.btn_Home);
            this.pnl_Tool.Controls.Add(this.myLine1);
            this.pnl_Tool.Controls.Add(this.btn_Delay_Link);
            this.pnl_Tool.Controls.Add(this.btn_ClearOut);
            this.pnl_Tool.Controls.Add(this.myLine5);
            this.pnl_Tool.Controls.Add(this.btn_Mix);
            this.pnl_Tool.Controls.Add(this.btn_DefOut);
            this.pnl_Tool.Controls.Add(this.myLine3);
            this.pnl_Tool.Controls.Add(this.btn_sSrc);
            this.pnl_Tool.Controls.Add(this.myLable3);
            this.pnl_Tool.Controls.Add(this.btn_mSrc);
            this.pnl_Tool.Controls.Add(this.myLable2);
            this.pnl_Tool.Controls.Add(this.btn_Connect);
            this.pnl_Tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Tool.GlassAlpha = 50;
            this.pnl_Tool.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(70)))), ((int)(((byte)(191)))));
            this.pnl_Tool.GlassPosition = 0F;
            this.pnl_Tool.Location = new System.Drawing.Point(1, 29);
            this.pnl_Tool.MouseWheelScroll = true;
            this.pnl_Tool.Name = "pnl_Tool";
            this.pnl_Tool.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Tool.ShowGlass = false;
            this.pnl_Tool.Size = new System.Drawing.Size(1278, 36);
            this.pnl_Tool.TabIndex = 90;
            // 
            // btn_Dc
            // 
            this.btn_Dc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Dc.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Dc.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Dc.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Dc.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Dc.Location = new System.Drawing.Point(922, 6);
            this.btn_Dc.Name = "btn_Dc";
            this.btn_Dc.Par = null;
            this.btn_Dc.Radius = 1;
            this.btn_Dc.ShowDown = true;
            this.btn_Dc.ShowNice = true;
            this.btn_Dc.Size = new System.Drawing.Size(143, 24);
            this.btn_Dc.TabIndex = 78;
            this.btn_Dc.TagEx = null;
            this.btn_Dc.Text = "倒车音量";
            this.btn_Dc.TriColor = System.Drawing.Color.Silver;
            this.btn_Dc.TriRight = 4F;
            this.btn_Dc.UseVisualStyleBackColor = false;
            this.btn_Dc.Click += new System.EventHandler(this.btn_Dc_Click);
            // 
            // btn_Home
            // 
            this.btn_Home.BackColor = System.Drawing.Color.Transparent;
            this.btn_Home.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Home.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_Home.ForeColor = System.Drawing.Color.Red;
            this.btn_Home.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Home.Location = new System.Drawing.Point(587, 6);
            this.btn_Home.Name = "btn_Home";
            this.btn_Home.Par = null;
            this.btn_Home.Radius = 1;
            this.btn_Home.ShowNice = true;
            this.btn_Home.Size = new System.Drawing.Size(98, 24);
            this.btn_Home.TabIndex = 77;
            this.btn_Home.TagEx = null;
            this.btn_Home.Text = "主页";
            this.btn_Home.TriColor = System.Drawing.Color.Silver;
            this.btn_Home.TriRight = 4F;
            this.btn_Home.UseVisualStyleBackColor = false;
            this.btn_Home.Click += new System.EventHandler(this.btn_Home_Click);
            // 
            // myLine1
            // 
            this.myLine1.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.myLine1.LineColor = System.Drawing.Color.Black;
            this.myLine1.Location = new System.Drawing.Point(907, 4);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine1.Size = new System.Drawing.Size(3, 29);
            this.myLine1.TabIndex = 76;
            this.myLine1.TabStop = false;
            // 
            // btn_Delay_Link
            // 
            this.btn_Delay_Link.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delay_Link.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Delay_Link.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_Delay_Link.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Delay_Link.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Delay_Link.Location = new System.Drawing.Point(799, 6);
            this.btn_Delay_Link.Name = "btn_Delay_Link";
            this.btn_Delay_Link.Par = null;
            this.btn_Delay_Link.Radius = 1;
            this.btn_Delay_Link.ShowNice = true;
            this.btn_Delay_Link.Size = new System.Drawing.Size(98, 24);
            this.btn_Delay_Link.TabIndex = 74;
            this.btn_Delay_Link.TagEx = null;
            this.btn_Delay_Link.Text = "延时联调";
            this.btn_Delay_Link.TriColor = System.Drawing.Color.Silver;
            this.btn_Delay_Link.TriRight = 4F;
            this.btn_Delay_Link.UseVisualStyleBackColor = false;
            this.btn_Delay_Link.Click += new System.EventHandler(this.btn_Delay_Link_Click);
            // 
            // btn_ClearOut
            // 
            this.btn_ClearOut.BackColor = System.Drawing.Color.Transparent;
            this.btn_ClearOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_ClearOut.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_ClearOut.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_ClearOut.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_ClearOut.Location = new System.Drawing.Point(461, 6);
            this.btn_ClearOut.Name = "btn_ClearOut";
            this.btn_ClearOut.Par = null;
            this.btn_ClearOut.Radius = 1;
            this.btn_ClearOut.ShowNice = true;
            this.btn_ClearOut.Size = new System.Drawing.Size(98, 24);
            this.btn_ClearOut.TabIndex = 73;
            this.btn_ClearOut.TagEx = null;
            this.btn_ClearOut.Text = "清空输出";
            this.btn_ClearOut.TriColor = System.Drawing.Color.Silver;
            this.btn_ClearOut.TriRight = 4F;
            this.btn_ClearOut.UseVisualStyleBackColor = false;
            this.btn_ClearOut.Click += new System.EventHandler(this.btn_ClearOut_Click);
            // 
            // myLine5
            // 
            this.myLine5.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.myLine5.LineColor = System.Drawing.Color.Black;
            this.myLine5.Location = new System.Drawing.Point(571, 4);
            this.myLine5.Name = "myLine5";
            this.myLine5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine5.Size = new System.Drawing.Size(3, 29);
            this.myLine5.TabIndex = 72;
            this.myLine5.TabStop = false;
            // 
            // btn_Mix
            // 
            this.btn_Mix.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mix.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Mix.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_Mix.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Mix.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Mix.Location = new System.Drawing.Point(693, 6);
            this.btn_Mix.Name = "btn_Mix";
            this.btn_Mix.Par = null;
            this.btn_Mix.Radius = 1;
            this.btn_Mix.ShowNice = true;
            this.btn_Mix.Size = new System.Drawing.Size(98, 24);
            this.btn_Mix.TabIndex = 68;
            this.btn_Mix.TagEx = null;
            this.btn_Mix.Text = "混音混频";
            this.btn_Mix.TriColor = System.Drawing.Color.Silver;
            this.btn_Mix.TriRight = 4F;
            this.btn_Mix.UseVisualStyleBackColor = false;
            this.btn_Mix.Click += new System.EventHandler(this.btn_Mix_Click);
            // 
            // btn_DefOut
            // 
            this.btn_DefOut.BackColor = System.Drawing.Color.Transparent;
            this.btn_DefOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_DefOut.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_DefOut.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_DefOut.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_DefOut.Location = new System.Drawing.Point(356, 6);
            this.btn_DefOut.Name = "btn_DefOut";
            this.btn_DefOut.Par = null;
            this.btn_DefOut.Radius = 1;
            this.btn_DefOut.ShowNice = true;
            this.btn_DefOut.Size = new System.Drawing.Size(98, 24);
            this.btn_DefOut.TabIndex = 66;
            this.btn_DefOut.TagEx = null;
            this.btn_DefOut.Text = "默认输出";
            this.btn_DefOut.TriColor = System.Drawing.Color.Silver;
            this.btn_DefOut.TriRight = 4F;
            this.btn_DefOut.UseVisualStyleBackColor = false;
            this.btn_DefOut.Click += new System.EventHandler(this.btn_DefOut_Click);
            // 
            // myLine3
            // 
            this.myLine3.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.myLine3.LineColor = System.Drawing.Color.Black;
            this.myLine3.Location = new System.Drawing.Point(341, 4);
            this.myLine3.Name = "myLine3";
            this.myLine3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine3.Size = new System.Drawing.Size(3, 29);
            this.myLine3.TabIndex = 65;
            this.myLine3.TabStop = false;
            // 
            // btn_sSrc
            // 
            this.btn_sSrc.BackColor = System.Drawing.Color.Transparent;
            this.btn_sSrc.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_sSrc.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_sSrc.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_sSrc.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_sSrc.Location = new System.Drawing.Point(253, 6);
            this.btn_sSrc.Name = "btn_sSrc";
            this.btn_sSrc.Par = null;
            this.btn_sSrc.Radius = 1;
            this.btn_sSrc.ShowDown = true;
            this.btn_sSrc.ShowNice = true;
            this.btn_sSrc.Size = new System.Drawing.Size(77, 24);
            this.btn_sSrc.TabIndex = 64;
            this.btn_sSrc.TagEx = null;
            this.btn_sSrc.Text = "关闭";
            this.btn_sSrc.TriColor = System.Drawing.Color.Silver;
            this.btn_sSrc.TriRight = 6F;
            this.btn_sSrc.UseVisualStyleBackColor = false;
            this.btn_sSrc.Click += new System.EventHandler(this.btn_sSrc_Click);
            // 
            // myLable3
            // 
            this.myLable3.AutoSize = true;
            this.myLable3.BackColor = System.Drawing.Color.Transparent;
            this.myLable3.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable3.Location = new System.Drawing.Point(181, 12);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(53, 12);
            this.myLable3.TabIndex = 63;
            this.myLable3.Text = "混音音源";
            this.myLable3.TextStyle = WinCtls.TextStyle.None;
            // 
            // btn_mSrc
            // 
            this.btn_mSrc.BackColor = System.Drawing.Color.Transparent;
            this.btn_mSrc.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_mSrc.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_mSrc.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_mSrc.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_mSrc.Location = new System.Drawing.Point(80, 6);
            this.btn_mSrc.Name = "btn_mSrc";
            this.btn_mSrc.Par = null;
            this.btn_mSrc.Radius = 1;
            this.btn_mSrc.ShowDown = true;
            this.btn_mSrc.ShowNice = true;
            this.btn_mSrc.Size = new System.Drawing.Size(77, 24);
            this.btn_mSrc.TabIndex = 62;
            this.btn_mSrc.TagEx = null;
            this.btn_mSrc.Text = "高电平";
            this.btn_mSrc.TriColor = System.Drawing.Color.Silver;
            this.btn_mSrc.TriRight = 6F;
            this.btn_mSrc.UseVisualStyleBackColor = false;
            this.btn_mSrc.Click += new System.EventHandler(this.btn_mSrc_Click);
            // 
            // myLable2
            // 
            this.myLable2.AutoSize = true;
            this.myLable2.BackColor = System.Drawing.Color.Transparent;
            this.myLable2.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable2.Location = new System.Drawing.Point(5, 12);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(41, 12);
            this.myLable2.TabIndex = 61;
            this.myLable2.Text = "主音源";
            this.myLable2.TextStyle = WinCtls.TextStyle.None;
            // 
            // btn_Connect
            // 
            this.btn_Connect.BackColor = System.Drawing.Color.Black;
            this.btn_Connect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(237)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.btn_Connect.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(237)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.btn_Connect.ForeColor = System.Drawing.Color.White;
            this.btn_Connect.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Connect.Location = new System.Drawing.Point(1188, 6);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Par = null;
            this.btn_Connect.Radius = 3;
            this.btn_Connect.ShowBorder = false;
            this.btn_Connect.ShowNice = true;
            this.btn_Connect.Size = new System.Drawing.Size(83, 22);
            this.btn_Connect.TabIndex = 56;
            this.btn_Connect.TagEx = null;
            this.btn_Connect.Text = "未连接";
            this.btn_Connect.TriColor = System.Drawing.Color.Silver;
            this.btn_Connect.TriRight = 4F;
            this.btn_Connect.UseVisualStyleBackColor = false;
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // mpnl
            // 
            this.mpnl.BackColor = System.Drawing.Color.Transparent;
            this.mpnl.BaseColor = System.Drawing.Color.Transparent;
            this.mpnl.Border3DStyle = WinCtls.MyPanel.BorderMode.Bottom;
            this.mpnl.BorderColor = System.Drawing.Color.DimGray;
            this.mpnl.Controls.Add(this.btn_Max);
            this.mpnl.Controls.Add(this.btn_Adv);
            this.mpnl.Controls.Add(this.btn_File);
            this.mpnl.Controls.Add(this.btn_Min);
            this.mpnl.Controls.Add(this.btn_Close);
            this.mpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mpnl.GlassColor = System.Drawing.Color.DodgerBlue;
            this.mpnl.GlassPosition = 0.7F;
            this.mpnl.Location = new System.Drawing.Point(1, 1);
            this.mpnl.MouseWheelScroll = true;
            this.mpnl.Name = "mpnl";
            this.mpnl.Padding = new System.Windows.Forms.Padding(0);
            this.mpnl.ShowGlass = false;
            this.mpnl.Size = new System.Drawing.Size(1278, 28);
            this.mpnl.TabIndex = 14;
            // 
            // btn_Max
            // 
            this.btn_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Max.BackColor = System.Drawing.Color.Transparent;
            this.btn_Max.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Max.DisEnableImage = null;
            this.btn_Max.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Max.IsEnabled = true;
            this.btn_Max.Location = new System.Drawing.Point(1193, 2);
            this.btn_Max.Name = "btn_Max";
            this.btn_Max.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Max.NormalHoverImage")));
            this.btn_Max.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Max.NormalImage")));
            this.btn_Max.Selected = false;
            this.btn_Max.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Max.SelectedImage")));
            this.btn_Max.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Max.SelectHoverImage")));
            this.btn_Max.Size = new System.Drawing.Size(29, 19);
            this.btn_Max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Max.TabIndex = 66;
            this.btn_Max.TabStop = false;
            this.btn_Max.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Max.ToolTipText = null;
            this.btn_Max.Click += new System.EventHandler(this.btn_Max_Click);
            // 
            // btn_Adv
            // 
            this.btn_Adv.BackColor = System.Drawing.Color.Transparent;
            this.btn_Adv.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Adv.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Adv.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Adv.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Adv.Location = new System.Drawing.Point(100, 3);
            this.btn_Adv.Name = "btn_Adv";
            this.btn_Adv.Par = null;
            this.btn_Adv.Radius = 1;
            this.btn_Adv.ShowDown = true;
            this.btn_Adv.ShowNice = true;
            this.btn_Adv.Size = new System.Drawing.Size(89, 21);
            this.btn_Adv.TabIndex = 64;
            this.btn_Adv.TagEx = null;
            this.btn_Adv.Text = "选项";
            this.btn_Adv.TriColor = System.Drawing.Color.Silver;
            this.btn_Adv.TriRight = 6F;
            this.btn_Adv.UseVisualStyleBackColor = false;
            this.btn_Adv.Click += new System.EventHandler(this.btn_Adv_Click);
            // 
            // btn_File
            // 
            this.btn_File.BackColor = System.Drawing.Color.Transparent;
            this.btn_File.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_File.DisEnableBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_File.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_File.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_File.Location = new System.Drawing.Point(5, 3);
            this.btn_File.Name = "btn_File";
            this.btn_File.Par = null;
            this.btn_File.Radius = 1;
            this.btn_File.ShowDown = true;
            this.btn_File.ShowNice = true;
            this.btn_File.Size = new System.Drawing.Size(89, 21);
            this.btn_File.TabIndex = 63;
            this.btn_File.TagEx = null;
            this.btn_File.Text = "文件";
            this.btn_File.TriColor = System.Drawing.Color.Silver;
            this.btn_File.TriRight = 6F;
            this.btn_File.UseVisualStyleBackColor = false;
            this.btn_File.Click += new System.EventHandler(this.btn_File_Click);
            // 
            // btn_Min
            // 
            this.btn_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Min.BackColor = System.Drawing.Color.Transparent;
            this.btn_Min.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Min.DisEnableImage = null;
            this.btn_Min.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Min.DownImage")));
            this.btn_Min.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Min.HoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Min.HoverImage")));
            this.btn_Min.IsEnabled = true;
            this.btn_Min.Location = new System.Drawing.Point(1163, 2);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Min.NormalImage")));
            this.btn_Min.Size = new System.Drawing.Size(29, 19);
            this.btn_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Min.TabIndex = 55;
            this.btn_Min.TabStop = false;
            this.btn_Min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Min.ToolTipText = null;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Close.DisEnableImage = null;
            this.btn_Close.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.DownImage")));
            this.btn_Close.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Close.HoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.HoverImage")));
            this.btn_Close.IsEnabled = true;
            this.btn_Close.Location = new System.Drawing.Point(1223, 2);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.NormalImage")));
            this.btn_Close.Size = new System.Drawing.Size(48, 19);
            this.btn_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Close.TabIndex = 54;
            this.btn_Close.TabStop = false;
            this.btn_Close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Close.ToolTipText = null;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tm
            // 
            this.tm.AutoReset = false;
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 1000D;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            // 
            // tm_OnlineTest
            // 
            this.tm_OnlineTest.AutoReset = false;
            this.tm_OnlineTest.Channel = null;
            this.tm_OnlineTest.EqIndex = 0;
            this.tm_OnlineTest.HlpfType = "0";
            this.tm_OnlineTest.Interval = 1500D;
            this.tm_OnlineTest.SynchronizingObject = this;
            this.tm_OnlineTest.Tag = null;
            // 
            // tm_Gain
            // 
            this.tm_Gain.Channel = null;
            this.tm_Gain.EqIndex = 0;
            this.tm_Gain.HlpfType = "0";
            this.tm_Gain.Interval = 200D;
            this.tm_Gain.SynchronizingObject = this;
            this.tm_Gain.Tag = null;
            // 
            // pMenu
            // 
            this.pMenu.Arrow = System.Drawing.Color.Black;
            this.pMenu.Back = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pMenu.BackRadius = 4;
            this.pMenu.Base = System.Drawing.Color.LightGray;
            this.pMenu.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.pMenu.Fore = System.Drawing.Color.LightGray;
            this.pMenu.HoverFore = System.Drawing.Color.White;
            this.pMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pMenu.ItemAnamorphosis = false;
            this.pMenu.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu.ItemBorderShow = true;
            this.pMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(114)))), ((int)(((byte)(30)))));
            this.pMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(114)))), ((int)(((byte)(30)))));
            this.pMenu.ItemRadius = 4;
            this.pMenu.ItemRadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_0,
            this.ts_25,
            this.ts_33,
            this.ts_50,
            this.ts_75});
            this.pMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.pMenu.Name = "pMenu";
            this.pMenu.RadiusStyle = WinCtls.RoundStyle.None;
            this.pMenu.Size = new System.Drawing.Size(107, 124);
            this.pMenu.TitleAnamorphosis = true;
            this.pMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.pMenu.TitleRadius = 4;
            this.pMenu.TitleRadiusStyle = WinCtls.RoundStyle.None;
            // 
            // ts_0
            // 
            this.ts_0.Name = "ts_0";
            this.ts_0.Size = new System.Drawing.Size(106, 24);
            this.ts_0.Text = "静音";
            // 
            // ts_25
            // 
            this.ts_25.Name = "ts_25";
            this.ts_25.Size = new System.Drawing.Size(106, 24);
            this.ts_25.Text = "1/4";
            // 
            // ts_33
            // 
            this.ts_33.Name = "ts_33";
            this.ts_33.Size = new System.Drawing.Size(106, 24);
            this.ts_33.Text = "1/3";
            // 
            // ts_50
            // 
            this.ts_50.Name = "ts_50";
            this.ts_50.Size = new System.Drawing.Size(106, 24);
            this.ts_50.Text = "1/2";
            // 
            // ts_75
            // 
            this.ts_75.Name = "ts_75";
            this.ts_75.Size = new System.Drawing.Size(106, 24);
            this.ts_75.Text = "3/4";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1280, 700);
            this.ControlBox = false;
            this.Controls.Add(this.myPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DSP C III";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pMenu_Adv.ResumeLayout(false);
            this.pMenu_File.ResumeLayout(false);
            this.pMenu_Delay.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.pnl_Tool.ResumeLayout(false);
            this.pnl_Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLine3)).EndInit();
            this.mpnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_OnlineTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).EndInit();
            this.pMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WinCtls.MyTimer tm;
        private System.Windows.Forms.ToolStripMenuItem cm_DeleteDev;
        private System.Windows.Forms.ToolStripMenuItem cm_CopyDev;
        private System.Windows.Forms.ToolStripMenuItem cm_PasteDev;
        private WinCtls.MyTimer tm_OnlineTest;
        private WinCtls.MyContextMenuStrip pMenu;
        private WinCtls.MyContextMenuStrip pMenu_Adv;
        private System.Windows.Forms.ToolStripMenuItem ts_Reset;
        private System.Windows.Forms.ToolStripMenuItem btn_Update;
        private MovePanel mpnl;
        private System.Windows.Forms.Panel pnl_Main;
        private WinCtls.MyImageButton btn_Min;
        private WinCtls.MyImageButton btn_Close;
        private WinCtls.MyPanel myPanel3;
        private WinCtls.MyBaseButton btn_Adv;
        private WinCtls.MyBaseButton btn_File;
        private WinCtls.MyTimer tm_Gain;
        private WinCtls.MyContextMenuStrip pMenu_File;
        private System.Windows.Forms.ToolStripMenuItem ts_Save;
        private System.Windows.Forms.ToolStripMenuItem ts_Load;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ts_SaveAll;
        private System.Windows.Forms.ToolStripMenuItem ts_LoadAll;
        private SelectButton btn_Max;
        private WinCtls.MyPanel pnl_Tool;
        private WinCtls.MyBaseButton btn_ClearOut;
        private WinCtls.MyLine myLine5;
        private WinCtls.MyBaseButton btn_Mix;
        private WinCtls.MyBaseButton btn_DefOut;
        private WinCtls.MyLine myLine3;
        private WinCtls.MyBaseButton btn_sSrc;
        private WinCtls.MyLable myLable3;
        private WinCtls.MyBaseButton btn_mSrc;
        private WinCtls.MyLable myLable2;
        private WinCtls.MyBaseButton btn_Connect;
        private System.Windows.Forms.ToolStripMenuItem btn_About;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btn_Lang;
        private System.Windows.Forms.ToolStripMenuItem btn_Logoin;
        private System.Windows.Forms.ToolStripMenuItem btn_EditPw;
        private WinCtls.MyBaseButton btn_Delay_Link;
        private WinCtls.MyContextMenuStrip pMenu_Delay;
        private System.Windows.Forms.ToolStripMenuItem ts_ms;
        private System.Windows.Forms.ToolStripMenuItem ts_cm;
        private System.Windows.Forms.ToolStripMenuItem ts_inch;
        private WinCtls.MyLine myLine1;
        private WinCtls.MyBaseButton btn_Home;
        private WinCtls.MyBaseButton btn_Dc;
        private System.Windows.Forms.ToolStripMenuItem ts_0;
        private System.Windows.Forms.ToolStripMenuItem ts_25;
        private System.Windows.Forms.ToolStripMenuItem ts_33;
        private System.Windows.Forms.ToolStripMenuItem ts_50;
        private System.Windows.Forms.ToolStripMenuItem ts_75;
        private System.Windows.Forms.ToolStripMenuItem ts_Learn;
    }
}
