/*
 * Checks that one timer handler in the NumericalFrameGallery form counts its three readouts up
 * together and repaints them. It then uses Drive's bitmap readouts to test the 7- and 14-segment
 * tables and how an indicator places characters on its panels.
 */
using System.Drawing;
using System.Linq;
using NextUI.Frame;
using NumericalFrameGallery;
using Xunit;

namespace Tests
{
    public class NumericalFrameGalleryTests
    {
        [Fact]
        public void EachTickCountsAllThreeReadoutsUpAndTheTwentySecondStartsOver()
        {
            using (Form1 form = new Form1())
            {
                NextUI.BaseUI.BaseUI[] uis = new[] { "baseUI1", "baseUI2", "baseUI3" }.Select(n => Drive.Field<NextUI.BaseUI.BaseUI>(form, n)).ToArray();
                bool repainted = false;
                // Reading Handle creates the control's window; without one, Invalidate raises no
                // Invalidated event.
                Assert.NotEqual(System.IntPtr.Zero, uis[2].Handle);
                uis[2].Invalidated += (s, e) => repainted = true;
                int redBefore = Drive.Count(Drive.Render(uis[2]), Color.Red);

                // One tick sets all three readouts to 45556 and must invalidate the third, whose
                // redrawn bitmap then shows more red.
                Drive.Tick(form, "_timer_Tick", 1);
                Assert.All(uis, ui => Assert.Equal("45556", ((NumericalFrame)ui.Frame[0]).Indicator.DisplayValue));
                Assert.True(repainted);
                Assert.True(Drive.Count(Drive.Render(uis[2]), Color.Red) > redBefore);

                // Twenty-one more ticks, twenty-two in all, bring every readout back to 0.
                Drive.Tick(form, "_timer_Tick", 21);
                Assert.All(uis, ui => Assert.Equal("0", ((NumericalFrame)ui.Frame[0]).Indicator.DisplayValue));
            }
        }

        [Fact]
        public void SegmentTablesLightEightMoreThanOneAndASpaceNothing()
        {
            Assert.True(Drive.Count(Drive.Readout("8"), Color.Red) > Drive.Count(Drive.Readout("1"), Color.Red));
            Assert.Equal(0, Drive.Count(Drive.Readout(" "), Color.Red));
            // On 14-segment panels, upper- and lower-case letters draw alike, while the 7-segment
            // table lights nothing for A.
            Drive.Same(Drive.Readout("WAX"), Drive.Readout("wax"));
            Assert.NotEqual(0, Drive.Count(Drive.Readout("W"), Color.Red));

            Assert.True(Drive.Count(Drive.Readout("8", seven: true), Color.Red) > Drive.Count(Drive.Readout("1", seven: true), Color.Red));
            Assert.Equal(0, Drive.Count(Drive.Readout("A", seven: true), Color.Red));
        }

        [Fact]
        public void IndicatorFillsFromTheLeftAndCutsPastTheLastPanel()
        {
            // Text fills panels from the left: "12" lights the first panel and leaves columns 200
            // to 399 dark.
            Bitmap twelve = Drive.Readout("12");
            Assert.NotEqual(0, Drive.Count(twelve, Color.Red, 0, 100));
            Assert.Equal(0, Drive.Count(twelve, Color.Red, 200, 200));
            // Characters beyond the fourth panel are dropped, so "123456" draws exactly as "1234".
            Drive.Same(Drive.Readout("1234"), Drive.Readout("123456"));
        }
    }
}
