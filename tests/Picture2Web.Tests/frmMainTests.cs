/*
 * Drives frmMain through its clipboard timer tick, its force copy menu item and its tray icon
 * double click, and checks what each leaves on the clipboard and in the private fields. The upload
 * tests share CopyWordHtml and PreparedFragment. The first puts word-processor HTML on the
 * clipboard. The second reads the prepared result back and checks its CF_HTML offset headers
 * against the actual bytes before returning the fragment.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Picture2Web.Tests
{
    public class frmMainTests
    {
        /// <summary>
        /// These markers have a space before the closing dashes, which the prepared output is
        /// expected to use. The input uses them without the space.
        /// </summary>
        const string StartMarker = "<!--StartFragment -->";
        const string EndMarker = "<!--EndFragment -->";

        /// <summary>Puts word-processor HTML around the given paragraphs on the clipboard, as a word processor copies it.</summary>
        internal static void CopyWordHtml(string paragraphs)
        {
            // The header offsets are fixed numbers that do not match the text, and later cases
            // leave them out. The form is therefore expected to find the fragment by its comment
            // markers.
            Clipboard.SetText("Version:0.9\r\nStartHTML:00000097\r\nEndHTML:00000999\r\nStartFragment:00000300\r\nEndFragment:00000900\r\n" +
                "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"><head><meta name=Generator content=\"Microsoft Word 14\">" +
                "<title>Doc</title><style>p.MsoNormal {margin:0cm}</style></head>\r\n<body lang=EN-US style='tab-interval:36.0pt'>\r\n" +
                "<!--StartFragment-->" + paragraphs + "<!--EndFragment-->\r\n</body>\r\n</html>", TextDataFormat.Html);
        }

        /// <summary>The prepared fragment, checked against the CF_HTML offsets (UTF-8 bytes), without the advert line that is added at random.</summary>
        internal static string PreparedFragment()
        {
            string cf = (string)Clipboard.GetData(DataFormats.Html);
            // CF_HTML offsets count UTF-8 bytes, not characters, so the fragment is cut from the
            // byte array. In "Café" the é takes two bytes, so a character index would land one
            // place short for each such letter.
            byte[] bytes = Encoding.UTF8.GetBytes(cf);
            int start = int.Parse(Regex.Match(cf, @"StartFragment:(\d{8})").Groups[1].Value);
            int end = int.Parse(Regex.Match(cf, @"EndFragment:(\d{8})").Groups[1].Value);
            // StartFragment must point just past the start marker, and EndFragment exactly at the
            // end marker.
            Assert.Equal(StartMarker, Encoding.UTF8.GetString(bytes, start - StartMarker.Length, StartMarker.Length));
            Assert.StartsWith(EndMarker, Encoding.UTF8.GetString(bytes, end, bytes.Length - end));
            string fragment = Encoding.UTF8.GetString(bytes, start, end - start);
            Assert.StartsWith("<!--W2W-->", fragment);
            // Everything from this advert line on is cut off, because it is added only sometimes.
            // Without it the whole fragment is returned.
            int advert = fragment.IndexOf("<br/><span style=\"font-size:x-small\">");
            return fragment.Substring(0, advert < 0 ? fragment.Length : advert);
        }

        [Fact]
        public void ClipboardTickTellsWhatTheClipboardHolds()
        {
            using (frmMain form = new frmMain())
            {
                // Each call fires one timer tick by hand and then reads the lastState that tick
                // recorded.
                Action<frmMain.ProgramState> tickGives = expected =>
                {
                    Reach.Call(form, "tmrClipboard_Tick", null, EventArgs.Empty);
                    Assert.Equal(expected, Reach.Field<frmMain.ProgramState>(form, "lastState"));
                };
                CopyWordHtml("<p class=MsoNormal>Hello</p>");
                tickGives(frmMain.ProgramState.HAS_WORD);
                // HTML already carrying the W2W marker counts as prepared, not as word-processor
                // HTML.
                Clipboard.SetText("Version:0.9\r\n<!--StartFragment --><!--W2W-->\r\n<p>Hello</p>", TextDataFormat.Html);
                tickGives(frmMain.ProgramState.READY_TO_PASTE);
                Clipboard.SetImage(new Bitmap(4, 4));
                tickGives(frmMain.ProgramState.HAS_IMAGE);
                Clipboard.Clear();
                tickGives(frmMain.ProgramState.NONE);
            }
        }

        [Fact]
        public void ForceCopyPutsCleanedHtmlOnTheClipboardOnce()
        {
            using (frmMain form = new frmMain())
            {
                ToolStripMenuItem forceCopy = Reach.Field<ToolStripMenuItem>(form, "forceCopyToolStripMenuItem");
                // The class and style attributes, the span wrapper and the conditional comment
                // must all be stripped, leaving only the bare paragraph.
                CopyWordHtml("<p class=MsoNormal style='margin-bottom:0cm'>Hello <span style='color:red'>blog</span><!--[if gte mso 9]>x<![endif]--></p>");
                forceCopy.PerformClick();

                string fragment = PreparedFragment().Substring("<!--W2W-->".Length);
                Assert.Contains("<p>Hello blog</p>", fragment);
                Assert.DoesNotContain("class=", fragment);
                Assert.DoesNotContain("style=", fragment);
                Assert.DoesNotContain("<span", fragment);
                Assert.DoesNotContain("<!--", fragment);

                // A second click on HTML that is already prepared must leave the clipboard
                // unchanged, so nothing is prepared twice.
                string prepared = (string)Clipboard.GetData(DataFormats.Html);
                forceCopy.PerformClick();
                Assert.Equal(prepared, Clipboard.GetData(DataFormats.Html));

                // Non-ASCII letters and dashes test the byte offsets: a character count in place
                // of a byte count would misplace the fragment and fail the checks.
                CopyWordHtml("<p class=MsoNormal>Caf\u00e9 \u2013 \u201cquoted\u201d</p>");
                forceCopy.PerformClick();
                Assert.Contains("<p>Caf\u00e9 \u2013 \u201cquoted\u201d</p>", PreparedFragment());

                // HTML with no body element and no offset headers must still have its fragment
                // taken from the markers.
                Clipboard.SetText("Version:0.9\r\n<html><!--StartFragment--><p>No body</p><!--EndFragment--></html>", TextDataFormat.Html);
                forceCopy.PerformClick();
                Assert.Equal("<!--W2W-->\r\n<p>No body</p>", PreparedFragment().TrimEnd());
            }
        }

        [Fact]
        public void DoubleClickTurnsWatchingOffAndOn()
        {
            using (frmMain form = new frmMain())
            {
                Timer timer = Reach.Field<Timer>(form, "tmrClipboard");
                NotifyIcon icon = Reach.Field<NotifyIcon>(form, "notifyIcon1");
                // A click count of 2 marks a double click. The handler is called directly, with
                // the arguments the tray icon event would pass.
                MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);

                // The first double click turns watching off, and the second turns it back on. Each
                // time, the tooltip names what the next double click will do.
                Reach.Call(form, "notifyIcon1_MouseDoubleClick", icon, doubleClick);
                Assert.False(timer.Enabled);
                Assert.EndsWith("Double Click to Enable", icon.Text);

                Reach.Call(form, "notifyIcon1_MouseDoubleClick", icon, doubleClick);
                Assert.True(timer.Enabled);
                Assert.EndsWith("Double Click to Disable", icon.Text);
            }
        }
    }
}
