namespace AppClient
{
    partial class Frm002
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
            this.pic_Curve = new System.Windows.Forms.PictureBox();
            this.pnl_Lbl = new System.Windows.Forms.Panel();
            this.lbl_No = new WinCtls.MyLable();
            this.lbl_Fc = new WinCtls.MyLable();
            this.lbl_Q = new WinCtls.MyLable();
            this.lbl_Gain = new WinCtls.MyLable();
            this.lbl_Bp = new WinCtls.MyLable();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Curve)).BeginInit();
            this.pnl_Lbl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_Curve
            // 
            this.pic_Curve.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pic_Curve.Location = new System.Drawing.Point(2, 2);
            this.pic_Curve.Name = "pic_Curve";
            this.pic_Curve.Size = new System.Drawing.Size(1057, 231);
            this.pic_Curve.TabIndex = 0;
            this.pic_Curve.TabStop = false;
            // 
            // pnl_Lbl
            // 
            this.pnl_Lbl.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Lbl.Controls.Add(this.lbl_No);
            this.pnl_Lbl.Controls.Add(this.lbl_Fc);
            this.pnl_Lbl.Controls.Add(this.lbl_Q);
            this.pnl_Lbl.Controls.Add(this.lbl_Gain);
            this.pnl_Lbl.Controls.Add(this.lbl_Bp);
            this.pnl_Lbl.Location = new System.Drawing.Point(0, 237);
            this.pnl_Lbl.Name = "pnl_Lbl";
            this.pnl_Lbl.Size = new System.Drawing.Size(56, 174);
            this.pnl_Lbl.TabIndex = 1;
            // 
            // lbl_No
            // 
            this.lbl_No.BackColor = System.Drawing.Color.Transparent;
            this.lbl_No.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_No.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_No.Location = new System.Drawing.Point(0, 0);
            this.lbl_No.Name = "lbl_No";
            this.lbl_No.Size = new System.Drawing.Size(56, 17);
            this.lbl_No.TabIndex = 0;
            this.lbl_No.Text = "频段";
            this.lbl_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_No.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Fc
            // 
            this.lbl_Fc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Fc.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Fc.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Fc.Location = new System.Drawing.Point(0, 19);
            this.lbl_Fc.Name = "lbl_Fc";
            this.lbl_Fc.Size = new System.Drawing.Size(56, 17);
            this.lbl_Fc.TabIndex = 1;
            this.lbl_Fc.Text = "频率(Hz)";
            this.lbl_Fc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Fc.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Q
            // 
            this.lbl_Q.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Q.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Q.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Q.Location = new System.Drawing.Point(0, 38);
            this.lbl_Q.Name = "lbl_Q";
            this.lbl_Q.Size = new System.Drawing.Size(56, 17);
            this.lbl_Q.TabIndex = 2;
            this.lbl_Q.Text = "Q值";
            this.lbl_Q.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Q.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Gain
            // 
            this.lbl_Gain.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Gain.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Gain.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Gain.Location = new System.Drawing.Point(0, 57);
            this.lbl_Gain.Name = "lbl_Gain";
            this.lbl_Gain.Size = new System.Drawing.Size(56, 17);
            this.lbl_Gain.TabIndex = 3;
            this.lbl_Gain.Text = "增益(dB)";
            this.lbl_Gain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Gain.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Bp
            // 
            this.lbl_Bp.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Bp.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Bp.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Bp.Location = new System.Drawing.Point(0, 149);
            this.lbl_Bp.Name = "lbl_Bp";
            this.lbl_Bp.Size = new System.Drawing.Size(56, 17);
            this.lbl_Bp.TabIndex = 4;
            this.lbl_Bp.Text = "启用";
            this.lbl_Bp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Bp.TextStyle = WinCtls.TextStyle.None;
            // 
            // Frm002
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.ClientSize = new System.Drawing.Size(1061, 413);
            this.Controls.Add(this.pnl_Lbl);
            this.Controls.Add(this.pic_Curve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm002";
            this.Text = "Frm002";
            ((System.ComponentModel.ISupportInitialize)(this.pic_Curve)).EndInit();
            this.pnl_Lbl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_Curve;
        private System.Windows.Forms.Panel pnl_Lbl;
        private WinCtls.MyLable lbl_No;
        private WinCtls.MyLable lbl_Fc;
        private WinCtls.MyLable lbl_Q;
        private WinCtls.MyLable lbl_Gain;
        private WinCtls.MyLable lbl_Bp;
    }
}
