/*
 * Edits the blog address and activation code kept in the application settings. Load copies the
 * stored values into the two text boxes. OK writes them back and saves before closing, and Cancel
 * closes without touching the settings.
 */
using System;
using System.Windows.Forms;
using Picture2Web.Properties;

namespace Picture2Web
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            txtWordPressURL1.Text = Settings.Default.WordPressURL1;
            txtWordPressActivation1.Text = Settings.Default.WordPressActivation1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.WordPressURL1 = txtWordPressURL1.Text;
            Settings.Default.WordPressActivation1 = txtWordPressActivation1.Text;
            // Without Save the new values would stay in memory only, and a settings Reload would
            // bring back the old ones.
            Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
