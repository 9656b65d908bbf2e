using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using NextUI.Component;

namespace NextUI.Frame
{
    /// <summary>
    /// A frame that shows a text on a row of segment panels.
    /// </summary>
    public class NumericalFrame : Frame
    {
        public NumericalFrame(Rectangle rect) : base(rect)
        {
            Indicator = new NumericalIndicator(this);
        }

        public NumericalIndicator Indicator { get; }

        internal override void DrawContent(Graphics g, Rectangle r)
        {
            Indicator.Draw(g, r);
        }
    }

    /// <summary>
    /// The readout of a NumericalFrame: its panels side by side across the frame, and the text
    /// shown one character a panel from the left.
    /// </summary>
    public class NumericalIndicator
    {
        private const int Margin = 5;
        private readonly NumericalFrame _frame;
        private string _displayValue = "";

        internal NumericalIndicator(NumericalFrame frame)
        {
            _frame = frame;
        }

        public List<DigitalPanel> Panels { get; } = new List<DigitalPanel>();

        public string DisplayValue
        {
            get { return _displayValue; }
            set
            {
                _displayValue = value ?? "";
                _frame.Repaint();
            }
        }

        /// <summary>
        /// When true, a DisplayValue that parses as a number in the current culture shows
        /// rounded to RoundedValue decimals; other text shows as it is.
        /// </summary>
        public bool RoundedOff { get; set; }
        public int RoundedValue { get; set; }

        internal void Draw(Graphics g, Rectangle r)
        {
            if (Panels.Count == 0)
            {
                return;
            }
            CultureInfo culture = CultureInfo.CurrentCulture;
            double number;
            string text = _displayValue;
            if (RoundedOff && double.TryParse(text, NumberStyles.Float, culture, out number))
            {
                text = number.ToString("F" + RoundedValue, culture);
            }
            // A decimal separator lights the point of the panel before it instead of taking one.
            char separator = culture.NumberFormat.NumberDecimalSeparator[0];
            List<char> shown = new List<char>();
            List<bool> points = new List<bool>();
            foreach (char c in text)
            {
                if (c == separator && shown.Count > 0 && !points[shown.Count - 1])
                {
                    points[shown.Count - 1] = true;
                }
                else
                {
                    shown.Add(c);
                    points.Add(false);
                }
            }
            r.Inflate(-Margin, -Margin);
            float width = (float)r.Width / Panels.Count;
            for (int i = 0; i < Panels.Count; i++)
            {
                RectangleF cell = new RectangleF(r.X + i * width, r.Y, width, r.Height);
                Panels[i].Draw(g, cell, i < shown.Count ? shown[i] : ' ', i < shown.Count && points[i]);
            }
        }
    }
}
