/*
 * Builds a job library view and runs paged job searches for it without blocking the UI thread. The
 * view sets filter, sort and search values through the properties, and GetJobsFromSearch copies
 * them into one reused criterion before the search starts on a thread-pool thread through delegate
 * BeginInvoke. The background method reloads the full result list only on a requery, then copies
 * one page into a shared list. SearchAsyncCallback hands that page and the total count back to the
 * view's thread with Control.Invoke. CreateView must run before any search, because it builds the
 * criterion, the lists and the delegates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    /// <summary>
    /// Represents a manager for job library views.
    /// </summary>   
    internal class JobLibraryViewManager : PortedViewManagerBase
    {
         #region Private Member Variables

        /// <summary>
        /// These values reach the criterion only when GetJobsFromSearch is called with requery
        /// true. Setting a property alone changes nothing in the next query.
        /// </summary>
        private JobFilterType _currentFilterType;
        private JobFieldType _currentSortFieldType;
        private JobSearchType _currentSearchType;
        private string _currentSearchText;
        private bool _isSortedAscending;

        /// <summary>
        /// One criterion object is created in CreateView and changed in place for every query. It
        /// is never replaced.
        /// </summary>
        private IJobQueryCriterion _currentSearchCriterion;
        /// <summary>
        /// The full result list from the last database query. A requery replaces it with a new
        /// list, and page changes only slice it.
        /// </summary>
        private IList<IJob> _currentSearchResults;

        /// <summary>
        /// The same list instance is cleared and refilled on every search, and it is passed as is
        /// to DrawThumbnails.
        /// </summary>
        private IList<IJob> _currentPageOfJobs;   // results from current page of current query

        private IJob _currentlySelectedJob;
        /// <summary>
        /// These keep the last requested page so RefreshCurrentPage can request it again. Both are
        /// 0 until a page is asked for.
        /// </summary>
        private int _currentPageNumber;
        private int _currentPageSize;

        /// <summary>
        /// Set true when a search starts and false at the end of SearchAsyncCallback. It is read
        /// through SearchInProgress.
        /// </summary>
        private bool _searchInProgress;

        /// <summary>
        /// These are bound to methods of the view in CreateView and called through Control.Invoke,
        /// so they run on the view's thread.
        /// </summary>
        private JobListDelegate _drawThumbnailsDelegate;
        private BoolDelegate _toggleProgressDelegate;

        /// <summary>
        /// BeginInvoke on this delegate runs GetJobsFromSearchAsync on a thread-pool thread, and
        /// SearchAsyncCallback runs when it ends.
        /// </summary>
        private SearchManagementJobsDelegate _searchJobsDelegate;
        private AsyncCallback _searchJobsCallback;
        private IAsyncResult _searchJobsAsyncResult;

        private bool _isDisposed;

        #endregion

        #region Public Events

        /// <summary>
        /// Event that fires when a job is loaded.
        /// </summary>
        public event JobDelegate JobLoaded;

        /// <summary>
        /// Event that fires when the job note button is clicked.
        /// </summary>
        public event JobDelegate JobNoteButtonClicked;

        /// <summary>
        /// Event that fires when the job confirmations button is clicked.
        /// </summary>
        public event JobDelegate JobConfirmationsButtonClicked;

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// Dispose calls GC.SuppressFinalize, so after an explicit Dispose this finalizer does not
        /// run.
        /// </summary>
        ~JobLibraryViewManager()
        {
            // The view is a window control and must not be disposed from the finalizer thread.
            _isDisposed = true;
            Dispose();
        }

        /// <summary>
        /// Disposes of resources used by this instance.
        /// </summary>
        public void Dispose()
        {
        	// The flag stops the view from being disposed twice on repeated calls.
        	if (!_isDisposed)
        	{
        		DisposeView();
        	}

			// Set disposed flag.
			_isDisposed = true;

            // Tell the garbage collector we disposed.
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Only dispose the view if it's actually up and running.
		/// Don't want to create the view to destroy it.
		/// </summary>
		private void DisposeView()
		{
			// The view is null until CreateView runs, so disposing earlier leaves it alone.
			if (view != null)
			{
				(view as JobLibraryView).Dispose();
			}
		}

        #endregion

        #region Public Properties / Methods

        /// <summary>
        /// Creates a view for the job library view
        /// </summary>
        /// <returns>A viewpresenter.views.ported.PortedViewBase representing a job library view</returns>
        public override PortedViewBase CreateView()
        {
            // Each call makes a new view and resets all search state below, which discards earlier
            // results and the page position.
            view = new JobLibraryView(this);
            ((view as JobLibraryView)).ViewClosed += OnViewClosed;

			// These defaults are what the first requery copies into the criterion.
			_currentFilterType = JobFilterType.All;
			_currentSortFieldType = JobFieldType.CreateDate;
			_currentSearchType = JobSearchType.JobNumber;
			_currentSearchText = string.Empty;
        	_isSortedAscending = true;

            // Query criterion for the current search.
			_currentSearchCriterion = DatabaseLoadManager.Instance.GetNewJobManagementCriterion();
			// This flag is set once here, and this class never changes it.
			_currentSearchCriterion.IsPathfinderQuery = true;

			_currentSearchResults = new List<IJob>();
            _currentPageOfJobs = new List<IJob>();
            _currentPageNumber = 0;
            // A page size of 0 makes RefreshCurrentPage before any page request return an empty
            // page. The start index is 0 and the end is min(0, n) = 0, so no job is added.
            _currentPageSize = 0;

            _searchInProgress = false;

            // The delegates bind to this view instance, and a later CreateView rebinds them to the
            // new view.
            _drawThumbnailsDelegate = ((view as JobLibraryView).DrawThumbnails);
            _toggleProgressDelegate = ((view as JobLibraryView).ToggleProgress);

            // Async search setup.
            _searchJobsDelegate = GetJobsFromSearchAsync;
            _searchJobsCallback = SearchAsyncCallback;

            return view;
        }

        /// <summary>
        /// Raises JobLoaded with the selected job if it should be loaded, otherwise with null.
        /// </summary>
        private void OnViewClosed(bool loadJob)
        {
            // loadJob comes from the view's ViewClosed event. When it is false, subscribers still
            // get JobLoaded, but with null in place of a job.
            if (loadJob)
            {
                Fire_JobLoaded(_currentlySelectedJob);
            }
            else
            {
                Fire_JobLoaded(null);
            }
        }

        /// <summary>
        /// Gets the current page of jobs from a re-queried search.
        /// </summary>
        public void RefreshCurrentPage()
        {
            // This reuses the saved page and the criterion as they are. The database is queried
            // again, but property values changed since the last requery are not copied in.
            GetJobsFromSearch(_currentPageNumber, _currentPageSize, _currentSearchCriterion, true);
        }
        
        /// <summary>
        /// Gets a page of jobs by page number from the search.
        /// </summary>
        /// <param name="pageNumber">The page number, starting at 0.</param>
        /// <param name="pageSize">How many jobs per page.</param>
        /// <param name="requery">Whether or not to re-run the criterion</param>
        public void GetJobsFromSearch(int pageNumber, int pageSize, bool requery)
        {
            // When requery is false the criterion is left as it is, and the cached results are
            // paged again without a database query.
            if (requery)
            {
                // Update the criterion.
                _currentSearchCriterion.FilterType = _currentFilterType;
                _currentSearchCriterion.SortFieldType = _currentSortFieldType;
                _currentSearchCriterion.IsSortedAscending = _isSortedAscending;
                _currentSearchCriterion.SearchType = _currentSearchType;
                _currentSearchCriterion.SearchText = _currentSearchText;
            }
            
            // These are saved for RefreshCurrentPage.
            _currentPageNumber = pageNumber;
            _currentPageSize = pageSize;

            GetJobsFromSearch(pageNumber, pageSize, _currentSearchCriterion, requery);
        }

        /// <summary>
        /// Event handler for when the Job Note button is clicked.
        /// </summary>
        public void OnJobNoteButtonClicked()
        {
            // With no subscriber no dialog is shown, so the view is told at once that the dialog
            // closed.
            if (JobNoteButtonClicked != null)
            {
                JobNoteButtonClicked(_currentlySelectedJob);
            }
            else
            {
                ((view as JobLibraryView)).JobNoteDialogClosed();
            }
        }

        /// <summary>
        /// Event handler for when the Job Note dialog is closed.
        /// </summary>
        public void JobNoteDialogClosed()
        {
            ((view as JobLibraryView)).JobNoteDialogClosed();
        }

        /// <summary>
        /// Event handler for when the Job Confirmations button is clicked.
        /// </summary>
        public void OnJobConfirmationsButtonClicked()
        {
            // As with notes, having no subscriber makes the view get the closed notice at once.
            if (JobConfirmationsButtonClicked != null)
            {
                JobConfirmationsButtonClicked(_currentlySelectedJob);
            }
            else
            {
                ((view as JobLibraryView)).JobConfirmationsDialogClosed();
            }
        }

        /// <summary>
        /// Event handler for when the Job Confirmations dialog is closed.
        /// </summary>
        public void JobConfirmationsDialogClosed()
        {
            ((view as JobLibraryView)).JobConfirmationsDialogClosed();
        }

        /// <summary>
        /// Gets a page of jobs from the search
        /// </summary>
        /// <param name="pageNumber">The page number, starting at 0.</param>
        /// <param name="pageSize">How many jobs per page.</param>
        /// <param name="queryCriterion">Search criterion</param>
        private void GetJobsFromSearch(int pageNumber, int pageSize, IJobQueryCriterion queryCriterion, bool requery)
        {
            // The flag is set before BeginInvoke, so it already reads true when this method
            // returns. The call returns right away, and results arrive in SearchAsyncCallback.
            _searchInProgress = true;

            // Start the async search.
            _searchJobsAsyncResult = _searchJobsDelegate.BeginInvoke(requery, pageNumber, pageSize, queryCriterion, _searchJobsCallback, null);
        }

        /// <summary>
        /// Gets a page of jobs asynchronously from the search
        /// </summary>
        /// <param name="pageNumber">The page number, starting at 0.</param>
        /// <param name="pageSize">How many jobs per page.</param>
        /// <param name="searchCriterion">Search criterion</param>
        /// <returns>Number of jobs returned by the query.</returns>
        private int GetJobsFromSearchAsync(bool requery, int pageNumber, int pageSize, IJobQueryCriterion searchCriterion)
        {
            // Only requery if asked.
            if (requery)
            {
                // This runs on a thread-pool thread. It queries with the _currentSearchCriterion
                // field, which is the same object the callers pass in.
                _currentSearchResults.Clear();
                _currentSearchResults = DatabaseLoadManager.Instance.GetJobsByCriterion(_currentSearchCriterion);
            }

            // Get only one page of the results.
            _currentPageOfJobs.Clear();
            // count is the end index, not a length. For example, page 2 with size 10 and 25
            // results gives start 20 and end min(30, 25) = 25, so jobs 20 to 24 are added. Page 3
            // gives start 30 and end 25, so the page is empty.
            int startIndex = (pageNumber * pageSize);
            int count = Math.Min((startIndex + pageSize), _currentSearchResults.Count);
            if (startIndex < count)
            {
                for (int i = startIndex; i < count; i++)
                {
                    _currentPageOfJobs.Add(_currentSearchResults[i]);
                }
            }
            
            // This returns the total number of results, not the page length, and the view receives
            // it as numResults.
            return _currentSearchResults.Count;
        }

        /// <summary>
        /// Handles the async callback for a search.
        /// </summary>
        private void SearchAsyncCallback(IAsyncResult iAsyncResult)
        {
            // The cast to the remoting AsyncResult recovers the delegate that BeginInvoke was
            // called on. This callback runs on the thread-pool thread.
            AsyncResult ar = (AsyncResult)iAsyncResult;
            SearchManagementJobsDelegate searchDelegate = (SearchManagementJobsDelegate)ar.AsyncDelegate;

            // EndInvoke may be called only once per async result, so it is skipped if it has
            // already been called.
            if (!ar.EndInvokeCalled)
            {
                // EndInvoke yields the total count. The two Invoke calls then draw the thumbnails
                // and turn off progress on the view's thread, in that order, and each waits until
                // it finishes.
                try
                {
                    int numResults = searchDelegate.EndInvoke(iAsyncResult);

                    // Display / show the results.
                    (view as JobLibraryView).Invoke(_drawThumbnailsDelegate, new object[] { _currentPageOfJobs, numResults });
                    (view as JobLibraryView).Invoke(_toggleProgressDelegate, new object[] { false });
                }
                catch (Exception)
                {
                    // The query failed or the view was closed, so turn off progress if the view is still up.
                    JobLibraryView libraryView = view as JobLibraryView;
                    if (libraryView != null && !libraryView.IsDisposed && libraryView.IsHandleCreated)
                    {
                        try
                        {
                            libraryView.Invoke(_toggleProgressDelegate, new object[] { false });
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                }
            }

            // This is cleared only after the view has been updated, and also when EndInvoke had
            // already been called.
            _searchInProgress = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This and the next four properties store values only. They take effect at the next
        /// GetJobsFromSearch with requery true.
        /// </summary>
        public JobFilterType CurrentFilterType
        {
            get { return _currentFilterType; }
            set { _currentFilterType = value; }
        }

        public JobFieldType CurrentSortFieldType
        {
            get { return _currentSortFieldType; }
            set { _currentSortFieldType = value; }
        }

        public bool IsSortedAscending
        {
            get { return _isSortedAscending; }
            set { _isSortedAscending = value; }
        }

        public JobSearchType CurrentSearchType
        {
            get { return _currentSearchType; }
            set { _currentSearchType = value; }
        }

        public string CurrentSearchText
        {
            get { return _currentSearchText; }
            set { _currentSearchText = value; }
        }

        /// <summary>
        /// Accessor for the search in progress flag.
        /// </summary>
        public bool SearchInProgress
        {
            // This is read-only here, and only the search methods change it.
            get { return _searchInProgress; }
        }

        /// <summary>
        /// Gets or sets the currently selected job.
        /// </summary>
        public IJob CurrentlySelectedJob
        {
            get
            {
                return _currentlySelectedJob;
            }
            set
            {
                // Assigning the job that is already selected does nothing, so its notes are not
                // loaded again.
                if (value != _currentlySelectedJob)
                {
                    _currentlySelectedJob = value;

                    // Get the job notes for this job.
                    if (_currentlySelectedJob != null)
                    {
                        // The field is passed by ref, so the call may replace the selected job
                        // object. It runs on the caller's thread before the setter returns.
                        DatabaseLoadManager.Instance.GetJobNotesByJob(ref _currentlySelectedJob);
                    }
                }
            }
        }

        #endregion

        #region Private Properties / Methods

        /// <summary>
        /// Fires the JobLoaded event
        /// </summary>
        private void Fire_JobLoaded(IJob loadJob)
        {
            // With no subscribers nothing is raised, so closing the view then has no effect here.
            if (JobLoaded != null)
            {
                JobLoaded(loadJob);
            }
        }

        #endregion
    }
}
