namespace AppClient
{
    partial class Frm013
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
            this.myPanel2 = new WinCtls.MyPanel();
            this.upText_Src_Gain = new UpDownText();
            this.myLable8 = new WinCtls.MyLable();
            this.upText_ThrdH = new UpDownText();
            this.myLable6 = new WinCtls.MyLable();
            this.upText_ThrdL = new UpDownText();
            this.myLable7 = new WinCtls.MyLable();
            this.upText_HighFc = new UpDownText();
            this.myLable3 = new WinCtls.MyLable();
            this.upText_HighGainH = new UpDownText();
            this.myLable4 = new WinCtls.MyLable();
            this.upText_HighGainL = new UpDownText();
            this.myLable5 = new WinCtls.MyLable();
            this.upText_LowFc = new UpDownText();
            this.myLable2 = new WinCtls.MyLable();
            this.upText_LowGainH = new UpDownText();
            this.myLable1 = new WinCtls.MyLable();
            this.upText_LowGainL = new UpDownText();
            this.myLable20 = new WinCtls.MyLable();
            this.pMenu_Src = new WinCtls.MyContextMenuStrip();
            this.tm_Src = new WinCtls.MyTimer();
            this.tm = new WinCtls.MyTimer();
            this.pnl = new WinCtls.MyPanel();
            this.btn_6 = new WinCtls.MyBaseButton();
            this.btn_4 = new WinCtls.MyBaseButton();
            this.btn_3 = new WinCtls.MyBaseButton();
            this.btn_2 = new WinCtls.MyBaseButton();
            this.btn_1 = new WinCtls.MyBaseButton();
            this.myPanel1 = new WinCtls.MyPanel();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upText_Src_Gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_ThrdH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_ThrdL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighFc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighGainH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighGainL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowFc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowGainH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowGainL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Src)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).BeginInit();
            this.pnl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel2
            // 
            this.myPanel2.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel2.Border3DStyle = (WinCtls.MyPanel.BorderMode)7;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.myPanel2.Controls.Add(this.upText_Src_Gain);
            this.myPanel2.Controls.Add(this.myLable8);
            this.myPanel2.Controls.Add(this.upText_ThrdH);
            this.myPanel2.Controls.Add(this.myLable6);
            this.myPanel2.Controls.Add(this.upText_ThrdL);
            this.myPanel2.Controls.Add(this.myLable7);
            this.myPanel2.Controls.Add(this.upText_HighFc);
            this.myPanel2.Controls.Add(this.myLable3);
            this.myPanel2.Controls.Add(this.upText_HighGainH);
            this.myPanel2.Controls.Add(this.myLable4);
            this.myPanel2.Controls.Add(this.upText_HighGainL);
            this.myPanel2.Controls.Add(this.myLable5);
            this.myPanel2.Controls.Add(this.upText_LowFc);
            this.myPanel2.Controls.Add(this.myLable2);
            this.myPanel2.Controls.Add(this.upText_LowGainH);
            this.myPanel2.Controls.Add(this.myLable1);
            this.myPanel2.Controls.Add(this.upText_LowGainL);
            this.myPanel2.Controls.Add(this.myLable20);
            this.myPanel2.GlassColor = System.Drawing.Color.FromArgb(51, 161, 224);
            this.myPanel2.GlassPosition = 0F;
            this.myPanel2.Location = new System.Drawing.Point(29, 58);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.ShowGlass = false;
            this.myPanel2.Size = new System.Drawing.Size(823, 155);
            this.myPanel2.TabIndex = 122;
            // 
            // upText_Src_Gain
            // 
            this.upText_Src_Gain.BackColor = System.Drawing.Color.Transparent;
            this.upText_Src_Gain.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_Src_Gain.ButtonIncrement = 1F;
            this.upText_Src_Gain.DrawBorderImage = false;
            this.upText_Src_Gain.DrawImage = false;
            this.upText_Src_Gain.Enabled = false;
            this.upText_Src_Gain.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_Src_Gain.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_Src_Gain.LeftRightKeyIncrement = 1F;
            this.upText_Src_Gain.Lines = new string[] { "0.00dB" };
            this.upText_Src_Gain.Location = new System.Drawing.Point(704, 107);
            this.upText_Src_Gain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_Src_Gain.MaxValue = 500F;
            this.upText_Src_Gain.MinValue = -500F;
            this.upText_Src_Gain.MouseWheelIncrement = 1F;
            this.upText_Src_Gain.Name = "upText_Src_Gain";
            this.upText_Src_Gain.Places = 2;
            this.upText_Src_Gain.ReadOnly = true;
            this.upText_Src_Gain.ShowDownButton = false;
            this.upText_Src_Gain.ShowUpDown = false;
            this.upText_Src_Gain.Size = new System.Drawing.Size(100, 24);
            this.upText_Src_Gain.TabIndex = 136;
            this.upText_Src_Gain.TabStop = false;
            this.upText_Src_Gain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_Src_Gain.Unit = "dB";
            this.upText_Src_Gain.UpDownKeyIncrement = 1F;
            this.upText_Src_Gain.Value = 0F;
            // 
            // myLable8
            // 
            this.myLable8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable8.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable8.Location = new System.Drawing.Point(591, 111);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new System.Drawing.Size(107, 18);
            this.myLable8.TabIndex = 135;
            this.myLable8.Text = "Input signal level";
            this.myLable8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable8.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_ThrdH
            // 
            this.upText_ThrdH.BackColor = System.Drawing.Color.Transparent;
            this.upText_ThrdH.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_ThrdH.ButtonIncrement = 1F;
            this.upText_ThrdH.DrawBorderImage = false;
            this.upText_ThrdH.DrawImage = false;
            this.upText_ThrdH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_ThrdH.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_ThrdH.LeftRightKeyIncrement = 1F;
            this.upText_ThrdH.Lines = new string[] { "0.0dB" };
            this.upText_ThrdH.Location = new System.Drawing.Point(703, 65);
            this.upText_ThrdH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_ThrdH.MaxValue = 21F;
            this.upText_ThrdH.MinValue = -100F;
            this.upText_ThrdH.MouseWheelIncrement = 1F;
            this.upText_ThrdH.Name = "upText_ThrdH";
            this.upText_ThrdH.Places = 1;
            this.upText_ThrdH.ReadOnly = false;
            this.upText_ThrdH.ShowDownButton = false;
            this.upText_ThrdH.ShowUpDown = false;
            this.upText_ThrdH.Size = new System.Drawing.Size(100, 24);
            this.upText_ThrdH.TabIndex = 134;
            this.upText_ThrdH.TabStop = false;
            this.upText_ThrdH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_ThrdH.Unit = "dB";
            this.upText_ThrdH.UpDownKeyIncrement = 1F;
            this.upText_ThrdH.Value = 0F;
            this.upText_ThrdH.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable6
            // 
            this.myLable6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable6.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable6.Location = new System.Drawing.Point(591, 67);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(107, 18);
            this.myLable6.TabIndex = 133;
            this.myLable6.Text = "High threshold";
            this.myLable6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable6.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_ThrdL
            // 
            this.upText_ThrdL.BackColor = System.Drawing.Color.Transparent;
            this.upText_ThrdL.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_ThrdL.ButtonIncrement = 1F;
            this.upText_ThrdL.DrawBorderImage = false;
            this.upText_ThrdL.DrawImage = false;
            this.upText_ThrdL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_ThrdL.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_ThrdL.LeftRightKeyIncrement = 1F;
            this.upText_ThrdL.Lines = new string[] { "0.0dB" };
            this.upText_ThrdL.Location = new System.Drawing.Point(703, 24);
            this.upText_ThrdL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_ThrdL.MaxValue = 21F;
            this.upText_ThrdL.MinValue = -100F;
            this.upText_ThrdL.MouseWheelIncrement = 1F;
            this.upText_ThrdL.Name = "upText_ThrdL";
            this.upText_ThrdL.Places = 1;
            this.upText_ThrdL.ReadOnly = false;
            this.upText_ThrdL.ShowDownButton = false;
            this.upText_ThrdL.ShowUpDown = false;
            this.upText_ThrdL.Size = new System.Drawing.Size(100, 24);
            this.upText_ThrdL.TabIndex = 132;
            this.upText_ThrdL.TabStop = false;
            this.upText_ThrdL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_ThrdL.Unit = "dB";
            this.upText_ThrdL.UpDownKeyIncrement = 1F;
            this.upText_ThrdL.Value = 0F;
            this.upText_ThrdL.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable7
            // 
            this.myLable7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable7.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable7.Location = new System.Drawing.Point(591, 26);
            this.myLable7.Name = "myLable7";
            this.myLable7.Size = new System.Drawing.Size(107, 18);
            this.myLable7.TabIndex = 131;
            this.myLable7.Text = "低音量门限值";
            this.myLable7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable7.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_HighFc
            // 
            this.upText_HighFc.BackColor = System.Drawing.Color.Transparent;
            this.upText_HighFc.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_HighFc.ButtonIncrement = 1F;
            this.upText_HighFc.DrawBorderImage = false;
            this.upText_HighFc.DrawImage = false;
            this.upText_HighFc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_HighFc.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_HighFc.LeftRightKeyIncrement = 1F;
            this.upText_HighFc.Lines = new string[] { "0.0Hz" };
            this.upText_HighFc.Location = new System.Drawing.Point(440, 105);
            this.upText_HighFc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_HighFc.MaxValue = 20000F;
            this.upText_HighFc.MinValue = 2000F;
            this.upText_HighFc.MouseWheelIncrement = 1F;
            this.upText_HighFc.Name = "upText_HighFc";
            this.upText_HighFc.Places = 1;
            this.upText_HighFc.ReadOnly = false;
            this.upText_HighFc.ShowDownButton = false;
            this.upText_HighFc.ShowUpDown = false;
            this.upText_HighFc.Size = new System.Drawing.Size(100, 24);
            this.upText_HighFc.TabIndex = 130;
            this.upText_HighFc.TabStop = false;
            this.upText_HighFc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_HighFc.Unit = "Hz";
            this.upText_HighFc.UpDownKeyIncrement = 1F;
            this.upText_HighFc.Value = 0F;
            this.upText_HighFc.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable3
            // 
            this.myLable3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable3.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable3.Location = new System.Drawing.Point(283, 107);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(150, 18);
            this.myLable3.TabIndex = 129;
            this.myLable3.Text = "高频频点";
            this.myLable3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable3.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_HighGainH
            // 
            this.upText_HighGainH.BackColor = System.Drawing.Color.Transparent;
            this.upText_HighGainH.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_HighGainH.ButtonIncrement = 0.1F;
            this.upText_HighGainH.DrawBorderImage = false;
            this.upText_HighGainH.DrawImage = false;
            this.upText_HighGainH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_HighGainH.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_HighGainH.LeftRightKeyIncrement = 0.1F;
            this.upText_HighGainH.Lines = new string[] { "0.0dB" };
            this.upText_HighGainH.Location = new System.Drawing.Point(440, 63);
            this.upText_HighGainH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_HighGainH.MaxValue = 15F;
            this.upText_HighGainH.MinValue = -15F;
            this.upText_HighGainH.MouseWheelIncrement = 0.1F;
            this.upText_HighGainH.Name = "upText_HighGainH";
            this.upText_HighGainH.Places = 1;
            this.upText_HighGainH.ReadOnly = false;
            this.upText_HighGainH.ShowDownButton = false;
            this.upText_HighGainH.ShowUpDown = false;
            this.upText_HighGainH.Size = new System.Drawing.Size(100, 24);
            this.upText_HighGainH.TabIndex = 128;
            this.upText_HighGainH.TabStop = false;
            this.upText_HighGainH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_HighGainH.Unit = "dB";
            this.upText_HighGainH.UpDownKeyIncrement = 0.1F;
            this.upText_HighGainH.Value = 0F;
            this.upText_HighGainH.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable4
            // 
            this.myLable4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable4.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable4.Location = new System.Drawing.Point(283, 65);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(150, 18);
            this.myLable4.TabIndex = 127;
            this.myLable4.Text = "高频高音量增益";
            this.myLable4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable4.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_HighGainL
            // 
            this.upText_HighGainL.BackColor = System.Drawing.Color.Transparent;
            this.upText_HighGainL.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_HighGainL.ButtonIncrement = 0.1F;
            this.upText_HighGainL.DrawBorderImage = false;
            this.upText_HighGainL.DrawImage = false;
            this.upText_HighGainL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_HighGainL.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_HighGainL.LeftRightKeyIncrement = 0.1F;
            this.upText_HighGainL.Lines = new string[] { "0.0dB" };
            this.upText_HighGainL.Location = new System.Drawing.Point(440, 24);
            this.upText_HighGainL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_HighGainL.MaxValue = 15F;
            this.upText_HighGainL.MinValue = -15F;
            this.upText_HighGainL.MouseWheelIncrement = 0.1F;
            this.upText_HighGainL.Name = "upText_HighGainL";
            this.upText_HighGainL.Places = 1;
            this.upText_HighGainL.ReadOnly = false;
            this.upText_HighGainL.ShowDownButton = false;
            this.upText_HighGainL.ShowUpDown = false;
            this.upText_HighGainL.Size = new System.Drawing.Size(100, 24);
            this.upText_HighGainL.TabIndex = 126;
            this.upText_HighGainL.TabStop = false;
            this.upText_HighGainL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_HighGainL.Unit = "dB";
            this.upText_HighGainL.UpDownKeyIncrement = 0.1F;
            this.upText_HighGainL.Value = 0F;
            this.upText_HighGainL.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable5
            // 
            this.myLable5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable5.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable5.Location = new System.Drawing.Point(283, 26);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(150, 18);
            this.myLable5.TabIndex = 125;
            this.myLable5.Text = "High frequency high gain";
            this.myLable5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable5.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_LowFc
            // 
            this.upText_LowFc.BackColor = System.Drawing.Color.Transparent;
            this.upText_LowFc.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_LowFc.ButtonIncrement = 1F;
            this.upText_LowFc.DrawBorderImage = false;
            this.upText_LowFc.DrawImage = false;
            this.upText_LowFc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_LowFc.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_LowFc.LeftRightKeyIncrement = 1F;
            this.upText_LowFc.Lines = new string[] { "0.0Hz" };
            this.upText_LowFc.Location = new System.Drawing.Point(160, 105);
            this.upText_LowFc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_LowFc.MaxValue = 2000F;
            this.upText_LowFc.MinValue = 20F;
            this.upText_LowFc.MouseWheelIncrement = 1F;
            this.upText_LowFc.Name = "upText_LowFc";
            this.upText_LowFc.Places = 1;
            this.upText_LowFc.ReadOnly = false;
            this.upText_LowFc.ShowDownButton = false;
            this.upText_LowFc.ShowUpDown = false;
            this.upText_LowFc.Size = new System.Drawing.Size(100, 24);
            this.upText_LowFc.TabIndex = 124;
            this.upText_LowFc.TabStop = false;
            this.upText_LowFc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_LowFc.Unit = "Hz";
            this.upText_LowFc.UpDownKeyIncrement = 1F;
            this.upText_LowFc.Value = 0F;
            this.upText_LowFc.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable2
            // 
            this.myLable2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable2.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable2.Location = new System.Drawing.Point(4, 107);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(150, 18);
            this.myLable2.TabIndex = 123;
            this.myLable2.Text = "低频频点";
            this.myLable2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable2.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_LowGainH
            // 
            this.upText_LowGainH.BackColor = System.Drawing.Color.Transparent;
            this.upText_LowGainH.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_LowGainH.ButtonIncrement = 0.1F;
            this.upText_LowGainH.DrawBorderImage = false;
            this.upText_LowGainH.DrawImage = false;
            this.upText_LowGainH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_LowGainH.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_LowGainH.LeftRightKeyIncrement = 0.1F;
            this.upText_LowGainH.Lines = new string[] { "0.0dB" };
            this.upText_LowGainH.Location = new System.Drawing.Point(160, 63);
            this.upText_LowGainH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_LowGainH.MaxValue = 15F;
            this.upText_LowGainH.MinValue = -15F;
            this.upText_LowGainH.MouseWheelIncrement = 0.1F;
            this.upText_LowGainH.Name = "upText_LowGainH";
            this.upText_LowGainH.Places = 1;
            this.upText_LowGainH.ReadOnly = false;
            this.upText_LowGainH.ShowDownButton = false;
            this.upText_LowGainH.ShowUpDown = false;
            this.upText_LowGainH.Size = new System.Drawing.Size(100, 24);
            this.upText_LowGainH.TabIndex = 122;
            this.upText_LowGainH.TabStop = false;
            this.upText_LowGainH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_LowGainH.Unit = "dB";
            this.upText_LowGainH.UpDownKeyIncrement = 0.1F;
            this.upText_LowGainH.Value = 0F;
            this.upText_LowGainH.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable1
            // 
            this.myLable1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable1.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable1.Location = new System.Drawing.Point(4, 65);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(150, 18);
            this.myLable1.TabIndex = 121;
            this.myLable1.Text = "低频高音量增益";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable1.TextStyle = default(WinCtls.TextStyle);
            // 
            // upText_LowGainL
            // 
            this.upText_LowGainL.BackColor = System.Drawing.Color.Transparent;
            this.upText_LowGainL.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_LowGainL.ButtonIncrement = 0.1F;
            this.upText_LowGainL.DrawBorderImage = false;
            this.upText_LowGainL.DrawImage = false;
            this.upText_LowGainL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_LowGainL.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_LowGainL.LeftRightKeyIncrement = 0.1F;
            this.upText_LowGainL.Lines = new string[] { "0.0dB" };
            this.upText_LowGainL.Location = new System.Drawing.Point(160, 24);
            this.upText_LowGainL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_LowGainL.MaxValue = 15F;
            this.upText_LowGainL.MinValue = -15F;
            this.upText_LowGainL.MouseWheelIncrement = 0.1F;
            this.upText_LowGainL.Name = "upText_LowGainL";
            this.upText_LowGainL.Places = 1;
            this.upText_LowGainL.ReadOnly = false;
            this.upText_LowGainL.ShowDownButton = false;
            this.upText_LowGainL.ShowUpDown = false;
            this.upText_LowGainL.Size = new System.Drawing.Size(100, 24);
            this.upText_LowGainL.TabIndex = 120;
            this.upText_LowGainL.TabStop = false;
            this.upText_LowGainL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_LowGainL.Unit = "dB";
            this.upText_LowGainL.UpDownKeyIncrement = 0.1F;
            this.upText_LowGainL.Value = 0F;
            this.upText_LowGainL.ValueChanged += new System.EventHandler(this.upText_ValueChanged);
            // 
            // myLable20
            // 
            this.myLable20.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable20.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable20.Location = new System.Drawing.Point(4, 26);
            this.myLable20.Name = "myLable20";
            this.myLable20.Size = new System.Drawing.Size(150, 18);
            this.myLable20.TabIndex = 119;
            this.myLable20.Text = "High frequency high gain";
            this.myLable20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myLable20.TextStyle = default(WinCtls.TextStyle);
            // 
            // pMenu_Src
            // 
            this.pMenu_Src.Arrow = System.Drawing.Color.Black;
            this.pMenu_Src.Back = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pMenu_Src.BackRadius = 4;
            this.pMenu_Src.Base = System.Drawing.Color.LightGray;
            this.pMenu_Src.DropDownImageSeparator = System.Drawing.Color.DimGray;
            this.pMenu_Src.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pMenu_Src.Fore = System.Drawing.Color.LightGray;
            this.pMenu_Src.HoverFore = System.Drawing.Color.White;
            this.pMenu_Src.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pMenu_Src.ItemAnamorphosis = false;
            this.pMenu_Src.ItemBorder = System.Drawing.Color.Gray;
            this.pMenu_Src.ItemBorderShow = true;
            this.pMenu_Src.ItemHover = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Src.ItemPressed = System.Drawing.Color.FromArgb(15, 118, 211);
            this.pMenu_Src.ItemRadius = 4;
            this.pMenu_Src.ItemRadiusStyle = default(WinCtls.RoundStyle);
            this.pMenu_Src.ItemSplitter = System.Drawing.Color.FromArgb(20, 20, 20);
            this.pMenu_Src.Name = "pMenu";
            this.pMenu_Src.RadiusStyle = default(WinCtls.RoundStyle);
            this.pMenu_Src.ShowImageMargin = false;
            this.pMenu_Src.Size = new System.Drawing.Size(36, 4);
            this.pMenu_Src.TitleAnamorphosis = true;
            this.pMenu_Src.TitleColor = System.Drawing.Color.Black;
            this.pMenu_Src.TitleRadius = 4;
            this.pMenu_Src.TitleRadiusStyle = default(WinCtls.RoundStyle);
            // 
            // tm_Src
            // 
            this.tm_Src.Channel = null;
            this.tm_Src.EqIndex = 0;
            this.tm_Src.HlpfType = "0";
            this.tm_Src.Interval = 1500D;
            this.tm_Src.SynchronizingObject = this;
            this.tm_Src.Tag = null;
            this.tm_Src.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Src_Elapsed);
            // 
            // tm
            // 
            this.tm.Channel = null;
            this.tm.EqIndex = 0;
            this.tm.HlpfType = "0";
            this.tm.Interval = 200D;
            this.tm.SynchronizingObject = this;
            this.tm.Tag = null;
            this.tm.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Elapsed);
            // 
            // pnl
            // 
            this.pnl.BaseColor = System.Drawing.Color.Transparent;
            this.pnl.Border3DStyle = (WinCtls.MyPanel.BorderMode)6;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.btn_6);
            this.pnl.Controls.Add(this.btn_4);
            this.pnl.Controls.Add(this.btn_3);
            this.pnl.Controls.Add(this.btn_2);
            this.pnl.Controls.Add(this.btn_1);
            this.pnl.GlassColor = System.Drawing.Color.FromArgb(51, 161, 224);
            this.pnl.GlassPosition = 0F;
            this.pnl.Location = new System.Drawing.Point(29, 11);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.ShowGlass = false;
            this.pnl.Size = new System.Drawing.Size(823, 48);
            this.pnl.TabIndex = 128;
            // 
            // btn_6
            // 
            this.btn_6.BackColor = System.Drawing.Color.Transparent;
            this.btn_6.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_6.DisEnableBaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_6.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_6.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_6.Location = new System.Drawing.Point(416, 18);
            this.btn_6.Name = "btn_6";
            this.btn_6.Par = null;
            this.btn_6.Radius = 1;
            this.btn_6.ShowNice = true;
            this.btn_6.Size = new System.Drawing.Size(100, 30);
            this.btn_6.TabIndex = 132;
            this.btn_6.TagEx = null;
            this.btn_6.Text = "混音混频";
            this.btn_6.TriColor = System.Drawing.Color.Silver;
            this.btn_6.TriRight = 4F;
            this.btn_6.UseVisualStyleBackColor = false;
            this.btn_6.Click += new System.EventHandler(this.src_Click);
            // 
            // btn_4
            // 
            this.btn_4.BackColor = System.Drawing.Color.Transparent;
            this.btn_4.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_4.DisEnableBaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_4.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_4.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_4.Location = new System.Drawing.Point(312, 18);
            this.btn_4.Name = "btn_4";
            this.btn_4.Par = null;
            this.btn_4.Radius = 1;
            this.btn_4.ShowNice = true;
            this.btn_4.Size = new System.Drawing.Size(100, 30);
            this.btn_4.TabIndex = 131;
            this.btn_4.TagEx = null;
            this.btn_4.Text = "混音混频";
            this.btn_4.TriColor = System.Drawing.Color.Silver;
            this.btn_4.TriRight = 4F;
            this.btn_4.UseVisualStyleBackColor = false;
            this.btn_4.Click += new System.EventHandler(this.src_Click);
            // 
            // btn_3
            // 
            this.btn_3.BackColor = System.Drawing.Color.Transparent;
            this.btn_3.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_3.DisEnableBaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_3.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_3.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_3.Location = new System.Drawing.Point(208, 18);
            this.btn_3.Name = "btn_3";
            this.btn_3.Par = null;
            this.btn_3.Radius = 1;
            this.btn_3.ShowNice = true;
            this.btn_3.Size = new System.Drawing.Size(100, 30);
            this.btn_3.TabIndex = 130;
            this.btn_3.TagEx = null;
            this.btn_3.Text = "混音混频";
            this.btn_3.TriColor = System.Drawing.Color.Silver;
            this.btn_3.TriRight = 4F;
            this.btn_3.UseVisualStyleBackColor = false;
            this.btn_3.Click += new System.EventHandler(this.src_Click);
            // 
            // btn_2
            // 
            this.btn_2.BackColor = System.Drawing.Color.Transparent;
            this.btn_2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_2.DisEnableBaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_2.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_2.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_2.Location = new System.Drawing.Point(104, 18);
            this.btn_2.Name = "btn_2";
            this.btn_2.Par = null;
            this.btn_2.Radius = 1;
            this.btn_2.ShowNice = true;
            this.btn_2.Size = new System.Drawing.Size(100, 30);
            this.btn_2.TabIndex = 129;
            this.btn_2.TagEx = null;
            this.btn_2.Text = "混音混频";
            this.btn_2.TriColor = System.Drawing.Color.Silver;
            this.btn_2.TriRight = 4F;
            this.btn_2.UseVisualStyleBackColor = false;
            this.btn_2.Click += new System.EventHandler(this.src_Click);
            // 
            // btn_1
            // 
            this.btn_1.BackColor = System.Drawing.Color.Transparent;
            this.btn_1.BaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_1.DisEnableBaseColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_1.ForeColor = System.Drawing.Color.Red;
            this.btn_1.InnerBorderColor = System.Drawing.Color.FromArgb(83, 87, 93);
            this.btn_1.Location = new System.Drawing.Point(0, 18);
            this.btn_1.Name = "btn_1";
            this.btn_1.Par = null;
            this.btn_1.Radius = 1;
            this.btn_1.ShowNice = true;
            this.btn_1.Size = new System.Drawing.Size(100, 30);
            this.btn_1.TabIndex = 128;
            this.btn_1.TagEx = null;
            this.btn_1.Text = "混音混频";
            this.btn_1.TriColor = System.Drawing.Color.Silver;
            this.btn_1.TriRight = 4F;
            this.btn_1.UseVisualStyleBackColor = false;
            this.btn_1.Click += new System.EventHandler(this.src_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel1.Border3DStyle = (WinCtls.MyPanel.BorderMode)7;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Controls.Add(this.pnl);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.GlassColor = System.Drawing.Color.FromArgb(51, 161, 224);
            this.myPanel1.GlassPosition = 0F;
            this.myPanel1.Location = new System.Drawing.Point(1, 1);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.ShowGlass = false;
            this.myPanel1.Size = new System.Drawing.Size(881, 244);
            this.myPanel1.TabIndex = 129;
            // 
            // Frm013
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.ClientSize = new System.Drawing.Size(883, 246);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm013";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm013_FormClosing);
            this.Load += new System.EventHandler(this.Frm013_Load);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upText_Src_Gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_ThrdH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_ThrdL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighFc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighGainH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_HighGainL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowFc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowGainH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upText_LowGainL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Src)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm)).EndInit();
            this.pnl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private WinCtls.MyPanel myPanel2;
        private UpDownText upText_ThrdH;
        private WinCtls.MyLable myLable6;
        private UpDownText upText_ThrdL;
        private WinCtls.MyLable myLable7;
        private UpDownText upText_HighFc;
        private WinCtls.MyLable myLable3;
        private UpDownText upText_HighGainH;
        private WinCtls.MyLable myLable4;
        private UpDownText upText_HighGainL;
        private WinCtls.MyLable myLable5;
        private UpDownText upText_LowFc;
        private WinCtls.MyLable myLable2;
        private UpDownText upText_LowGainH;
        private WinCtls.MyLable myLable1;
        private UpDownText upText_LowGainL;
        private WinCtls.MyLable myLable20;
        private WinCtls.MyContextMenuStrip pMenu_Src;
        private WinCtls.MyTimer tm_Src;
        private WinCtls.MyTimer tm;
        private WinCtls.MyLable myLable8;
        private UpDownText upText_Src_Gain;
        private WinCtls.MyPanel pnl;
        private WinCtls.MyBaseButton btn_6;
        private WinCtls.MyBaseButton btn_4;
        private WinCtls.MyBaseButton btn_3;
        private WinCtls.MyBaseButton btn_2;
        private WinCtls.MyBaseButton btn_1;
        private WinCtls.MyPanel myPanel1;
    }
}
