/*
 * Checks that the settings dialog stores the blog address and code when OK is pressed, and stores
 * nothing when Cancel is pressed. Enter shows the dialog modally and fills it from its Shown
 * event, because ShowDialog blocks until a button closes the dialog.
 */
using System;
using System.Windows.Forms;
using Picture2Web.Properties;
using Xunit;

namespace Picture2Web.Tests
{
    public class frmSettingsTests
    {
        /// <summary>Opens the dialog as the tray menu does, types the values and presses the button.</summary>
        static void Enter(string url, string code, string button)
        {
            using (frmSettings dialog = new frmSettings())
            {
                // Typing after Shown makes these values overwrite what the Load handler copied in
                // from the settings.
                dialog.Shown += delegate
                {
                    Reach.Field<TextBox>(dialog, "txtWordPressURL1").Text = url;
                    Reach.Field<TextBox>(dialog, "txtWordPressActivation1").Text = code;
                    Reach.Field<Button>(dialog, button).PerformClick();
                };
                dialog.ShowDialog();
            }
        }

        [Fact]
        public void OkSavesTheBlogAndCancelSavesNothing()
        {
            // A fresh GUID shows that the stored code came from this run.
            string code = Guid.NewGuid().ToString();
            Enter("http://blog.test/", code, "btnOK");
            // Reload drops the in-memory values and rereads the saved ones, so the checks see what
            // Save wrote.
            Settings.Default.Reload();
            Assert.Equal("http://blog.test/", Settings.Default.WordPressURL1);
            Assert.Equal(code, Settings.Default.WordPressActivation1);

            Enter("http://other.test/", "other-code", "btnCancel");
            Settings.Default.Reload();
            Assert.Equal("http://blog.test/", Settings.Default.WordPressURL1);
            Assert.Equal(code, Settings.Default.WordPressActivation1);
        }
    }
}
