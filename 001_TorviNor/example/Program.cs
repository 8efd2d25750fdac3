/*
 * Builds one window that wires touch controls to a text box and to a log. Number-pad keys edit the
 * text box directly. A button in the side scroller resets the breadcrumb to "Start" plus the
 * chosen entry. Breadcrumb and menu clicks add log entries. UseLogfile is set before the logger
 * instance is fetched, and Terminate runs only after Application.Run returns, that is, after the
 * window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ac.Controls;
using TorviNor.Bars;
using TorviNor.Buttons;
using TorviNor.Others;

namespace TouchExample
{
    /// <summary>
    /// The host's part: a text box that the touch keyboard and the number pad type into, a side menu,
    /// a breadcrumb and a menu; clicks are logged through LogManager.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            LogManager.UseLogfile = true;
            LogManager log = LogManager.GetInstance();

            var form = new Form { Text = "Touch controls", ClientSize = new Size(980, 600) };
            var text = new TextBox { Location = new Point(200, 90), Width = 500 };
            var keyboard = new TouchKeyboard { Location = new Point(200, 130), Size = new Size(560, 260) };
            var numPad = new TouchNumPad { Location = new Point(770, 130), Size = new Size(200, 260) };
            numPad.OnTouchPadEnter += key =>
            {
                // A key of "\b" removes the last character, and does nothing when the box is
                // empty. Any other key string is appended, e.g. "12" plus "3" gives "123".
                text.Text = key == "\b" ? (text.Text.Length > 0 ? text.Text.Substring(0, text.Text.Length - 1) : "") : text.Text + key;
                // Assigning Text puts the caret back at the start, so it is moved to the end to
                // keep the next key after the text.
                text.SelectionStart = text.Text.Length;
            };

            var navigation = new GradientNavigationBar { Location = new Point(200, 40), Size = new Size(770, 32) };
            var menu = new MenuStripEx();
            var item = new ToolStripMenuItem("Printer");
            menu.Items.Add(item);

            var scroller = new FlexButtonScroller { Location = new Point(0, 30), Size = new Size(190, 560) };
            scroller.SetPrinterName("Printer one");
            foreach (string entry in new[] { "Formats", "Settings", "Service" })
                scroller.AddButton(new FlexButton { ButtonText = entry, Tag = entry, Height = 60 });
            scroller.OnUserClickedEntry += key =>
            {
                // Clearing first keeps the breadcrumb at exactly two items, Start and the clicked
                // key, rather than growing with every click.
                navigation.clearAllItems();
                navigation.addItem("Start");
                navigation.addItem(key);
                log.AppendLogEntry("Menu entry " + key, "Example", "Menu");
            };
            // Only the index is logged; difference is not used.
            navigation.OnSubItemClick += (index, difference) => log.AppendLogEntry("Breadcrumb " + index, "Example", "Navigation");
            item.Click += (sender, e) => log.AppendLogEntry("Menu item Printer", "Example", "Menu");

            form.Controls.AddRange(new Control[] { text, keyboard, numPad, navigation, scroller, menu });
            form.MainMenuStrip = menu;
            // Start is added once the window is shown, so the breadcrumb has one item before any
            // menu click. Focus is requested here because a control that is not yet visible cannot
            // take focus.
            form.Shown += (sender, e) =>
            {
                navigation.addItem("Start");
                text.Focus();
            };
            Application.Run(form);
            LogManager.Terminate();
        }
    }
}
