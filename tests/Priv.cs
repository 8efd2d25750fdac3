using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Reaches the designer's private controls and handlers, as the form's own events do.</summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(obj);
                var property = type.GetProperty(name, All);
                if (property != null) return (T)property.GetValue(obj);
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(name, All);
                if (method != null) return method.Invoke(obj, args);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Runs the action and answers each dialog it opens, one reply a dialog, as a user would:
        /// a message box gets the button named by the reply, the password dialog the reply as its
        /// password, a form with a text box (or a file dialog's name box) the reply as its text, and
        /// "ESC" closes a dialog. The replies run out into closing. Returns the message boxes' texts
        /// and the other dialogs' titles.
        /// </summary>
        public static List<string> Modal(Action action, params string[] replies)
        {
            var texts = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var queue = new Queue<string>(replies);
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
                if (dialog == null)
                    return;
                string reply = queue.Count > 0 ? queue.Dequeue() : "ESC";
                texts.Add(dialog.GetType().Name == "MessageBoxForm" ? Get<string>(dialog, "msgbox_text") : dialog.Text);
                if (reply == "ESC")
                {
                    dialog.Close();
                    return;
                }
                var buttons = Descendants(dialog).OfType<Button>().ToList();
                var named = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == reply);
                if (named != null)
                {
                    named.PerformClick();
                    return;
                }
                Control text = Descendants(dialog).OfType<TextBox>().FirstOrDefault() ?? (Control)Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (text != null)
                    text.Text = reply;
                var accept = dialog.AcceptButton as Button ?? buttons.FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                if (accept != null)
                    accept.PerformClick();
                else
                    dialog.Close();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }

        /// <summary>
        /// Runs the action with the current directory set to one lasting folder, where a file
        /// dialog opens; returns the one file written there. (Mono's file dialog reopens the folder
        /// it last used, and hangs when that folder is gone, so the folder stays.)
        /// </summary>
        public static string InDialogFolder(Action action)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "printer-dialog-tests");
            System.IO.Directory.CreateDirectory(folder);
            foreach (string file in System.IO.Directory.GetFiles(folder))
                System.IO.File.Delete(file);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                action();
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            return System.IO.Directory.GetFiles(folder).SingleOrDefault();
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }

    internal class MissingMemberException : System.Exception
    {
        public MissingMemberException(string name) : base(name) { }
    }
}
