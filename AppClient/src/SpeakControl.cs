/*
 * A picture box that pairs an image button with an editable numeric text box, lays the two out
 * side by side or stacked, and re-raises their events as its own. The constructor builds both
 * children through InitializeComponent, then hooks their focus, mouse-down, click and value-change
 * events, so callers can subscribe on this control alone. Most properties pass straight through to
 * one child. Setting ShowText, TextAlign, SelectedImage or SelectHoverImage calls InitiSize, which
 * resizes this control and repositions the children. The value limits are held both here and in
 * the text box, and the current value is clamped when a limit moves past it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace AppClient
{
    public class SpeakControl : PictureBox
    {
        /// <summary>
        /// The image button; its width and height drive this control's size in every branch of
        /// InitiSize.
        /// </summary>
        private SelectButton btn_Spk;
        /// <summary>
        /// The numeric text box; Value, Places and the key and wheel increments live only here.
        /// </summary>
        private UpDownText upText;

        private bool _used = false;
        private bool _showText = true;
        private Align _textAlign = Align.Left;
        /// <summary>
        /// Starts equal to the limits set on upText in InitializeComponent (20 and 0), so the
        /// copies agree until a setter changes both.
        /// </summary>
        private float _maxValue = 20f;
        private float _minValue = 0f;
        private string _chn = "Out0";
        private string _unit = "ms";
        [Category("附加属性")]
        [Description("控件的Value值改变时触发")]
        public event EventHandler ValueChanged = null;
        private IContainer components = null;
        public SpeakControl()
        {
            InitializeComponent();
            // InitializeComponent sets the text box unit to "ms"; clearing it here leaves a bare
            // number. The Unit property below is only stored and never passed to upText.
            upText.Unit = "";
            upText.GotFocus += upText_GotFocus;
            upText.MouseDown += Other_MouseDown;
            upText.ValueChanged += upText_ValueChanged;
            // At construction the children are upText and btn_Spk, so this wires btn_Spk's
            // mouse-down.
            foreach (Control item in Controls)
            {
                if (item == upText) continue; // upText already has it above
                item.MouseDown += Other_MouseDown;
            }
            // Only clicks on the icon become this control's Click; clicks on the text box are not
            // forwarded.
            btn_Spk.Click += btn_Spk_Click;
        }
        #region "属性"
        #region"需要保存的属性"
        public byte SiteY { get; set; }
        public byte SideX { get; set; }
        public byte Speaker { get; set; }
        /// <summary>
        /// Read only by InitiSize, where it is added once to the width or height.
        /// </summary>
        public int Offset { get; set; }

        /// <summary>
        /// Only stored; nothing shown here reads it.
        /// </summary>
        public bool Used
        {
            get
            {
                return _used;
            }
            set
            {
                _used = value;
            }
        }

        public bool ShowText
        {
            get
            {
                return _showText;
            }
            set
            {
                _showText = value;
                upText.Visible = _showText;
                // The icon size is reset to the normal image before layout, so the size follows
                // the image rather than the designer size.
                if (NormalImage != null)
                {
                    btn_Spk.Width = NormalImage.Width;
                    btn_Spk.Height = NormalImage.Height;
                }
                InitiSize();
            }
        }
        public Align TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                _textAlign = value;
                InitiSize();
            }
        }

        /// <summary>
        /// Unlike SelectedImage and SelectHoverImage, this setter does not call InitiSize, so the
        /// layout keeps the old icon size until another layout-changing property is set.
        /// </summary>
        public Image NormalImage
        {
            get
            {
                return btn_Spk.NormalImage;
            }
            set
            {
                btn_Spk.NormalImage = value;
            }
        }
        public Image NormalHoverImage
        {
            get
            {
                return btn_Spk.NormalHoverImage;
            }
            set
            {
                btn_Spk.NormalHoverImage = value;
            }
        }
        public Image SelectedImage
        {
            get
            {
                return btn_Spk.SelectedImage;
            }
            set
            {
                btn_Spk.SelectedImage = value;
                InitiSize();
            }
        }
        public Image SelectHoverImage
        {
            get
            {
                return btn_Spk.SelectHoverImage;
            }
            set
            {
                btn_Spk.SelectHoverImage = value;
                InitiSize();
            }
        }
        public bool Selected
        {
            get
            {
                return btn_Spk.Selected;
            }
            set
            {
                btn_Spk.Selected = value;
            }
        }
        /// <summary>
        /// No copy is kept here, so reading Value always returns what upText currently holds.
        /// </summary>
        public float Value
        {
            get
            {
                return upText.Value;
            }
            set
            {
                upText.Value = value;
            }
        }
        public float MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                // The new limit goes to upText before the current value is clamped. The clamp is
                // written through Value, so it reaches upText like any other assignment.
                _maxValue = value;
                upText.MaxValue = _maxValue;
                // For example, lowering MaxValue to 10 while Value is 15 first gives upText the
                // limit 10, then assigns 10 to Value.
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
            }
        }
        public float MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // The new limit goes to upText before the current value is clamped. This setter
                // does not compare against MaxValue.
                _minValue = value;
                upText.MinValue = _minValue;
                if (Value < _minValue)
                {
                    Value = _minValue;
                }
            }
        }
        /// <summary>
        /// Only stored; the control does not display it.
        /// </summary>
        public string Channel
        {
            get
            {
                return _chn;
            }
            set
            {
                _chn = value;
            }
        }
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }
        /// <summary>
        /// InitializeComponent sets 3 places, which matches its starting text of "0.000ms".
        /// </summary>
        public int Places
        {
            get { return upText.Places; }
            set { upText.Places = value; }
        }

        #endregion
        #region"其他属性"
        public string ToolTipText
        {
            get
            {
                return btn_Spk.ToolTipText;
            }
            set
            {
                btn_Spk.ToolTipText = value;
            }
        }
        public float UpDownKeyIncrement
        {
            get
            {
                return upText.UpDownKeyIncrement;
            }
            set
            {
                upText.UpDownKeyIncrement = value;
            }
        }
        public float LeftRightKeyIncrement
        {
            get
            {
                return upText.LeftRightKeyIncrement;
            }
            set
            {
                upText.LeftRightKeyIncrement = value;
            }
        }
        public float MouseWheelIncrement
        {
            get
            {
                return upText.MouseWheelIncrement;
            }
            set
            {
                upText.MouseWheelIncrement = value;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return upText.ReadOnly;
            }
            set
            {
                upText.ReadOnly = value;
            }
        }
        public int SpkTop
        {
            // Centre of the icon in this control's coordinates, for example 25 for a 50-pixel icon
            // at top 0.
            get
            {
                return btn_Spk.Top + btn_Spk.Height / 2;
            }
        }
        public int SpkLeft
        {
            get
            {
                // For example, an icon at left 46 with width 50 gives 46 + 25 = 71.
                return btn_Spk.Left + btn_Spk.Width / 2;
            }
        }
        #endregion
        #endregion
        #region"内部方法"
        /// <summary>
        /// Hands focus to the text box; upText_GotFocus then reports that focus as focus on this
        /// control.
        /// </summary>
        public void SetFouse()
        {
            upText.SetFocus();
        }
        /// <summary>
        /// Sizes this control to fit the icon and the text and places both. Offset is the gap
        /// between them; changing Offset does not relayout until another property calls this.
        /// </summary>
        private void InitiSize()
        {
            if (_showText)
            {
                if (_textAlign == Align.Left)
                {
                    // With the designer sizes (icon 50x50, text 46x21) and Offset 0, this gives
                    // width 96 and height 50. The text sits at left 0 and top 14, because (50 -
                    // 21) / 2 uses integer division, and the icon sits at left 46.
                    Width = btn_Spk.Width + upText.Width + Offset;
                    Height = btn_Spk.Height;
                    upText.Left = 0;
                    upText.Top = (Height - upText.Height) / 2;

                    // The icon is placed after the text, so upText.Right must already reflect its
                    // final Left.
                    btn_Spk.Left = upText.Right + Offset;
                    btn_Spk.Top = 0;
                }
                else if (_textAlign == Align.Right)
                {
                    Width = btn_Spk.Width + upText.Width + Offset;
                    Height = btn_Spk.Height;
                    btn_Spk.Left = 0;
                    btn_Spk.Top = 0;

                    upText.Top = (Height - upText.Height) / 2;
                    upText.Left = btn_Spk.Right + Offset;
                }
                else if (_textAlign == Align.Bottom)
                {
                    // With icon width 50, text width 46 and Offset 4, this gives width 50 and
                    // height 75. The icon goes at left 0 and the text at top 54 and left 2.
                    Width = Math.Max(upText.Width, btn_Spk.Width);
                    Height = btn_Spk.Height + upText.Height + Offset;
                    btn_Spk.Left = (Width - btn_Spk.Width) / 2;
                    btn_Spk.Top = 0;

                    upText.Top = btn_Spk.Bottom + Offset;
                    upText.Left = (Width - upText.Width) / 2;
                }
                else
                {
                    // Reached for Align.Top and for any value outside the four named ones.
                    Width = Math.Max(upText.Width, btn_Spk.Width);
                    Height = btn_Spk.Height + upText.Height + Offset;

                    upText.Top = 0;
                    upText.Left = (Width - upText.Width) / 2;

                    btn_Spk.Left = (Width - btn_Spk.Width) / 2;
                    // The icon goes below the text, so upText.Bottom must already be final.
                    btn_Spk.Top = upText.Bottom + Offset;
                }
            }
            else
            {
                // When the text is hidden, the control shrinks to exactly the icon, placed at the
                // origin.
                Width = btn_Spk.Width;
                Height = btn_Spk.Height;
                btn_Spk.Top = 0;
                btn_Spk.Left = 0;
            }
        }
        private void upText_ValueChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, so handlers see the SpeakControl instead of
            // the inner text box.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        /// <summary>
        /// The args are passed on unchanged, so X and Y are relative to the child that was pressed,
        /// not to this control.
        /// </summary>
        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            // Calling OnMouseDown raises this control's own MouseDown event for subscribers.
            this.OnMouseDown(e);
        }
        /// <summary>
        /// Focus on the inner text box is reported as focus on this control.
        /// </summary>
        private void upText_GotFocus(object sender, EventArgs e)
        {
            // Calling OnGotFocus raises this control's GotFocus event, although the text box keeps
            // the actual focus.
            this.OnGotFocus(e);
        }
        private void btn_Spk_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates both children and applies fixed designer values. The constructor does not call
        /// InitiSize, so the fixed 53x73 size and the child locations set here stay in place until
        /// a layout-changing property is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeakControl));
            upText = new UpDownText();
            btn_Spk = new SelectButton();
            ((ISupportInitialize)upText).BeginInit();
            ((ISupportInitialize)btn_Spk).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();

            upText.BackColor = Color.FromArgb(46, 48, 55);
            upText.BaseColor = Color.FromArgb(46, 48, 55);
            upText.ButtonIncrement = 0.021f;
            upText.DrawImage = false;
            upText.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            upText.ForeColor = Color.DarkGray;
            upText.LeftRightKeyIncrement = 0.021f;
            upText.Lines = new string[] { "0.000ms" };
            upText.Location = new Point(3, 51);
            upText.MaxValue = 20f;
            upText.MinValue = 0f;
            upText.MouseWheelIncrement = 0.021f;
            upText.Name = "upText";
            upText.Places = 3;
            upText.ReadOnly = false;
            upText.ShowBorder = false;
            upText.ShowDownButton = false;
            upText.ShowUpDown = false;
            upText.Size = new Size(46, 21);
            upText.TabIndex = 1;
            upText.TabStop = false;
            upText.TextAlign = HorizontalAlignment.Center;
            upText.Unit = "ms";
            upText.UpDownKeyIncrement = 0.021f;
            upText.Value = 0f;

            btn_Spk.BackColor = Color.Transparent;
            btn_Spk.DialogResult = DialogResult.None;
            btn_Spk.DisEnableImage = null;
            btn_Spk.FontColor = SystemColors.ControlText;
            btn_Spk.IsEnabled = true;
            btn_Spk.Location = new Point(2, 2);
            btn_Spk.Name = "btn_Spk";
            btn_Spk.NormalHoverImage = (Image)resources.GetObject("btn_Spk.NormalHoverImage");
            btn_Spk.NormalImage = (Image)resources.GetObject("btn_Spk.NormalImage");
            btn_Spk.Selected = false;
            btn_Spk.SelectedImage = (Image)resources.GetObject("btn_Spk.SelectedImage");
            btn_Spk.SelectHoverImage = (Image)resources.GetObject("btn_Spk.SelectHoverImage");
            btn_Spk.Size = new Size(50, 50);
            btn_Spk.SizeMode = PictureBoxSizeMode.CenterImage;
            btn_Spk.TabIndex = 0;
            btn_Spk.TabStop = false;
            btn_Spk.TextAlign = ContentAlignment.MiddleCenter;
            btn_Spk.ToolTipText = null;

            Controls.Add(upText);
            Controls.Add(btn_Spk);
            Size = new Size(53, 73);
            ((ISupportInitialize)upText).EndInit();
            ((ISupportInitialize)btn_Spk).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// Position of the text relative to the icon, used by InitiSize.
        /// </summary>
        public enum Align
        {
            /// <summary>
            /// The default for _textAlign, which puts the text to the left of the icon.
            /// </summary>
            Left = 0,
            Right,
            Top,
            Bottom
        }
    }
}
