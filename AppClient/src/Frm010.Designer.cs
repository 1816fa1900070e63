namespace AppClient
{
    partial class Frm010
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
            this.lbl_Ver = new WinCtls.MyLable();
            this.lbl_Date = new WinCtls.MyLable();
            this.btn_OK = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Ver
            // 
            this.lbl_Ver.AutoSize = true;
            this.lbl_Ver.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Ver.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Ver.Location = new System.Drawing.Point(40, 24);
            this.lbl_Ver.Name = "lbl_Ver";
            this.lbl_Ver.Size = new System.Drawing.Size(71, 12);
            this.lbl_Ver.TabIndex = 0;
            this.lbl_Ver.Text = "版本： v 6.1.1";
            this.lbl_Ver.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_Date
            // 
            this.lbl_Date.AutoSize = true;
            this.lbl_Date.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Date.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Date.Location = new System.Drawing.Point(40, 52);
            this.lbl_Date.Name = "lbl_Date";
            this.lbl_Date.Size = new System.Drawing.Size(95, 12);
            this.lbl_Date.TabIndex = 1;
            this.lbl_Date.Text = "日期： 2024-10-10";
            this.lbl_Date.TextStyle = WinCtls.TextStyle.None;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_OK.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_OK.Location = new System.Drawing.Point(95, 88);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Par = null;
            this.btn_OK.Radius = 2;
            this.btn_OK.ShowNice = true;
            this.btn_OK.Size = new System.Drawing.Size(63, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.TriColor = System.Drawing.Color.White;
            this.btn_OK.TriRight = 4F;
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Frm010
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(254, 127);
            this.Controls.Add(this.lbl_Ver);
            this.Controls.Add(this.lbl_Date);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.Frm010_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinCtls.MyLable lbl_Ver;
        private WinCtls.MyLable lbl_Date;
        private WinCtls.MyBaseButton btn_OK;
    }
}
