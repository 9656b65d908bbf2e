using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NextUI.Frame;
using NextUI.Renderer;

namespace NextUI.Component
{
    /// <summary>
    /// A horizontal bar across its frame, StartValue at the left end and EndValue at the right,
    /// with ticks above it (Inside), labels, ranges and pointers below it (Outside).
    /// </summary>
    public class HorizontalScaleBar
    {
        public delegate void OnDrag(object sender, float value);

        /// <summary>
        /// Raised when the mouse drags one of the scale's pointers to a new value.
        /// </summary>
        public event OnDrag Drag;

        private const int Margin = 20;
        private const int MajorLength = 10;
        private const int MinorLength = 5;
        private readonly HorizontalFrame _frame;

        public HorizontalScaleBar(HorizontalFrame frame)
        {
            _frame = frame;
        }

        public RendererGradient.GradientType FillGradientType { get; set; } = RendererGradient.GradientType.NONE;
        public Color FillColor { get; set; } = Color.Black;
        public int ScaleBarSize { get; set; } = 8;
        /// <summary>
        /// False hides the bar strip alone: its ticks, labels, ranges and pointers still draw.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int OffsetFromFrame { get; set; }
        public float StartValue { get; set; }
        public float EndValue { get; set; } = 100;
        /// <summary>
        /// The minor ticks between two major ones.
        /// </summary>
        public int MinorTicknumber { get; set; }
        /// <summary>
        /// The major ticks, spread evenly from StartValue to EndValue.
        /// </summary>
        public int MajorTickNumber { get; set; } = 2;
        public TickBase TickMinor { get; } = new TickBase();
        public TickBase TickMajor { get; } = new TickBase();
        public ScaleLabel TickLabel { get; } = new ScaleLabel();
        public List<RangeBase> Range { get; } = new List<RangeBase>();
        public List<HorizontalPointer> Pointer { get; } = new List<HorizontalPointer>();

        private float Left => Margin;
        private float Right => _frame.Rect.Width - Margin;
        private float Top => OffsetFromFrame;
        private float Bottom => OffsetFromFrame + ScaleBarSize;

        /// <summary>
        /// The x of a value in the frame; a value past either end of the scale stands at that end.
        /// </summary>
        internal float XOf(float value)
        {
            float span = EndValue - StartValue;
            float at = span == 0 ? 0 : (value - StartValue) / span;
            return Left + Math.Max(0, Math.Min(1, at)) * (Right - Left);
        }

        /// <summary>
        /// The value at an x in the frame, kept within the scale.
        /// </summary>
        internal float ValueAt(float x)
        {
            float at = Math.Max(0, Math.Min(1, (x - Left) / (Right - Left)));
            return StartValue + at * (EndValue - StartValue);
        }

        /// <summary>
        /// The pointer that a press at a point of the BaseUI takes: the one under it, else the
        /// first one when the point is on the bar.
        /// </summary>
        internal HorizontalPointer PointerAt(Point point)
        {
            PointF p = point - (Size)_frame.Origin;
            foreach (HorizontalPointer pointer in Pointer)
            {
                if (pointer.Bounds(XOf(pointer.Value), Top, Bottom).Contains(p))
                {
                    return pointer;
                }
            }
            bool onBar = p.X >= Left && p.X <= Right && p.Y >= Top - 4 && p.Y <= Bottom + 4;
            return onBar && Pointer.Count > 0 ? Pointer[0] : null;
        }

        /// <summary>
        /// Moves a pointer to the value at an x of the BaseUI and raises Drag.
        /// </summary>
        internal void DragTo(HorizontalPointer pointer, int x)
        {
            float value = ValueAt(x - _frame.Origin.X);
            pointer.Value = value;
            Drag?.Invoke(this, value);
        }

        internal void Draw(Graphics g)
        {
            RectangleF bar = new RectangleF(Left, Top, Right - Left, ScaleBarSize);
            if (Visible)
            {
                if (FillGradientType == RendererGradient.GradientType.NONE)
                {
                    RendererGradient.Fill(g, bar, FillColor);
                }
                else
                {
                    RendererGradient.Fill(g, bar, FillGradientType, FillColor, ControlPaint.Dark(FillColor));
                }
            }
            foreach (RangeBase range in Range)
            {
                range.Draw(g, this, Bottom);
            }
            int majors = Math.Max(2, MajorTickNumber);
            float step = (EndValue - StartValue) / (majors - 1);
            for (int i = 0; i < majors; i++)
            {
                float value = StartValue + i * step;
                float x = XOf(value);
                TickMajor.Draw(g, x, Top, MajorLength);
                TickLabel.Draw(g, value, x, Top);
                for (int j = 1; i < majors - 1 && j <= MinorTicknumber; j++)
                {
                    TickMinor.Draw(g, XOf(value + step * j / (MinorTicknumber + 1)), Top, MinorLength);
                }
            }
            foreach (HorizontalPointer pointer in Pointer)
            {
                pointer.Draw(g, XOf(pointer.Value), Top, Bottom);
            }
        }
    }

    /// <summary>
    /// The look of a scale's major or minor ticks.
    /// </summary>
    public class TickBase
    {
        public enum Position { Inside }

        public int Width { get; set; } = 3;
        public Color FillColor { get; set; } = Color.Black;
        public bool EnableGradient { get; set; } = true;
        public bool EnableBorder { get; set; } = true;
        /// <summary>
        /// The side of the bar the ticks stand on: Inside, above it.
        /// </summary>
        public Position TickPosition { get; set; }

        internal void Draw(Graphics g, float x, float top, float length)
        {
            RectangleF r = new RectangleF(x - Width / 2f, top - length, Width, length);
            if (EnableGradient)
            {
                RendererGradient.Fill(g, r, RendererGradient.GradientType.FromCorner, ControlPaint.Light(FillColor), FillColor);
            }
            else
            {
                RendererGradient.Fill(g, r, FillColor);
            }
            if (EnableBorder)
            {
                g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    /// <summary>
    /// The look of the values written at a scale's major ticks.
    /// </summary>
    public class ScaleLabel
    {
        public enum Position { Outside }

        /// <summary>
        /// From the bar's top to the labels' top.
        /// </summary>
        public int OffsetFromScale { get; set; }
        /// <summary>
        /// The side of the bar the labels stand on: Outside, below it.
        /// </summary>
        public Position LabelPostion { get; set; }
        public Font LabelFont { get; set; } = SystemFonts.DefaultFont;
        public Color FontColor { get; set; } = Color.Black;

        internal void Draw(Graphics g, float value, float x, float top)
        {
            string text = value.ToString("0.##");
            SizeF size = g.MeasureString(text, LabelFont);
            using (Brush brush = new SolidBrush(FontColor))
            {
                g.DrawString(text, LabelFont, brush, x - size.Width / 2, top + OffsetFromScale);
            }
        }
    }
}
