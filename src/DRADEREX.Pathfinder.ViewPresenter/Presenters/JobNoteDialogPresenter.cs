/*
 * Shows a job's notes and lets the operator add a note or mark someone else's note as read. The
 * caller sets Job and then calls ShowDialog, which creates the view, wires its close, add and
 * click events and fills it from job.Notes. Adding a note prompts for text and builds a new note
 * object. The new note is shown in the view and then stored through DatabaseStoreManager. Clicking
 * a note not made by Pathfinder marks it read and stores it. Closing unhooks and disposes the
 * view, then raises DialogClosed.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Job;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    // Ignore Spelling: Presenter

    internal class JobNoteDialogPresenter : IJobNoteDialogPresenter
    {
        #region Private Data Members

        private EmptyDelegate dialogClosed;

        private IJobNoteDialog view;
        private bool isDisposed = false;

        /// <summary>
        /// Set through Job before ShowDialog; its Notes fill the view and its ID is written into
        /// each added note.
        /// </summary>
        private IJob job;
        #endregion

        #region Public Events

        public event EmptyDelegate DialogClosed
        {
            add { dialogClosed += value; }
            remove { dialogClosed -= value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// No setup is needed; job stays null until Job is set.
        /// </summary>
        public JobNoteDialogPresenter() {}

        ~JobNoteDialogPresenter()
        {
            Dispose();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // A null view means ShowDialog never ran, so there is nothing to tear down.
            if (!isDisposed && view != null) DisposeView();
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only call if view is not null.
        /// </summary>
        private void DisposeView()
        {
            // All three view events are unhooked before disposal so the view cannot call back
            // afterwards.
            view.DialogClosed -= OnDialogClosed;
            view.AddNoteButtonClicked -= OnAddJobNote;
            view.JobNoteClicked -= OnJobNoteClicked;

            view.Dispose();
            view = null;
        }

        #endregion

        #region IJobNoteDialogPresenter Implementation

        /// <summary>
        /// Changing the job after ShowDialog does not refresh the notes already shown.
        /// </summary>
        public IJob Job { get { return job; } set { if (value != job) job = value; } }

        public void ShowDialog()
        {
            view = new JobNoteDialog();
            view.DialogClosed += OnDialogClosed;
            view.AddNoteButtonClicked += OnAddJobNote;
            view.JobNoteClicked += OnJobNoteClicked;
            if (job != null)
            {
                // Notes come from the job object as it is held here and are not read again from
                // the database.
                view.JobNotes = job.Notes;
            }
            view.Show();
            view.Focus();
        }

        #endregion

        #region Private Event Handling Methods

        private void OnDialogClosed()
        {
            CloseDialog();
        }

        private void OnAddJobNote()
        {
            // Starts empty; the message dialog fills it through ref.
            string notetext = string.Empty;
            // A note is added only if the dialog is accepted and the text is not empty, so
            // cancelling or entering nothing adds nothing.
            if (MessageDialogPresenter.ShowAddJobNoteMessageDialog(ref notetext) && notetext != string.Empty)
            {
                IJobNote note = DatabaseLoadManager.Instance.GetNewJobNote();
                note.JobID = job.ID;
                // The note gets sequence number -1, the local time and this machine's name, and is
                // flagged as made by Pathfinder, which keeps OnJobNoteClicked from changing it.
                note.SequenceNumber = -1;
                note.CreationDate = DateTime.Now;
                note.Text = notetext;
                note.IsCreatedByPathfinder = true;
                note.CreationMachineName = GeneralInformation.Instance.CurrentMachineName;
                // The note is added to the view before it is stored.
                view.AddNote(note);
                DatabaseStoreManager.Instance.InsertOrUpdateJobNote(GlobalData.Instance.CurrentUser, note);
            }
        }

        private void OnJobNoteClicked(IJobNote jobNote)
        {
            // Only notes made outside Pathfinder are marked read; a click on such a note stores it
            // again even if it was already read.
            if (!jobNote.IsCreatedByPathfinder)
            {
                jobNote.HasBeenRead = true;
                DatabaseStoreManager.Instance.InsertOrUpdateJobNote(GlobalData.Instance.CurrentUser, jobNote);
            }
        }

        #endregion

        #region Private Methods

        private void CloseDialog()
        {
            // The view is torn down before subscribers are told the dialog closed.
            if (view != null) DisposeView();
            Fire_DialogClosed();
        }

        private void Fire_DialogClosed()
        {
            if (dialogClosed != null)
                dialogClosed();
        }

        #endregion	
    }
}
