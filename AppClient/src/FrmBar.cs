using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Progress overlay for the chained frame transfers. It is hosted in the main window's
    /// Controls under the name "FrmBar", which is how every caller finds it; Close removes it.
    /// </summary>
    public class FrmBar : Form
    {
        public enum Style
        {
            ProcessBar
        }

        private ProgressBar pBar;
        private Label lbl_Value;
        private int _maximum = 100;
        private int _barValue = 0;

        public FrmBar()
        {
            Name = "FrmBar";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(0, 16, 31);
            Size = new Size(420, 60);

            pBar = new ProgressBar();
            pBar.Location = new Point(15, 12);
            pBar.Size = new Size(390, 20);
            pBar.Maximum = _maximum;
            Controls.Add(pBar);

            lbl_Value = new Label();
            lbl_Value.Location = new Point(15, 36);
            lbl_Value.Size = new Size(390, 18);
            lbl_Value.ForeColor = Color.White;
            lbl_Value.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lbl_Value);
            ShowValue();
        }

        public Style ProStyle { get; set; }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                pBar.Maximum = value;
                BarValue = _barValue;
            }
        }

        /// <summary>
        /// Kept within 0..Maximum.
        /// </summary>
        public int BarValue
        {
            get { return _barValue; }
            set
            {
                _barValue = Math.Max(0, Math.Min(value, _maximum));
                pBar.Value = _barValue;
                ShowValue();
            }
        }

        private void ShowValue()
        {
            lbl_Value.Text = _maximum > 0 ? (_barValue * 100 / _maximum).ToString() + "%" : "";
        }

        /// <summary>
        /// Removes the bar from its host and disposes it.
        /// </summary>
        public new void Close()
        {
            if (Parent != null) Parent.Controls.Remove(this);
            Dispose();
        }
    }
}
