using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NextUI.Component;
using NextUI.Frame;

namespace NextUI.BaseUI
{
    /// <summary>
    /// A control that draws its frames, in the order added, and repaints when a shown value
    /// changes.
    /// </summary>
    public class BaseUI : UserControl
    {
        private HorizontalScaleBar _dragScale;
        private HorizontalPointer _dragPointer;

        public BaseUI()
        {
            DoubleBuffered = true;
            Frame = new FrameCollection(null, this);
        }

        /// <summary>
        /// When true, the left mouse button drags the pointers of the scales shown.
        /// </summary>
        public bool Interact { get; set; }
        public FrameCollection Frame { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (NextUI.Frame.Frame frame in Frame)
            {
                frame.Draw(e.Graphics);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragPointer = null;
            if (Interact && e.Button == MouseButtons.Left)
            {
                Press(Frame, e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Interact && e.Button == MouseButtons.Left && _dragPointer != null)
            {
                // The pointer's new value repaints this control.
                _dragScale.DragTo(_dragPointer, e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragPointer = null;
        }

        /// <summary>
        /// Takes the pointer of the first scale, among these frames and the frames inside them,
        /// that a press at this point lands on.
        /// </summary>
        private bool Press(IEnumerable<NextUI.Frame.Frame> frames, Point point)
        {
            foreach (NextUI.Frame.Frame frame in frames)
            {
                if (frame is HorizontalFrame horizontal)
                {
                    foreach (HorizontalScaleBar scale in horizontal.ScaleCollection)
                    {
                        _dragPointer = scale.PointerAt(point);
                        if (_dragPointer != null)
                        {
                            _dragScale = scale;
                            return true;
                        }
                    }
                }
                if (Press(frame.FrameCollection, point))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
