/*
 * Sits between the database load managers and an open-profile form. It fills the form's material
 * and category dropdowns, turns the form's filter choices into a profile query criterion, and runs
 * the query on a background delegate. Every matching profile is kept in memory, and each page
 * shown is cut out of that full list by page number and page size, so turning pages needs no new
 * query. Close, delete, copy and find events from the form are passed on to the owning presenter
 * through this class's own events, and the page to return to is stored before the owner is told.
 * Paging and profile-type preferences are copied out of the form when it closes and handed to the
 * next form shown.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.Views;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters.Views
{
    // This functions as the controller in an MVC strategy, and is between the data managers that perform
    // database queries, and a view (form) that is used to open existing profiles.
    internal class OpenProfileViewPresenter : IOpenProfileViewPresenter
    {
        // For responding to the close request for the presented view.
        public event BoolDelegate ViewClosed;

        // For responding to the delete profile and copy profile requests.
        public event ProfileDelegate DeleteProfile;
        public event ProfileDelegate CopyProfile;

        #region Private Members

        // These lists track selectable materials and category/subcategory pairs for the open profile view.
        private readonly IList<string> materialList = new List<string>();
        /// <summary>
        /// Each pair holds a category name and its subcategory names, in the order of the category
        /// collection; the form's category and subcategory indexes point straight into this list
        /// and its inner lists.
        /// </summary>
        private readonly IList<Pair<string, IList<string>>> categoryList = new List<Pair<string, IList<string>>>();
                
        // For holding prepared profile query criteria and the results of these queries.
        private IProfileQueryCriterion searchCriterion;
        /// <summary>
        /// Holds every profile that matched the last query, not just one page; each background
        /// search replaces it as a whole.
        /// </summary>
        private IList<IProfile> currentSearchResults = new List<IProfile>();
        /// <summary>
        /// The slice of currentSearchResults shown on the form; the indexes the form reports for
        /// close, delete and copy are positions in this list.
        /// </summary>
        private IList<IProfile> currentPageOfProfiles = new List<IProfile>();

        // For co·ordinating search attempts.
        private bool isSearchInProgress;
        /// <summary>
        /// Set when a requery is asked for while a search is running; several such requests during
        /// one search collapse into a single rerun.
        /// </summary>
        private bool needToSearchAgain;
        /// <summary>
        /// Page to show when the next search completes; OnDeleteProfile and OnCopyProfile also
        /// overwrite it so the refreshed list opens near where the user was.
        /// </summary>
        private int pageNumberOnRequery;

        // Asynchronous operation trackers; searching for profiles.
        private SearchForProfilesDelegate searchForProfilesDelegate;
        private AsyncCallback searchForProfilesCallback;
        private IAsyncResult searchForProfilesAsyncResult;

        // The view that is presented by this instance.
        private IOpenProfileView view;

        // For tracking whether this instance has been disposed of.
        private bool isDisposed;

        // This is the profile selected by the user in the opened profile view.
        private IProfile selectedProfile;

        // Tracks user preferences for the maximum number of profiles listed per page, and the profile type
        // displayed in the opened profile view, as reported by the opened profile view.
        private ProfileDisplayQuantityType profileDisplayQuantityType;
        private ProfileType profileSearchType;

        #endregion

        #region Constructor and destructor

        // The parameterless constructor.
        public OpenProfileViewPresenter()
        {
            // Instantiate starting values.
            this.selectedProfile = null;

            // Get the delegates.
            this.searchForProfilesDelegate = new SearchForProfilesDelegate(this.SearchForProfiles);
            // Created once, so every BeginInvoke reuses the same delegate and the same completion
            // callback.
            this.searchForProfilesCallback = new AsyncCallback(this.SearchForProfilesAsyncCallback);

            // Instantiate the profile search criterion.
            this.searchCriterion = DatabaseLoadManager.Instance.GetNewProfileCriterion();

            // Init values.
            this.isSearchInProgress = false;
            this.needToSearchAgain = false;
            this.pageNumberOnRequery = 0;

            // Init user-preference holders to be different from default user-preference holders.
            this.profileSearchType = ProfileType.Ideal;
            // These are the values the form receives if no preference has been stored before the
            // first ShowOpenProfileView.
            this.profileDisplayQuantityType = ProfileDisplayQuantityType.NotSet;
        }

        // This destructor is solely for maintenance purposes. Better performance
        // will be had by disposing of this instance in a timely manner.
        ~OpenProfileViewPresenter()
        {
            // The view belongs to its UI thread, so it is let go here without being disposed.
            this.view = null;
            this.Dispose();
        }

        // Dispose of the view presented by this instance.
        public void Dispose()
        {
            // Only a view that still exists and has not been released by an earlier call is
            // unsubscribed and disposed.
            if ((!this.isDisposed) && (null != this.view))
            {
                this.DisposeView();
            }

            this.isDisposed = true;
            // Stops the finalizer from running Dispose again after it has been called directly.
            GC.SuppressFinalize(this);
        }

        // This function helps to avoid an accessed-on-null condition during re-entrant code.
        private void DisposeView()
        {
            // Removing a newly built delegate works because delegates to the same method on the
            // same instance compare equal; unsubscribing first keeps events raised while the form
            // is disposed from reaching this presenter.
            this.view.ViewClosed -= new Int32Delegate(this.OnViewClosed);
            this.view.DeleteProfile -= new Int32Delegate(this.OnDeleteProfile);
            this.view.CopyProfile -= new Int32Delegate(this.OnCopyProfile);
            this.view.FindProfiles -= new BoolDelegate(this.OnFindProfiles);

            this.view.Dispose();
            // A search still running then finds no view to fill.
            this.view = null;
        }

        #endregion

        #region Properties

        // Property getter for the user's selected profile.
        public IProfile SelectedProfile
        {
            get
            {
                return this.selectedProfile;
            }
        }

        // Settable property for the maximum number of profiles to list per page
        // in the opened profile view.
        public ProfileDisplayQuantityType ProfileDisplayQuantityType
        {
            get
            {
                return this.profileDisplayQuantityType;
            }
            set
            {
                if (value != this.profileDisplayQuantityType)
                {
                    this.profileDisplayQuantityType = value;
                }
            }
        }

        // Settable property for the profile type to display in the opened profile view.
        public ProfileType ProfileSearchType
        {
            get
            {
                return this.profileSearchType;
            }
            set
            {
                if (value != this.profileSearchType)
                {
                    this.profileSearchType = value;
                }
            }
        }

        #endregion
        
        #region Functions for the view
        
        // Show an open profile view.
        public IView ShowOpenProfileView()
        {
            // Each call builds a new form, and the rest of the class always works on the latest
            // one held here.
            this.view = new OpenProfileView();

            // Set flags.
            this.view.UseSharedProfiles = (DatabaseConnectionMode.Local != DatabaseConnectionManager.Instance.ConnectionMode);
            this.view.UseProfileSearchIdentifier = CollectionManager.Instance.Parameters.ShouldUseProfileSearchIdentifier;
            this.view.CanEditSharedProfiles = GlobalData.Instance.CanCreateAndEditSharedProfiles;

            // Update preferences.
            this.view.ProfileDisplayQuantityType = this.profileDisplayQuantityType;
            // With a local database connection shared profiles are off, so the form is always
            // given Ideal; otherwise the stored preference is used.
            this.view.ProfileSearchType = (this.view.UseSharedProfiles ? this.profileSearchType : ProfileType.Ideal);

            // Subscribe to events.
            this.view.ViewClosed += new Int32Delegate(this.OnViewClosed);
            this.view.DeleteProfile += new Int32Delegate(this.OnDeleteProfile);
            this.view.CopyProfile += new Int32Delegate(this.OnCopyProfile);
            this.view.FindProfiles += new BoolDelegate(this.OnFindProfiles);

            // Populate the dropdowns.
            this.LoadMaterials();
            // The dropdowns must be loaded before the first search, because
            // FindProfilesAtPageNumber maps the form's selected indexes through materialList and
            // categoryList.
            this.LoadCategories();

            // Start the search, and assign results.
            this.FindProfilesAtPageNumber(true, 0);

            // Returns as soon as the search has started; the profile list is filled later, when
            // the background search completes.
            return this.view;
        }

        // Close the active open profile view.
        public void CloseView()
        {
            if (null != this.view)
            {
                // Unhooks, disposes and lets go of the form; unlike the close path through
                // OnViewClosed, no preferences are copied back.
                this.DisposeView();
            }
        }

        // This function alerts the presenter to requery after a profile deletion, in case
        // the user's search culminates in a page with no profiles to display.
        public void ProfileDeleted()
        {
            if (null != this.view)
            {
                // Reruns the full query at the page chosen in OnDeleteProfile, so the list shows
                // the result of the deletion.
                this.FindProfilesAtPageNumber(true, this.pageNumberOnRequery);
            }
        }

        // This function regenerates the search results using the current search parameters, so that
        // units properties will be updated to use the current units system.
        public void ForceRequery()
        {
            if (null != this.view)
            {
                // Reuses the stored page number rather than going back to page zero.
                this.FindProfilesAtPageNumber(true, this.pageNumberOnRequery);
            }
        }

        public void EnableThumbnails(bool isEnabled)
        {
            if (null != this.view)
            {
                this.view.EnableThumbnails(isEnabled);
            }
        }

        #endregion

        #region Private event-response functions for open profile view
        
        // Respond to the close request for the open profile view.
        private void OnViewClosed(int selectedProfileIndex)
        {
            // Copy user preferences from the closing view.
            if (null != this.view)
            {
                // Preferences are read before DisposeView while the form still exists, so the next
                // form shown starts with them.
                this.profileDisplayQuantityType = this.view.ProfileDisplayQuantityType;
                this.profileSearchType = this.view.ProfileSearchType;

                // Reset the view.
                this.DisposeView();
            }

            // Grab the profile, and close.
            if (-1 != selectedProfileIndex)
            {
                // The index is a position in the page shown, not in the full result list; for
                // example, index 2 on zero-based page 1 with 25 rows per page is result 27 of
                // currentSearchResults.
                this.selectedProfile = this.currentPageOfProfiles[selectedProfileIndex];
            }
            else
            {
                this.selectedProfile = null;
            }

            // Alert the owner presenter.
            this.Fire_ViewClosed((null != this.selectedProfile));
        }

        // Start the process query for profiles based on information current in the view.
        private void OnFindProfiles(bool needToRequery)
        {
            // While a search runs, a requery request is only flagged, to be picked up in
            // ReloadViewWithSearchResults, and a paging-only request is dropped.
            if (this.isSearchInProgress)
            {
                if (needToRequery)
                {
                    // Try to search again.
                    this.needToSearchAgain = true;
                }
            }
            else
            {
                // Page zero is passed; for a paging-only request FindProfilesAtPageNumber ignores
                // it and uses the form's current page instead.
                this.FindProfilesAtPageNumber(needToRequery, 0);
            }
        }

        // Alert the owner presenter to the user's request to delete the specified profile.
        private void OnDeleteProfile(int selectedProfileIndex)
        {
            // Double-check the range of the passed value, and if all is well, delete the selected profile.
            if ((-1 != selectedProfileIndex) && (null != this.DeleteProfile))
            {
                // Try to avoid showing empty results sets.
                this.pageNumberOnRequery = ((0 == selectedProfileIndex) && (1 == this.currentPageOfProfiles.Count)
                        ? Math.Max(view.CurrentAndTotalPages.First - 1, 0)
                        : view.CurrentAndTotalPages.First);

                // The page to return to was stored just above. Deleting the only profile on a page
                // steps back one page, for example from page 3 to page 2, but never below page 0;
                // any other deletion keeps the current page for the requery in ProfileDeleted.
                this.DeleteProfile(this.currentPageOfProfiles[selectedProfileIndex]);
            }
        }
        
        // Alert the owner presenter to the user's request to copy the specified profile.
        private void OnCopyProfile(int selectedProfileIndex)
        {
            // Double-check the range of the passed value, and if all is well, copy the selected profile.
            if ((-1 != selectedProfileIndex) && (null != this.CopyProfile))
            {
                // Keeps the current page, so a later requery through ProfileDeleted or
                // ForceRequery reopens it.
                this.pageNumberOnRequery = view.CurrentAndTotalPages.First;

                this.CopyProfile(this.currentPageOfProfiles[selectedProfileIndex]);
            }
        }
        
        // Fire ViewClosed.
        private void Fire_ViewClosed(bool loadProfile)
        {
            if (null != this.ViewClosed)
            {
                // The argument is true only when a profile was picked, which tells the owner
                // whether there is a profile to load.
                this.ViewClosed(loadProfile);
            }
        }

        #endregion

        #region Private other functions
        
        // Preload the list of materials.
        private void LoadMaterials()
        {
            // Clear any old data.
            this.materialList.Clear();

            // Add materials, excluding "Undefined".
            foreach (MaterialType materialType in Enum.GetValues(typeof(MaterialType)))
            {
                // Undefined is left out because FindProfilesAtPageNumber uses it to mean no
                // material chosen, and list positions must match the form's material indexes.
                if (MaterialType.Undefined == materialType)
                {
                    continue;
                }

                // The enum name is stored so the selection can be turned back into a MaterialType
                // with a case-insensitive Enum.Parse.
                this.materialList.Add(materialType.ToString());
            }

            // Update the view.
            if (null != this.view)
            {
                this.view.LoadMaterials(this.materialList);
            }
        }

        // Preload the list of categories and subcategories.
        public void LoadCategories()
        {
            // Clear any old data.
            this.categoryList.Clear();

            // Add category-subcategory pairs.
            string currentCategory = String.Empty;
            IList<string> currentSubCategoryList;
            // Categories keep the collection's order, so the form's category index maps straight
            // back to this list.
            foreach (IProfileCategory profileCategory in CollectionManager.Instance.Categories)
            {
                currentCategory = profileCategory.Name;

                // Cycle thru subcategories.
                currentSubCategoryList = new List<string>();
                foreach (IProfileSubCategory profileSubCategory in profileCategory.SubCategories)
                {
                    currentSubCategoryList.Add(profileSubCategory.Name);
                }

                // Add the pair.
                this.categoryList.Add(new Pair<string, IList<string>>(currentCategory, currentSubCategoryList));
            }

            // Update the view.
            if (null != this.view)
            {
                this.view.LoadCategories(this.categoryList);
            }
        }

        // This function figures the exact set of criteria to use, then starts querying for the matching
        // profiles. The result is a list of profiles that is the size of all the matching profiles, rather
        // than just one page of records, since this list is currently stored in memory. This allows for
        // lightning-fast page turning within the open profile view. Also, it helps to avoid querying
        // the database for a list of profiles, and the paging of that list, in a single function.
        // 
        // Note that this activity is done in background, asynchronously.
        private void FindProfilesAtPageNumber(bool needToRequery, int pageOnRequery)
        {
            // Stored first, so both the completion callback and a queued rerun show this page.
            this.pageNumberOnRequery = pageOnRequery;

            // For a requery, each dropdown with nothing selected (index -1) becomes an empty
            // string or MaterialType.Undefined in the criterion. The subcategory index is looked
            // up inside the selected category's own list, and the criterion's ID is reset to -1 on
            // every query.
            if (needToRequery)
            {
                // A search already running reads the criterion, so this request is queued as a rerun.
                if (this.isSearchInProgress)
                {
                    this.needToSearchAgain = true;
                    return;
                }

                // Query criteria.
                this.searchCriterion.NameOrDescription = this.view.SearchText;

                // -1 index means nothing was selected.
                this.searchCriterion.Category = (-1 == this.view.SelectedCategoryIndex
                        ? String.Empty
                        : this.categoryList[this.view.SelectedCategoryIndex].First);

                // Similarly.
                this.searchCriterion.SubCategory = (-1 == this.view.SelectedSubCategoryIndex
                        ? String.Empty
                        : this.categoryList[this.view.SelectedCategoryIndex].Second[this.view.SelectedSubCategoryIndex]);

                // Again.
                this.searchCriterion.MaterialType = (-1 == this.view.SelectedMaterialIndex
                        ? MaterialType.Undefined
                        : (MaterialType)Enum.Parse(typeof(MaterialType), this.materialList[this.view.SelectedMaterialIndex], true));

                // And again.
                this.searchCriterion.ProfileType = this.view.ProfileSearchType;
                this.searchCriterion.ForceSearchOnProfileType = true;

                // Reset.
                this.searchCriterion.ID = -1;

                // Start the async search operation.
                if (null != this.searchForProfilesDelegate)
                {
                    // The flag is set before BeginInvoke, so a find request that arrives at once
                    // is queued instead of starting a second search; ReloadViewWithSearchResults
                    // clears it.
                    this.isSearchInProgress = true;
                    // BeginInvoke runs SearchForProfiles on a thread-pool thread and calls
                    // SearchForProfilesAsyncCallback on that thread when the search finishes.
                    this.searchForProfilesAsyncResult = this.searchForProfilesDelegate.BeginInvoke(this.searchCriterion, this.searchForProfilesCallback, null);
                }
            }
            else
            {
                // Use current search results to populate the dropdown.
                this.ReloadViewWithSearchResults(this.view.CurrentAndTotalPages.First, (int)this.view.ProfileDisplayQuantityType);
            }
        }

        // This is the delegate function used to query for profiles matching the comprehensively assembled
        // profile search criterion.
        private void SearchForProfiles(IProfileQueryCriterion criterion)
        {
            this.currentSearchResults.Clear();
            // Runs on the background thread; the shared result list is swapped here, and the
            // callback reads it afterwards to build the page.
            this.currentSearchResults = DatabaseLoadManager.Instance.GetProfilesByCriterion(criterion) ?? new List<IProfile>();
        }

        // Callback for the asynchronous search, which refreshes the dropdown.
        private void SearchForProfilesAsyncCallback(IAsyncResult asyncResult)
        {
            try
            {
                this.searchForProfilesDelegate.EndInvoke(asyncResult);
            }
            catch (Exception exception)
            {
                // A failed search is reported and shown as an empty result list.
                System.Diagnostics.Trace.TraceError(exception.ToString());
                this.currentSearchResults = new List<IProfile>();
            }

            // If the form is gone, the page is not rebuilt; the search is marked finished and
            // no queued rerun starts.
            if ((null != this.view) && (null != this.currentSearchResults))
            {
                // Uses the page stored when the search started, and takes the form's page-size
                // enum value as the number of rows per page.
                this.ReloadViewWithSearchResults(this.pageNumberOnRequery, (int)this.view.ProfileDisplayQuantityType);
            }
            else
            {
                this.isSearchInProgress = false;
            }
        }

        // This function prepares a collection of profiles for display in the open profile dropdown.
        // Again, it is prepared in finite size => a page-by-page subset of all results available.
        private void ReloadViewWithSearchResults(int pageNumber, int pageSize)
        {
            // Worked example: page 2 with 25 rows per page and 60 results gives fromIndex 50 and
            // toIndex min(75, 60) = 60, so 10 profiles; page 3 gives 75 and 60, so the page stays
            // empty while the total count still reaches the form.
            this.currentPageOfProfiles.Clear();

            // Page size => first index.
            int fromIndex = (pageNumber * pageSize);

            // Last = 0-base, last index in this set = first + page size - 1, so use
            // the profile collection's count of records for the last limit.
            int toIndex = System.Math.Min(fromIndex + pageSize, this.currentSearchResults.Count);

            // Collect just the needed subset.
            if (fromIndex < toIndex)
            {
                for (int index = fromIndex; index < toIndex; index++)
                {
                    this.currentPageOfProfiles.Add(this.currentSearchResults[index]);
                }
            }

            // Load the dropdown with the selected profiles.
            this.view.LoadProfiles(this.currentPageOfProfiles, pageNumber, this.currentSearchResults.Count);

            // Reset this flag.
            this.isSearchInProgress = false;

            // Possibly try another search, in case the criteria changed during query execution.
            if (this.needToSearchAgain)
            {
                // Cleared before FindProfilesAtPageNumber sets isSearchInProgress again, so only
                // one rerun starts, and the chain stops when no request arrived during a search.
                this.needToSearchAgain = false;
                this.FindProfilesAtPageNumber(true, this.pageNumberOnRequery);
            }
        }

        #endregion
    }
}
