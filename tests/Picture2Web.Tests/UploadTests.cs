/*
 * Checks that frmMain uploads pictures to a blog at a fixed local address and puts the stored
 * picture's URL into the prepared HTML. Each test saves the blog settings first, because the form
 * reads them from there. The helpers copy word-processor HTML holding one local PNG and one web
 * picture, read both src values back from the prepared fragment, and download a stored picture to
 * compare its size. With a refused code, the local source is expected to stay and a failed image
 * to turn watching off.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Picture2Web.Properties;
using Xunit;

namespace Picture2Web.Tests
{
    /// <summary>Uploads to the blog stand-in (stubs/blog.py) that .ci/run starts with this port and code.</summary>
    public class UploadTests
    {
        const string Blog = "http://127.0.0.1:18080/";
        const string Code = "P2W-TEST";
        const string WebPicture = "http://www.example.org/picture.png";

        static void SaveBlog(string code)
        {
            Settings.Default.WordPressURL1 = Blog;
            Settings.Default.WordPressActivation1 = code;
            Settings.Default.Save();
        }

        /// <summary>Writes a PNG of 7 by 5 pixels and copies word-processor HTML with it and a web picture.</summary>
        static string CopyHtmlWithPictures()
        {
            // A GUID name keeps the files of separate runs apart. The file URI is what the src
            // carries, and what a failed upload should leave as it was.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            new Bitmap(7, 5).Save(file, ImageFormat.Png);
            string local = new Uri(file).AbsoluteUri;
            frmMainTests.CopyWordHtml("<p class=MsoNormal><img width=7 height=5 src=\"" + local + "\"><img src=\"" + WebPicture + "\"></p>");
            return local;
        }

        static string[] PreparedSources()
        {
            // Exactly two src attributes are expected, in document order: the local picture first
            // and the web one second.
            MatchCollection sources = Regex.Matches(frmMainTests.PreparedFragment(), "src=\"([^\"]*)\"");
            Assert.Equal(2, sources.Count);
            return new[] { sources[0].Groups[1].Value, sources[1].Groups[1].Value };
        }

        static void AssertStoredPicture(string url, Size size)
        {
            // The URL must name a lowercase hex PNG under the artifacts folder. It is then
            // downloaded and decoded, so a 7 by 5 source must come back 7 by 5.
            Assert.Matches("^" + Regex.Escape(Blog + "wp-content/uploads/artifacts/") + "[0-9a-f]+\\.png$", url);
            using (Image stored = Image.FromStream(new MemoryStream(new WebClient().DownloadData(url))))
                Assert.Equal(size, stored.Size);
        }

        [Fact]
        public void ForceCopyUploadsLocalPicturesAndKeepsWebOnes()
        {
            SaveBlog(Code);
            using (frmMain form = new frmMain())
            {
                CopyHtmlWithPictures();
                Reach.Field<ToolStripMenuItem>(form, "forceCopyToolStripMenuItem").PerformClick();

                string[] sources = PreparedSources();
                AssertStoredPicture(sources[0], new Size(7, 5));
                Assert.Equal(WebPicture, sources[1]);
            }
        }

        [Fact]
        public void UploadImageGivesTheUrlOfTheStoredPicture()
        {
            SaveBlog(Code);
            using (frmMain form = new frmMain())
                AssertStoredPicture((string)Reach.Call(form, "UploadImage", new Bitmap(3, 9)), new Size(3, 9));
        }

        [Fact]
        public void FailedUploadsKeepTheSourceAndAFailedPictureTurnsWatchingOff()
        {
            // The server refuses this code, so every upload fails.
            SaveBlog("wrong-code");
            using (frmMain form = new frmMain())
            {
                ToolStripMenuItem forceCopy = Reach.Field<ToolStripMenuItem>(form, "forceCopyToolStripMenuItem");
                string local = CopyHtmlWithPictures();
                forceCopy.PerformClick();
                Assert.Equal(local, PreparedSources()[0]);

                // A bare clipboard image, not HTML, is the case whose failed upload is expected to
                // stop the clipboard timer.
                Clipboard.SetImage(new Bitmap(4, 4));
                forceCopy.PerformClick();
                Assert.False(Reach.Field<Timer>(form, "tmrClipboard").Enabled);
                Assert.EndsWith("Double Click to Enable", Reach.Field<NotifyIcon>(form, "notifyIcon1").Text);
            }
        }
    }
}
