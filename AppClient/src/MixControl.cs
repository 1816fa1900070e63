/*
 * A vertical strip of twelve toggle buttons, In0 to In11, records which inputs are routed to one
 * output. Routes are stored in a shared string list as the button name, a dash and the output key.
 * Each button's Tag is 1 when routed and 0 when not, and the mixed image marks 1. A click flips
 * the Tag, adds or removes the route string and raises ItemClick. Setting OutKey or RouteList does
 * not touch the buttons; RefreshRoute rebuilds their Tags and images from the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using WinCtls;
using AppClient.Properties;

namespace AppClient
{
    public class MixControl : PictureBox
    {
        private WinCtls.MyBaseButton In0;
        private WinCtls.MyBaseButton In1;
        private WinCtls.MyBaseButton In3;
        private WinCtls.MyBaseButton In2;
        private WinCtls.MyBaseButton In5;
        private WinCtls.MyBaseButton In4;
        private WinCtls.MyBaseButton In9;
        private WinCtls.MyBaseButton In8;
        private WinCtls.MyBaseButton In7;
        private WinCtls.MyBaseButton In6;
        private WinCtls.MyBaseButton In11;
        private WinCtls.MyBaseButton In10;

        /// <summary>
        /// Holds strings such as "In3-Out0". The RouteList setter stores the caller's reference, so
        /// clicks add to and remove from that same list.
        /// </summary>
        private List<string> _routeList = new List<string>();
        private string _currKey = "";
        private string _outKey = "Out0";
        private int _showNum = 6;

        [Description("单击按钮时触发")]
        [Category("附加属性")]
        public event EventHandler ItemClick = null;

        private System.ComponentModel.IContainer components = null;

        public MixControl() {
            InitializeComponent();

            // InitializeComponent adds only MyBaseButton children, so btn_Click can cast every
            // sender to that type.
            foreach (Control c in this.Controls) {
                c.Click += new EventHandler(btn_Click);
            }
        }

        // 路由列表
        public List<string> RouteList {
            get { return _routeList; }
            set { _routeList = value; }
        }

        // 当前元素Key
        public string CurrKey {
            get { return _currKey; }
            set { _currKey = value; }
        }

        // 设置当前输出Key
        public string OutKey {
            get { return _outKey; }
            set { _outKey = value; }
        }

        // 设置显示
        public int ShowNum {
            get {
                return _showNum;
            }
            set {
                _showNum = value;

                foreach (Control c in this.Controls) {
                    // Takes the number from the name, so "In7" gives 7. With ShowNum 6, only In0
                    // to In5 stay visible. Every child name must be In followed by digits, or
                    // int.Parse throws.
                    int index = int.Parse(c.Name.Replace("In", ""));
                    c.Visible = index > _showNum - 1 ? false : true;
                }
            }
        }

        // 按钮条目
        public List<WinCtls.MyBaseButton> Items {
            get {
                List<WinCtls.MyBaseButton> list = new List<WinCtls.MyBaseButton>();
                foreach (Control c in this.Controls) {
                    if ((c is WinCtls.MyBaseButton) == false) continue;

                    WinCtls.MyBaseButton btn = c as WinCtls.MyBaseButton;
                    // 可见条目
                    if (btn.Visible == false) continue;

                    list.Add(btn);
                }
                return list;
            }
        }

        // 刷新路由选择
        public void RefreshRoute() {
            foreach (Control c in this.Controls) {
                if ((c is WinCtls.MyBaseButton) == false) continue;

                WinCtls.MyBaseButton btn = c as WinCtls.MyBaseButton;
                // 可见条目
                if (btn.Visible == false) continue;

                // Hidden buttons keep their old Tag and image. In2 with OutKey Out1 gets Tag 1
                // only if "In2-Out1" is in the list.
                string route = btn.Name + "-" + _outKey;
                bool v = _routeList.Contains(route);
                int wf = Convert.ToInt32(v);
                btn.Tag = wf;
                btn.Image = wf == 1 ? Resources.mixed : null;
            }
        }

        // 按钮控件点击事件
        private void btn_Click(object sender, EventArgs e) {
            WinCtls.MyBaseButton btn = sender as WinCtls.MyBaseButton;
            CurrKey = btn.Name;

            string route = btn.Name + "-" + _outKey;
            // Tag starts as the string "0" from the designer and later holds an int, so it goes
            // through ToString before parsing.
            int wf = Convert.ToInt32(btn.Tag.ToString());
            if (wf == 1) {  // 删除
                if (_routeList.Contains(route)) _routeList.Remove(route);
                btn.Tag = 0;
                btn.Image = null;
            } else {        // 添加
                if (!_routeList.Contains(route)) _routeList.Add(route);
                btn.Tag = 1;
                btn.Image = Resources.mixed;
            }

            // Raised after the list and image change, so handlers see the new route state and the
            // clicked name in CurrKey.
            if (ItemClick != null) ItemClick(this, e);
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  组件设计器生成的代码

        private void InitializeComponent() {
            this.In0 = new WinCtls.MyBaseButton();
            this.In1 = new WinCtls.MyBaseButton();
            this.In3 = new WinCtls.MyBaseButton();
            this.In2 = new WinCtls.MyBaseButton();
            this.In5 = new WinCtls.MyBaseButton();
            this.In4 = new WinCtls.MyBaseButton();
            this.In9 = new WinCtls.MyBaseButton();
            this.In8 = new WinCtls.MyBaseButton();
            this.In7 = new WinCtls.MyBaseButton();
            this.In6 = new WinCtls.MyBaseButton();
            this.In11 = new WinCtls.MyBaseButton();
            this.In10 = new WinCtls.MyBaseButton();
            this.SuspendLayout();
            // 
            // In0
            // 
            this.In0.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In0.Font = new System.Drawing.Font("Calibri", 9F);
            this.In0.Location = new System.Drawing.Point(3, 0);
            this.In0.Name = "In0";
            this.In0.RoundStyle = WinCtls.RoundStyle.None;
            this.In0.ShowNice = true;
            this.In0.Size = new System.Drawing.Size(48, 27);
            this.In0.TabIndex = 68;
            this.In0.TabStop = false;
            this.In0.Tag = "0";
            this.In0.UseVisualStyleBackColor = true;
            // 
            // In1
            // 
            this.In1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In1.Font = new System.Drawing.Font("Calibri", 9F);
            this.In1.Location = new System.Drawing.Point(3, 36);
            this.In1.Name = "In1";
            this.In1.RoundStyle = WinCtls.RoundStyle.None;
            this.In1.ShowNice = true;
            this.In1.Size = new System.Drawing.Size(48, 27);
            this.In1.TabIndex = 69;
            this.In1.TabStop = false;
            this.In1.Tag = "0";
            this.In1.UseVisualStyleBackColor = true;
            // 
            // In3
            // 
            this.In3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In3.Font = new System.Drawing.Font("Calibri", 9F);
            this.In3.Location = new System.Drawing.Point(3, 108);
            this.In3.Name = "In3";
            this.In3.RoundStyle = WinCtls.RoundStyle.None;
            this.In3.ShowNice = true;
            this.In3.Size = new System.Drawing.Size(48, 27);
            this.In3.TabIndex = 71;
            this.In3.TabStop = false;
            this.In3.Tag = "0";
            this.In3.UseVisualStyleBackColor = true;
            // 
            // In2
            // 
            this.In2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In2.Font = new System.Drawing.Font("Calibri", 9F);
            this.In2.Location = new System.Drawing.Point(3, 72);
            this.In2.Name = "In2";
            this.In2.RoundStyle = WinCtls.RoundStyle.None;
            this.In2.ShowNice = true;
            this.In2.Size = new System.Drawing.Size(48, 27);
            this.In2.TabIndex = 70;
            this.In2.TabStop = false;
            this.In2.Tag = "0";
            this.In2.UseVisualStyleBackColor = true;
            // 
            // In5
            // 
            this.In5.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In5.Font = new System.Drawing.Font("Calibri", 9F);
            this.In5.Location = new System.Drawing.Point(3, 180);
            this.In5.Name = "In5";
            this.In5.RoundStyle = WinCtls.RoundStyle.None;
            this.In5.ShowNice = true;
            this.In5.Size = new System.Drawing.Size(48, 27);
            this.In5.TabIndex = 73;
            this.In5.TabStop = false;
            this.In5.Tag = "0";
            this.In5.UseVisualStyleBackColor = true;
            // 
            // In4
            // 
            this.In4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In4.Font = new System.Drawing.Font("Calibri", 9F);
            this.In4.Location = new System.Drawing.Point(3, 144);
            this.In4.Name = "In4";
            this.In4.RoundStyle = WinCtls.RoundStyle.None;
            this.In4.ShowNice = true;
            this.In4.Size = new System.Drawing.Size(48, 27);
            this.In4.TabIndex = 72;
            this.In4.TabStop = false;
            this.In4.Tag = "0";
            this.In4.UseVisualStyleBackColor = true;
            // 
            // In9
            // 
            this.In9.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In9.Font = new System.Drawing.Font("Calibri", 9F);
            this.In9.Location = new System.Drawing.Point(3, 324);
            this.In9.Name = "In9";
            this.In9.RoundStyle = WinCtls.RoundStyle.None;
            this.In9.ShowNice = true;
            this.In9.Size = new System.Drawing.Size(48, 27);
            this.In9.TabIndex = 77;
            this.In9.TabStop = false;
            this.In9.Tag = "0";
            this.In9.UseVisualStyleBackColor = true;
            // 
            // In8
            // 
            this.In8.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In8.Font = new System.Drawing.Font("Calibri", 9F);
            this.In8.Location = new System.Drawing.Point(3, 288);
            this.In8.Name = "In8";
            this.In8.RoundStyle = WinCtls.RoundStyle.None;
            this.In8.ShowNice = true;
            this.In8.Size = new System.Drawing.Size(48, 27);
            this.In8.TabIndex = 76;
            this.In8.TabStop = false;
            this.In8.Tag = "0";
            this.In8.UseVisualStyleBackColor = true;
            // 
            // In7
            // 
            this.In7.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In7.Font = new System.Drawing.Font("Calibri", 9F);
            this.In7.Location = new System.Drawing.Point(3, 252);
            this.In7.Name = "In7";
            this.In7.RoundStyle = WinCtls.RoundStyle.None;
            this.In7.ShowNice = true;
            this.In7.Size = new System.Drawing.Size(48, 27);
            this.In7.TabIndex = 75;
            this.In7.TabStop = false;
            this.In7.Tag = "0";
            this.In7.UseVisualStyleBackColor = true;
            // 
            // In6
            // 
            this.In6.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In6.Font = new System.Drawing.Font("Calibri", 9F);
            this.In6.Location = new System.Drawing.Point(3, 216);
            this.In6.Name = "In6";
            this.In6.RoundStyle = WinCtls.RoundStyle.None;
            this.In6.ShowNice = true;
            this.In6.Size = new System.Drawing.Size(48, 27);
            this.In6.TabIndex = 74;
            this.In6.TabStop = false;
            this.In6.Tag = "0";
            this.In6.UseVisualStyleBackColor = true;
            // 
            // In11
            // 
            this.In11.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In11.Font = new System.Drawing.Font("Calibri", 9F);
            this.In11.Location = new System.Drawing.Point(3, 396);
            this.In11.Name = "In11";
            this.In11.RoundStyle = WinCtls.RoundStyle.None;
            this.In11.ShowNice = true;
            this.In11.Size = new System.Drawing.Size(48, 27);
            this.In11.TabIndex = 79;
            this.In11.TabStop = false;
            this.In11.Tag = "0";
            this.In11.UseVisualStyleBackColor = true;
            // 
            // In10
            // 
            this.In10.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.In10.Font = new System.Drawing.Font("Calibri", 9F);
            this.In10.Location = new System.Drawing.Point(3, 360);
            this.In10.Name = "In10";
            this.In10.RoundStyle = WinCtls.RoundStyle.None;
            this.In10.ShowNice = true;
            this.In10.Size = new System.Drawing.Size(48, 27);
            this.In10.TabIndex = 78;
            this.In10.TabStop = false;
            this.In10.Tag = "0";
            this.In10.UseVisualStyleBackColor = true;
            // 
            // MixControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.In11);
            this.Controls.Add(this.In10);
            this.Controls.Add(this.In9);
            this.Controls.Add(this.In8);
            this.Controls.Add(this.In7);
            this.Controls.Add(this.In6);
            this.Controls.Add(this.In5);
            this.Controls.Add(this.In4);
            this.Controls.Add(this.In3);
            this.Controls.Add(this.In2);
            this.Controls.Add(this.In1);
            this.Controls.Add(this.In0);
            this.Name = "MixControl";
            this.Size = new System.Drawing.Size(53, 438);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
