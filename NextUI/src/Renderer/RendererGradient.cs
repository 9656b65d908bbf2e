using System.Drawing;
using System.Drawing.Drawing2D;

namespace NextUI.Renderer
{
    /// <summary>
    /// The back of a frame: a gradient between CenterColor and EndColor.
    /// </summary>
    public class RendererGradient
    {
        public enum GradientType { NONE, FromCorner, FromOrigin, DablinPower }

        public GradientType FillGradientType { get; set; } = GradientType.FromOrigin;
        public Color CenterColor { get; set; } = Color.White;
        public Color EndColor { get; set; } = Color.Silver;

        internal void Fill(Graphics g, RectangleF r)
        {
            Fill(g, r, FillGradientType, CenterColor, EndColor);
        }

        /// <summary>
        /// NONE fills nothing. FromCorner runs from center at the top left corner to end at the
        /// bottom right one, FromOrigin from center in the middle out to end at the edges, and
        /// DablinPower from center along the middle line out to end at the top and bottom.
        /// </summary>
        internal static void Fill(Graphics g, RectangleF r, GradientType type, Color center, Color end)
        {
            if (type == GradientType.NONE || r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Brush brush;
            if (type == GradientType.FromOrigin)
            {
                PointF[] corners = { r.Location, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
                brush = new PathGradientBrush(corners) { CenterColor = center, SurroundColors = new[] { end } };
            }
            else if (type == GradientType.FromCorner)
            {
                brush = new LinearGradientBrush(RectangleF.Inflate(r, 1, 1), center, end, LinearGradientMode.ForwardDiagonal);
            }
            else
            {
                LinearGradientBrush linear = new LinearGradientBrush(RectangleF.Inflate(r, 1, 1), end, center, LinearGradientMode.Vertical);
                linear.SetBlendTriangularShape(0.5f);
                brush = linear;
            }
            using (brush)
            {
                g.FillRectangle(brush, r);
            }
        }

        /// <summary>
        /// Fills with one color, for the parts drawn without a gradient.
        /// </summary>
        internal static void Fill(Graphics g, RectangleF r, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, r);
            }
        }
    }
}
