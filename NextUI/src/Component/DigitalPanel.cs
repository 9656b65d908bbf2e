using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NextUI.Frame;
using NextUI.Renderer;

namespace NextUI.Component
{
    /// <summary>
    /// One character place of a NumericalFrame's indicator, drawn as lit segments.
    /// </summary>
    public abstract class DigitalPanel
    {
        private const string Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// The segments each character lights: a to f round the edge clockwise from the top,
        /// g and G the left and right halves of the middle bar, h i j from the top left, top
        /// middle and top right to the centre, k l m from the centre to the bottom left, bottom
        /// middle and bottom right.
        /// </summary>
        private static readonly string[] Lit =
        {
            "abcdef", "bc", "abdegG", "abcdgG", "bcfgG", "acdfgG", "acdefgG", "abc", "abcdefgG", "abcdfgG",
            "abcefgG", "abcdGil", "adef", "abcdil", "adefg", "aefg", "acdefG", "bcefgG", "adil", "bcde",
            "efgjm", "def", "bcefhj", "bcefhm", "abcdef", "abefgG", "abcdefm", "abefgGm", "acdfgG", "ail",
            "bcdef", "efjk", "bcefkm", "hjkm", "hjl", "adjk"
        };
        private const string Segments = "abcdefgGhijklm";
        /// <summary>
        /// The two ends of each segment above, x1 y1 x2 y2 in halves of the character's box.
        /// </summary>
        private const string Ends = "00202021212202220102000101111121001110112011110211121122";

        public Color BackColor { get; set; } = Color.Black;
        public Color MainColor { get; set; } = Color.Red;
        public bool EnableBorder { get; set; } = true;

        /// <summary>
        /// The segments this panel lights for an upper case character.
        /// </summary>
        internal virtual string LitSegments(char c)
        {
            int index = Characters.IndexOf(c);
            return index < 0 ? "" : Lit[index];
        }

        internal abstract float Thickness(RectangleF r);

        /// <summary>
        /// The color the back is filled with.
        /// </summary>
        internal virtual Color Back => BackColor;

        internal virtual void DrawBack(Graphics g, RectangleF r)
        {
            RendererGradient.Fill(g, r, Back);
        }

        internal virtual void DrawOver(Graphics g, RectangleF r)
        {
        }

        internal void Draw(Graphics g, RectangleF cell, char c, bool point)
        {
            RectangleF r = RectangleF.Inflate(cell, -1, -1);
            DrawBack(g, r);
            float thickness = Thickness(r);
            RectangleF box = new RectangleF(r.X + r.Width * 0.2f, r.Y + r.Height * 0.15f, r.Width * 0.5f, r.Height * 0.7f);
            using (Pen pen = new Pen(MainColor, thickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
            using (Brush brush = new SolidBrush(MainColor))
            {
                foreach (char segment in LitSegments(char.ToUpperInvariant(c)))
                {
                    int at = Segments.IndexOf(segment) * 4;
                    g.DrawLine(pen, At(box, at), At(box, at + 2));
                }
                if (point)
                {
                    float dot = Math.Max(4, thickness * 1.5f);
                    g.FillEllipse(brush, box.Right + thickness, box.Bottom - dot / 2, dot, dot);
                }
            }
            if (EnableBorder)
            {
                g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            }
            DrawOver(g, r);
        }

        private static PointF At(RectangleF box, int at)
        {
            return new PointF(box.X + box.Width * (Ends[at] - '0') / 2, box.Y + box.Height * (Ends[at + 1] - '0') / 2);
        }
    }

    /// <summary>
    /// A panel that shows digits and the letters A to Z on 14 segments.
    /// </summary>
    public class DigitalPanel14Segment : DigitalPanel
    {
        public enum Direction { TopLeft }

        /// <param name="frame">The frame whose indicator shows the panel.</param>
        public DigitalPanel14Segment(NumericalFrame frame)
        {
        }

        public Color EndColor { get; set; } = Color.Black;
        public bool EnableGlare { get; set; }
        public bool EnableGradient { get; set; }
        public RendererGradient.GradientType GradientType { get; set; } = RendererGradient.GradientType.FromCorner;
        /// <summary>
        /// The corner the back's gradient starts from.
        /// </summary>
        public Direction Position { get; set; }
        public float FontThickness { get; set; } = 3;
        /// <summary>
        /// The alpha of the back: 255 opaque, 0 clear.
        /// </summary>
        public int BackOpacity { get; set; } = 255;

        internal override float Thickness(RectangleF r)
        {
            return FontThickness;
        }

        internal override Color Back => Color.FromArgb(BackOpacity, BackColor);

        internal override void DrawBack(Graphics g, RectangleF r)
        {
            if (EnableGradient)
            {
                RendererGradient.Fill(g, r, GradientType, Back, Color.FromArgb(BackOpacity, EndColor));
            }
            else
            {
                base.DrawBack(g, r);
            }
        }

        internal override void DrawOver(Graphics g, RectangleF r)
        {
            if (!EnableGlare)
            {
                return;
            }
            RectangleF upper = new RectangleF(r.X, r.Y, r.Width, r.Height / 2);
            using (Brush sheen = new LinearGradientBrush(RectangleF.Inflate(upper, 0, 1), Color.FromArgb(120, Color.White), Color.FromArgb(10, Color.White), LinearGradientMode.Vertical))
            {
                g.FillRectangle(sheen, upper);
            }
        }
    }

    /// <summary>
    /// A panel that shows digits on 7 segments, and anything else blank.
    /// </summary>
    public class DigitalPanel7Segment : DigitalPanel
    {
        /// <param name="frame">The frame whose indicator shows the panel.</param>
        public DigitalPanel7Segment(NumericalFrame frame)
        {
        }

        internal override string LitSegments(char c)
        {
            return char.IsDigit(c) ? base.LitSegments(c) : "";
        }

        internal override float Thickness(RectangleF r)
        {
            return r.Width / 8;
        }
    }
}
