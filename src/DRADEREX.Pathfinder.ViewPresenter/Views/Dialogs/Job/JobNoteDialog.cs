/*
 * Shows a job's notes as formatted lines in a list box and turns button presses and list
 * selections into view events for a presenter. The jobNotes list and the list box items are kept
 * in step, entry for entry, so a list index picks the matching IJobNote. JobNotes replaces both
 * lists, and AddNote puts a note at the top of both. Handlers are attached on Load and detached
 * during cleanup, which Dispose runs once, on the UI thread.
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
    /// Lists the notes of the loaded job; the operator adds a note or taps one to mark it read.
    /// </summary>
    internal class JobNoteDialog : DialogBase, IJobNoteDialog
    {
        #region Event Declarations

        /// <summary>
        /// Raised when Close is pressed; the handler only raises it and does not close the form.
        /// </summary>
        public event EmptyDelegate DialogClosed;
        public event EmptyDelegate AddNoteButtonClicked;
        /// <summary>
        /// Raised with the IJobNote whose line was selected.
        /// </summary>
        public event JobNoteDelegate JobNoteClicked;

        #endregion

        #region Instance Variables

        private bool isDisposed;
        /// <summary>
        /// Kept in the same order as notesListBox.Items, so entry i here is line i in the list box;
        /// the selection handler relies on this.
        /// </summary>
        private IList<IJobNote> jobNotes;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private ListBox notesListBox;
        private FlowLayoutPanel buttonFlowLayoutPanel;
        private DRADEREXTextButton addNoteButton;
        private DRADEREXTextButton closeButton;

        #endregion

        #region ctor

        public JobNoteDialog()
        {
            InitializeComponent();
            jobNotes = new List<IJobNote>();
            // Handlers are wired on Load rather than here, so the buttons and list raise nothing
            // before the form first loads.
            Load += new EventHandler(JobNoteDialog_Load);
        }

        protected override void RegisterUIEvents()
        {
            addNoteButton.Click += new EventHandler(addNoteButton_Click);
            closeButton.Click += new EventHandler(closeButton_Click);
            notesListBox.SelectedIndexChanged += new EventHandler(notesListBox_SelectedIndexChanged);
        }

        protected override void UnregisterUIEvents()
        {
            addNoteButton.Click -= new EventHandler(addNoteButton_Click);
            closeButton.Click -= new EventHandler(closeButton_Click);
            notesListBox.SelectedIndexChanged -= new EventHandler(notesListBox_SelectedIndexChanged);
        }

        private void TranslateUIText()
        {
            Text = FormResource.Notes;
            addNoteButton.Text = FormResource.NewJobNote;
            closeButton.Text = FormResource.Close;
        }

        #endregion

        #region IJobNoteDialog

        /// <summary>
        /// The getter returns the internal list itself. The setter copies the notes into a fresh
        /// list, so later changes to the caller's list don't show up. A null value throws from the
        /// foreach after both lists have been emptied.
        /// </summary>
        public IList<IJobNote> JobNotes
        {
            get { return jobNotes; }
            set
            {
                jobNotes = new List<IJobNote>();
                notesListBox.Items.Clear();
                foreach (IJobNote note in value)
                {
                    jobNotes.Add(note);
                    notesListBox.Items.Add(FormatNote(note));
                }
            }
        }

        /// <summary>
        /// A new note goes first, as the notes are listed newest first.
        /// </summary>
        public void AddNote(IJobNote jobNote)
        {
            // Both inserts at index 0 keep the two lists aligned; inserting into only one would
            // shift every later selection onto the wrong note.
            jobNotes.Insert(0, jobNote);
            notesListBox.Items.Insert(0, FormatNote(jobNote));
        }

        bool IView.Focus()
        {
            return Focus();
        }

        #endregion

        #region Event Handlers

        private void JobNoteDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
        }

        private void addNoteButton_Click(object sender, EventArgs e)
        {
            if (AddNoteButtonClicked != null)
            {
                AddNoteButtonClicked();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (DialogClosed != null)
            {
                DialogClosed();
            }
        }

        private void notesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = notesListBox.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected. The count check also skips a list box
            // line that has no matching note.
            if (index >= 0 && index < jobNotes.Count && JobNoteClicked != null)
            {
                JobNoteClicked(jobNotes[index]);
            }
        }

        #endregion

        #region Helper Methods

        private static string FormatNote(IJobNote note)
        {
            // {0:g} prints the creation date as short date plus short time in the current culture.
            // The machine name and the text follow, each set off by two spaces.
            return String.Format("{0:g}  {1}:  {2}", note.CreationDate, note.CreationMachineName, note.Text);
        }

        #endregion

        #region Dispose

        ~JobNoteDialog()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            jobNotes.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Called off the UI thread, Dispose re-posts itself with BeginInvoke and returns at
            // once; the real work happens later on the UI thread.
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                // isDisposed makes cleanup run only once, though base.Dispose is still called
                // every time. Components are disposed only on an explicit Dispose, not from the
                // finalizer.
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

        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.notesListBox = new ListBox();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.addNoteButton = new DRADEREXTextButton();
            this.closeButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.notesListBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            // 
            // notesListBox
            // 
            this.notesListBox.Dock = DockStyle.Fill;
            this.notesListBox.HorizontalScrollbar = true;
            this.notesListBox.Name = "notesListBox";
            this.notesListBox.TabIndex = 0;
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.closeButton);
            this.buttonFlowLayoutPanel.Controls.Add(this.addNoteButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            // 
            // addNoteButton, closeButton
            // 
            this.addNoteButton.Name = "addNoteButton";
            this.addNoteButton.Size = new Size(160, 48);
            this.addNoteButton.TabIndex = 1;
            this.addNoteButton.Text = "New Note";
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(120, 48);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            // 
            // JobNoteDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(674, 400);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "JobNoteDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
