using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NextUI.Frame;

namespace NextUI.Component
{
    /// <summary>
    /// A band along a scale from StartValue to EndValue, StartWidth thick at its start and
    /// EndWidth at its end.
    /// </summary>
    public abstract class RangeBase
    {
        public enum Position { Outside }

        public float StartValue { get; set; }
        public float EndValue { get; set; }
        public int StartWidth { get; set; } = 10;
        public int EndWidth { get; set; } = 10;
        /// <summary>
        /// The side of the bar the band stands on: Outside, below it.
        /// </summary>
        public Position RangePosition { get; set; }
        public bool EnableGradient { get; set; } = true;
        /// <summary>
        /// The band's alpha: 255 solid.
        /// </summary>
        public int Opaque { get; set; } = 255;
        public Color FillColor { get; set; } = Color.Green;

        internal abstract void Draw(Graphics g, HorizontalScaleBar scale, float bottom);
    }

    /// <summary>
    /// A straight band below a HorizontalScaleBar.
    /// </summary>
    public class LinearRange : RangeBase
    {
        /// <param name="frame">The frame of the scale that holds the range.</param>
        public LinearRange(HorizontalFrame frame)
        {
        }

        internal override void Draw(Graphics g, HorizontalScaleBar scale, float bottom)
        {
            float start = scale.XOf(StartValue);
            float end = scale.XOf(EndValue);
            if (start == end)
            {
                return;
            }
            PointF[] band = { new PointF(start, bottom), new PointF(end, bottom), new PointF(end, bottom + EndWidth), new PointF(start, bottom + StartWidth) };
            Color color = Color.FromArgb(Opaque, FillColor);
            using (Brush brush = EnableGradient
                ? new LinearGradientBrush(new PointF(start, 0), new PointF(end, 0), color, Color.FromArgb(Opaque, ControlPaint.Dark(FillColor)))
                : (Brush)new SolidBrush(color))
            {
                g.FillPolygon(brush, band);
            }
        }
    }
}
