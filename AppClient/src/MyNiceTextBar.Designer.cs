namespace AppClient
{
    partial class MyNiceTextBar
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppClient.MyNiceTextBar));
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Delay = new WinCtls.MyLable();
            this.lbl_Solo = new WinCtls.MyLable();
            this.btn_Solo = new WinCtls.MyBaseButton();
            this.btn_OutText = new WinCtls.MyBaseButton();
            this.btn_Text = new WinCtls.MyBaseButton();
            this.tBar = new WinCtls.MyNewTrackBar();
            this.btn_Mute = new WinCtls.MyBaseButton();
            this.btn_Phase = new WinCtls.MyBaseButton();
            this.upText_Delay = new AppClient.UpDownText();
            this.upDowTxt = new AppClient.UpDownText();
            ((System.ComponentModel.ISupportInitialize)(this.upText_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // blank placeholders: the .resx holds no ImageStream
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "unmutenor.png");
            this.img.Images.SetKeyName(1, "mutenor.png");
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_Delay.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Delay.Location = new System.Drawing.Point(25, 115);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(38, 14);
            this.lbl_Delay.TabIndex = 84;
            this.lbl_Delay.Text = "Delay";
            this.lbl_Delay.TextStyle = WinCtls.TextStyle.Text;
            // 
            // lbl_Solo
            // 
            this.lbl_Solo.AutoSize = true;
            this.lbl_Solo.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Solo.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Solo.Location = new System.Drawing.Point(46, 164);
            this.lbl_Solo.Name = "lbl_Solo";
            this.lbl_Solo.Size = new System.Drawing.Size(31, 13);
            this.lbl_Solo.TabIndex = 83;
            this.lbl_Solo.Text = "独奏";
            this.lbl_Solo.TextStyle = WinCtls.TextStyle.Text;
            // 
            // btn_Solo
            // 
            this.btn_Solo.BackColor = System.Drawing.Color.Transparent;
            this.btn_Solo.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Solo.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Solo.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Solo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Solo.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Solo.Location = new System.Drawing.Point(28, 164);
            this.btn_Solo.Name = "btn_Solo";
            this.btn_Solo.Par = null;
            this.btn_Solo.Radius = 2;
            this.btn_Solo.ShowNice = true;
            this.btn_Solo.Size = new System.Drawing.Size(13, 13);
            this.btn_Solo.TabIndex = 82;
            this.btn_Solo.TabStop = false;
            this.btn_Solo.TagEx = null;
            this.btn_Solo.TriColor = System.Drawing.Color.White;
            this.btn_Solo.TriRight = 4F;
            this.btn_Solo.UseVisualStyleBackColor = false;
            this.btn_Solo.Click += new System.EventHandler(this.btn_Solo_Click);
            // 
            // btn_OutText
            // 
            this.btn_OutText.BackColor = System.Drawing.Color.Transparent;
            this.btn_OutText.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_OutText.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.btn_OutText.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_OutText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OutText.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_OutText.Location = new System.Drawing.Point(3, 183);
            this.btn_OutText.Name = "btn_OutText";
            this.btn_OutText.Par = null;
            this.btn_OutText.Radius = 2;
            this.btn_OutText.ShowNice = true;
            this.btn_OutText.Size = new System.Drawing.Size(76, 25);
            this.btn_OutText.TabIndex = 81;
            this.btn_OutText.TabStop = false;
            this.btn_OutText.TagEx = null;
            this.btn_OutText.Text = "前左 中低频";
            this.btn_OutText.TriColor = System.Drawing.Color.DarkGray;
            this.btn_OutText.TriRight = 2F;
            this.btn_OutText.UseVisualStyleBackColor = false;
            this.btn_OutText.Click += new System.EventHandler(this.btn_OutText_Click);
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Text.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Text.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Text.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Text.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Text.Location = new System.Drawing.Point(3, 3);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.Par = null;
            this.btn_Text.Radius = 2;
            this.btn_Text.ShowNice = true;
            this.btn_Text.Size = new System.Drawing.Size(76, 24);
            this.btn_Text.TabIndex = 71;
            this.btn_Text.TabStop = false;
            this.btn_Text.TagEx = null;
            this.btn_Text.Text = "CH 1";
            this.btn_Text.TriColor = System.Drawing.Color.White;
            this.btn_Text.TriRight = 4F;
            this.btn_Text.UseVisualStyleBackColor = false;
            this.btn_Text.Click += new System.EventHandler(this.btn_Text_Click);
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBar.ForeColor = System.Drawing.Color.White;
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 1;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(3, 33);
            this.tBar.Maximum = 1500;
            this.tBar.Minimum = -4000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(13, 144);
            this.tBar.SmallTickFrequency = 150;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 70;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.White;
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(164)))), ((int)(((byte)(248)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(15, 13);
            this.tBar.TrackInnerBorder = System.Drawing.Color.DimGray;
            this.tBar.TrackLineColor = System.Drawing.Color.Black;
            this.tBar.TrackLineHeight = 6;
            this.tBar.Value = 0;
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mute.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Mute.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mute.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Mute.Image = ((System.Drawing.Image)(resources.GetObject("btn_Mute.Image")));
            this.btn_Mute.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Mute.Location = new System.Drawing.Point(28, 89);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.Par = null;
            this.btn_Mute.Radius = 2;
            this.btn_Mute.ShowNice = true;
            this.btn_Mute.Size = new System.Drawing.Size(51, 21);
            this.btn_Mute.TabIndex = 69;
            this.btn_Mute.TabStop = false;
            this.btn_Mute.TagEx = null;
            this.btn_Mute.TriColor = System.Drawing.Color.White;
            this.btn_Mute.TriRight = 4F;
            this.btn_Mute.UseVisualStyleBackColor = false;
            // 
            // btn_Phase
            // 
            this.btn_Phase.BackColor = System.Drawing.Color.Transparent;
            this.btn_Phase.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.btn_Phase.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Phase.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Phase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Phase.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Phase.Location = new System.Drawing.Point(28, 61);
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.Par = null;
            this.btn_Phase.Radius = 2;
            this.btn_Phase.ShowNice = true;
            this.btn_Phase.Size = new System.Drawing.Size(51, 21);
            this.btn_Phase.TabIndex = 68;
            this.btn_Phase.TabStop = false;
            this.btn_Phase.TagEx = null;
            this.btn_Phase.Text = " 0°";
            this.btn_Phase.TriColor = System.Drawing.Color.White;
            this.btn_Phase.TriRight = 4F;
            this.btn_Phase.UseVisualStyleBackColor = false;
            // 
            // upText_Delay
            // 
            this.upText_Delay.BackColor = System.Drawing.Color.Transparent;
            this.upText_Delay.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upText_Delay.ButtonIncrement = 0.01F;
            this.upText_Delay.DrawBorderImage = false;
            this.upText_Delay.DrawImage = false;
            this.upText_Delay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_Delay.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_Delay.LeftRightKeyIncrement = 0.02F;
            this.upText_Delay.Lines = new string[] {
        "20.00dB"};
            this.upText_Delay.Location = new System.Drawing.Point(28, 133);
            this.upText_Delay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_Delay.MaxValue = 8F;
            this.upText_Delay.MinValue = 0F;
            this.upText_Delay.MouseWheelIncrement = 0.02F;
            this.upText_Delay.Name = "upText_Delay";
            this.upText_Delay.Places = 2;
            this.upText_Delay.ReadOnly = false;
            this.upText_Delay.ShowDownButton = false;
            this.upText_Delay.ShowUpDown = false;
            this.upText_Delay.Size = new System.Drawing.Size(51, 21);
            this.upText_Delay.TabIndex = 85;
            this.upText_Delay.TabStop = false;
            this.upText_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_Delay.Unit = "dB";
            this.upText_Delay.UpDownKeyIncrement = 0.01F;
            this.upText_Delay.Value = 20F;
            this.upText_Delay.ValueChanged += new System.EventHandler(this.upText_Delay_ValueChanged);
            // 
            // upDowTxt
            // 
            this.upDowTxt.BackColor = System.Drawing.Color.Transparent;
            this.upDowTxt.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.upDowTxt.ButtonIncrement = 0.1F;
            this.upDowTxt.DrawBorderImage = false;
            this.upDowTxt.DrawImage = false;
            this.upDowTxt.Font = new System.Drawing.Font("Calibri", 9F);
            this.upDowTxt.ForeColor = System.Drawing.Color.DarkGray;
            this.upDowTxt.LeftRightKeyIncrement = 0.1F;
            this.upDowTxt.Lines = new string[] {
        "-20.5dB"};
            this.upDowTxt.Location = new System.Drawing.Point(28, 33);
            this.upDowTxt.MaxValue = 0F;
            this.upDowTxt.MinValue = -60F;
            this.upDowTxt.MouseWheelIncrement = 0.1F;
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Places = 1;
            this.upDowTxt.ReadOnly = false;
            this.upDowTxt.ShowDownButton = false;
            this.upDowTxt.ShowUpDown = false;
            this.upDowTxt.Size = new System.Drawing.Size(51, 21);
            this.upDowTxt.TabIndex = 7;
            this.upDowTxt.TabStop = false;
            this.upDowTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upDowTxt.Unit = "dB";
            this.upDowTxt.UpDownKeyIncrement = 0.1F;
            this.upDowTxt.Value = -20.5F;
            // 
            // MyNiceTextBar
            // 
            this.BackColor = System.Drawing.Color.Magenta;
            this.Controls.Add(this.upText_Delay);
            this.Controls.Add(this.lbl_Delay);
            this.Controls.Add(this.lbl_Solo);
            this.Controls.Add(this.btn_Solo);
            this.Controls.Add(this.btn_OutText);
            this.Controls.Add(this.btn_Text);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.upDowTxt);
            this.Size = new System.Drawing.Size(86, 213);
            ((System.ComponentModel.ISupportInitialize)(this.upText_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private WinCtls.MyNewTrackBar tBar;
        private UpDownText upDowTxt;
        private WinCtls.MyBaseButton btn_Phase;
        private WinCtls.MyBaseButton btn_Mute;
        private System.Windows.Forms.ImageList img;
        private WinCtls.MyBaseButton btn_Text;
        private WinCtls.MyBaseButton btn_OutText;
        private WinCtls.MyBaseButton btn_Solo;
        private WinCtls.MyLable lbl_Solo;
        private UpDownText upText_Delay;
        private WinCtls.MyLable lbl_Delay;
    }
}
