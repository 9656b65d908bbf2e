using System.Drawing;

namespace NextUI.Renderer
{
    /// <summary>
    /// The outline of a frame.
    /// </summary>
    public class FrameRender
    {
        public enum FrameOutline { NONE, Tiny }

        public FrameOutline Outline { get; set; } = FrameOutline.Tiny;

        internal void Draw(Graphics g, Rectangle r)
        {
            if (Outline == FrameOutline.Tiny)
            {
                g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }
    }

    /// <summary>
    /// A copy of a shape or text drawn Offset pixels right and down, under the original.
    /// </summary>
    public class Shadow
    {
        internal static readonly Color Tint = Color.FromArgb(90, Color.Black);

        public int Offset { get; set; }
    }
}
