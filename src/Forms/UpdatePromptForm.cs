/*
 * Shows an update prompt that fills the installed and latest versions into the designer's "?.?.?"
 * placeholders and lets the user dismiss it, open the release page or download the newest
 * installer through Updater.
 */
using CarManagerV3.Manager;

namespace CarManagerV3.Forms
{
    public partial class UpdatePromptForm : Form
    {
        public UpdatePromptForm(string currentVersion, string latestVersion)
        {
            InitializeComponent();
            // Replace only finds the "?.?.?" set in the designer text, so changing that
            // placeholder there hides the version.
            lblInstalledVersion.Text = lblInstalledVersion.Text.Replace("?.?.?", currentVersion);
            lblLatestVersion.Text = lblLatestVersion.Text.Replace("?.?.?", latestVersion);

            if (Updater.IsLatestVersionPrerelease())
            {
                lblLatestVersion.Text += " (Pre-release)";
            }
        }

        private void btnDismissUpdate_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnInstallUpdate_Click(object sender, EventArgs e)
        {
            PleaseWait message = new("Downloading the newest version...");
            try
            {
                // Disabling the form and pumping messages lets the wait window paint before the
                // blocking download starts.
                Enabled = false;
                message.Show();
                Application.DoEvents();
                Updater.DownloadNewestInstaller(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while trying to download the update: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after a download or after the error box, so the wait window and this form
            // close either way.
            Enabled = true;
            message.Close();
            Close();
        }

        private void btnReadChangelog_Click(object sender, EventArgs e)
        {
            Updater.OpenReleasePage();
        }
    }
}
