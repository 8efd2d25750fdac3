/*
 * A fixed window without a control box: a caption label above a progress bar. The caller drives it
 * through SetCaption, Maximum and SetValue. It opens centred on the screen, owned by the given
 * form and topmost on request.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorbeLia.HelpWrappers
{
    /// <summary>
    /// A small window with a caption and a progress bar for a long printer job.
    /// </summary>
    public class WaitMessage : Form
    {
        private readonly Label lblCaption = new Label { Location = new Point(12, 12), Size = new Size(336, 36) };
        private readonly ProgressBar progress = new ProgressBar { Location = new Point(12, 52), Size = new Size(336, 22) };

        public WaitMessage(string caption, bool topMost, Form owner)
        {
            Text = Application.ProductName;
            ClientSize = new Size(360, 86);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            TopMost = topMost;
            Owner = owner;
            Controls.Add(lblCaption);
            Controls.Add(progress);
            SetCaption(caption);
        }

        public int Maximum
        {
            get { return progress.Maximum; }
            set { progress.Maximum = value; }
        }

        public void SetCaption(string caption)
        {
            lblCaption.Text = caption;
        }

        public void SetValue(int value)
        {
            // Only the upper bound is clamped: 120 with Maximum 100 shows 100. A value below the
            // bar's Minimum still makes ProgressBar throw.
            progress.Value = System.Math.Min(value, progress.Maximum);
        }
    }
}
