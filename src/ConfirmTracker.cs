/*
 * Dialog whose OK button stores the checkbox state through OptionManager.SetTrackerConfirm; Cancel
 * closes without storing anything.
 */
using System;
using System.Windows.Forms;

namespace FortniteReplayAnalyze
{
    public partial class ConfirmTracker : Form
    {
        public ConfirmTracker()
        {
            InitializeComponent();
        }

        private void btnConfirmTracker_Click(object sender, EventArgs e)
        {
            OptionManager.SetTrackerConfirm(this.cBoxConfirmTracker.Checked);
        }

    }
}
