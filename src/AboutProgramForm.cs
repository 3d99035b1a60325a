/*
 * About dialog: clicking the link label opens the label's own text through the shell, and callers
 * set the version label before showing the form.
 */
using System.Diagnostics;

namespace FortniteReplayAnalyze
{
    public partial class AboutProgramForm : Form
    {
        public AboutProgramForm() {
            InitializeComponent();
        }
        private void liLblMyPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            LinkLabel linkLabel = (LinkLabel)sender;
            Process.Start(new ProcessStartInfo {
                FileName = linkLabel.Text,
                UseShellExecute = true
            });
        }
        /// <summary>
        /// Replaces the placeholder text that the designer put in the version label.
        /// </summary>
        public void setAppVersion(string version) {
            this.labelAppVersion.Text = version;
        }
    }
}
