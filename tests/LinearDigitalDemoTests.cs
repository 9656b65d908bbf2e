/*
 * Tests the LinearDigitalDemo form through Drive, reaching its private BaseUI controls, timer
 * handlers and mouse overrides, with a fresh Form1 disposed after each test. The other tests build
 * a scale or a readout directly. Together they pin down dragging a scale pointer, the scrolling
 * text and clock timers, value-to-x mapping on a reversed scale, and digit drawing with rounding
 * and decimal points.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LinearDigitalDemo;
using NextUI.Component;
using NextUI.Frame;
using Xunit;

namespace Tests
{
    public class LinearDigitalDemoTests
    {
        /// <summary>
        /// Sends a single left-button click at the point, truncated to whole pixels, to the named
        /// protected mouse handler.
        /// </summary>
        private static void Mouse(Control control, string handler, float x, float y)
        {
            Drive.Call(control, handler, new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0));
        }

        [Fact]
        public void DraggingTheMeterPointerMovesItTheRangeAndTheReadoutOnlyWhenInteractIsOn()
        {
            using (Form1 form = new Form1())
            {
                NextUI.BaseUI.BaseUI ui = Drive.Field<NextUI.BaseUI.BaseUI>(form, "baseUI1");
                HorizontalFrame frame = (HorizontalFrame)ui.Frame[0];
                HorizontalScaleBar bar = frame.ScaleCollection[0];
                // Points are given in control coordinates: the frame's origin is added to the
                // bar's own x from XOf and to a y 5 pixels above the bar's offset.
                float y = frame.Rect.Y + bar.OffsetFromFrame - 5;

                // Press at value 0 and drag to 120: the pointer follows, the first range's end
                // tracks it, and the first nested numerical frame shows the value as text.
                Mouse(ui, "OnMouseDown", frame.Rect.X + bar.XOf(0), y);
                Mouse(ui, "OnMouseMove", frame.Rect.X + bar.XOf(120), y);
                float value = bar.Pointer[0].Value;
                // Precision 0 compares rounded whole numbers, so a value slightly off 120 from
                // pixel truncation still passes.
                Assert.Equal(120, value, 0);
                Assert.Equal(value, bar.Range[0].EndValue);
                Assert.Equal(Convert.ToString(value), ((NumericalFrame)frame.FrameCollection[0]).Indicator.DisplayValue);
                Mouse(ui, "OnMouseUp", frame.Rect.X + bar.XOf(120), y);

                // With Interact off, a press and drag toward 40 must leave pointer and range at
                // the earlier value.
                ui.Interact = false;
                Mouse(ui, "OnMouseDown", frame.Rect.X + bar.XOf(120), y);
                Mouse(ui, "OnMouseMove", frame.Rect.X + bar.XOf(40), y);
                Assert.Equal(value, bar.Pointer[0].Value);
                Assert.Equal(value, bar.Range[0].EndValue);
            }
        }

        [Fact]
        public void TheTextMovesLeftEachTickAndStartsOverAfterSeventeen()
        {
            using (Form1 form = new Form1())
            {
                HorizontalFrame frame = (HorizontalFrame)Drive.Field<NextUI.BaseUI.BaseUI>(form, "baseUI1").Frame[0];
                NumericalIndicator text = ((NumericalFrame)frame.FrameCollection[1]).Indicator;
                // Consistent with tick n showing the last 18 - n characters of the 17-character
                // text: tick 2 shows 16, tick 17 a single space, and tick 18 starts over with all
                // 17.
                Drive.Tick(form, "_timer_Tick", 2);
                Assert.Equal("almemex cool    ", text.DisplayValue);
                Drive.Tick(form, "_timer_Tick", 15);
                Assert.Equal(" ", text.DisplayValue);
                Drive.Tick(form, "_timer_Tick", 1);
                Assert.Equal("valmemex cool    ", text.DisplayValue);
            }
        }

        [Fact]
        public void TheClockShowsTheTimeOnItsPointersAndLabels()
        {
            using (Form1 form = new Form1())
            {
                HorizontalFrame frame = (HorizontalFrame)Drive.Field<NextUI.BaseUI.BaseUI>(form, "baseUI2").Frame[0];
                // Reading the clock before and after the tick lets the test pass even if the
                // second turns over while the handler runs.
                DateTime before = DateTime.Now;
                Drive.Tick(form, "_timer2_Tick", 1);
                DateTime after = DateTime.Now;
                // Each scale must match one moment, scale 0 seconds, 1 minutes and 2 hours, with
                // labels such as "7 Seconds".
                Func<DateTime, bool> shows = t =>
                    frame.ScaleCollection[0].Pointer[0].Value == t.Second && frame.FrameLabelCollection[0].LabelText == t.Second + " Seconds"
                    && frame.ScaleCollection[1].Pointer[0].Value == t.Minute && frame.FrameLabelCollection[1].LabelText == t.Minute + " Minutes"
                    && frame.ScaleCollection[2].Pointer[0].Value == t.Hour && frame.FrameLabelCollection[2].LabelText == t.Hour + " Hours";
                Assert.True(shows(before) || shows(after));
            }
        }

        [Fact]
        public void AReversedScaleMapsValuesToXAndKeepsThemWithinItsEnds()
        {
            // With StartValue 60 and EndValue 0, larger values sit further left.
            HorizontalScaleBar seconds = new HorizontalScaleBar(new HorizontalFrame(new Rectangle(0, 0, 500, 200))) { StartValue = 60, EndValue = 0 };
            Assert.True(seconds.XOf(60) < seconds.XOf(0));
            // 30 falling halfway between the x of 60 and the x of 0 shows the mapping is linear.
            Assert.Equal((seconds.XOf(60) + seconds.XOf(0)) / 2, seconds.XOf(30));
            Assert.Equal(45, seconds.ValueAt(seconds.XOf(45)), 3);
            // Values past the ends are clamped: -5 lands on the x of 0, an x far to the left reads
            // 60, and one far to the right reads 0.
            Assert.Equal(seconds.XOf(0), seconds.XOf(-5));
            Assert.Equal(60, seconds.ValueAt(-100));
            Assert.Equal(0, seconds.ValueAt(1000));
        }

        [Fact]
        public void RoundingShowsNumbersToTheDecimalsAskedAndLeavesTextAlone()
        {
            // Invariant culture makes '.' the decimal separator, so these strings read as numbers
            // in any locale.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // At one decimal, 123.456 draws as 123.5 and 200 gains ".0", while non-numeric "AB1"
            // is drawn unchanged.
            Drive.Same(Drive.Readout("123.5"), Drive.Readout("123.456", rounded: true));
            Drive.Same(Drive.Readout("200.0"), Drive.Readout("200", rounded: true));
            Drive.Same(Drive.Readout("AB1"), Drive.Readout("AB1", rounded: true));
        }

        [Fact]
        public void ADecimalPointRidesOnThePanelBeforeIt()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Both strings fill four panels, so the point does not take a panel of its own; red
            // pixels are compared band by band.
            Bitmap point = Drive.Readout("123.5"), plain = Drive.Readout("1235");
            // Panels are about 100 pixels wide: the point lights only the third one.
            Assert.Equal(Drive.Count(plain, Color.Red, 0, 200), Drive.Count(point, Color.Red, 0, 200));
            Assert.True(Drive.Count(point, Color.Red, 200, 100) > Drive.Count(plain, Color.Red, 200, 100));
            // The fourth panel shows 5 in both and must match exactly.
            Assert.Equal(Drive.Count(plain, Color.Red, 300, 100), Drive.Count(point, Color.Red, 300, 100));
        }
    }
}
