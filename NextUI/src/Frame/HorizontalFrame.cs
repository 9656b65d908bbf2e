/*
 * Holds a list of horizontal scale bars and, when the frame draws its content, has each bar draw
 * itself in list order, so a later bar paints over an earlier one where they overlap.
 */
using System.Collections.Generic;
using System.Drawing;
using NextUI.Component;

namespace NextUI.Frame
{
    /// <summary>
    /// A frame that draws horizontal scales.
    /// </summary>
    public class HorizontalFrame : Frame
    {
        public HorizontalFrame(Rectangle rect) : base(rect)
        {
        }

        public List<HorizontalScaleBar> ScaleCollection { get; } = new List<HorizontalScaleBar>();

        internal override void DrawContent(Graphics g, Rectangle r)
        {
            foreach (HorizontalScaleBar scale in ScaleCollection)
            {
                scale.Draw(g);
            }
        }
    }
}
