/*
 * Draws an on-screen keyboard with 26 character keys plus Shift, Back, space, a character picker
 * and arrow keys, and turns each click into keystrokes. The constructor registers the keys in fill
 * order, builds the character sets from the detected layout and shows the first set.
 * displayCharset then copies a set's strings onto the keys by index. ShiftClicked moves the letter
 * set between lower case, one-shot upper case and held upper case, and pages through symbol
 * subsets on the digit set. Output goes through SendKey or the static SendKeys, which call xdotool
 * on Linux and Windows Forms SendKeys elsewhere. The static Keyboardsettings keeps the last shift
 * and set state, and a new instance uses it to restore held shift.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ac.Controls.Buttons.Others;
using ac.Controls.Properties;
using TorviNor.Buttons;

#endregion

namespace TorviNor.Others
{
    /// <summary>
    /// A user control that holds the key grid, the list of character sets and the shift state that
    /// decides which set or subset the 26 character keys currently show.
    /// </summary>
    public class TouchKeyboard : UserControl
    {
        #region Keyboardsettings

        /// <summary>
        /// Defines the Keyboard Layout.
        /// AZERTY is used by french pcs and french laptops.
        /// QWERTY is mainly used by UK pcs
        /// QWERTZ is used by pc's and labtops in germany.
        /// </summary>
        public static KeyboardLayout CurrentKeyboardLayout
        {
            get { return _kblayout; }
            set { _kblayout = value; }
        }
        /// <summary>
        /// Read only by GetKeyboardLayout on Linux. On Windows the layout is read from the system
        /// key names instead.
        /// </summary>
        private static KeyboardLayout _kblayout = KeyboardLayout.QWERTZ;

        /// <summary>
        /// Defines the possible keyboard layouts
        /// </summary>
        public enum KeyboardLayout
        {
            /// <summary>
            /// AZERTY is used on french pcs or laptops.
            /// </summary>
            AZERTY,
            /// <summary>
            /// QWERTY is mainly used by UK pc's and laptops.
            /// </summary>
            QWERTY,
            /// <summary>
            /// QWERTZ is used on german pc's and laptops. 
            /// </summary>
            QWERTZ
        }

        /// <summary>
        /// Reads or sets the last key board's setting for messages.
        /// </summary>
        public static CurrentKeyboardsettings Keyboardsettings;

        /// <summary>
        /// Holds the current touch keyboard's information, such as which letters, special-chars and numbers 
        /// were visible when last time used.
        /// </summary>
        public struct CurrentKeyboardsettings
        {
            /// <summary>
            /// Enables or disables giant letters in chars on given keyboard.
            /// </summary>
            public bool IsOnShift;
            /// <summary>
            /// Enables or disables giant letters in chars and also shows letters on key board all time.
            /// </summary>
            public bool IsHoldingShift;
            /// <summary>
            /// Defines which special-keys were visible when last time used.
            /// </summary>
            public int CharsetIndex;
        }

        #endregion

        /// <summary>
        /// The 26 character keys in fill order. Key i receives CharacterSets[i] of the displayed
        /// set, so this order must match the order of the strings in every set built by
        /// InitCharsets.
        /// </summary>
        private readonly List<FlexButton> buttons = new List<FlexButton>(26);
        /// <summary>
        /// Index 0 is the letter set, whose only subset is upper case. Index 1 is the digit set,
        /// whose subsets are Symbols followed by one or more "Spez. n" pages.
        /// </summary>
        private readonly List<TouchPadCharSet> Charsets = new List<TouchPadCharSet>(10);

        /// <summary>
        /// Read and written through CharsetIndex, whose setter wraps values past the end back to 0.
        /// </summary>
        private int _charsetIndex;
        private bool _isHoldingShift;
        private bool _isOnShift;
        /// <summary>
        /// The digit-set subset that the next Shift press shows. The value -1 means that press
        /// returns to the base digit set.
        /// </summary>
        private int _subsetIndex;
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel5;
        private FlexButton cmdNextCharSet;
        /// <summary>
        /// groups X, C, V, etc.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel4;

        private FlexButton btn_N;
        private FlexButton btn_B;
        private FlexButton cmdBack;
        private FlexButton btn_M;
        private FlexButton btn_V;
        private FlexButton btn_Y;
        private FlexButton cmdShift;
        private FlexButton btn_C;
        private FlexButton btn_X;
        private FlexButton flexButton18;
        private FlexButton flexButton17;
        private FlexButton flexButton16;
        private FlexButton flexButton15;
        private FlexButton flexButton13;
        private FlexButton flexButton11;
        private FlexButton flexButton12;
        private FlexButton flexButton14;
        private FlexButton flexButton10;
        private FlexButton flexButton9;
        private FlexButton flexButton8;
        private FlexButton flexButton7;
        private FlexButton flexButton6;
        private FlexButton flexButton5;
        private FlexButton flexButton4;
        private FlexButton flexButton3;
        private FlexButton flexButton2;
        private FlexButton flexButton1;
        private FlexButton cmdLeft;
        private FlexButton cmdRight;
        private FlexButton flexButton32;
        private FlexButton cmdUnicode;
        private FlexButton flexButton28;

        public TouchKeyboard()
        {
            InitializeComponent();
       
            // Registers the buttons to be default buttons that display text (a-z) on the keyboard.
            // Using FlexButton.ControlText to set the text per button.
            registerDisplayableButtons();

            InitCharsets();
            displayCharset(CharsetIndex);

            if (Keyboardsettings.IsHoldingShift)
            {
                // Replays Shift presses until hold is on. From a fresh state the first press turns
                // one-shot shift on and shows upper case, and the second press sets hold, so the
                // loop runs twice.
                while (!_isHoldingShift)
                {
                    ShiftClicked();
                }
            }

            SetColor();

            // Re-adds the bottom-row keys in the sequence Shift, Y, X, C, V, B, N, M, Back. The
            // seven letter keys match buttons[19] through buttons[25] in that order.
            tableLayoutPanel4.Controls.Clear();
            tableLayoutPanel4.Controls.Add(cmdShift, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_Y, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_X, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_C, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_V, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_B, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_N, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_M, 0, 0);
            tableLayoutPanel4.Controls.Add(cmdBack, 0, 0);
        }

        /// <summary>
        /// Setting a value at or past Charsets.Count wraps to 0. With two sets, incrementing from 1
        /// gives 2, which becomes 0.
        /// </summary>
        public int CharsetIndex
        {
            get { return _charsetIndex; }

            set
            {
                _charsetIndex = value;
                if (_charsetIndex >= Charsets.Count)
                {
                    _charsetIndex = 0;
                }
            }
        }

        public static string KeyboardScript { get; set; }

        public static bool UsePrivateFont { get; set; }

        public static bool LinuxOS
        {
            // Treats a forward-slash directory separator as the sign of a Linux host.
            get { return (System.IO.Path.DirectorySeparatorChar == '/'); }
        }

        public static void SendKeys(string output)
        {
            // A null KeyboardScript also passes this test. Only an empty string sends Linux output
            // through Windows Forms SendKeys.
            if (LinuxOS && KeyboardScript != "")
            {
                string args = "";

                switch (output)
                {
                    case "{RIGHT}":
                        args = "key Right";
                        break;
                    case "{LEFT}":
                        args = "key Left";
                        break;
                    default:
                        if (output.StartsWith("{") && output.EndsWith("}"))
                        {
                            // Removes the braces that Windows Forms escaping adds, so "{(}" from a
                            // parenthesis key is typed as "(".
                            output = output.Substring(1, output.Length-2);
                        }
                        // Escapes backslashes first and quotes second, so each survives as one
                        // character inside xdotool's quoted argument. For example, a"b becomes
                        // type "a\"b".
                        args = "type \"" + output.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                        break;
                }

                // Starts xdotool directly without a shell and without redirected streams.
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                p.StartInfo.FileName = "xdotool";
                p.StartInfo.Arguments = args;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardError = false;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.RedirectStandardOutput = false;

                // The process is not waited for, and its handle is released once it has started. If
                // xdotool cannot be started, Start throws out of this method.
                p.Start();
                p.Dispose();
            }
            else
            {
                System.Windows.Forms.SendKeys.Send(output);
            }
        }

        /// <summary>
        /// Applies the control's BackColor to all 26 character keys and the seven control keys. It
        /// is called by the constructor after the first set is shown.
        /// </summary>
        public void SetColor()
        {
            var fbs = new List<FlexButton>(26);
            foreach (FlexButton bt in buttons)
            {
                fbs.Add(bt);
            }
            fbs.Add(cmdRight);
            fbs.Add(flexButton28);
            fbs.Add(cmdLeft);
            fbs.Add(cmdNextCharSet);
            fbs.Add(cmdBack);
            fbs.Add(cmdShift);
            fbs.Add(cmdUnicode);

            foreach (FlexButton bt in fbs)
            {
                bt.BackColor = BackColor;
                // A transparent BackColor would leave borders and hover states invisible, so those
                // four states fall back to ControlDark.
                if (BackColor != Color.Transparent)
                {
                    bt.FlatAppearance.BorderColor = BackColor;
                    bt.FlatAppearance.CheckedBackColor = BackColor;
                    bt.FlatAppearance.MouseDownBackColor = BackColor;
                    bt.FlatAppearance.MouseOverBackColor = BackColor;
                }
                else
                {
                    bt.FlatAppearance.BorderColor = SystemColors.ControlDark;
                    bt.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
                    bt.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
                    bt.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
                }
            }
        }


        /// <summary>
        /// Adds all buttons that can display text on the keyboards to a list.
        /// </summary>
        private void registerDisplayableButtons()
        {
            buttons.Add(flexButton1);
            buttons.Add(flexButton2);
            buttons.Add(flexButton3);
            buttons.Add(flexButton4);
            buttons.Add(flexButton5);
            buttons.Add(flexButton6);
            buttons.Add(flexButton7);
            buttons.Add(flexButton8);
            buttons.Add(flexButton9);
            buttons.Add(flexButton10);
            buttons.Add(flexButton11);
            buttons.Add(flexButton12);
            buttons.Add(flexButton13);
            buttons.Add(flexButton14);
            buttons.Add(flexButton15);
            buttons.Add(flexButton16);
            buttons.Add(flexButton17);
            buttons.Add(flexButton18);
            buttons.Add(flexButton32);
            buttons.Add(btn_Y);
            buttons.Add(btn_X);
            buttons.Add(btn_C);
            buttons.Add(btn_V);
            buttons.Add(btn_B);
            buttons.Add(btn_N);
            buttons.Add(btn_M);
        }

        /// <summary>
        /// Shows charset p on the keys and labels the next-set key with the name of the set that
        /// follows. The control stays hidden while the texts change.
        /// </summary>
        private void displayCharset(int p)
        {
            Visible = false;

            int counter = 0;

            ClearButtons();

            // Stops at the shorter of the set and the key list. Keys past the end of a short set
            // keep the empty text that ClearButtons gave them.
            for (; counter < Charsets[p].CharacterSets.Length && counter < buttons.Count; counter++)
            {
                buttons[counter].ControlText = Charsets[p].CharacterSets[counter];
            }

            // Wraps to the first set. With two sets, p = 1 labels the key "a-z", and p = 0 labels
            // it "0123!?.".
            if (p + 1 >= Charsets.Count)
            {
                cmdNextCharSet.ControlText = Charsets[0].Symbol;
            }
            else
            {
                cmdNextCharSet.ControlText = Charsets[p + 1].Symbol;
            }

            Visible = true;
        }

        /// <summary>
        /// Shows a subset or base set without changing the next-set label. Letter upper case and
        /// the digit subsets are shown this way.
        /// </summary>
        private void displayCharset(TouchPadCharSet charset)
        {
            int counter = 0;

            // Snapshots the shift state before the adjustments below, so a reset made here shows
            // up in Keyboardsettings only after a later snapshot.
            Keyboardsettings = new CurrentKeyboardsettings
                                {
                                    CharsetIndex = CharsetIndex,
                                    IsOnShift = _isOnShift,
                                    IsHoldingShift = _isHoldingShift
                                };

            ClearButtons();

            for (; counter < charset.CharacterSets.Length && counter < buttons.Count; counter++)
            {
                buttons[counter].ControlText = charset.CharacterSets[counter];
            }

            // The digit set has no upper case, so shift state is cleared there. On the letter set
            // with hold on, the Shift key is shown as selected.
            if (CharsetIndex == 1)
            {
                cmdShift.IsSelected = _isOnShift = _isHoldingShift = false;
            }
            else if (CharsetIndex == 0 && _isOnShift && _isHoldingShift)
            {
                cmdShift.IsSelected = true;
            }
        }

        private void ClearButtons()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].ControlText = "";
            }
        }

        /// <summary>
        /// Returns the layout name that InitCharsets matches against "AZERTY" and "QWERTY". Any
        /// other result falls through to the QWERTZ letters.
        /// </summary>
        private static string GetKeyboardLayout()
        {
            StringBuilder res = new StringBuilder();

            if (LinuxOS)
            {
                KeyboardLayout kl = CurrentKeyboardLayout;
                return kl.ToString();
            }

            StringBuilder keyName = new StringBuilder(64);
            // Win32 GetKeyNameText reads the scan code from bits 16 to 23 of lParam. Scan codes 16
            // to 21 are the first six keys of the top letter row, so a German layout yields Q, W,
            // E, R, T, Z, which concatenate to "QWERTZ".
            for (Int32 i = 0; i < 6; i++)
            {
                GetKeyNameText((16 + i) << 16, keyName, keyName.Capacity);
                res.Append(keyName.ToString());
            }

            return res.ToString();
        }

        /// <summary>
        /// Builds set 0 from the layout's letters and set 1 from digits with punctuation. Symbols
        /// and "Spez." pages of Windows-1252 characters are added under set 1. Each letter array
        /// has 26 entries: the first ten fill the top row, the next nine the middle row and the
        /// last seven the bottom row.
        /// </summary>
        private void InitCharsets()
        {
            List<string> tempCharList = new List<string>(26);

            string[] temparray = null;
            string op = GetKeyboardLayout();

            // Any value other than AZERTY or QWERTY, including an empty key-name result, selects
            // the QWERTZ letters in the else branch.
            if (op.ToUpper() == "AZERTY")
            {
                /* french */
                Charsets.Add(new TouchPadCharSet("a-z", temparray = new[]
                                                               {
                                                                   "a", "z", "e","r", "t", "y", "u", "i", "o", "p", "q", "s",
                                                                   "d", "f", "g", "h", "j", "k", "l", "m", "w", "x", "c", "v", "b",
                                                                   "n"
                                                               }));

                Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("A-Z", temparray = new[]
                                                               {
                                                                   "A", "Z", "E","R", "T", "Y", "U", "I", "O", "P", "Q", "S",
                                                                   "D", "F", "G", "H", "J", "K", "L", "M", "W", "X", "C", "V", "B",
                                                                   "N"
                                                               }));
            }
            else if (op.ToUpper() == "QWERTY")
            {
                Charsets.Add(new TouchPadCharSet("a-z", temparray = new[]
                                                               {
                                                                   "q", "w", "e", "r", "t", "y", "u", "i", "o", "p", "a", "s",
                                                                   "d", "f", "g", "h", "j", "k", "l", "z", "x", "c", "v", "b",
                                                                   "n", "m"
                                                               }));

                Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("A-Z", temparray = new[]
                                                               {
                                                                   "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P", "A", "S",
                                                                   "D", "F", "G", "H", "J", "K", "L", "Z", "X", "C", "V", "B",
                                                                   "N", "M"
                                                               }));
            }
            else
            {
                Charsets.Add(new TouchPadCharSet("a-z", temparray = new[]
                                                               {
                                                                   "q", "w", "e", "r", "t", "z", "u", "i", "o", "p", "a", "s",
                                                                   "d", "f", "g", "h", "j", "k", "l", "y", "x", "c", "v", "b",
                                                                   "n", "m"
                                                               }));

                Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("A-Z", temparray = new[]
                                                               {
                                                                   "Q", "W", "E", "R", "T", "Z", "U", "I", "O", "P", "A", "S",
                                                                   "D", "F", "G", "H", "J", "K", "L", "Y", "X", "C", "V", "B",
                                                                   "N", "M"
                                                               }));
            }

            // The codes 48 to 64 give the ten digits and seven punctuation marks up to "@", which
            // is 17 keys. The nine strings added after them bring the set to exactly 26.
            tempCharList.AddRange(getCharsetFromASCIIRange(48, 64));
            tempCharList.Add("+");
            tempCharList.Add("-");
            tempCharList.Add(")");
            tempCharList.Add("(");
            tempCharList.Add("~");
            tempCharList.Add("!");
            tempCharList.Add(".");
            tempCharList.Add(",");
            tempCharList.Add("/");
            Charsets.Add(new TouchPadCharSet("0123!?.", tempCharList.ToArray()));

            tempCharList.Clear();

            // These four ranges give 15 + 4 + 6 + 2 strings. The converter drops "^", which leaves
            // 26 for the Symbols subset.
            tempCharList.AddRange(getCharsetFromASCIIRange(33, 47));
            tempCharList.AddRange(getCharsetFromASCIIRange(60, 63));
            tempCharList.AddRange(getCharsetFromASCIIRange(91, 96));
            tempCharList.AddRange(getCharsetFromASCIIRange(123, 124));

            Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("Symbols", tempCharList.ToArray()));

            tempCharList.Clear();

            // Collects the higher Windows-1252 characters, skipping some codes in the listed gaps.
            // The loop below pages them into subsets of 26 keys each.
            tempCharList.AddRange(getCharsetFromASCIIRange(125, 127));
            tempCharList.AddRange(getCharsetFromASCIIRange(128, 128));    // €
            tempCharList.AddRange(getCharsetFromASCIIRange(130, 140));
            tempCharList.AddRange(getCharsetFromASCIIRange(142, 142));    // Ž
            tempCharList.AddRange(getCharsetFromASCIIRange(145, 156));
            tempCharList.AddRange(getCharsetFromASCIIRange(158, 172));
            tempCharList.AddRange(getCharsetFromASCIIRange(174, 191));    // ¿
            tempCharList.AddRange(getCharsetFromASCIIRange(192, 223));
            tempCharList.AddRange(getCharsetFromASCIIRange(224, 239));
            tempCharList.AddRange(getCharsetFromASCIIRange(240, 255));

            // The local buttons counts entries on the current page and hides the field of the same
            // name. maxButtons is the next free slot in temparray.
            int spezCounter = 1;

            int maxButtons = 0;
            int buttons = 0;

            temparray = new string[26];
            foreach (string val in tempCharList)
            {
                // Entries that trim to empty are skipped, so they take no key slot.
                if (val.Trim() != "")
                {
                    buttons++;
                    // The 27th entry closes the current page as "Spez. n" and starts a new page
                    // with itself in slot 0. With 30 entries, "Spez. 1" gets 26 entries and "Spez.
                    // 2" gets 4.
                    if (buttons > 26)
                    {
                        Charsets[Charsets.Count - 1].SubCharsets.Add(
                            new TouchPadCharSet("Spez. " + spezCounter, temparray));
                        spezCounter++;
                        temparray = new string[26];
                        maxButtons = 0;
                        buttons = 1;
                    }
                    temparray[maxButtons] = val;
                    maxButtons++;
                }
            }
            // The last page is added even when it is only partly filled. Its unused slots stay
            // null, and flexButton1_Click handles a key with null text by only unselecting it.
            Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("Spez. " + spezCounter, temparray));
        }

        /// <summary>
        /// Decodes each code from from to to, inclusive, as one Windows-1252 byte. The result is
        /// empty when from is greater than to.
        /// </summary>
        private string[] getCharsetFromASCIIRange(int from, int to)
        {
            const int codepage = 1252;
            List<string> returnValue = new List<string>();
            for (int c = from; c < to + 1; c++)
            {
                var enc = new[] {(byte) c};
                string character = Encoding.GetEncoding(codepage).GetString(enc);
                // SendKey has no escape for "^", which Windows Forms SendKeys reads as the Ctrl
                // modifier, so no key is ever given that text.
                if (character != "^")
                    returnValue.Add(character);
            }
            return returnValue.ToArray();
        }

        #region Eventhandler

        private void cmdShift_Click(object sender, EventArgs e)
        {
            ShiftClicked();
        }

        /// <summary>
        /// Advances the shift state machine. On the letter set each press goes off, then one-shot,
        /// then held, then off again. On the digit set each press shows the next subset. Every
        /// branch ends by saving a snapshot to Keyboardsettings.
        /// </summary>
        private void ShiftClicked()
        {
            Visible = false;
            // Held shift on the letter set: redraws lower case first and clears hold afterwards.
            if (_isOnShift && _charsetIndex == 0 && _isHoldingShift)
            {
                _isOnShift = false;
                cmdShift.IsSelected = false;
                displayCharset(_charsetIndex);

                _isHoldingShift = false;
            }
            else if (_isOnShift && _charsetIndex == 0)
            {
                // A second press while one-shot shift is on makes upper case stay after typing,
                // because SendKey reverts only when hold is off.
                _isHoldingShift = true;
                cmdShift.IsSelected = true;
            }
            else if (_charsetIndex == 1)
            {
                // On the digit set, the Shift key shows the name of the page the next press will
                // show in place of its icon. DisplayNextCharSet restores the icon.
                cmdShift.ButtonImage = null;
                if (_subsetIndex + 1 >= Charsets[_charsetIndex].SubCharsets.Count)
                {
                    cmdShift.ControlText = Charsets[_charsetIndex].Symbol;
                }
                else
                {
                    cmdShift.ControlText = Charsets[_charsetIndex].SubCharsets[_subsetIndex + 1].Symbol;
                }

                // With three subsets, starting from _subsetIndex 0, presses show Symbols, Spez. 1,
                // Spez. 2, the base set and then Symbols again. The label runs one step ahead each
                // time.
                if (_subsetIndex == -1)
                {
                    displayCharset(Charsets[_charsetIndex]);
                }
                else
                {
                    displayCharset(Charsets[_charsetIndex].SubCharsets[_subsetIndex]);
                }
                _subsetIndex++;
                if (_subsetIndex >= Charsets[_charsetIndex].SubCharsets.Count)
                {
                    _subsetIndex = -1;
                }
            }
            else
            {
                cmdShift.IsSelected = false;
                // Turns on one-shot shift by showing the current set's first subset, which is
                // upper case on the letter set. The Shift key stays unselected until a second
                // press sets hold.
                if (CharsetIndex <= Charsets.Count)
                {
                    _isOnShift = true;
                    displayCharset(Charsets[_charsetIndex].SubCharsets[0]);
                }

                cmdShift.IsSelectable = false;
                cmdShift.IsSelected = false;
            }

            Visible = true;

            Keyboardsettings = new CurrentKeyboardsettings
                                   {
                                       CharsetIndex = CharsetIndex,
                                       IsOnShift = _isOnShift,
                                       IsHoldingShift = _isHoldingShift
                                   };
        }

        /// <summary>
        /// The shared click handler of all 26 character keys. Parentheses are wrapped in braces
        /// because Windows Forms SendKeys treats them as grouping.
        /// </summary>
        private void flexButton1_Click(object sender, EventArgs e)
        {
            if (sender != null && ((FlexButton)sender).ControlText != null)
            {
                // A key cleared by ClearButtons has empty text rather than null, so it still
                // reaches SendKey with an empty string.
                SendKey(sender, ((FlexButton)sender).ControlText.Replace("(", "{(}").Replace(")", "{)}"));
            }
            else
                ((FlexButton)sender).UnSelect();
        }

        private void flexButton28_Click(object sender, EventArgs e)
        {
            SendKey(sender, " ");
        }

        /// <summary>
        /// Sends one key's text and then ends one-shot shift. Failures are logged rather than
        /// thrown, and the key is unselected in every case.
        /// </summary>
        private void SendKey(object sender, string sSend)
        {
            try
            {
                if (LinuxOS) SendKeys(sSend);
                else
                {
                    // These characters have special meaning in Windows Forms SendKeys, so each is
                    // sent in an escaped or named form. "+" goes out as the keypad add key.
                    if (sSend == "+")
                        System.Windows.Forms.SendKeys.Send("{ADD}");
                    else if (sSend == "~")
                        System.Windows.Forms.SendKeys.Send("{~}");
                    else if (sSend == "}")
                        System.Windows.Forms.SendKeys.Send("{}}");
                    else if (sSend == "{")
                        System.Windows.Forms.SendKeys.Send("{{}");
                    else if (sSend == "%")
                        System.Windows.Forms.SendKeys.Send("{%}");
                    else System.Windows.Forms.SendKeys.Send(sSend);
                }

                // After one keystroke under one-shot shift, the base set returns and shift turns
                // off. Held shift keeps upper case.
                if (_isOnShift && !_isHoldingShift)
                {
                    displayCharset(CharsetIndex);
                    _isOnShift = cmdShift.IsSelected = false;

                    cmdShift.IsSelectable = false;
                    cmdShift.IsSelected = false;
                }

            }
            catch (Exception error)
            {
                // Catches errors from Windows Forms SendKeys and from starting xdotool alike, so a
                // click never throws out of the handler.
                PrinterDriverDLL.Logger.Log(error, "", this);
            }
            ((FlexButton)sender).UnSelect();
        }

        private void cmdNextCharSet_Click(object sender, EventArgs e)
        {
            DisplayNextCharSet();
        }

        /// <summary>
        /// Moves to the next top-level set and starts its subset paging at Symbols. The shift state
        /// is cleared when the digit set is entered.
        /// </summary>
        private void DisplayNextCharSet()
        {
            CharsetIndex++;
            _subsetIndex = 0;
            // When the next-set key's Text reads "a-z", the index is forced back to 0, on top of
            // the wrap done by the CharsetIndex setter.
            if (cmdNextCharSet.Text == "a-z")
            {
                CharsetIndex = 0;
            }

            // Puts back the Shift icon that digit-set paging replaced with a text label.
            if (cmdShift.ButtonImage == null)
            {
                cmdShift.ControlText = string.Empty;
                cmdShift.ButtonImage = Resources.Shift;
            }

            if (CharsetIndex == 1)
            {
                cmdShift.IsSelected = _isOnShift = _isHoldingShift = false;
            }

            displayCharset(CharsetIndex);
        }

        /// <summary>
        /// Calls the static SendKeys directly, like the arrow keys, so it neither logs failures nor
        /// ends a one-shot shift.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            SendKeys('\b'.ToString());
        }
        private void cmdLeft_Click(object sender, EventArgs e)
        {
            SendKeys("{LEFT}");
        }

        private void cmdRight_Click(object sender, EventArgs e)
        {
            SendKeys("{RIGHT}");
        }
        #endregion

        /// <summary>
        /// Opens a modal character picker and sends the chosen character. Nothing is sent unless
        /// the dialog returns OK.
        /// </summary>
        private void cmdUnicode_Click(object sender, EventArgs e)
        {

            CharacterLookupForm c = new CharacterLookupForm();


            if (c.ShowDialog(Parent) != DialogResult.OK)
                return;

            // On Windows the character is wrapped in braces so SendKeys takes it literally, and a
            // RIGHT key press is sent before it. On Linux it is typed as is.
            if (LinuxOS)
            { SendKeys(c.SelectedChar.ToString(CultureInfo.InvariantCulture)); }
            else
                SendKeys("{RIGHT}" + "{" + c.SelectedChar.ToString(CultureInfo.InvariantCulture) + "}");
        }


        /// <summary>
        /// Win32 call that writes a key's name into lpString, up to cchSize characters. Its return
        /// value is ignored by GetKeyboardLayout.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]

        private static extern Int32 GetKeyNameText(Int32 lParam, System.Text.StringBuilder lpString, Int32 cchSize);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the look shared by all keys of the keyboard.
        /// </summary>
        private static void SetupKey(FlexButton button, string name, Image image, string text, bool selectable,
                                     Color selectedColor, Point location, Size size, Padding margin, int tabIndex,
                                     EventHandler click)
        {
            // Gives every key the same look and wiring, so InitializeComponent only passes what
            // differs between keys.
            button.AutoSize = true;
            button.BackColor = Color.Transparent;
            // The image is used both as the button image and, when present, as the back image.
            // Keys with no image keep their existing back image.
            if (image != null)
            {
                button.BackImage = image;
            }
            button.ButtonImage = image;
            button.ButtonText = text;
            button.CanGetFocus = false;
            button.CenterText = true;
            button.Color = SystemColors.ActiveCaption;
            button.Color_Border = SystemColors.ControlDarkDark;
            button.Color_Disabled = SystemColors.InactiveCaption;
            button.Color_Glow = SystemColors.InactiveCaption;
            button.Color_Hover = SystemColors.Highlight;
            button.Color_Selected = selectedColor;
            button.Color_Selected_Border = Color.Yellow;
            button.Color_Selected_Glow = Color.Yellow;
            button.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            // Character keys receive null here and start with empty text until displayCharset
            // fills them.
            button.ControlText = text ?? "";
            button.Cursor = Cursors.Hand;
            button.Dock = DockStyle.Fill;
            button.DriverAssignmentKeys = null;
            button.FlatAppearance.BorderColor = Color.White;
            button.FlatAppearance.CheckedBackColor = Color.White;
            button.FlatAppearance.MouseDownBackColor = Color.White;
            button.FlatAppearance.MouseOverBackColor = Color.White;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Tahoma", 14.25f);
            button.ForeColor = SystemColors.ActiveCaptionText;
            button.GradientPosition = 0.4f;
            button.ImageAboveText = false;
            button.IsAutoSizing = true;
            button.IsSelectable = selectable;
            button.IsSelected = false;
            button.Location = location;
            button.LoggingEnabled = false;
            button.Margin = margin;
            button.MirrorImage = false;
            button.Name = name;
            button.Password_Category = null;
            button.Password_ID = Guid.Empty;
            button.Password_Name = null;
            button.PrinterGroup_Category = null;
            button.PrinterGroup_ID = Guid.Empty;
            button.PrinterGroup_Name = null;
            button.Size = size;
            button.SupportedPrinter = null;
            button.TabIndex = tabIndex;
            if (text != null)
            {
                button.Text = text;
            }
            button.TextColor = Color.FromArgb(32, 77, 137);
            button.TextCorrection = 0;
            button.UpdateEnabled = true;
            button.UseMouseOver = true;
            button.UseVisualStyleBackColor = false;
            button.VersionKey = null;
            // Each call adds one handler. Calling SetupKey twice on one button would send each
            // click twice.
            button.Click += click;
        }

        /// <summary>
        /// Builds a four-row grid: ten keys, then nine keys, then Shift, seven keys and Back, then
        /// the next-set key, space, the picker and the Left and Right arrows. Layout is suspended
        /// during the build and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            Color keySelected = Color.FromArgb(255, 171, 63);
            Size keySize = new Size(49, 47);
            Padding keyMargin = new Padding(1);
            Padding defaultMargin = new Padding(3);

            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel5 = new TableLayoutPanel();
            cmdRight = new FlexButton();
            cmdNextCharSet = new FlexButton();
            cmdLeft = new FlexButton();
            flexButton28 = new FlexButton();
            cmdUnicode = new FlexButton();
            tableLayoutPanel4 = new TableLayoutPanel();
            btn_N = new FlexButton();
            btn_B = new FlexButton();
            cmdBack = new FlexButton();
            btn_M = new FlexButton();
            btn_V = new FlexButton();
            btn_Y = new FlexButton();
            cmdShift = new FlexButton();
            btn_C = new FlexButton();
            btn_X = new FlexButton();
            tableLayoutPanel3 = new TableLayoutPanel();
            flexButton18 = new FlexButton();
            flexButton17 = new FlexButton();
            flexButton16 = new FlexButton();
            flexButton15 = new FlexButton();
            flexButton13 = new FlexButton();
            flexButton11 = new FlexButton();
            flexButton12 = new FlexButton();
            flexButton14 = new FlexButton();
            flexButton32 = new FlexButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            flexButton10 = new FlexButton();
            flexButton9 = new FlexButton();
            flexButton8 = new FlexButton();
            flexButton7 = new FlexButton();
            flexButton6 = new FlexButton();
            flexButton5 = new FlexButton();
            flexButton4 = new FlexButton();
            flexButton3 = new FlexButton();
            flexButton2 = new FlexButton();
            flexButton1 = new FlexButton();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanel1.Size = new Size(518, 213);
            tableLayoutPanel1.TabIndex = 0;

            // tableLayoutPanel5
            tableLayoutPanel5.BackColor = Color.Transparent;
            tableLayoutPanel5.ColumnCount = 5;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.77853f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 61.30346f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.99796f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.99796f));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58f));
            tableLayoutPanel5.Controls.Add(cmdRight, 4, 0);
            tableLayoutPanel5.Controls.Add(cmdNextCharSet, 0, 0);
            tableLayoutPanel5.Controls.Add(cmdLeft, 3, 0);
            tableLayoutPanel5.Controls.Add(flexButton28, 1, 0);
            tableLayoutPanel5.Controls.Add(cmdUnicode, 2, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel5.Location = new Point(3, 162);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
            tableLayoutPanel5.Size = new Size(512, 48);
            tableLayoutPanel5.TabIndex = 3;

            SetupKey(cmdRight, "cmdRight", Resources._001_25, null, false, Color.RoyalBlue,
                     new Point(455, 3), new Size(54, 42), defaultMargin, 10, cmdRight_Click);

            SetupKey(cmdNextCharSet, "cmdNextCharSet", null, "...", false, Color.RoyalBlue,
                     new Point(3, 3), new Size(67, 42), new Padding(3, 3, 6, 3), 5, cmdNextCharSet_Click);
            cmdNextCharSet.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdNextCharSet.TextColor = Color.FromArgb(255, 192, 128);

            SetupKey(cmdLeft, "cmdLeft", Resources._001_27, null, false, Color.RoyalBlue,
                     new Point(406, 3), new Size(43, 42), defaultMargin, 11, cmdLeft_Click);

            SetupKey(flexButton28, "flexButton28", null, "space", true, keySelected,
                     new Point(77, 1), new Size(276, 46), keyMargin, 4, flexButton28_Click);
            flexButton28.TextColor = Color.CornflowerBlue;

            SetupKey(cmdUnicode, "cmdUnicode", Resources._001_53, null, false, Color.RoyalBlue,
                     new Point(357, 3), new Size(43, 42), defaultMargin, 12, cmdUnicode_Click);

            // tableLayoutPanel4
            tableLayoutPanel4.BackColor = Color.Transparent;
            tableLayoutPanel4.ColumnCount = 9;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            for (int i = 0; i < 7; i++)
            {
                tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            }
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel4.Controls.Add(btn_N, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_B, 0, 0);
            tableLayoutPanel4.Controls.Add(cmdBack, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_M, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_V, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_Y, 0, 0);
            tableLayoutPanel4.Controls.Add(cmdShift, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_C, 0, 0);
            tableLayoutPanel4.Controls.Add(btn_X, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel4.Location = new Point(3, 109);
            tableLayoutPanel4.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel4.Size = new Size(512, 49);
            tableLayoutPanel4.TabIndex = 2;

            SetupKey(btn_N, "btn_N", null, null, true, keySelected, new Point(332, 1), keySize, keyMargin, 12, flexButton1_Click);
            SetupKey(btn_B, "btn_B", null, null, true, keySelected, new Point(281, 1), keySize, keyMargin, 11, flexButton1_Click);

            SetupKey(cmdBack, "cmdBack", Resources._001_23, null, false, Color.RoyalBlue,
                     new Point(439, 3), new Size(70, 43), new Padding(6, 3, 3, 3), 10, cmdBack_Click);

            SetupKey(btn_M, "btn_M", null, null, true, keySelected, new Point(383, 1), keySize, keyMargin, 9, flexButton1_Click);
            SetupKey(btn_V, "btn_V", null, null, true, keySelected, new Point(230, 1), keySize, keyMargin, 8, flexButton1_Click);
            SetupKey(btn_Y, "btn_Y", null, null, true, keySelected, new Point(77, 1), keySize, keyMargin, 7, flexButton1_Click);

            SetupKey(cmdShift, "cmdShift", Resources.Shift, null, false, Color.FromArgb(255, 192, 128),
                     new Point(3, 3), new Size(67, 43), new Padding(3, 3, 6, 3), 6, cmdShift_Click);
            cmdShift.AutoSize = false;
            cmdShift.IsAutoSizing = false;
            cmdShift.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdShift.TextColor = Color.FromArgb(255, 192, 128);

            SetupKey(btn_C, "btn_C", null, null, true, keySelected, new Point(179, 1), keySize, keyMargin, 5, flexButton1_Click);
            SetupKey(btn_X, "btn_X", null, null, true, keySelected, new Point(128, 1), keySize, keyMargin, 4, flexButton1_Click);

            // tableLayoutPanel3
            tableLayoutPanel3.BackColor = Color.Transparent;
            tableLayoutPanel3.ColumnCount = 11;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.550051f));
            for (int i = 0; i < 8; i++)
            {
                tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122f));
            }
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.01011f));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.550051f));
            tableLayoutPanel3.Controls.Add(flexButton18, 8, 0);
            tableLayoutPanel3.Controls.Add(flexButton17, 7, 0);
            tableLayoutPanel3.Controls.Add(flexButton16, 6, 0);
            tableLayoutPanel3.Controls.Add(flexButton15, 5, 0);
            tableLayoutPanel3.Controls.Add(flexButton13, 3, 0);
            tableLayoutPanel3.Controls.Add(flexButton11, 1, 0);
            tableLayoutPanel3.Controls.Add(flexButton12, 2, 0);
            tableLayoutPanel3.Controls.Add(flexButton14, 4, 0);
            tableLayoutPanel3.Controls.Add(flexButton32, 9, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel3.Location = new Point(3, 56);
            tableLayoutPanel3.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel3.Size = new Size(512, 49);
            tableLayoutPanel3.TabIndex = 1;

            SetupKey(flexButton18, "flexButton18", null, null, true, keySelected, new Point(381, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton17, "flexButton17", null, null, true, keySelected, new Point(330, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton16, "flexButton16", null, null, true, keySelected, new Point(279, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton15, "flexButton15", null, null, true, keySelected, new Point(228, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton13, "flexButton13", null, null, true, keySelected, new Point(126, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton11, "flexButton11", null, null, true, keySelected, new Point(24, 1), keySize, keyMargin, 3, flexButton1_Click);
            SetupKey(flexButton12, "flexButton12", null, null, true, keySelected, new Point(75, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton14, "flexButton14", null, null, true, keySelected, new Point(177, 1), keySize, keyMargin, 5, flexButton1_Click);
            SetupKey(flexButton32, "flexButton32", null, null, true, keySelected, new Point(432, 1), keySize, keyMargin, 6, flexButton1_Click);

            // tableLayoutPanel2
            tableLayoutPanel2.ColumnCount = 10;
            for (int i = 0; i < 10; i++)
            {
                tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            }
            tableLayoutPanel2.Controls.Add(flexButton10, 9, 0);
            tableLayoutPanel2.Controls.Add(flexButton9, 8, 0);
            tableLayoutPanel2.Controls.Add(flexButton8, 7, 0);
            tableLayoutPanel2.Controls.Add(flexButton7, 6, 0);
            tableLayoutPanel2.Controls.Add(flexButton6, 5, 0);
            tableLayoutPanel2.Controls.Add(flexButton5, 4, 0);
            tableLayoutPanel2.Controls.Add(flexButton4, 3, 0);
            tableLayoutPanel2.Controls.Add(flexButton3, 2, 0);
            tableLayoutPanel2.Controls.Add(flexButton2, 1, 0);
            tableLayoutPanel2.Controls.Add(flexButton1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.Size = new Size(512, 49);
            tableLayoutPanel2.TabIndex = 0;

            SetupKey(flexButton10, "flexButton10", null, null, false, keySelected, new Point(460, 1), new Size(51, 47), keyMargin, 11, flexButton1_Click);
            SetupKey(flexButton9, "flexButton9", null, null, false, keySelected, new Point(409, 1), keySize, keyMargin, 10, flexButton1_Click);
            SetupKey(flexButton8, "flexButton8", null, null, true, keySelected, new Point(358, 1), keySize, keyMargin, 9, flexButton1_Click);
            SetupKey(flexButton7, "flexButton7", null, null, true, keySelected, new Point(307, 1), keySize, keyMargin, 8, flexButton1_Click);
            SetupKey(flexButton6, "flexButton6", null, null, true, keySelected, new Point(256, 1), keySize, keyMargin, 7, flexButton1_Click);
            SetupKey(flexButton5, "flexButton5", null, null, true, keySelected, new Point(205, 1), keySize, keyMargin, 6, flexButton1_Click);
            SetupKey(flexButton4, "flexButton4", null, null, true, keySelected, new Point(154, 1), keySize, keyMargin, 5, flexButton1_Click);
            SetupKey(flexButton3, "flexButton3", null, null, true, keySelected, new Point(103, 1), keySize, keyMargin, 4, flexButton1_Click);
            SetupKey(flexButton2, "flexButton2", null, null, true, keySelected, new Point(52, 1), keySize, keyMargin, 3, flexButton1_Click);
            SetupKey(flexButton1, "flexButton1", null, null, true, keySelected, new Point(1, 1), keySize, keyMargin, 2, flexButton1_Click);

            // TouchKeyboard
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(160, 160, 160);
            Controls.Add(tableLayoutPanel1);
            Name = "TouchKeyboard";
            Size = new Size(518, 213);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
