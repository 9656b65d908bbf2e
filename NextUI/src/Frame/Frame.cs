using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NextUI.Renderer;

namespace NextUI.Frame
{
    /// <summary>
    /// A rectangle of a BaseUI, or of the frame that holds it, with a back, an outline, labels
    /// and frames of its own.
    /// </summary>
    public class Frame
    {
        public Frame(Rectangle rect)
        {
            Rect = rect;
            FrameCollection = new FrameCollection(this, null);
        }

        /// <summary>
        /// Where the frame stands, relative to its BaseUI or to the frame that holds it.
        /// </summary>
        public Rectangle Rect { get; set; }
        public FrameRender FrameRenderer { get; } = new FrameRender();
        public RendererGradient BackRenderer { get; } = new RendererGradient();
        public FrameCollection FrameCollection { get; }
        public List<FrameLabel> FrameLabelCollection { get; } = new List<FrameLabel>();

        internal Frame Parent;
        internal Control Host;

        /// <summary>
        /// The frame's top left corner in its BaseUI's coordinates.
        /// </summary>
        internal Point Origin => Parent == null ? Rect.Location : Rect.Location + (Size)Parent.Origin;

        /// <summary>
        /// Repaints the BaseUI that shows this frame, if it is shown yet.
        /// </summary>
        internal void Repaint()
        {
            Frame top = this;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            top.Host?.Invalidate();
        }

        internal void Draw(Graphics g)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(Rect.X, Rect.Y);
            Rectangle r = new Rectangle(Point.Empty, Rect.Size);
            BackRenderer.Fill(g, r);
            DrawContent(g, r);
            foreach (Frame frame in FrameCollection)
            {
                frame.Draw(g);
            }
            foreach (FrameLabel label in FrameLabelCollection)
            {
                label.Draw(g);
            }
            FrameRenderer.Draw(g, r);
            g.Restore(state);
        }

        internal virtual void DrawContent(Graphics g, Rectangle r)
        {
        }
    }

    /// <summary>
    /// Frames in the order they are drawn, each one inside the frame or BaseUI that owns the list.
    /// </summary>
    public class FrameCollection : Collection<Frame>
    {
        private readonly Frame _owner;
        private readonly Control _host;

        internal FrameCollection(Frame owner, Control host)
        {
            _owner = owner;
            _host = host;
        }

        protected override void InsertItem(int index, Frame item)
        {
            item.Parent = _owner;
            item.Host = _host;
            base.InsertItem(index, item);
            item.Repaint();
        }
    }

    /// <summary>
    /// Text drawn at a point of its frame, with a shadow.
    /// </summary>
    public class FrameLabel
    {
        private readonly Point _position;
        private readonly Frame _frame;
        private string _labelText = "";

        public FrameLabel(Point position, Frame frame)
        {
            _position = position;
            _frame = frame;
        }

        public string LabelText
        {
            get { return _labelText; }
            set
            {
                _labelText = value;
                _frame.Repaint();
            }
        }
        public Font LabelFont { get; set; } = SystemFonts.DefaultFont;
        public Color FontColor { get; set; } = Color.Black;
        public Shadow Shadow { get; } = new Shadow();

        internal void Draw(Graphics g)
        {
            using (Brush shadow = new SolidBrush(Shadow.Tint), brush = new SolidBrush(FontColor))
            {
                if (Shadow.Offset != 0)
                {
                    g.DrawString(LabelText, LabelFont, shadow, _position.X + Shadow.Offset, _position.Y + Shadow.Offset);
                }
                g.DrawString(LabelText, LabelFont, brush, _position);
            }
        }
    }
}
