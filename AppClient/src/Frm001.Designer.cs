namespace AppClient
{
    partial class Frm001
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
            this.pnl_Hl = new System.Windows.Forms.Panel();
            this.pnl_Left = new System.Windows.Forms.Panel();
            this.pnl_Eq = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnl_Hl
            // 
            this.pnl_Hl.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Hl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Hl.Location = new System.Drawing.Point(217, 414);
            this.pnl_Hl.Name = "pnl_Hl";
            this.pnl_Hl.Size = new System.Drawing.Size(1061, 220);
            this.pnl_Hl.TabIndex = 93;
            // 
            // pnl_Left
            // 
            this.pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Left.Location = new System.Drawing.Point(0, 0);
            this.pnl_Left.Name = "pnl_Left";
            this.pnl_Left.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnl_Left.Size = new System.Drawing.Size(217, 634);
            this.pnl_Left.TabIndex = 1;
            // 
            // pnl_Eq
            // 
            this.pnl_Eq.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Eq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Eq.Location = new System.Drawing.Point(217, 0);
            this.pnl_Eq.Name = "pnl_Eq";
            this.pnl_Eq.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnl_Eq.Size = new System.Drawing.Size(1061, 414);
            this.pnl_Eq.TabIndex = 2;
            // 
            // Frm001
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(1278, 634);
            this.Controls.Add(this.pnl_Eq);
            this.Controls.Add(this.pnl_Hl);
            this.Controls.Add(this.pnl_Left);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm001";
            this.Text = "Frm001";
            this.Resize += new System.EventHandler(this.Frm001_Resize);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnl_Left;
        private System.Windows.Forms.Panel pnl_Hl;
        private System.Windows.Forms.Panel pnl_Eq;



    }
}
