/*
 * The close button follows the bar's state: StartProgress sets the bar to marquee and labels the
 * button Cancel, enabled only when ShouldEnableCancel allows it; ShowMessage fills the bar in
 * block style and always enables Close. UI events are wired on Load and unwired in
 * CleanupControls, which Dispose runs once on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    /// <summary>
    /// Modal window shown while a backup, restore or import runs on a worker thread: a title, a
    /// running progress bar and a message line. The worker reports its outcome through ShowMessage
    /// (by Invoke), which stops the bar; the button then closes the window.
    /// </summary>
    internal class ProgressDialog : DialogBase
    {
        #region Instance Variables

        private bool isDisposed;
        private bool shouldEnableCancel;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label titleLabel;
        private ProgressBar progressBar;
        private Label messageLabel;
        private DRADEREXTextButton closeButton;

        #endregion

        #region Constructor

        public ProgressDialog()
        {
            InitializeComponent();
            // The caption is a single space, so the title bar shows no text; the visible title is
            // titleLabel.
            Text = " ";
            Load += new EventHandler(ProgressDialog_Load);
        }

        protected override void RegisterUIEvents()
        {
            closeButton.Click += new EventHandler(closeButton_Click);
        }

        protected override void UnregisterUIEvents()
        {
            closeButton.Click -= new EventHandler(closeButton_Click);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether the window may be closed while the work is still running.
        /// </summary>
        public bool ShouldEnableCancel
        {
            get { return shouldEnableCancel; }
            set
            {
                shouldEnableCancel = value;
                // While the bar is in Blocks style, before StartProgress or after ShowMessage, the
                // button stays enabled even when this is false.
                closeButton.Enabled = shouldEnableCancel || progressBar.Style != ProgressBarStyle.Marquee;
            }
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the running bar with the given message.
        /// </summary>
        public void StartProgress(string message)
        {
            messageLabel.Text = message;
            progressBar.Style = ProgressBarStyle.Marquee;
            closeButton.Text = FormResource.Cancel;
            closeButton.Enabled = shouldEnableCancel;
        }

        /// <summary>
        /// Shows the outcome: the bar stops and the button becomes Close.
        /// </summary>
        public void ShowMessage(string message)
        {
            messageLabel.Text = message;
            progressBar.Style = ProgressBarStyle.Blocks;
            // Filling the block bar to its maximum marks the work as finished.
            progressBar.Value = progressBar.Maximum;
            closeButton.Text = FormResource.Close;
            closeButton.Enabled = true;
        }

        /// <summary>
        /// Puts a question to the operator in the message line.
        /// </summary>
        public void AskQuestion(string question)
        {
            // Only the text changes; the bar and the button keep their state.
            messageLabel.Text = question;
        }

        #endregion

        #region Event Handlers

        private void ProgressDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The same action whether the button reads Cancel or Close: the window closes.
            Close();
        }

        #endregion

        #region Dispose

        ~ProgressDialog()
        {
            // With disposing false the components container is left alone.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            UnregisterUIEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                // Controls must be touched on their own thread, so a call from another thread is
                // posted to the UI thread and this call returns without disposing anything yet.
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }
            // Keeps CleanupControls from running twice, while base.Dispose still runs on every
            // call.
            if (!isDisposed)
            {
                CleanupControls();
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Title and message rows share the spare height 50/50, the bar row is fixed at 40 px and
        /// the button row at 58 px; the button sits in the 120 px middle column, centred by the two
        /// 50% columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.titleLabel = new Label();
            this.progressBar = new ProgressBar();
            this.messageLabel = new Label();
            this.closeButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.progressBar, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.messageLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.closeButton, 1, 3);
            this.mainTableLayoutPanel.SetColumnSpan(this.titleLabel, 3);
            this.mainTableLayoutPanel.SetColumnSpan(this.progressBar, 3);
            this.mainTableLayoutPanel.SetColumnSpan(this.messageLabel, 3);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            // 
            // titleLabel, messageLabel
            // 
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Fill;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = ProgressBarStyle.Blocks;
            // 
            // closeButton
            // 
            this.closeButton.Dock = DockStyle.Fill;
            this.closeButton.Margin = new Padding(0, 5, 0, 5);
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            // 
            // ProgressDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(494, 230);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
