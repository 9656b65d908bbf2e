using System.Drawing;
using NextUI.Frame;
using NextUI.Renderer;

namespace NextUI.Component
{
    /// <summary>
    /// A triangle that marks a value of a HorizontalScaleBar, its tip on the bar.
    /// </summary>
    public class HorizontalPointer
    {
        public enum Position { Inside, Outside }

        private readonly HorizontalFrame _frame;
        private float _value;

        public HorizontalPointer(HorizontalFrame frame)
        {
            _frame = frame;
        }

        public float Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _frame.Repaint();
            }
        }
        /// <summary>
        /// Inside stands above the bar, Outside below it.
        /// </summary>
        public Position PointerPosition { get; set; }
        public BasePointer BasePointer { get; } = new BasePointer();

        internal RectangleF Bounds(float x, float top, float bottom)
        {
            float length = BasePointer.Length;
            return new RectangleF(x - length / 2, PointerPosition == Position.Inside ? top - length : bottom, length, length);
        }

        internal void Draw(Graphics g, float x, float top, float bottom)
        {
            RectangleF r = Bounds(x, top, bottom);
            bool inside = PointerPosition == Position.Inside;
            PointF[] shape = { new PointF(x, inside ? r.Bottom : r.Top), new PointF(r.Left, inside ? r.Top : r.Bottom), new PointF(r.Right, inside ? r.Top : r.Bottom) };
            int offset = BasePointer.Shadow.Offset;
            using (Brush shadow = new SolidBrush(Shadow.Tint), brush = new SolidBrush(BasePointer.FillColor))
            {
                if (offset != 0)
                {
                    g.TranslateTransform(offset, offset);
                    g.FillPolygon(shadow, shape);
                    g.TranslateTransform(-offset, -offset);
                }
                g.FillPolygon(brush, shape);
            }
        }
    }

    /// <summary>
    /// The look of a pointer's triangle.
    /// </summary>
    public class BasePointer
    {
        public Color FillColor { get; set; } = Color.Black;
        /// <summary>
        /// From the bar to the triangle's base, in pixels.
        /// </summary>
        public int Length { get; set; } = 20;
        public Shadow Shadow { get; } = new Shadow();
    }
}
