/*
 * Creates the job library view through a JobLibraryViewManager and turns the manager's three
 * events into this presenter's events. When the manager reports a loaded job, the job is stored in
 * LoadedJob and ViewClosed is raised with true if a job was given and false if it was null. Note
 * requests first load the job's notes from the database before being passed on, while confirmation
 * requests are passed on as they are. The two dialog-closed methods send the matching notice back
 * to the manager. Dispose unhooks the handlers and disposes the manager once.
 */
using System;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters
{
    /// <summary>
    ///   This class represents the job library view in the MVP pattern.
    /// </summary>
    internal class JobLibraryViewPresenter : IJobLibraryViewPresenter
    {
        #region Events

        /// <summary>
        ///   This event is fired when the user has pressed the
        ///   'OK' button. If a job was loaded, it is true else it is false.
        /// </summary>
        public event BoolDelegate ViewClosed;

        /// <summary>
        ///   This event is fired when the user has pressed a 'Note' button.
        /// </summary>
        public event JobDelegate JobNoteButtonClicked;

        /// <summary>
        ///   This event is fired when the user has pressed an 'Edit Confirmations' button.
        /// </summary>
        public event JobDelegate JobConfirmationsButtonClicked;

        #endregion // Events

        #region Instance variables

        private JobLibraryViewManager _manager    = null;
        private JobLibraryView        _view       = null;
        private bool                  isDisposed  = false;
        /// <summary>
        /// Null until the manager reports a job or a caller sets LoadedJob; OnJobLoaded overwrites
        /// it, even with null.
        /// </summary>
        private IJob                  loadedJob   = null;

        #endregion //Instance variables

        #region Life cycle

        /// <summary>
        ///   Initializes a new instance of this class.
        /// </summary>
        public JobLibraryViewPresenter()
        {
            loadedJob = default(IJob);
            _manager = new JobLibraryViewManager();
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~JobLibraryViewPresenter()
        {
            Dispose();
        }

        #endregion // Life cycle

        #region IDisposable Members

        /// <summary>
        ///   Implements the IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                if (null != _manager)
                {
                    DisposeView();
                }
            }

            isDisposed = true;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unhooks the handlers added in ShowJobLibraryView before disposing the manager; removing
        /// a handler that was never added has no effect, so this also works when the view was never
        /// shown.
        /// </summary>
        void DisposeView()
        {
            _manager.JobLoaded                   -= OnJobLoaded;
            _manager.JobNoteButtonClicked        -= OnJobNoteButtonClicked;
            _manager.JobConfirmationsButtonClicked -= OnJobConfirmationsButtonClicked;

            _manager.Dispose();
        }

        #endregion // IDisposable Members

        #region IJobLibraryViewPresenter Members

        /// <summary>
        ///   Gets or sets the loaded job.
        /// </summary>
        public IJob LoadedJob
        {
            get { return loadedJob; }
            set { loadedJob = value; }
        }

        /// <summary>
        ///   Shows the view.
        /// </summary>
        /// <returns>
        ///   Returns the created view.
        /// </returns>
        public IView ShowJobLibraryView()
        {
            // Handlers are attached only after the view exists; each call keeps a single
            // subscription of each handler.
            _view = (JobLibraryView)_manager.CreateView();

            _manager.JobLoaded                   -= OnJobLoaded;
            _manager.JobNoteButtonClicked        -= OnJobNoteButtonClicked;
            _manager.JobConfirmationsButtonClicked -= OnJobConfirmationsButtonClicked;

            _manager.JobLoaded                   += OnJobLoaded;
            _manager.JobNoteButtonClicked        += OnJobNoteButtonClicked;
            _manager.JobConfirmationsButtonClicked += OnJobConfirmationsButtonClicked;

            return _view;
        }

        /// <summary>
        /// Tells the manager that the note dialog opened for a JobNoteButtonClicked request has
        /// closed.
        /// </summary>
        public void JobNoteDialogClosed()
        {
            _manager.JobNoteDialogClosed();
        }

        /// <summary>
        /// Tells the manager that the confirmations dialog opened for a
        /// JobConfirmationsButtonClicked request has closed.
        /// </summary>
        public void JobConfirmationsDialogClosed()
        {
            _manager.JobConfirmationsDialogClosed();
        }
        #endregion // IJobLibraryViewPresenter Members

        #region Manager event handlers

        /// <summary>
        ///   This method is called when the user has pressed the
        ///   'OK' button. If a job was loaded, it is true else it is false.
        /// </summary>
        /// <param name="loadJob">
        ///   The currently loaded job or null.
        /// </param>
        void OnJobLoaded(IJob loadJob)
        {
            // Stored before ViewClosed is raised, so subscribers that read LoadedJob in their
            // handler already see the new job or null.
            loadedJob = loadJob;

            // For example, pressing OK with no job gives null here, so LoadedJob becomes null and
            // ViewClosed is raised with false.
            Fire_ViewClosed(null == loadedJob ? false : true);
        }

        /// <summary>
        ///   This method is called when the user has pressed the job's
        ///   'Note' button.
        /// </summary>
        /// <param name="affectedJob">
        ///   The job that should be affected.
        /// </param>
        void OnJobNoteButtonClicked(IJob affectedJob)
        {
            if( null != JobNoteButtonClicked)
            {
                // Notes are loaded only when someone listens; the job is passed by ref, so
                // subscribers receive whatever reference the load leaves in affectedJob.
                DatabaseLoadManager.Instance.GetJobNotesByJob(ref affectedJob);
                JobNoteButtonClicked(affectedJob);
            }
        }

        /// <summary>
        ///   This method is called when the user has pressed the job's
        ///   'Confirmations' button.
        /// </summary>
        /// <param name="affectedJob">
        ///   The job that should be affected.
        /// </param>
        void OnJobConfirmationsButtonClicked(IJob affectedJob)
        {
            if( null != JobConfirmationsButtonClicked )
            {
                JobConfirmationsButtonClicked(affectedJob);
            }
        }

        #endregion // Manager event handlers

        #region Private methods

        /// <summary>
        ///   Fires the ViewClosed event.
        /// </summary>
        void Fire_ViewClosed(bool loadJob)
        {
            if( null != ViewClosed )
            {
                ViewClosed(loadJob);
            }
        }

        #endregion // Private methods
    }
}
