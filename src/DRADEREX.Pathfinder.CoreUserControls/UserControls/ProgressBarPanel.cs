/*
 * Shows the progress of a long task: two lines of text above a progress bar, and a Cancel button
 * that raises Cancelled.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.UserControls
{
    using System;
    using System.Windows.Forms;
    using global::DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// Lays out its child controls from the constructor alone. The four properties below pass
    /// straight through to the labels and the bar.
    /// </summary>
    public class ProgressBarPanel : DRADEREXUserControlBase
    {
        private Label primaryLabel = new Label();
        private Label secondaryLabel = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private DRADEREXTextButton cancelButton = new DRADEREXTextButton();

        /// <summary>
        /// Raised when the operator presses Cancel.
        /// </summary>
        public event EmptyDelegate Cancelled;

        public ProgressBarPanel()
        {
            primaryLabel.Dock = secondaryLabel.Dock = progressBar.Dock = DockStyle.Top;
            primaryLabel.AutoSize = secondaryLabel.AutoSize = false;
            cancelButton.Dock = DockStyle.Bottom;
            cancelButton.Text = "Cancel";
            cancelButton.Click += cancelButton_Click;
            // Docked controls are laid out from the end of the collection, so this order puts
            // primaryLabel on top, then secondaryLabel, then the bar, with the button docked at
            // the bottom.
            Controls.AddRange(new Control[] { cancelButton, progressBar, secondaryLabel, primaryLabel });
        }

        public int MaximumProgress
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int CurrentProgress
        {
            get { return progressBar.Value; }
            // ProgressBar throws ArgumentOutOfRangeException for a value outside its Minimum to
            // Maximum range, so set MaximumProgress before raising CurrentProgress past the old
            // maximum.
            set { progressBar.Value = value; }
        }

        public string PrimaryText
        {
            get { return primaryLabel.Text; }
            set { primaryLabel.Text = value; }
        }

        public string SecondaryText
        {
            get { return secondaryLabel.Text; }
            set { secondaryLabel.Text = value; }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // With no handler attached, pressing Cancel does nothing.
            if (Cancelled != null)
                Cancelled();
        }
    }
}
