/*
 * A Windows Forms dialog that shows two lists filled by its presenter through interface
 * properties, and raises events when its buttons are clicked. Setting either list property
 * replaces the backing list and rebuilds that ListView's rows from scratch. Load wires the button
 * handlers and swaps the headers and button captions for resource strings. CleanupControls hides
 * the form and unwires the handlers. Dispose runs it once, moving the call to the UI thread when
 * needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Job;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job
{
    /// <summary>
    /// Shows per machine how many parts of the loaded job are confirmed and unconfirmed, and the
    /// confirmations made so far; Confirm asks to confirm this machine's finished parts.
    /// </summary>
    internal class JobConfirmationSummaryDialog : DialogBase, IJobConfirmationSummaryDialog
    {
        #region Event Declarations

        /// <summary>
        /// Raised by the Close button; the dialog does not close itself, so a subscriber has to.
        /// </summary>
        public event EmptyDelegate DialogClosed;
        public event EmptyDelegate ConfirmButtonClicked;

        #endregion

        #region Instance Variables

        /// <summary>
        /// Set after the first Dispose so that CleanupControls and the disposing of components run
        /// only once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Both lists start empty, so their getters return a list even before the presenter assigns
        /// one.
        /// </summary>
        private IList<IJobConfirmation> jobConfirmations;
        private IList<IJobProfileCompletionSummary> jobProfileCompletionSummaries;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label identifierLabel;
        private ListView summaryListView;
        private ListView confirmationListView;
        private FlowLayoutPanel buttonFlowLayoutPanel;
        private DRADEREXTextButton confirmButton;
        private DRADEREXTextButton closeButton;

        #endregion

        #region ctor

        public JobConfirmationSummaryDialog()
        {
            InitializeComponent();
            jobConfirmations = new List<IJobConfirmation>();
            jobProfileCompletionSummaries = new List<IJobProfileCompletionSummary>();
            // Button handlers are attached only when the form loads, not here in the constructor.
            Load += new EventHandler(JobConfirmationSummaryDialog_Load);
        }

        protected override void RegisterUIEvents()
        {
            confirmButton.Click += new EventHandler(confirmButton_Click);
            closeButton.Click += new EventHandler(closeButton_Click);
        }

        protected override void UnregisterUIEvents()
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method.
            confirmButton.Click -= new EventHandler(confirmButton_Click);
            closeButton.Click -= new EventHandler(closeButton_Click);
        }

        /// <summary>
        /// Replaces the designer's English header and button texts with resource strings when the
        /// form loads.
        /// </summary>
        private void TranslateUIText()
        {
            Text = FormResource.ConfirmationSummary;
            confirmButton.Text = FormResource.Confirm;
            closeButton.Text = FormResource.Close;
            summaryListView.Columns[0].Text = FormResource.MachineName;
            summaryListView.Columns[1].Text = FormResource.ConfirmedCompleted;
            summaryListView.Columns[2].Text = FormResource.UnconfirmedCompleted;
            confirmationListView.Columns[0].Text = FormResource.MachineName;
            confirmationListView.Columns[2].Text = FormResource.Quantity;
        }

        #endregion

        #region IJobConfirmationSummaryDialog

        public string Identifier
        {
            get { return identifierLabel.Text; }
            set { identifierLabel.Text = value; }
        }

        public IList<IJobConfirmation> JobConfirmations
        {
            get { return jobConfirmations; }
            set
            {
                // The value must not be null, because the foreach over it throws after the rows
                // are already cleared.
                jobConfirmations = value;
                confirmationListView.Items.Clear();
                foreach (IJobConfirmation confirmation in jobConfirmations)
                {
                    // Each row holds machine name, confirmation date and quantity. The "g" format
                    // gives short date plus short time in the current culture.
                    confirmationListView.Items.Add(new ListViewItem(new string[] {
                        confirmation.MachineName, confirmation.ConfirmationDate.ToString("g"), confirmation.QuantityConfirmed.ToString() }));
                }
            }
        }

        public IList<IJobProfileCompletionSummary> JobProfileCompletionSummaries
        {
            get { return jobProfileCompletionSummaries; }
            set
            {
                jobProfileCompletionSummaries = value;
                summaryListView.Items.Clear();
                foreach (IJobProfileCompletionSummary summary in jobProfileCompletionSummaries)
                {
                    // Each row holds machine name, confirmed count and unconfirmed count, in the
                    // same order as the columns.
                    summaryListView.Items.Add(new ListViewItem(new string[] {
                        summary.MachineName, summary.QuantityConfirmed.ToString(), summary.QuantityUnconfirmed.ToString() }));
                }
            }
        }

        /// <summary>
        /// Explicit implementation that forwards to Control.Focus and returns whether the control
        /// took focus.
        /// </summary>
        bool IView.Focus()
        {
            return Focus();
        }

        #endregion

        #region Event Handlers

        private void JobConfirmationSummaryDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
        }

        private void confirmButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking does nothing.
            if (ConfirmButtonClicked != null)
            {
                ConfirmButtonClicked();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (DialogClosed != null)
            {
                DialogClosed();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Passes false, so the finalizer never disposes the components container.
        /// </summary>
        ~JobConfirmationSummaryDialog()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // When called off the UI thread, for example from the finalizer, the same call is
            // posted with BeginInvoke and this call returns at once.
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                // A repeated call skips cleanup but still reaches base.Dispose.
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
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The label row is 40 px high and the button row 58 px, and the two list views share the
        /// rest equally. Because the buttons flow right to left, Close sits at the far right with
        /// Confirm to its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.identifierLabel = new Label();
            this.summaryListView = new ListView();
            this.confirmationListView = new ListView();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.confirmButton = new DRADEREXTextButton();
            this.closeButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.identifierLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.summaryListView, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.confirmationListView, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 3);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            // 
            // identifierLabel
            // 
            this.identifierLabel.Dock = DockStyle.Fill;
            this.identifierLabel.Name = "identifierLabel";
            this.identifierLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryListView, confirmationListView
            // 
            this.summaryListView.Columns.Add("Machine", 300);
            this.summaryListView.Columns.Add("Confirmed", 150);
            this.summaryListView.Columns.Add("Unconfirmed", 150);
            this.summaryListView.Dock = DockStyle.Fill;
            this.summaryListView.FullRowSelect = true;
            this.summaryListView.Name = "summaryListView";
            this.summaryListView.View = View.Details;
            this.confirmationListView.Columns.Add("Machine", 300);
            this.confirmationListView.Columns.Add("Date", 150);
            this.confirmationListView.Columns.Add("Quantity", 150);
            this.confirmationListView.Dock = DockStyle.Fill;
            this.confirmationListView.FullRowSelect = true;
            this.confirmationListView.Name = "confirmationListView";
            this.confirmationListView.View = View.Details;
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.closeButton);
            this.buttonFlowLayoutPanel.Controls.Add(this.confirmButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            // 
            // confirmButton, closeButton
            // 
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new Size(120, 48);
            this.confirmButton.TabIndex = 1;
            this.confirmButton.Text = "Confirm";
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(120, 48);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            // 
            // JobConfirmationSummaryDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(674, 450);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "JobConfirmationSummaryDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
