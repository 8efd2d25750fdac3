/*
 * A panel that fills itself with a horizontal two-colour gradient on each paint. Setting either
 * colour repaints at once, but changing GradientPosition takes effect only at the next paint.
 */
namespace TorviNor.Bars
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class GradientTitleBar : Panel
    {
        private Color colorOne = Color.Blue;
        private Color colorTwo = Color.LightBlue;

        /// <summary>
        /// Defines the position of the color change.
        /// </summary>
        public float GradientPosition { get; set; }

        public Color ColorDark
        {
            get { return this.colorOne; }
            set { this.colorOne = value; this.Refresh(); }
        }

        public Color ColorLight
        {
            get { return this.colorTwo; }
            set { this.colorTwo = value; this.Refresh(); }
        }

        public GradientTitleBar()
            : base()
        {
            // With 0.8, the fill runs from ColorDark at the left to ColorLight at 80% of the
            // width, then back to ColorDark at the right edge.
            this.GradientPosition = 0.8f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            // Skipped for a zero-size panel, because a gradient brush cannot be built over an
            // empty rectangle.
            if (this.Width > 0 && this.Height > 0)
            {
                // Alpha is forced to 255, so any transparency in the chosen colours is ignored.
                Color c1 = Color.FromArgb(0xFF, this.colorOne);
                Color c2 = Color.FromArgb(0xFF, this.colorTwo);
                LinearGradientBrush lb = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Horizontal);
                lb.SetBlendTriangularShape(this.GradientPosition);
                e.Graphics.FillRectangle(lb, r);
                lb.Dispose();
            }
        }
    }
}
