/*
 * Test helpers that drive Windows Forms code without showing it: they read private fields and
 * invoke private handlers by reflection, replaying what timers and the mouse would send. They also
 * paint controls, or a numerical frame built to order, into bitmaps whose pixels are then counted
 * or compared exactly.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NextUI.Component;
using NextUI.Frame;
using NextUI.Renderer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Reaches into a form as its timers and the mouse do, and draws controls to bitmaps.
    /// </summary>
    internal static class Drive
    {
        /// <summary>
        /// Only private or protected instance members match; any other name makes GetField or
        /// GetMethod return null, and the next call then throws.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // Invoke wraps any exception the handler throws in a TargetInvocationException.
            owner.GetType().GetMethod(name, Hidden).Invoke(owner, args);
        }

        public static void Tick(Form form, string handler, int times)
        {
            for (int i = 0; i < times; i++)
            {
                // The form is passed as sender with empty event args, matching the (object,
                // EventArgs) shape of a timer Tick handler.
                Call(form, handler, form, EventArgs.Empty);
            }
        }

        public static Bitmap Render(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>
        /// A 400 by 100 readout of one kind of panel, with no frame back or outline, showing a value.
        /// </summary>
        public static Bitmap Readout(string value, int panels = 4, bool seven = false, bool rounded = false)
        {
            // The BaseUI is disposed on leaving, but the bitmap is already painted and stays
            // usable.
            using (NextUI.BaseUI.BaseUI ui = new NextUI.BaseUI.BaseUI { Size = new Size(400, 100) })
            {
                NumericalFrame frame = new NumericalFrame(new Rectangle(0, 0, 400, 100));
                // Turning off the outline and gradient back keeps them out of the bitmap.
                frame.FrameRenderer.Outline = FrameRender.FrameOutline.NONE;
                frame.BackRenderer.FillGradientType = RendererGradient.GradientType.NONE;
                for (int i = 0; i < panels; i++)
                {
                    // All panels are one kind, 7-segment when seven is set and 14-segment
                    // otherwise; the cast gives the conditional a common type.
                    frame.Indicator.Panels.Add(seven ? (DigitalPanel)new DigitalPanel7Segment(frame) : new DigitalPanel14Segment(frame));
                }
                frame.Indicator.RoundedOff = rounded;
                // The tests expect one decimal here, so with rounding on "123.456" draws like
                // "123.5".
                frame.Indicator.RoundedValue = 1;
                frame.Indicator.DisplayValue = value;
                ui.Frame.Add(frame);
                return Render(ui);
            }
        }

        /// <summary>
        /// The pixels of a color in a column from x, width wide.
        /// </summary>
        public static int Count(Bitmap bitmap, Color color, int x = 0, int width = int.MaxValue)
        {
            int count = 0;
            // The end is clipped to the bitmap width; for example, x 200 and width 100 on a
            // 400-wide bitmap counts columns 200 to 299.
            for (int i = x; i < Math.Min(bitmap.Width, x + width); i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    // ARGB values are compared because Color equality also weighs whether a color
                    // is named, and Color.Red would not equal the unnamed color GetPixel returns.
                    count += bitmap.GetPixel(i, j).ToArgb() == color.ToArgb() ? 1 : 0;
                }
            }
            return count;
        }

        /// <summary>
        /// Walks the expected bitmap's size, so the actual bitmap must be at least as large or
        /// GetPixel throws.
        /// </summary>
        public static void Same(Bitmap expected, Bitmap actual)
        {
            for (int i = 0; i < expected.Width; i++)
            {
                for (int j = 0; j < expected.Height; j++)
                {
                    Assert.Equal(expected.GetPixel(i, j), actual.GetPixel(i, j));
                }
            }
        }
    }
}
