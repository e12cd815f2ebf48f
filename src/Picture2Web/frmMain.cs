/*
 * A tray tool that watches the clipboard and prepares Word content or images for pasting into
 * WordPress, with its form kept hidden. A 5000 ms timer checks the clipboard, records the result
 * in lastState, and shows a balloon. Clicking that balloon, or choosing Force Copy, does the
 * conversion. The HTML body is cleaned of Word markup, each local image is uploaded to the
 * WordPress plugin endpoint, its src is rewritten, and the result goes back on the clipboard as
 * CF_HTML. That output carries the <!--W2W--> marker, which the timer and the balloon handler both
 * use to recognise their own output. Double-clicking the tray icon turns the polling on or off.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Picture2Web.Properties;

namespace Picture2Web
{
    public partial class frmMain : Form   
    {
        /// <summary>
        /// NONE means nothing usable was found, HAS_WORD means HTML was found, HAS_IMAGE means a
        /// bitmap was found, and READY_TO_PASTE means our own marked output was found.
        /// </summary>
        public enum ProgramState { NONE, HAS_WORD,HAS_IMAGE,READY_TO_PASTE}

        /// <summary>
        /// This flag stays true in this class, so the Resize and Activated handlers hide the form
        /// every time they run.
        /// </summary>
        private bool hideMe = true;
        /// <summary>
        /// The timer writes this state and the balloon click reads it. A click acts only when the
        /// state is HAS_WORD or HAS_IMAGE.
        /// </summary>
        private ProgramState lastState = ProgramState.NONE;

        public frmMain()
        {
            InitializeComponent();
            // Together with the minimise and Hide calls in Form1_Load, this keeps the form off
            // screen, so the tray icon is the only interface.
            this.Visible = false;
        }
        /// <summary>
        /// Casts the sender to ToolStripMenuItem, which throws for any other sender, and unchecks
        /// it.
        /// </summary>
        void mi_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
            
        }
        private void LoadMenuItems(string checkedItem)
        {
        }
        private void SaveMenuItems()
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            Hide();
        }

        /// <summary>
        /// Wraps the fragment in a CF_HTML header and document and puts it on the clipboard as
        /// HTML. The inserted &lt;!--W2W--&gt; comment is how later ticks recognise the result.
        /// </summary>
        private void SendHTMLToClipboard(string html)
        {
            Random r = new Random();
            // Next(1,10) returns a value from 1 to 9, so the values 1, 2 and 3 add the attribution
            // link on three calls in nine.
            int randomDigit = r.Next(1,10);
            if (randomDigit < 4)
            {
                html += "<br/><span style=\"font-size:x-small\"><a href=\"http://www.wordpaste.example/2011/03/paste-from-word-to-wordpress-including-images/\">Pasted from Word to WordPress</a> LITE Edition</span>"; 
            }
            // StartSelection and EndSelection reuse placeholders 3 and 4, so the selection covers
            // the same range as the fragment.
            string strHTML = "Version:0.9\r\nStartHTML:<<<<<<<1\r\nEndHTML:<<<<<<<2\r\nStartFragment:<<<<<<<3\r\nEndFragment:<<<<<<<4\r\nStartSelection:<<<<<<<3\r\nEndSelection:<<<<<<<4" +
"<!DOCTYPE>\r\n" +
"<HTML>\r\n" +
"<BODY>\r\n" +
"<!--StartFragment --><!--W2W-->\r\n" +
html +
"\r\n<!--EndFragment -->\r\n" +
"</BODY>\r\n" +
"</HTML>";

            Encoding Enc = Encoding.GetEncoding("iso-8859-1");
            // Views the UTF-8 bytes of the text one character a byte (Latin-1), so the character
            // index equals the byte offset that the header needs. The text is decoded back below.
            String sHTMLEnc = Enc.GetString(Encoding.UTF8.GetBytes(strHTML));
           StringBuilder sb = new StringBuilder();
           sb.Append(sHTMLEnc);
           // The CF_HTML header offsets are UTF-8 byte counts from the start of the whole text. Each
           // placeholder is eight characters and "D8" also gives eight digits, so replacing them
           // leaves every later offset unchanged. Example: if "<HTML>" starts at 180, StartHTML
           // becomes "00000186".
           sb.Replace("<<<<<<<1", (sHTMLEnc.IndexOf("<HTML>") + "<HTML>".Length).ToString("D8"));
            // End offsets point at the start of the closing marker, while start offsets point just
            // past the opening one. The range therefore covers only the content in between.
            sb.Replace("<<<<<<<2", (sHTMLEnc.IndexOf("</HTML>")).ToString("D8"));
            sb.Replace("<<<<<<<3", (sHTMLEnc.IndexOf("<!--StartFragment -->") + "<!--StartFragment -->".Length).ToString("D8"));
            sb.Replace("<<<<<<<4", (sHTMLEnc.IndexOf("<!--EndFragment -->")).ToString("D8"));
            
             // Turns the Latin-1 view back into its bytes and decodes them as UTF-8. This restores
             // the original characters with the numeric offsets now filled in.
             Clipboard.SetText(Encoding.UTF8.GetString(Enc.GetBytes(sb.ToString())), TextDataFormat.Html);
        }
        /// <summary>
        /// Encodes the image as PNG and opens the settings dialog if the first URL is blank. It
        /// then posts the bytes and builds the public address from the response body. Network
        /// errors from WebClient reach the caller.
        /// </summary>
        private string UploadImage(Image img)
        {
            MemoryStream m = new MemoryStream();

            
                img.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            
            byte[] bImg = m.ToArray();
            WebClient wc = new WebClient();
            wc.Headers.Add("Content-Type", "binary/octet-stream");
         
          
            // Rereads the saved settings so that values stored by an earlier settings dialog are
            // seen here.
            Settings.Default.Reload();
            // A null or empty value and a whitespace-only value both open the same modal dialog.
            // The URL is then read again below.
            if (String.IsNullOrEmpty(Settings.Default.WordPressURL1))
            {
                frmSettings frm = new frmSettings();
                frm.ShowDialog();
             }
            else
                if (Settings.Default.WordPressURL1.Trim().Equals(""))
                {
                    frmSettings frm = new frmSettings();
                    frm.ShowDialog();
                }
            
            // The base URL is joined directly to the plugin path, so it must end with a slash.
            String actionURL = Settings.Default.WordPressURL1 + "wp-content/plugins/word_to_wordpress/placeimage.php?action=" + Settings.Default.WordPressActivation1;
            byte[] response = wc.UploadData(actionURL, "POST", bImg);


            // The response is read as ASCII with its newlines removed. For example, "abc.png\n"
            // gives the base URL plus "wp-content/uploads/artifacts/abc.png".
            return Settings.Default.WordPressURL1 + "wp-content/uploads/artifacts/" + Encoding.ASCII.GetString(response).Replace("\n", "");
        }

        /// <summary>
        /// Checks HTML first and then images, so content that has both is treated as Word content.
        /// </summary>
        private void tmrClipboard_Tick(object sender, System.EventArgs e)
        {
           

            object data = Clipboard.GetData(DataFormats.Html);
            if (data != null)
            {
                string cont = data.ToString();
                if (cont.Contains("<!--W2W-->"))
                {//we placed the text here.  run on next update

                    tmrClipboard.Enabled = true;
                    // The ready balloon appears only on the first tick that sees the marker. Later
                    // ticks stay silent until the clipboard changes.
                    if ( lastState== ProgramState.READY_TO_PASTE )
                        return;  //already done, don't bother the user
                    lastState = ProgramState.READY_TO_PASTE;
                    notifyIcon1.BalloonTipTitle = "Copy Complete";
                    notifyIcon1.BalloonTipText = "Ready to Paste into WordPress";
                    notifyIcon1.ShowBalloonTip(3000);
                    return;
                }
                // Any other HTML counts as Word content. This balloon is shown again on every tick
                // while that HTML stays on the clipboard.
                lastState = ProgramState.HAS_WORD;
                notifyIcon1.BalloonTipTitle = "Detected Word Content";
                notifyIcon1.BalloonTipText = "Click this balloon to prepare for WordPress";
                notifyIcon1.ShowBalloonTip(30000);

            }
            else
                if (Clipboard.ContainsImage())
                {
                    lastState = ProgramState.HAS_IMAGE;
                    notifyIcon1.BalloonTipTitle = "Detected Image Content";
                    notifyIcon1.BalloonTipText = "Click this balloon to prepare for WordPress";
                    notifyIcon1.ShowBalloonTip(30000);

                }
                else
                {
                    lastState = ProgramState.NONE;
                }
            tmrClipboard.Enabled = true;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
            
                // The icon and tooltip follow the new timer state. They match what the upload
                // failure path sets, so a double-click there turns polling back on.
                tmrClipboard.Enabled = !tmrClipboard.Enabled;
                Icon i;
                if (tmrClipboard.Enabled)
                {
                    i = Properties.Resources.paint;
                    notifyIcon1.Text = "Word to WordPress Double Click to Disable";
                }
                else
                {
                    i = Properties.Resources.paint_bw;
                    notifyIcon1.Text = "Word to WordPress Double Click to Enable";
                }

                notifyIcon1.Icon =i;
        }
     
        private void Main_Opening(object sender, CancelEventArgs e)
        {
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            if (hideMe)
                Hide();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            if (hideMe)
                Hide();
        }
        /// <summary>
        /// Applies each pattern in order, case-insensitively, removing every match. Comments are
        /// stripped first, which includes the fragment markers.
        /// </summary>
        private static string CleanWordHtml(string html)
        {
            StringCollection wordPatterns = new StringCollection();
            wordPatterns.Add(@"<!--(\w|\W)+?-->"); //Remove all comments <!-- ---- -->
            wordPatterns.Add(@"<title>(\w|\W)+?</title>"); //Remove title
            // Matches only class values without quotes, such as class=MsoNormal.
            wordPatterns.Add(@"\s?class=\w+"); //Remove 'class' atribute
            // Matches only style values in single quotes.
            wordPatterns.Add(@"\s+style='[^']+'"); //Remove 'style' atribute
            wordPatterns.Add(@"<(meta|link|/?o:|/?style|/?div|/?st\d|/?head|/?html|body|/?body|/?span|!\[)[^>]*?>"); //remove wordy tags
            // Removes runs of tags, other than img and br, that wrap only a non-breaking space.
            // For example, "<p><b>&nbsp;</b></p>" is removed entirely.
            wordPatterns.Add(@"(<(?!(img|br)\b)\w+[^>]*>)+&nbsp;(</\w+>)+"); //remove patterns of &nbsp; in paragraph tags
            wordPatterns.Add(@"\s+v:\w+=""[^""]+"""); //remove all instances of v:whatever info
            wordPatterns.Add(@"(\n\r){2,}"); //remove multiple newlines

            foreach (string pattern in wordPatterns)
                html = Regex.Replace(html, pattern, "",RegexOptions.IgnoreCase);

            return html;
        }
        /// <summary>
        /// Replaces every occurrence of each key with its mapped entity text, one key after
        /// another.
        /// </summary>
        private static string FixEntities(string html)
        {
            NameValueCollection entityDictionary = new NameValueCollection();
            entityDictionary.Add("\"", "&ldquo;");
            entityDictionary.Add("\"", "&rdquo;");
            entityDictionary.Add("–", "&mdash;");
            
            // A NameValueCollection merges duplicate keys, so the quote key maps to
            // "&ldquo;,&rdquo;".
            foreach (string key in entityDictionary.Keys)
                html = html.Replace(key, entityDictionary[key]);

            
            return html;
        }

        /// <summary>
        /// Only HAS_WORD or HAS_IMAGE lead to work. HTML on the clipboard takes priority over an
        /// image.
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            if (lastState == ProgramState.HAS_WORD || lastState == ProgramState.HAS_IMAGE)
            {
                notifyIcon1.BalloonTipText = "Uploading content...";
                notifyIcon1.ShowBalloonTip(30000);

                // Lets the "Uploading" balloon appear before the uploads block the UI thread.
                Application.DoEvents();
                object data = Clipboard.GetData(DataFormats.Html);
                if (data != null)
                {


                    string cont = data.ToString();
                    if (cont.Contains("<!--W2W-->"))//we placed the text here.  return it
                    {
                        return;
                    }
                    // Finds the body with lower-cased copies, so tag case does not matter. Without
                    // "<body" the markup is taken from its first tag, and without "/body>" to the end.
                    int bodyStart = cont.ToLower().IndexOf("<body");
                    int bodyEnd = cont.ToLower().IndexOf("/body>");
                    if (bodyStart < 0)
                        bodyStart = Math.Max(0, cont.IndexOf('<'));
                    // Example: "<body" at 10 and "/body>" at 200 gives Substring(10, 196), which
                    // ends just after "/body>". The fallback of Length - 6 makes the +6 reach
                    // exactly the end of the text.
                    if (bodyEnd < bodyStart)
                        bodyEnd = cont.Length - 6;

                    //extract body to get the entire HTML pess
                    cont = cont.Substring(bodyStart, (bodyEnd - bodyStart) + 6);

                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(CleanWordHtml(cont));

                    // SelectNodes returns null when nothing matches, which is why the next line
                    // checks for it.
                    HtmlNodeCollection imageNodes = doc.DocumentNode.SelectNodes("//img[@src]"); //find all images

                    if (imageNodes != null) //if there are images to convert
                    {
                        //process the images first
                        foreach (HtmlNode node in imageNodes)
                        {
                            //find the image
                            HtmlAttribute src = node.Attributes["src"];

                            try
                            {
                                // The src must be an absolute URI, such as a file URI, whose
                                // LocalPath is a disk path. Any failure here leaves that image's
                                // original src in place.
                                Uri srcUri = new Uri(src.Value);
                                // Disposing the image after the upload releases the file.
                                using (Image img = Image.FromFile(srcUri.LocalPath))
                                    src.Value = UploadImage(img);
                            }
                            catch (Exception)
                            {

                            }

                        }

                    }

                    // Saving the document writes out the rewritten src values. The next tick then
                    // finds the marker in the clipboard text.
                    StringWriter sw = new StringWriter();
                    doc.Save(sw);
                    sw.Flush();
                    SendHTMLToClipboard(sw.ToString());
                    sw.Close();
                  
                }
                else
                    if (Clipboard.ContainsImage())
                    {


                        try
                        {

                            // A clipboard bitmap is uploaded and wrapped in a single img tag.
                            String myurl = UploadImage(Clipboard.GetImage());

                            //send this to wordpress
                            SendHTMLToClipboard("<img src=\"" + myurl + "\"/>");
                        }
                        catch (Exception)
                        {
                            // After a failure, polling is switched off and the grey icon is shown
                            // until the user double-clicks.
                            notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
                            notifyIcon1.BalloonTipText = "Please check your internet connection.  Re-enable by double clicking this icon.";
                            notifyIcon1.BalloonTipTitle = "Word2WordPress Could not process the copied image";
                            notifyIcon1.ShowBalloonTip(5000);
                            notifyIcon1.Text = "Word to WordPress Double Click to Enable";
                            notifyIcon1.Icon = Properties.Resources.paint_bw;
                            tmrClipboard.Enabled = false;
                        }

                    }

            }


        }


        /// <summary>
        /// Setting HAS_IMAGE passes the state check whatever the timer last saw. The handler still
        /// tries HTML first, and it reads neither the sender nor the arguments, so passing nulls is
        /// harmless.
        /// </summary>
        private void forceCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lastState = ProgramState.HAS_IMAGE;
            notifyIcon1_BalloonTipClicked(null, null);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void button1_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// The dialog is modal, so its changes are saved before the next upload reloads the
        /// settings.
        /// </summary>
        private void destinationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmSettings f = new frmSettings();
            f.ShowDialog();//blocks
        }

        /// <summary>
        /// Opens the help page with the default handler and ignores any failure to start it.
        /// </summary>
        private void helpAndSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(@"http://www.wordpaste.example/2011/03/paste-from-word-to-wordpress-including-images/");
            }
            catch (Exception)
            {
               
            }
        }
    }
}
