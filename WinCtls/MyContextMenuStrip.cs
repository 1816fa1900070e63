using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// A context menu drawn in its own colours: Back (rounded by BackRadius/RadiusStyle) framed in
    /// Base, items in Fore (HoverFore when selected) on ItemHover/ItemPressed (gradient when
    /// ItemAnamorphosis) with an ItemBorder frame when ItemBorderShow, an item whose sub-menu is open
    /// in TitleColor (gradient when TitleAnamorphosis), separators in ItemSplitter, sub-menu arrows in
    /// Arrow and the image-margin edge in DropDownImageSeparator. Sub-menus use the same renderer.
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        public MyContextMenuStrip()
        {
            Arrow = Color.Black;
            Back = Color.FromArgb(0, 16, 31);
            BackRadius = 4;
            Base = Color.LightGray;
            DropDownImageSeparator = Color.DimGray;
            Fore = Color.LightGray;
            HoverFore = Color.White;
            ItemBorder = Color.Gray;
            ItemBorderShow = true;
            ItemHover = ItemPressed = Color.FromArgb(15, 118, 211);
            ItemRadius = TitleRadius = 4;
            ItemSplitter = TitleColor = Color.FromArgb(20, 20, 20);
            TitleAnamorphosis = true;
            Renderer = new MenuRenderer(this);
        }

        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }

        class MenuRenderer : ToolStripRenderer
        {
            readonly MyContextMenuStrip m;
            public MenuRenderer(MyContextMenuStrip menu) { m = menu; }

            static void Fill(Graphics g, Rectangle r, Color c, int radius, RoundStyle style, bool gradient)
            {
                if (r.Width <= 0 || r.Height <= 0) return;
                g.SmoothingMode = style == RoundStyle.None ? SmoothingMode.None : SmoothingMode.AntiAlias;
                using (GraphicsPath p = RenderHelper.CreatePath(r, radius, style))
                using (Brush b = gradient ? (Brush)new LinearGradientBrush(r, RenderHelper.Shift(c, 40), c, LinearGradientMode.Vertical) : new SolidBrush(c))
                    g.FillPath(b, p);
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                Fill(e.Graphics, e.AffectedBounds, m.Back, m.BackRadius, m.RadiusStyle, false);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                Rectangle r = new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                using (GraphicsPath p = RenderHelper.CreatePath(r, m.BackRadius, m.RadiusStyle))
                using (Pen pen = new Pen(m.Base)) e.Graphics.DrawPath(pen, p);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                Rectangle r = e.AffectedBounds;
                using (Pen pen = new Pen(m.DropDownImageSeparator)) e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripDropDownItem dd = e.Item as ToolStripDropDownItem;
                if (dd != null && dd.HasDropDownItems && dd.DropDown.Renderer != this) dd.DropDown.Renderer = this;
                if (!e.Item.Enabled || !(e.Item.Selected || e.Item.Pressed)) return;
                Rectangle r = new Rectangle(2, 0, e.Item.Width - 5, e.Item.Height - 1);
                if (dd != null && dd.HasDropDownItems && dd.Pressed)
                {
                    Fill(e.Graphics, r, m.TitleColor, m.TitleRadius, m.TitleRadiusStyle, m.TitleAnamorphosis);
                    return;
                }
                Fill(e.Graphics, r, e.Item.Pressed ? m.ItemPressed : m.ItemHover, m.ItemRadius, m.ItemRadiusStyle, m.ItemAnamorphosis);
                if (m.ItemBorderShow)
                    using (GraphicsPath p = RenderHelper.CreatePath(r, m.ItemRadius, m.ItemRadiusStyle))
                    using (Pen pen = new Pen(m.ItemBorder)) e.Graphics.DrawPath(pen, p);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                e.TextColor = !e.Item.Enabled ? Color.Gray : e.Item.Selected ? m.HoverFore : m.Fore;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                e.ArrowColor = m.Arrow;
                base.OnRenderArrow(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                int y = e.Item.Height / 2;
                using (Pen pen = new Pen(m.ItemSplitter)) e.Graphics.DrawLine(pen, 2, y, e.Item.Width - 3, y);
            }
        }
    }
}
