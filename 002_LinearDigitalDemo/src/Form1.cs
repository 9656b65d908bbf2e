/*
 * Builds two NextUI gauge panels in code and animates them with two Windows Forms timers. The
 * upper panel holds a horizontal scale whose drag events set a silver range and a four-character
 * 14-segment readout. A fifteen-character readout on the same panel scrolls a fixed message every
 * half second. The lower panel holds three stacked scales whose pointers and legend labels show
 * the current second, minute and hour, refreshed every second. The tick and drag handlers find
 * their targets by index in the frame, scale, pointer and label collections, so those collections
 * must keep the order in which the constructor fills them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NextUI;
using NextUI.Renderer;
using NextUI.Component;
using NextUI.Frame;

namespace LinearDigitalDemo
{
    public class Form1 : Form
    {
        /// <summary>
        /// Drives the scrolling message; its 500 ms interval is set in the constructor.
        /// </summary>
        Timer _timer = new Timer();
        /// <summary>
        /// Drives the clock display; its 1000 ms interval is set in the constructor.
        /// </summary>
        Timer _timer2 = new Timer();
        /// <summary>
        /// The trailing spaces are shown on their own in the last ticks of each pass, so the
        /// readout empties before the text starts again.
        /// </summary>
        private string _msg = "valmemex cool    ";
        /// <summary>
        /// Start index into _msg for the next scroll step, carried from one tick to the next.
        /// </summary>
        int count = 0;
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        public Form1()
        {
            // Must run first, because it creates baseUI1 and baseUI2, which the rest of the
            // constructor dereferences.
            InitializeComponent();
            _timer.Interval = 500;
            _timer2.Interval = 1000;
            // Dispose disposes the container, and with it both timers, so no tick reaches a
            // disposed panel.
            components.Add(_timer);
            components.Add(_timer2);

            /************************************************/
            // First Meter
            // Create Horizontal Frame
            NextUI.Frame.HorizontalFrame f = new NextUI.Frame.HorizontalFrame(new Rectangle(10, 10, 500, 200));
            baseUI1.Frame.Add(f);
            // Runs after InitializeComponent, so this true replaces the false set there; baseUI2
            // keeps false.
            baseUI1.Interact = true;
            f.FrameRenderer.Outline = FrameRender.FrameOutline.Tiny;
            f.BackRenderer.FillGradientType = RendererGradient.GradientType.DablinPower;
            f.BackRenderer.CenterColor = Color.Black;
            f.BackRenderer.EndColor = Color.Black;
            //Create scale
            NextUI.Component.HorizontalScaleBar bar = new HorizontalScaleBar(f);
            f.ScaleCollection.Add(bar);
            bar.FillGradientType = RendererGradient.GradientType.DablinPower;
            bar.ScaleBarSize = 4;
            bar.OffsetFromFrame = 40;
            bar.FillColor = Color.White;
            bar.StartValue = 0;
            // With 0 to 200 and 11 major ticks, counting both end ticks, there are 10 intervals
            // and a major tick every 20 units.
            bar.EndValue = 200;
            bar.MinorTicknumber = 5;
            bar.MajorTickNumber = 11;
            //set tick 
            bar.TickMinor.Width = 2;
            bar.TickMinor.EnableGradient = false;
            bar.TickMinor.EnableBorder = false;
            bar.TickMinor.FillColor = Color.White;
            bar.TickMinor.TickPosition = TickBase.Position.Inside;
            bar.TickMajor.Width = 6;
            bar.TickMajor.TickPosition = TickBase.Position.Inside;
            bar.TickMajor.EnableGradient = false;
            bar.TickMajor.EnableBorder = false;
            bar.TickMajor.FillColor = Color.White;
            //set text

            bar.TickLabel.OffsetFromScale = 20;
            bar.TickLabel.LabelPostion = NextUI.Component.ScaleLabel.Position.Outside;
            bar.TickLabel.LabelFont = new System.Drawing.Font(FontFamily.GenericMonospace, 13, FontStyle.Bold);
            bar.TickLabel.FontColor = Color.White;
            //Create range
            LinearRange r = new LinearRange(f);

            r.StartWidth = 15;
            r.EndWidth = 15;
            r.StartValue = 0;
            // Start and end are both 0, so the range covers nothing until the first drag sets
            // EndValue.
            r.EndValue = 0;
            r.RangePosition = RangeBase.Position.Outside;
            r.EnableGradient = false;
            r.Opaque = 255;
            r.FillColor = Color.Silver;


            bar.Range.Add(r);
            //Create Pointer
            HorizontalPointer bp = new HorizontalPointer(f);
            bp.PointerPosition = HorizontalPointer.Position.Inside;
            bp.BasePointer.FillColor = Color.Red;
            bar.Pointer.Add(bp);



            // Each drag passes a scale value to bar_Drag, which moves the range end and the
            // numeric readout.
            bar.Drag += new HorizontalScaleBar.OnDrag(bar_Drag);

            /*******************************************/
            // Numerical Meter
            NextUI.Frame.NumericalFrame numer = new NumericalFrame(new Rectangle(25, f.Rect.Height / 2 - 20, 100, 80));
            // The top edge comes from the meter frame: if f keeps the 200 height passed in, 200 /
            // 2 - 20 = 80.
            numer.FrameRenderer.Outline = FrameRender.FrameOutline.NONE;
            numer.BackRenderer.FillGradientType = RendererGradient.GradientType.NONE;
            for (int i = 0; i < 4; i++)
            {
                NextUI.Component.DigitalPanel14Segment numericalControl = new DigitalPanel14Segment(numer);
                numericalControl.BackColor = Color.Black;
                numericalControl.FontThickness = 2f;
                numericalControl.MainColor = Color.White;
                numericalControl.EnableBorder = false;
                
                numer.Indicator.Panels.Add(numericalControl);


            }
            numer.Indicator.RoundedOff = true;
            numer.Indicator.RoundedValue = 1;
            // Added first, so bar_Drag reaches it as FrameCollection[0].
            f.FrameCollection.Add(numer);

            /********************************************/
            // 2nd Numerical
            NextUI.Frame.NumericalFrame numer2 = new NumericalFrame(new Rectangle(150, f.Rect.Height / 2 - 20, 350, 80));
            numer2.FrameRenderer.Outline = FrameRender.FrameOutline.NONE;
            numer2.BackRenderer.FillGradientType = RendererGradient.GradientType.NONE;
            // Fifteen 14-segment panels give the scrolling readout fifteen character positions.
            for (int i = 0; i < 15; i++)
            {
                NextUI.Component.DigitalPanel14Segment numericalControl = new DigitalPanel14Segment(numer2);
                numericalControl.BackColor = Color.Black;
                numericalControl.FontThickness = 2f;
                numericalControl.MainColor = Color.Yellow;
                numericalControl.EnableBorder = false;
                numericalControl.EnableGlare = true;
                numer2.Indicator.Panels.Add(numericalControl);


            }
            numer2.Indicator.RoundedOff = true;
            numer2.Indicator.RoundedValue = 1;
            // Added second, so _timer_Tick reaches it as FrameCollection[1].
            f.FrameCollection.Add(numer2);

            /***************************************************/
            // Second linear meter
            NextUI.Frame.HorizontalFrame f2 = new NextUI.Frame.HorizontalFrame(new Rectangle(10, 10, 500, 200));
            baseUI2.Frame.Add(f2);
            f2.FrameRenderer.Outline = FrameRender.FrameOutline.Tiny;

            //Create scale
            NextUI.Component.HorizontalScaleBar bar2 = new HorizontalScaleBar(f2);
            // Scales go into ScaleCollection in the order seconds, minutes, hours, and
            // _timer2_Tick reads them as indices 0, 1 and 2.
            f2.ScaleCollection.Add(bar2);
            bar2.FillGradientType = RendererGradient.GradientType.DablinPower;
            bar2.Visible = false;
            bar2.OffsetFromFrame = 40;

            bar2.StartValue = 60;
            bar2.EndValue = 0;
            bar2.MinorTicknumber = 4;
            bar2.MajorTickNumber = 13;
            //set tick 
            bar2.TickMinor.Width = 2;

            bar2.TickMajor.Width = 6;

            //set text

            bar2.TickLabel.OffsetFromScale = 20;
            bar2.TickLabel.LabelPostion = NextUI.Component.ScaleLabel.Position.Outside;
            bar2.TickLabel.LabelFont = new System.Drawing.Font(FontFamily.GenericMonospace, 13, FontStyle.Bold);
            bar2.TickLabel.FontColor = Color.Black;

            NextUI.Component.HorizontalScaleBar bar3 = new HorizontalScaleBar(f2);
            f2.ScaleCollection.Add(bar3);
            bar3.FillGradientType = RendererGradient.GradientType.DablinPower;
            bar3.OffsetFromFrame = 100;
            bar3.FillColor = Color.White;
            bar3.Visible = false;
            bar3.StartValue = 0;
            bar3.EndValue = 60;
            bar3.MinorTicknumber = 4;
            // 0 to 60 with 13 major ticks, counting both end ticks, gives 12 intervals of 5
            // minutes.
            bar3.MajorTickNumber = 13;
            //set tick 
            bar3.TickMinor.Width = 2;
            bar3.TickMajor.Width = 6;
            bar3.TickMajor.FillColor = Color.DarkBlue;

            //set text
            bar3.TickLabel.OffsetFromScale = 20;
            bar3.TickLabel.LabelPostion = NextUI.Component.ScaleLabel.Position.Outside;
            bar3.TickLabel.LabelFont = new System.Drawing.Font(FontFamily.GenericMonospace, 13, FontStyle.Bold);
            bar3.TickLabel.FontColor = Color.Black;

            NextUI.Component.HorizontalScaleBar bar4 = new HorizontalScaleBar(f2);
            f2.ScaleCollection.Add(bar4);
            bar4.FillGradientType = RendererGradient.GradientType.DablinPower;
            bar4.ScaleBarSize = 4;
            bar4.OffsetFromFrame = 160;
            bar4.FillColor = Color.White;
            bar4.StartValue = 0;
            bar4.EndValue = 24;
            bar4.MinorTicknumber = 4;
            // 0 to 24 with 13 major ticks gives 12 intervals of 2 hours. DateTime.Hour runs from 0
            // to 23, so the pointer never reaches 24.
            bar4.MajorTickNumber = 13;
            //set tick 
            bar4.TickMinor.Width = 2;

            bar4.Visible = false;
            bar4.TickMajor.FillColor = Color.DarkGreen;
            bar4.TickMajor.Width = 6;

            //set text

            bar4.TickLabel.OffsetFromScale = 20;
            bar4.TickLabel.LabelPostion = NextUI.Component.ScaleLabel.Position.Outside;
            bar4.TickLabel.LabelFont = new System.Drawing.Font(FontFamily.GenericMonospace, 13, FontStyle.Bold);
            bar4.TickLabel.FontColor = Color.Black;





            //Create Pointer
            HorizontalPointer bp2 = new HorizontalPointer(f2);
            bp2.PointerPosition = HorizontalPointer.Position.Outside;
            bp2.BasePointer.Length = 15;
            bp2.BasePointer.FillColor = Color.Red;
            bp2.BasePointer.Shadow.Offset = 3;
            // Each clock scale gets exactly one pointer, which _timer2_Tick reads back as
            // Pointer[0].
            bar2.Pointer.Add(bp2);

            //Create Pointer
            HorizontalPointer bp3 = new HorizontalPointer(f2);
            bp3.PointerPosition = HorizontalPointer.Position.Outside;
            bp3.BasePointer.Length = 15;
            bp3.BasePointer.FillColor = Color.DarkBlue;
            bp3.BasePointer.Shadow.Offset = 3;


            bar3.Pointer.Add(bp3);

            HorizontalPointer bp4 = new HorizontalPointer(f2);
            bp4.PointerPosition = HorizontalPointer.Position.Outside;
            bp4.BasePointer.Length = 15;
            bp4.BasePointer.FillColor = Color.DarkGreen;
            bp4.BasePointer.Shadow.Offset = 3;

            bar4.Pointer.Add(bp4);



            //add frame Legend

            FrameLabel label = new FrameLabel(new Point(10, 20), f2);
            label.FontColor = Color.DarkBlue;
            label.LabelFont = new Font(FontFamily.GenericMonospace, 13, FontStyle.Bold | FontStyle.Italic);
            label.Shadow.Offset = 2;
            // Starting legend text; each _timer2_Tick replaces it with the current value followed
            // by the unit.
            label.LabelText = "Seconds";
            FrameLabel label2 = new FrameLabel(new Point(10, 80), f2);
            label2.FontColor = Color.DarkBlue;
            label2.LabelFont = new Font(FontFamily.GenericMonospace, 13, FontStyle.Bold | FontStyle.Italic);
            label2.Shadow.Offset = 2;
            label2.LabelText = "Minutes";

            FrameLabel label3 = new FrameLabel(new Point(10, 140), f2);
            label3.FontColor = Color.DarkBlue;
            label3.LabelFont = new Font(FontFamily.GenericMonospace, 13, FontStyle.Bold | FontStyle.Italic);
            label3.Shadow.Offset = 2;
            label3.LabelText = "Hours";
            // This add order fixes indices 0, 1 and 2, which _timer2_Tick fills with seconds,
            // minutes and hours.
            f2.FrameLabelCollection.Add(label);
            f2.FrameLabelCollection.Add(label2);
            f2.FrameLabelCollection.Add(label3);

            // Windows Forms timers raise Tick on the UI thread, so both handlers can set control
            // properties directly.
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Start();
            _timer2.Tick += new EventHandler(_timer2_Tick);
            _timer2.Start();

        }

        void _timer2_Tick(object sender, EventArgs e)
        {
            // The clock is read once so all three values come from the same instant. Separate
            // reads at 10:04:59.999 could return second 59 but minute 5.
            DateTime date_time = DateTime.Now;
            ((HorizontalFrame)baseUI2.Frame[0]).ScaleCollection[0].Pointer[0].Value = date_time.Second;
            baseUI2.Frame[0].FrameLabelCollection[0].LabelText
                = date_time.Second + " Seconds";

            ((HorizontalFrame)baseUI2.Frame[0]).ScaleCollection[1].Pointer[0].Value = date_time.Minute;
            baseUI2.Frame[0].FrameLabelCollection[1].LabelText
                = date_time.Minute + " Minutes";

            ((HorizontalFrame)baseUI2.Frame[0]).ScaleCollection[2].Pointer[0].Value = date_time.Hour;
            baseUI2.Frame[0].FrameLabelCollection[2].LabelText
                = date_time.Hour + " Hours";
        }
        /// <summary>
        /// Shows _msg from index count onward on the scrolling readout, then advances count by one
        /// character.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            // Wraps before Substring, so each display keeps at least one character. For the
            // 17-character message, count runs 0 to 16, the last tick of a pass shows a single
            // space, and the next tick restarts with the full text. If _msg were empty, every tick
            // would reset to 0 and show an empty string.
            if (count >= _msg.Length)
            {
                count = 0;
            }
            ((NextUI.Frame.NumericalFrame)baseUI1.Frame[0].FrameCollection[1]).Indicator.DisplayValue = _msg.Substring(count);
            count++;

        }

        /// <summary>
        /// value is the scale position reported by the drag. The range is stretched to end there,
        /// and the same number is written as text to the four-character readout.
        /// </summary>
        void bar_Drag(object sender, float value)
        {
            ((NextUI.Frame.HorizontalFrame)baseUI1.Frame[0]).ScaleCollection[0].Range[0].EndValue = value;
            ((NextUI.Frame.NumericalFrame)baseUI1.Frame[0].FrameCollection[0]).Indicator.DisplayValue = Convert.ToString(value);




        }

        protected override void Dispose(bool disposing)
        {
            // The timers and other managed members are released only on explicit disposal
            // (disposing true), not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the two BaseUI hosts. baseUI1 spans y 14 to 348 (14 + 334), and
        /// baseUI2 starts at 362, leaving a 14-pixel gap.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseUI1 = new NextUI.BaseUI.BaseUI();
            this.baseUI2 = new NextUI.BaseUI.BaseUI();
            this.SuspendLayout();
            // 
            // baseUI1
            // 
            this.baseUI1.Interact = false;
            this.baseUI1.Location = new System.Drawing.Point(11, 14);
            this.baseUI1.Name = "baseUI1";
            this.baseUI1.Size = new System.Drawing.Size(587, 334);
            this.baseUI1.TabIndex = 0;
            // 
            // baseUI2
            // 
            this.baseUI2.Interact = false;
            this.baseUI2.Location = new System.Drawing.Point(11, 362);
            this.baseUI2.Name = "baseUI2";
            this.baseUI2.Size = new System.Drawing.Size(587, 226);
            this.baseUI2.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 614);
            this.Controls.Add(this.baseUI2);
            this.Controls.Add(this.baseUI1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hosts for the two gauges; everything built in the constructor hangs off their Frame
        /// collections.
        /// </summary>
        private NextUI.BaseUI.BaseUI baseUI1;
        private NextUI.BaseUI.BaseUI baseUI2;
    }
}
