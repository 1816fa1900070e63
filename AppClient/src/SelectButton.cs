/*
 * A PictureBox used as a two-state image button: ShowImage picks the picture from the enabled,
 * selected and hover flags, and any Text is drawn over it in OnPaint. Every image setter and state
 * change goes back through ShowImage, so the picture follows whichever flag changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// An image button that toggles between a normal and a selected state on each click, with a
    /// hover image for each state. Selected flips before the Click handlers run.
    /// </summary>
    public class SelectButton : PictureBox
    {
        private Image _normalImage;
        private Image _normalHoverImage;
        private Image _selectedImage;
        private Image _selectHoverImage;
        private Image _disEnableImage;
        private bool _selected = false;
        private bool _isEnabled = true;
        /// <summary>
        /// Set only by the mouse enter and leave overrides.
        /// </summary>
        private bool _hover = false;
        private Color _fontColor = SystemColors.ControlText;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private string _toolTipText;
        private ToolTip _toolTip = new ToolTip();

        public DialogResult DialogResult { get; set; }

        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; ShowImage(); }
        }

        public Image NormalHoverImage
        {
            get { return _normalHoverImage; }
            set { _normalHoverImage = value; ShowImage(); }
        }

        public Image SelectedImage
        {
            get { return _selectedImage; }
            set { _selectedImage = value; ShowImage(); }
        }

        public Image SelectHoverImage
        {
            get { return _selectHoverImage; }
            set { _selectHoverImage = value; ShowImage(); }
        }

        public Image DisEnableImage
        {
            get { return _disEnableImage; }
            set { _disEnableImage = value; ShowImage(); }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; ShowImage(); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            // Also sets the control's Enabled, so a disabled button gets no clicks and shows
            // DisEnableImage if one is set.
            set { _isEnabled = value; Enabled = value; ShowImage(); }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }

        /// <summary>
        /// Browsable(true) shows Text in the designer, which the PictureBox base hides; setting it
        /// repaints the caption.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        private void ShowImage()
        {
            // The disabled image wins only when one is set; otherwise a disabled button still
            // shows its selected or normal image. A missing hover image falls back to the plain
            // image of the same state.
            if (!_isEnabled && _disEnableImage != null)
                Image = _disEnableImage;
            else if (_selected)
                Image = _hover && _selectHoverImage != null ? _selectHoverImage : _selectedImage;
            else
                Image = _hover && _normalHoverImage != null ? _normalHoverImage : _normalImage;
        }

        protected override void OnClick(EventArgs e)
        {
            // Flipped before base.OnClick raises Click, so handlers read the new Selected; setting
            // Selected in code raises no Click.
            Selected = !Selected;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            ShowImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            ShowImage();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (string.IsNullOrEmpty(Text)) return;
            StringFormat sf = new StringFormat();
            int h = (int)_textAlign;
            // ContentAlignment uses one bit per cell: 0x111 marks the left column and 0x222 the
            // centre, values below 0x10 the top row and below 0x100 the middle. MiddleRight, 0x40,
            // gives Far and Center.
            sf.Alignment = (h & 0x111) != 0 ? StringAlignment.Near : (h & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            sf.LineAlignment = h < 0x10 ? StringAlignment.Near : h < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            using (Brush b = new SolidBrush(_fontColor))
            {
                pe.Graphics.DrawString(Text, Font, b, ClientRectangle, sf);
            }
        }
    }
}
