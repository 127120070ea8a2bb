using System.Drawing;
using System.Drawing.Drawing2D;

namespace DRADEREX.Pathfinder.Utilities.Drawing
{
    /// <summary>
    /// Drawing a Graphics lacks: a rectangle with rounded corners.
    /// </summary>
    public class ExtendedGraphics
    {
        private readonly Graphics graphics;

        public ExtendedGraphics(Graphics graphics)
        {
            this.graphics = graphics;
        }

        /// <summary>
        /// Fills a rectangle whose corners are arcs of the given radius.
        /// </summary>
        public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
        {
            float diameter = 2 * radius;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(x, y, diameter, diameter, 180, 90);
                path.AddArc(x + width - diameter, y, diameter, diameter, 270, 90);
                path.AddArc(x + width - diameter, y + height - diameter, diameter, diameter, 0, 90);
                path.AddArc(x, y + height - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }
    }
}
