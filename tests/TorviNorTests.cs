/*
 * Exercises the touch controls, the navigation bar, the log manager, XML signing and the folder
 * copy and move helpers. The controls are never shown: Click calls each control's protected
 * OnClick through reflection, so their click handlers run as they would for a user and the tests
 * watch the events the controls raise. The log test sets LogManager's static settings and puts
 * them back in finally, because later tests share them. File tests work in folders named with a
 * new GUID and delete them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ac.Controls;
using TorviNor.Bars;
using TorviNor.Buttons;
using TorviNor.Others;
using Xunit;

namespace Tests
{
    public class TorviNorTests
    {
        /// <summary>
        /// OnClick raises Click without a visible window or mouse input.
        /// </summary>
        private static void Click(Control control)
        {
            Priv.Call(control, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void TouchNumPadReportsEachKeyAndDelete()
        {
            var pad = new TouchNumPad { ShowDot = true };
            var typed = new List<string>();
            pad.OnTouchPadEnter += typed.Add;
            // Only buttons with a caption count as keys; the delete button is clicked separately
            // below.
            var keys = Priv.Descendants(pad).OfType<FlexButton>().Where(b => b.ControlText != "").ToList();
            foreach (var key in keys)
                Click(key);
            Click(Priv.Get<FlexButton>(pad, "cmdDelete"));
            // Each key must report its own caption, in click order, and delete must report a
            // backspace.
            Assert.Equal(keys.Select(k => k.ControlText).Concat(new[] { "\b" }), typed);
            // Assert.Subset takes the superset first, so this checks that all ten digits appear
            // among the reported keys.
            Assert.Subset(new HashSet<string>(typed), new HashSet<string>("0123456789".Select(c => c.ToString())));
        }

        [Fact]
        public void FlexButtonScrollerClickSelectsAndReportsTheTag()
        {
            var scroller = new FlexButtonScroller();
            var first = new FlexButton { Tag = "Formats" };
            var second = new FlexButton { Tag = "Settings" };
            scroller.AddButton(first);
            scroller.AddButton(second);
            string reported = null;
            scroller.OnUserClickedEntry += key => reported = key;
            Click(first);
            Click(second);
            // The last click wins: the scroller reports the Tag of the button clicked last.
            Assert.Equal("Settings", reported);
            // Selection is exclusive: selecting the second button clears the first.
            Assert.True(second.IsSelected);
            Assert.False(first.IsSelected);

            // Removing a button takes it out of the scroller's control tree, while the other
            // button stays.
            scroller.RemoveButton(first);
            Assert.DoesNotContain(first, Priv.Descendants(scroller));
            Assert.Contains(second, Priv.Descendants(scroller));
        }

        [Fact]
        public void GradientNavigationBarAddsRemovesAndReportsClicks()
        {
            var bar = new GradientNavigationBar { Width = 600, Height = 30 };
            bar.addItem("Printer");
            bar.addItem("Settings");
            // A "Start" item is always first, and every caption is padded with four leading
            // spaces.
            Assert.Equal(new[] { "    Start", "    Printer", "    Settings" }, bar.Controls.Cast<Control>().Select(c => c.Text));
            var before = bar.Controls.Cast<Control>().ToList();
            bar.removeLastItem();
            Assert.Equal(2, bar.Controls.Count);
            // Removing an item rebuilds the bar: every control from before is disposed, and the
            // two left are new ones.
            Assert.All(before, c => Assert.True(c.IsDisposed));
            int[] clicked = null;
            bar.OnSubItemClick += (index, difference) => clicked = new[] { index, difference };
            Click(bar.Controls[0]);
            // With two items left, clicking the first reports index 0 and difference 1.
            Assert.Equal(new[] { 0, 1 }, clicked);
        }

        [Fact]
        public void LogManagerWritesEntriesAndReadsThemBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "logmanager-test-" + Guid.NewGuid().ToString("N"));
            try
            {
                // The log folder and the file switch are static settings, so they must be set
                // before GetInstance.
                LogManager.LocalApplicationDataPath = folder;
                LogManager.UseLogfile = false;
                var log = LogManager.GetInstance();
                // The default limit is 10485760 bytes, that is 10 × 1024 × 1024.
                Assert.Equal(10485760, LogManager.MaxFileSize);
                LogManager.UseLogfile = true;
                // The element name has a non-ASCII letter and brackets, so reading back proves
                // such names survive storage.
                log.AppendLogEntry("first entry", "Printer1", "1st-Prüf[x]", true);
                log.AppendLogEntry("second entry", "Printer1", "Menu", true);
                string read = "";
                // Entries are read back by polling, up to 50 tries 100 ms apart, so about five
                // seconds, until the second entry appears.
                for (int i = 0; i < 50 && !read.Contains("second entry"); i++)
                {
                    Thread.Sleep(100);
                    read = log.GetLogEntries("Printer1", new[] { "1st-Prüf[x]", "Menu" }, true);
                }
                Assert.Contains("first entry", read);
                Assert.Contains("second entry", read);

                // With a limit of one byte the existing log is over size, so persisting the third
                // entry must drop the earlier entries.
                LogManager.MaxFileSize = 1;
                LogManager.PersistLog(new LogManager.LogBuffer { Item = "third entry", PrinterName = "Printer1", Element = "Menu", Signed = true });
                read = log.GetLogEntries("Printer1", new[] { "1st-Prüf[x]", "Menu" }, true);
                Assert.DoesNotContain("first entry", read);
                Assert.Contains("third entry", read);
            }
            finally
            {
                // The default size is restored and the manager is stopped before the folder is
                // deleted, so later tests start from the default settings.
                LogManager.MaxFileSize = 10485760;
                LogManager.Terminate();
                Thread.Sleep(300);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SpezPagesHoldEveryCharacter()
        {
            var keyboard = new TouchKeyboard();
            // Only the sub-sets whose symbol starts with "Spez." are checked.
            var pages = Priv.Get<List<TouchPadCharSet>>(keyboard, "Charsets").SelectMany(c => c.SubCharsets).Where(s => s.Symbol.StartsWith("Spez.")).ToList();
            var characters = pages.SelectMany(p => p.CharacterSets).Where(c => c != null).ToList();
            // Null slots are empty keys; each page has at most 26 characters, and no character may
            // appear twice across the pages.
            Assert.All(pages, p => Assert.True(p.CharacterSets.Count(c => c != null) <= 26));
            Assert.Contains("¸", characters);
            Assert.Contains("Ó", characters);
            Assert.Contains("î", characters);
            Assert.Equal(characters.Count, characters.Distinct().Count());
        }

        [Fact]
        public void XmlSignSignsAndVerifies()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            {
                // PreserveWhitespace keeps the document text exactly as signed, so verifying it
                // again does not fail on changed spacing.
                var doc = new XmlDocument { PreserveWhitespace = true };
                doc.LoadXml("<log><entry>one</entry></log>");
                XMLSign.SignXml(doc, key);
                Assert.True(XMLSign.VerifyXml(doc, key));
                // Changing one element's text after signing must make verification fail.
                doc.DocumentElement["entry"].InnerText = "two";
                Assert.False(XMLSign.VerifyXml(doc, key));
            }
        }

        [Fact]
        public void FilesystemCopiesAndMovesAFolderTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "filesystem-test-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
            try
            {
                tallenex.Controls.Filesystem.CopyDirectory(source, Path.Combine(root, "copy"));
                Assert.Equal("b", File.ReadAllText(Path.Combine(root, "copy", "sub", "b.txt")));
                // Copying must leave the source in place.
                Assert.True(File.Exists(Path.Combine(source, "a.txt")));

                tallenex.Controls.Filesystem.MoveDirectory(source, Path.Combine(root, "moved"));
                Assert.Equal("a", File.ReadAllText(Path.Combine(root, "moved", "a.txt")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(root, "moved", "sub", "b.txt")));
                // Moving must leave no source folder behind.
                Assert.False(Directory.Exists(source));

                Directory.CreateDirectory(source);
                File.WriteAllText(Path.Combine(source, "a.txt"), "new a");
                File.WriteAllText(Path.Combine(source, "c.txt"), "c");
                // Moving onto a destination that already exists leaves both folders as they were:
                // the source keeps "new a" and the destination keeps "a".
                tallenex.Controls.Filesystem.MoveDirectory(source, Path.Combine(root, "moved"));
                Assert.Equal("new a", File.ReadAllText(Path.Combine(source, "a.txt")));
                Assert.Equal("a", File.ReadAllText(Path.Combine(root, "moved", "a.txt")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
