namespace AppClient
{
    partial class Frm007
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
            this.lbl_Pw = new WinCtls.MyLable();
            this.txt_Pw = new System.Windows.Forms.TextBox();
            this.btn_OK = new WinCtls.MyBaseButton();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Pw
            // 
            this.lbl_Pw.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Pw.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Pw.Location = new System.Drawing.Point(12, 30);
            this.lbl_Pw.Name = "lbl_Pw";
            this.lbl_Pw.Size = new System.Drawing.Size(80, 16);
            this.lbl_Pw.TabIndex = 0;
            this.lbl_Pw.Text = "密码：";
            this.lbl_Pw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pw.TextStyle = WinCtls.TextStyle.None;
            // 
            // txt_Pw
            // 
            this.txt_Pw.Location = new System.Drawing.Point(96, 27);
            this.txt_Pw.Name = "txt_Pw";
            this.txt_Pw.PasswordChar = '*';
            this.txt_Pw.Size = new System.Drawing.Size(130, 21);
            this.txt_Pw.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_OK.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_OK.Location = new System.Drawing.Point(55, 75);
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
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Close.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Close.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Close.Location = new System.Drawing.Point(136, 75);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Par = null;
            this.btn_Close.Radius = 2;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(63, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TriColor = System.Drawing.Color.White;
            this.btn_Close.TriRight = 4F;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm007
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(254, 115);
            this.Controls.Add(this.lbl_Pw);
            this.Controls.Add(this.txt_Pw);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm007";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理员登录";
            this.Load += new System.EventHandler(this.Frm007_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinCtls.MyLable lbl_Pw;
        private System.Windows.Forms.TextBox txt_Pw;
        private WinCtls.MyBaseButton btn_OK;
        private WinCtls.MyBaseButton btn_Close;
    }
}
