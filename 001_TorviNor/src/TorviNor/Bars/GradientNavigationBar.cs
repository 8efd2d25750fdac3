/*
 * A breadcrumb bar that keeps an ordered list of step names in Steps and turns them into a row of
 * clickable labels each time refreshUI runs. addItem and removeLastItem change the list and then
 * rebuild the row. clearAllItems only empties the list, so the shown labels stay until the next
 * refresh. A step equal to "T" anywhere in the list switches to a support mode that shows a single
 * label. A click is reported through OnSubItemClick as the label's position and the number of
 * labels to its right.
 */
namespace TorviNor.Bars
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class GradientNavigationBar : GradientTitleBar
    {
    #region consts
        /// <summary>
        /// Default for RootName, which addItem puts in front when the first item added is something
        /// else.
        /// </summary>
        private const string rootName = "Start";
        #endregion

    #region delegates
        /// <summary>
        /// Example with three labels: clicking the first gives index 0 and difference 2, and
        /// clicking the last gives index 2 and difference 0.
        /// </summary>
        public delegate void del_OnSubItemClick(int index, Int32 difference);
        #endregion

    #region propertys
        /// <summary>
        /// The name of the root entrance shown on the left.
        /// For example: 
        ///     rootName = "Options"
        /// </summary>
        public string RootName { get; set; }
        #endregion

    #region variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// The list is read directly by refreshUI, so changes made through this property show only
        /// after a refresh.
        /// </summary>
        public List<string> Steps { get; set; }
    #endregion

        public GradientNavigationBar()
            : base()
        {
            RootName = GradientNavigationBar.rootName;
            this.Steps = new List<string>(5);
            this.clearAllItems();
        }

    #region events
        public event del_OnSubItemClick OnSubItemClick;
        #endregion

    #region public methodes
        /// <summary>
        /// Example: on an empty list, addItem("Setup") gives ["Start", "Setup"], while
        /// addItem("Start") gives just ["Start"]. Duplicates later in the list are not checked.
        /// </summary>
        public void addItem(string item)
        {
            if (this.Steps.Count == 0 && item != this.RootName)
            {
                this.Steps.Add(this.RootName);
            }
            this.Steps.Add(item);
            refreshUI();
        }
        /// <summary>
        /// Leaves the existing labels on screen until refreshUI is called.
        /// </summary>
        public void clearAllItems()
        {
            this.Steps.Clear();
        }
        /// <summary>
        /// Can also remove the root entry. On an empty list this only redraws.
        /// </summary>
        public void removeLastItem()
        {
            if (this.Steps.Count >= 1)
            {
                this.Steps.RemoveAt(this.Steps.Count - 1);
            }
            refreshUI();
        }

        /// <summary>
        /// Disposes every child control and builds one label per step, chaining each label's Left
        /// to the previous label's right edge. If the last label passes the bar's width, it blanks
        /// label texts from the left until the row fits, and only then shows the labels.
        /// </summary>
        public void refreshUI()
        {
            Label lastLabel = null;
            Label currentLabel = null;
            // Arrow image placed in front of every label after the first.
            Image last2_blue = ac.Controls.Properties.Resources.control_play_blue;
            // Disposing a label also removes it from the bar.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            int index = 0;
            // The "T" entry never gets a label of its own, so it only matters as a switch.
            bool supportMode = false;
            foreach (string step in this.Steps)
            {
                if (step == "T") { supportMode = true; }
            }
            foreach (string step in this.Steps)
            {
                if (step != "T")
                {
                    currentLabel = new Label();
                    currentLabel.Text = step;
                    currentLabel.AutoSize = true;
                    currentLabel.Font = this.Font;
                    currentLabel.ForeColor = this.ForeColor;
                    currentLabel.Cursor = Cursors.Hand;
                    currentLabel.BackColor = Color.Transparent;
                    currentLabel.Click += new EventHandler(stepLabel_Click);
                    if (lastLabel == null) { currentLabel.Left = 0; } else { currentLabel.Left = lastLabel.Left + lastLabel.Width; }
                    currentLabel.Top = (this.Height / 2) - (currentLabel.Height / 2);
                    // index counts created labels, not steps, so a leading "T" does not stop the
                    // next step from getting the root image.
                    if (index > 0)
                    {
                        currentLabel.Image = last2_blue;
                        currentLabel.Text = "    " + currentLabel.Text;
                        currentLabel.ImageAlign = ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        if (supportMode)
                        {
                            currentLabel.Image = ac.Controls.Properties.Resources.teamviewer;
                            // In support mode the first label's text is replaced, whatever the
                            // step says.
                            currentLabel.Text = "    Support";
                        }
                        else
                        {
                            currentLabel.Image = ac.Controls.Properties.Resources.house;
                            currentLabel.Text = "    " + currentLabel.Text;
                        }
                        currentLabel.ImageAlign = ContentAlignment.MiddleLeft;
                    }
                    lastLabel = currentLabel;
                    // Labels stay hidden while the overflow loop below moves them, and the last
                    // loop shows them.
                    currentLabel.Visible = false;
                    this.Controls.Add(currentLabel);
                    index++;
                    // Support mode stops after the first label, so the overflow loop below never
                    // runs for it, because it needs more than one label.
                    if (supportMode) {break;}
                }
            }

            // The overflow condition is checked again on each pass. Example: with labels A, B, C
            // and C ending past the width, A's text becomes two spaces and keeps its image. All
            // labels are then re-chained, and if C still overflows, B is blanked next.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls.Count > 1 && this.Controls[this.Controls.Count - 1].Right > this.Width)
                {
                    this.Controls[i].Text = "  ";
                    for (int o = 1; o < this.Controls.Count; o++)
                    {
                        this.Controls[o].Left = this.Controls[o - 1].Right;
                    }
                }
            }
            foreach (Control c in this.Controls)
            {
                c.Visible = true;
            }
        }
        #endregion

    #region events
        void stepLabel_Click(object sender, EventArgs e)
        {
            // Child order matches the order in which labels were added, because refreshUI removes
            // every control first. With "T" entries, this index can differ from the position in
            // Steps.
            int index = this.Controls.GetChildIndex(sender as Control);
            if (OnSubItemClick != null) { OnSubItemClick(index, this.Controls.Count - index - 1); }
        }
        #endregion

    #region initialization
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientNavigationBar));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "control_play_blue.png");
            this.ResumeLayout(false);

        }
        #endregion
    }
}
