/*
 * Builds three styled digital number displays, one in each host control laid out by the designer,
 * and drives all three from one WinForms timer. The constructor adds a NumericalFrame to each host
 * and fills it with eight segment panels, then starts the timer. Each tick advances a shared
 * counter and writes its decimal text into every frame's indicator. The tick handler reads frame
 * index 0 of each host, so it relies on the constructor's frame being the first one each host
 * holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NextUI.BaseUI;
using NextUI.Component;
using NextUI.Frame;
using NextUI.Renderer;

namespace NumericalFrameGallery
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // A 150 ms interval gives about six to seven updates per second.
            _timer.Interval = 150;
            // This must run before the frames are built because it creates baseUI1 to baseUI3.
            InitializeComponent();

            NumericalFrame numFrame1 = new NumericalFrame(new Rectangle(10, 10, 500, 100));
            numFrame1.BackRenderer.FillGradientType = RendererGradient.GradientType.FromCorner;
            numFrame1.BackRenderer.EndColor = Color.DarkBlue;
            numFrame1.BackRenderer.CenterColor = Color.SlateBlue;
            baseUI1.Frame.Add(numFrame1);

            // Eight panels give room for up to eight characters, and the counter never exceeds
            // seven digits.
            for (int i = 0; i < 8; i++)
            {
                DigitalPanel14Segment digital14 = new DigitalPanel14Segment(numFrame1);
                numFrame1.Indicator.Panels.Add(digital14);
                digital14.EnableGradient = true;
                digital14.GradientType = RendererGradient.GradientType.FromCorner;
                digital14.EndColor = Color.DarkBlue;
                digital14.BackColor = Color.SlateBlue;
                digital14.MainColor = Color.White;
                digital14.Position = DigitalPanel14Segment.Direction.TopLeft;
                digital14.FontThickness = 5;
                digital14.EnableBorder = false;
                digital14.BackOpacity = 0;
            }

            NumericalFrame numFrame2 = new NumericalFrame(new Rectangle(10, 10, 500, 100));
            baseUI2.Frame.Add(numFrame2);

            for (int i = 0; i < 8; i++)
            {
                DigitalPanel14Segment digital14 = new DigitalPanel14Segment(numFrame2);
                numFrame2.Indicator.Panels.Add(digital14);
                digital14.BackColor = Color.Black;
                digital14.MainColor = Color.LightGreen;
                digital14.EnableGlare = true;
            }

            NumericalFrame numFrame3 = new NumericalFrame(new Rectangle(10, 10, 500, 100));
            baseUI3.Frame.Add(numFrame3);
            numFrame3.BackRenderer.CenterColor = Color.Black;
            numFrame3.BackRenderer.FillGradientType = RendererGradient.GradientType.FromOrigin;

            for (int i = 0; i < 8; i++)
            {
                DigitalPanel7Segment digital = new DigitalPanel7Segment(numFrame3);
                numFrame3.Indicator.Panels.Add(digital);
                digital.BackColor = Color.Black;
                digital.MainColor = Color.Red;
                digital.EnableBorder = false;
            }
            // After the loop, the last three of the eight panels are recolored yellow.
            numFrame3.Indicator.Panels[5].MainColor = Color.Yellow;
            numFrame3.Indicator.Panels[6].MainColor = Color.Yellow;
            numFrame3.Indicator.Panels[7].MainColor = Color.Yellow;

            // The timer starts only after all three frames exist, so the first tick finds frame 0
            // in every host.
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }

        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
       
        private int val = 0;
        private void _timer_Tick(object sender, EventArgs e)
        {
            // The counter grows by 45556 per tick. After 21 ticks it is 956676, and the 22nd tick
            // gives 1002232, which exceeds 1000000 and resets it to 0.
            val += 45556;
            if(val > 1000000)
            {
                val = 0;
            }
            (baseUI1.Frame[0] as NumericalFrame).Indicator.DisplayValue = Convert.ToString(val);
            (baseUI2.Frame[0] as NumericalFrame).Indicator.DisplayValue = Convert.ToString(val);
            (baseUI3.Frame[0] as NumericalFrame).Indicator.DisplayValue = Convert.ToString(val);
        }
    }
}
