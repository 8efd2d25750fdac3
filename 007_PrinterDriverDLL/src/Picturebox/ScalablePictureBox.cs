/*
 * Draws one image scaled to fit the control whole without distortion, centred in the space left
 * over. Setting Picture repaints the control, and the ResizeRedraw style repaints it whenever its
 * size changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrinterDriverDLL.Picturebox
{
    /// <summary>
    /// Shows its Picture scaled to fit, keeping its proportions, centred.
    /// </summary>
    public class ScalablePictureBox : Control
    {
        private Image _picture;

        public ScalablePictureBox()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker, and
            // ResizeRedraw makes the scale follow each resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Image Picture
        {
            get { return _picture; }
            set
            {
                _picture = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The ratios below divide by the picture's size, so an empty or zero-sized picture
            // draws nothing.
            if (_picture == null || _picture.Width == 0 || _picture.Height == 0)
                return;
            // The smaller ratio keeps the whole image inside the client area. Example: a 200x100
            // image in a 100x100 client gives min(0.5, 1) = 0.5, so it is drawn 100x50 at (0, 25).
            float scale = System.Math.Min((float)ClientSize.Width / _picture.Width, (float)ClientSize.Height / _picture.Height);
            int width = (int)(_picture.Width * scale), height = (int)(_picture.Height * scale);
            e.Graphics.DrawImage(_picture, (ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
        }
    }
}
