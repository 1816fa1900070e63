using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>A label drawn in its TextStyle, framed in BorderColor unless that is transparent.</summary>
    public class MyLable : Label
    {
        TextStyle _textStyle;
        Color _borderColor = Color.Transparent;

        public MyLable()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public TextStyle TextStyle { get { return _textStyle; } set { _textStyle = value; Invalidate(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_textStyle == TextStyle.Bold || _textStyle == TextStyle.Relievo)
            {
                Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
                TextFormatFlags f = RenderHelper.Flags(TextAlign) | TextFormatFlags.WordBreak;
                Color c = Enabled ? ForeColor : SystemColors.GrayText;
                if (_textStyle == TextStyle.Relievo)
                    TextRenderer.DrawText(g, Text, Font, new Rectangle(r.X + 1, r.Y + 1, r.Width, r.Height), Color.FromArgb(c.A, 0, 0, 0), f);
                TextRenderer.DrawText(g, Text, Font, r, c, f);
                if (_textStyle == TextStyle.Bold)
                    TextRenderer.DrawText(g, Text, Font, new Rectangle(r.X + 1, r.Y, r.Width, r.Height), c, f);
            }
            else base.OnPaint(e);
            if (_borderColor.A > 0)
                using (Pen p = new Pen(_borderColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
