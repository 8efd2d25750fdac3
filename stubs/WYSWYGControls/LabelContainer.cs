// Stand-in for the label renderer (Conzentra.Betaprint.WYSWYGControls), another maker's library
// these machines lack: it draws a label's records as lines of text, one record a line.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Conzentra.Betaprint.WYSWYGControls
{
    public class LabelViewer : Control
    {
        public Image LabelView { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (LabelView != null)
                e.Graphics.DrawImage(LabelView, 0, 0, Width, Height);
        }
    }

    /// <summary>
    /// Holds a panel whose only control is the LabelViewer, as the real container does.
    /// </summary>
    public class LabelContainer : Panel
    {
        private const int LineHeight = 18;
        private readonly LabelViewer _viewer = new LabelViewer();
        private List<string> _lines = new List<string>();

        public float ZoomFactor { get; set; } = 1;
        public Size LabelSize { get; private set; }

        public LabelContainer()
        {
            var page = new Panel { Dock = DockStyle.Fill };
            page.Controls.Add(_viewer);
            Controls.Add(page);
        }

        /// <summary>Reads the records, split at ESC, with tabs shown as " | ".</summary>
        public void Load(byte[] labelBytes)
        {
            string text = Encoding.GetEncoding(1252).GetString(labelBytes);
            _lines = text.Split('\u001B').Where(r => r.Length > 0)
                .Select(r => new string(r.Replace("\t", " | ").Select(c => char.IsControl(c) ? ' ' : c).ToArray())).ToList();
            LabelSize = new Size((int)(320 * ZoomFactor), (int)((_lines.Count * LineHeight + 8) * ZoomFactor));
            Draw(LabelSize);
        }

        /// <summary>Draws the label again at the container's size.</summary>
        public void Stretch()
        {
            Draw(Size);
        }

        private void Draw(Size size)
        {
            var bitmap = new Bitmap(System.Math.Max(1, size.Width), System.Math.Max(1, size.Height));
            float scale = LabelSize.Height > 0 ? (float)size.Height / LabelSize.Height : 1;
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f * ZoomFactor * scale))
            {
                g.Clear(Color.White);
                for (int i = 0; i < _lines.Count; i++)
                    g.DrawString(_lines[i], font, Brushes.Black, 4 * scale, (4 + i * LineHeight) * ZoomFactor * scale);
            }
            _viewer.Size = size;
            _viewer.LabelView = bitmap;
            _viewer.Invalidate();
        }
    }
}
