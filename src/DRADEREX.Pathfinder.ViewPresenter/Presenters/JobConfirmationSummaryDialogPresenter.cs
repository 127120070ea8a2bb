/*
 * Shows a dialog with a job's part confirmations and per-machine completion summaries, and lets
 * the operator confirm this machine's unconfirmed parts. The caller sets Job and then calls
 * ShowDialog, which builds a new view, wires its events and fills it from DatabaseLoadManager. A
 * Confirm click reads the summaries again, takes this machine's unconfirmed count and asks for a
 * quantity. If the operator accepts, it stores the confirmation and reloads both lists into the
 * view. Closing the view, or calling Dispose, unhooks and disposes the view, and closing also
 * raises DialogClosed.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Job;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    // Ignore Spelling: Presenter

    internal class JobConfirmationSummaryDialogPresenter : IJobConfirmationSummaryDialogPresenter
    {
        #region Private Data Members

        /// <summary>
        /// Backing delegate for DialogClosed; it is invoked only from Fire_DialogClosed, after the
        /// view has been torn down.
        /// </summary>
        private EmptyDelegate dialogClosed;
        /// <summary>
        /// Created anew on each ShowDialog call and null until the first one.
        /// </summary>
        private IJobConfirmationSummaryDialog view;
        /// <summary>
        /// Makes Dispose tear the view down at most once.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Job whose data is shown; when null the view opens with no identifier or lists and
        /// Confirm does nothing.
        /// </summary>
        private IJob job;

        #endregion

        #region Public Events

        /// <summary>
        /// Explicit accessors keep the delegate in a private field so it can be null-checked and
        /// invoked here.
        /// </summary>
        public event EmptyDelegate DialogClosed
        {
            add { dialogClosed += value; }
            remove { dialogClosed -= value; }
        }

        #endregion

        #region Constructors

        public JobConfirmationSummaryDialogPresenter()
        {
            job = null;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
        /// </summary>
        ~JobConfirmationSummaryDialogPresenter()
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
            // Handlers are removed before disposal so the disposed view cannot call back into this
            // presenter.
            view.DialogClosed -= OnDialogClosed;
            view.ConfirmButtonClicked -= OnConfirmButtonClicked;

            view.Dispose();
            view = null;
        }

        #endregion

        #region IJobConfirmationSummaryDialogPresenter Public Members

        /// <summary>
        /// Must be set before ShowDialog to fill the view; a later change is used by Confirm but
        /// does not refresh the open view.
        /// </summary>
        public IJob Job { get { return job; } set { if (value != job) job = value; } }

        public void ShowDialog()
        {
            // Handlers are attached before Show so that no view event is missed.
            view = new JobConfirmationSummaryDialog();
            view.DialogClosed += OnDialogClosed;
            view.ConfirmButtonClicked += OnConfirmButtonClicked;

            if (job != null)
            {
                view.Identifier = job.JobIdentifier;
                view.JobConfirmations = DatabaseLoadManager.Instance.GetJobConfirmationsByJob(job);
                view.JobProfileCompletionSummaries = DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job);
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

        private void OnConfirmButtonClicked()
        {
            if (job != null)
            {
                int count = 0;
                // Summaries are read again from the database at click time rather than taken from
                // the view.
                IList<IJobProfileCompletionSummary> summaries = DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job);
                foreach (IJobProfileCompletionSummary summary in summaries)
                {
                    // Only the first summary for the current machine counts; with no match, count
                    // stays 0 and no prompt appears.
                    if (summary.MachineGUID == GeneralInformation.Instance.CurrentMachineGUID)
                    {
                        count = summary.QuantityUnconfirmed;
                        break;
                    }
                }
                // For example, QuantityUnconfirmed 5 offers 5 parts to confirm; a count of 0 makes
                // the click do nothing.
                if (count > 0)
                {
                    // The message dialog fills this through ref with the operator's chosen
                    // quantity; it is stored only when the dialog returns true.
                    int quantity = 0;
                    if (MessageDialogPresenter.ShowJobProfileConfirmationMessageDialog(false, String.Format(MessageResource.ConfirmJobProfiles, Environment.NewLine), job.JobIdentifier, count, ref quantity))
                    {
                        DatabaseStoreManager.Instance.ConfirmJobProfileCompletions(GlobalData.Instance.CurrentUser, job, quantity);
                        // Both lists are reloaded so the view shows the new confirmation and the
                        // lower unconfirmed count.
                        view.JobConfirmations = DatabaseLoadManager.Instance.GetJobConfirmationsByJob(job);
                        view.JobProfileCompletionSummaries = DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job);
                    }
                }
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
            // The delegate is null when nobody has subscribed.
            if (dialogClosed != null)
                dialogClosed();
        }

        #endregion	
    }
}
