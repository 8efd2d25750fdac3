/*
 * Turns taps on a grid of FlexButtons into strings raised through OnTouchPadEnter: the digit keys
 * and the shared dot/minus key send their ControlText, and the delete key sends a backspace
 * character. ShowDot and ShowMinus share the single cmdDot key and widen or narrow btn0 in
 * panelDot to match. The constructor fills the button list before SetColor walks it, so a later
 * SetColor call recolours every registered key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorviNor.Buttons
{
    public partial class TouchNumPad : UserControl
    {
        /// <summary>
        /// Keys that SetColor recolours; it is filled once by RegisterDisplayableButtons in the
        /// constructor.
        /// </summary>
        private readonly System.Collections.Generic.List<FlexButton> _buttons = 
            new System.Collections.Generic.List<FlexButton>(11);

        public TouchNumPad()
        {
            InitializeComponent();
            // The designer sets cmdDot.Visible to false, so both flags start out false here.
            _showDot = cmdDot.Visible;
            _showMinus = cmdDot.Visible;
            RegisterDisplayableButtons();
            SetColor();

            // With cmdDot hidden at start, btn0 covers both panelDot columns (66% + 33%), so the
            // bottom row is one full-width zero key.
            SetColumnSpan(btn0, 2);
        }

        public bool ShowDot
        {
            get { return _showDot; }
            set
            {
                // Dot and minus share the one cmdDot button; while both are on, the last setter
                // that turned on sets its text.
                if (value)
                {
                    _showDot = true;
                    SetColumnSpan(btn0, 1);
                    cmdDot.Visible = true;
                    cmdDot.ControlText = ".";
                }
                else
                {
                    _showDot = false;
                    // cmdDot stays visible as the minus key if minus is still on.
                    if (!ShowMinus)
                    {
                        SetColumnSpan(btn0, 2); // Normal width
                        cmdDot.Visible = false;
                    }
                    else
                        cmdDot.ControlText = "-";
                }
                
                // Re-runs panelDot's layout so the new column span and cmdDot visibility are
                // applied.
                panelDot.PerformLayout();
            }
        }

        /// <summary>
        /// Mirrors ShowDot, with "-" and "." swapped.
        /// </summary>
        public bool ShowMinus
        {
            get { return _showMinus; }
            set
            {
                if (value)
                {
                    _showMinus = true;
                    SetColumnSpan(btn0, 1);
                    cmdDot.Visible = true;
                    cmdDot.ControlText = "-";
                }
                else
                {
                    _showMinus = false;
                    if (!ShowDot)
                    {
                        SetColumnSpan(btn0, 2); // Normal width
                        cmdDot.Visible = false;
                    }
                    else
                        cmdDot.ControlText = ".";
                }

                panelDot.PerformLayout();
            }
        }

        /// <summary>
        /// btn0 spans 1 column when cmdDot is shown and 2 when it is hidden.
        /// </summary>
        private void SetColumnSpan(FlexButton btn, int cols)
        {
            panelDot.SetColumnSpan(btn, cols);
        }

        /// <summary>
        /// Subscribers get one key's text per tap, either a digit, ".", "-" or "\b" from the delete
        /// key.
        /// </summary>
        public event del_OnTouchPadEnter OnTouchPadEnter;
        public delegate void del_OnTouchPadEnter(string output);

        private void RegisterDisplayableButtons()
        {
            // On Linux, panelDot's children are cleared and btn0 and cmdDot are added again, both
            // at cell (0,0).
            if (ac.Controls.Global.LinuxOS)
            {
                panelDot.Controls.Clear();
                panelDot.Controls.Add(this.btn0, 0, 0);
                panelDot.Controls.Add(this.cmdDot, 0, 0);
            }

            _buttons.Add(this.btn8);
            _buttons.Add(this.btn9);
            _buttons.Add(this.btn4);
            _buttons.Add(this.btn5);
            _buttons.Add(this.btn6);
            _buttons.Add(this.btn1);
            _buttons.Add(this.btn2);
            _buttons.Add(this.btn3);
            _buttons.Add(this.btn0);
            _buttons.Add(this.btn7);
            _buttons.Add(this.cmdDot);
            _buttons.Add(this.cmdDelete);
        }

        /// <summary>
        /// Public so it can be called again after BackColor changes. Example: the designer's gray
        /// (160,160,160) is not Transparent, so every flat-style state colour becomes that gray. A
        /// Transparent pad uses ControlDark instead.
        /// </summary>
        public void SetColor()
        {
            foreach (FlexButton flexButton in _buttons)
            {
                flexButton.BackColor = this.BackColor;
                if (this.BackColor != Color.Transparent)
                {
                    flexButton.FlatAppearance.BorderColor = this.BackColor;
                    flexButton.FlatAppearance.CheckedBackColor = this.BackColor;
                    flexButton.FlatAppearance.MouseDownBackColor = this.BackColor;
                    flexButton.FlatAppearance.MouseOverBackColor = this.BackColor;
                }
                else
                {
                    flexButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
                    flexButton.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
                    flexButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
                    flexButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
                }
            }
        }

        /// <summary>
        /// Shared by the digit keys and cmdDot, so whatever cmdDot's ControlText currently is (".",
        /// or "-") is what gets sent.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            if (OnTouchPadEnter != null)
            {
                OnTouchPadEnter(((FlexButton) sender).ControlText);
            }

            // The tapped key is made unselectable and cleared, so it never stays highlighted after
            // the event.
            FlexButton frm = (FlexButton)sender;
            frm.IsSelectable = false;
            frm.IsSelected = false;
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // cmdDelete's ControlText is empty, so it has this handler and sends a backspace
            // character instead.
            const Char del = '\b';
            if (OnTouchPadEnter != null)
            {
                OnTouchPadEnter(del.ToString());
            }
        }
    }
}
