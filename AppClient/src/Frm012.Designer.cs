namespace AppClient
{
    partial class Frm012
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
            this.lbl_Tip = new WinCtls.MyLable();
            this.btn_Save = new WinCtls.MyBaseButton();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Tip.ForeColor = System.Drawing.Color.Red;
            this.lbl_Tip.Location = new System.Drawing.Point(10, 236);
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.Size = new System.Drawing.Size(400, 16);
            this.lbl_Tip.TabIndex = 0;
            this.lbl_Tip.TextStyle = WinCtls.TextStyle.None;
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Save.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Save.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Save.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Save.Location = new System.Drawing.Point(130, 262);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Par = null;
            this.btn_Save.Radius = 2;
            this.btn_Save.ShowNice = true;
            this.btn_Save.Size = new System.Drawing.Size(63, 23);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "保存";
            this.btn_Save.TriColor = System.Drawing.Color.White;
            this.btn_Save.TriRight = 4F;
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Close.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Close.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Close.Location = new System.Drawing.Point(225, 262);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Par = null;
            this.btn_Close.Radius = 2;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(63, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TriColor = System.Drawing.Color.White;
            this.btn_Close.TriRight = 4F;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm012
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(420, 297);
            this.Controls.Add(this.lbl_Tip);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm012";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "方控学习";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm012_FormClosing);
            this.Load += new System.EventHandler(this.Frm012_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private WinCtls.MyLable lbl_Tip;
        private WinCtls.MyBaseButton btn_Save;
        private WinCtls.MyBaseButton btn_Close;
    }
}
