namespace AppClient
{
    partial class Frm007a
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
            this.lbl_Old = new WinCtls.MyLable();
            this.lbl_New = new WinCtls.MyLable();
            this.lbl_New2 = new WinCtls.MyLable();
            this.txt_Old = new System.Windows.Forms.TextBox();
            this.txt_New = new System.Windows.Forms.TextBox();
            this.txt_New2 = new System.Windows.Forms.TextBox();
            this.btn_OK = new WinCtls.MyBaseButton();
            this.btn_Close = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // lbl_Old
            // 
            this.lbl_Old.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Old.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Old.Location = new System.Drawing.Point(4, 20);
            this.lbl_Old.Name = "lbl_Old";
            this.lbl_Old.Size = new System.Drawing.Size(130, 16);
            this.lbl_Old.TabIndex = 0;
            this.lbl_Old.Text = "旧密码：";
            this.lbl_Old.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Old.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_New
            // 
            this.lbl_New.BackColor = System.Drawing.Color.Transparent;
            this.lbl_New.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_New.Location = new System.Drawing.Point(4, 50);
            this.lbl_New.Name = "lbl_New";
            this.lbl_New.Size = new System.Drawing.Size(130, 16);
            this.lbl_New.TabIndex = 1;
            this.lbl_New.Text = "新密码：";
            this.lbl_New.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_New.TextStyle = WinCtls.TextStyle.None;
            // 
            // lbl_New2
            // 
            this.lbl_New2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_New2.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_New2.Location = new System.Drawing.Point(4, 80);
            this.lbl_New2.Name = "lbl_New2";
            this.lbl_New2.Size = new System.Drawing.Size(130, 16);
            this.lbl_New2.TabIndex = 2;
            this.lbl_New2.Text = "确认新密码：";
            this.lbl_New2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_New2.TextStyle = WinCtls.TextStyle.None;
            // 
            // txt_Old
            // 
            this.txt_Old.Location = new System.Drawing.Point(136, 17);
            this.txt_Old.Name = "txt_Old";
            this.txt_Old.PasswordChar = '*';
            this.txt_Old.Size = new System.Drawing.Size(110, 21);
            this.txt_Old.TabIndex = 3;
            // 
            // txt_New
            // 
            this.txt_New.Location = new System.Drawing.Point(136, 47);
            this.txt_New.Name = "txt_New";
            this.txt_New.PasswordChar = '*';
            this.txt_New.Size = new System.Drawing.Size(110, 21);
            this.txt_New.TabIndex = 4;
            // 
            // txt_New2
            // 
            this.txt_New2.Location = new System.Drawing.Point(136, 77);
            this.txt_New2.Name = "txt_New2";
            this.txt_New2.PasswordChar = '*';
            this.txt_New2.Size = new System.Drawing.Size(110, 21);
            this.txt_New2.TabIndex = 5;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OK.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_OK.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_OK.Location = new System.Drawing.Point(58, 120);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Par = null;
            this.btn_OK.Radius = 2;
            this.btn_OK.ShowNice = true;
            this.btn_OK.Size = new System.Drawing.Size(63, 23);
            this.btn_OK.TabIndex = 6;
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
            this.btn_Close.Location = new System.Drawing.Point(139, 120);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Par = null;
            this.btn_Close.Radius = 2;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(63, 23);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TriColor = System.Drawing.Color.White;
            this.btn_Close.TriRight = 4F;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm007a
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(260, 157);
            this.Controls.Add(this.lbl_Old);
            this.Controls.Add(this.lbl_New);
            this.Controls.Add(this.lbl_New2);
            this.Controls.Add(this.txt_Old);
            this.Controls.Add(this.txt_New);
            this.Controls.Add(this.txt_New2);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm007a";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.Frm007a_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinCtls.MyLable lbl_Old;
        private WinCtls.MyLable lbl_New;
        private WinCtls.MyLable lbl_New2;
        private System.Windows.Forms.TextBox txt_Old;
        private System.Windows.Forms.TextBox txt_New;
        private System.Windows.Forms.TextBox txt_New2;
        private WinCtls.MyBaseButton btn_OK;
        private WinCtls.MyBaseButton btn_Close;
    }
}
