/*
 * Presents a paged list of jobs that the user can filter, sort and search, and from which they can
 * load a job, open its notes or its confirmation summary, or close the view. Each input change
 * writes the filter, sort field, direction or search text onto JobLibraryViewManager and then
 * calls GetJobs, which asks the manager for one page of currentPageSize jobs. The public
 * DrawThumbnails and ToggleProgress methods show the results and the progress state. While the
 * manager reports a search in progress, new requests are only flagged, and CheckForNewSearch
 * replays them later. Handlers are attached on Load, after construction has stored the manager,
 * and detached again in CleanupControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using EvraTra.Common;

using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Controls;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views {

    /// <summary>
    /// Summary
    /// </summary>
    internal class JobLibraryView : PortedViewBase {

        #region Instance Variables

        // Delegates

        /// <summary>
        ///  
        /// </summary>
        public event BoolDelegate ViewClosed;

        /// <summary>
        ///  
        /// </summary>
        public event EmptyDelegate JobNoteButtonClicked;

        ///////////////////////////////////////////////////////////////////////

        // Managers 

        private JobLibraryViewManager manager;

        ///////////////////////////////////////////////////////////////////////

        // Booleans

        private bool newSearchWaiting;
        /// <summary>
        /// Tracks whether the on-screen keyboard is shown. Apart from its initial false, only
        /// ToggleKeyboardVisible flips it, and that method also sets the keyboard's Visible flag
        /// and the button image. Changing this flag anywhere else would leave those two out of
        /// step.
        /// </summary>
        private bool isKeyboardVisible;
        /// <summary>
        /// True while the notes button should flash for unread notes. Each place that sets it also
        /// starts noteFlashingTimer, and each place that clears it also stops the timer, so the
        /// flag and the timer run together.
        /// </summary>
        private bool isNoteFlashing;
        /// <summary>
        /// Current phase of the flash. OnFlashNoteTimerElapsed flips it on every tick, and
        /// UpdateNoteButton paints the button red only when this and isNoteFlashing are both true.
        /// It is reset to false whenever flashing stops, so the next flash starts from the off
        /// phase.
        /// </summary>
        private bool isFlashOn;

        ///////////////////////////////////////////////////////////////////////

        // Numericals

        private int currentPageIndex;
        /// <summary>
        /// Number of jobs requested per page. It is set to 6 in InitializeInstanceVariables, and
        /// GetJobs sends it to the manager together with the zero-based currentPageIndex, so index
        /// 2 asks for the third page of up to six jobs.
        /// </summary>
        private int currentPageSize;

        ///////////////////////////////////////////////////////////////////////

        // Timer

        private System.Timers.Timer searchDelayTimer;
        /// <summary>
        /// Drives the red flashing of the notes button. It is given a SynchronizingObject in
        /// InitializeInstanceVariables, so its ticks run on the thread that owns this control.
        /// </summary>
        private System.Timers.Timer noteFlashingTimer;

        ///////////////////////////////////////////////////////////////////////

        // Custom Controls

        private DRADEREXPictureBox48 closeViewPictureBox;

        //
        private bool isDisposed;

        //
        private System.ComponentModel.IContainer components;

        ///////////////////////////////////////////////////////////////////////

        // Designer Controls

        private GroupBox jobLibraryGroupBox;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel selectionTableLayoutPanel;
        private Button keyboardButton;
        private TableLayoutPanel rightTableLayoutPanel;
        private GroupBox selectedJobGroupBox;
        /// <summary>
        /// Shows the current page of jobs as thumbnails. It reports selection and double clicks
        /// back to this view, and it exposes TotalPages, which the page label and the paging
        /// buttons read.
        /// </summary>
        private JobThumbnailDisplay jobThumbnailDisplay;
        private Label totalJobsLabel;
        private Button pageUpButton;
        private Button pageDownButton;
        private Label pageLabel;
        /// <summary>
        /// The six read-only detail boxes from here down show the selected job's fields.
        /// UpdateSelectedJobLabels fills all of them together, or blanks all of them together.
        /// </summary>
        private TextBox materialTypeDetailTextBox;
        private TextBox materialThicknessDetailTextBox;
        private TextBox confirmedDetailTextBox;
        private TextBox dueDateDetailTextBox;
        private TextBox unconfirmedDetailTextBox;
        private TextBox quantityDetailTextBox;
        private Button loadButton;
        private Button viewSummaryButton;
        private Panel mainDisplayPanel;
        /// <summary>
        /// On-screen keyboard docked to the bottom of the display panel. It starts hidden and is
        /// shown or hidden only through ToggleKeyboardVisible.
        /// </summary>
        private DRADEREXKeyboard draderexKeyboard;
        private Button viewNotesButton;
        private ComboBox showJobsComboBox;
        private ComboBox searchComboBox;
        /// <summary>
        /// Disabled while the search field is All. Each change to its text is written to the
        /// manager and restarts the search from page one.
        /// </summary>
        private TextBox searchTextBox;
        private ComboBox sortComboBox;
        private TableLayoutPanel sortDescendingTableLayoutPanel;
        /// <summary>
        /// Shows a checkmark image when the sort is descending and no image when it is ascending.
        /// It holds no other state.
        /// </summary>
        private PictureBox sortDescendingPictureBox;
        private Label sortDescendingLabel;
        private GroupBox searchGroupBox;
        private GroupBox sortGroupBox;
        private GroupBox showJobsGroupBox;
        private Label unconfirmedTextLabel;
        private Label confirmedTextLabel;
        private Label quantityTextLabel;
        private Label dueDateTextLabel;
        private Label materialThicknessTextLabel;
        private Label materialTypeTextLabel;

        #endregion

        #region Instance Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public JobLibraryView (JobLibraryViewManager manager) {

            //
            InitializeComponent();
            // Both initializers run before the manager is stored below.
            // InitializeInstanceVariables sets manager to null, so storing the manager before this
            // call would lose it.
            InitializeInstanceVariables();
            InitializeUI();

            //
            this.manager = manager;
            // Handlers are attached only when Load fires. This means the SelectedIndex assignments
            // made in InitializeUI never reach handlers that read manager or start a search.
            this.Load += new EventHandler(VJobLibrary_Load);
        }

        #endregion

        #region Initialization Methods

        /// <summary>
        ///  
        /// </summary>
        protected override void InitializeInstanceVariables () {

            //
            base.InitializeInstanceVariables();

            //
            manager = null;

            //
            newSearchWaiting = false;
            // The keyboard starts hidden, which matches the designer setting of
            // draderexKeyboard.Visible to false.
            isKeyboardVisible = false;

            //
            currentPageIndex = 0;
            // Page size of six. Changing it changes how many jobs each GetJobs call requests, and
            // so the number of pages the display reports.
            currentPageSize = 6;

            // Create a timer with a half second interval.
            searchDelayTimer = new System.Timers.Timer(500);
            // Created stopped. When it elapses, searchDelayTimer_Elapsed stops it again before
            // searching, so each start produces one search half a second later rather than a
            // search every 500 ms.
            searchDelayTimer.Enabled = false;
            searchDelayTimer.Elapsed += new ElapsedEventHandler(searchDelayTimer_Elapsed);

            //
            isNoteFlashing = false;
            // Flashing starts off. It begins only when a selected job has unread notes, or when
            // the notes dialog closes while the selected job still has some.
            isFlashOn = false;
            // Ticks every 500 ms. Each tick flips isFlashOn, so the button spends half a second
            // red and half a second in its normal colour, a one-second cycle.
            noteFlashingTimer = new System.Timers.Timer(500);
            // With SynchronizingObject set, System.Timers.Timer raises Elapsed through this
            // control's invoke mechanism. OnFlashNoteTimerElapsed can therefore change
            // viewNotesButton directly on the UI thread.
            noteFlashingTimer.SynchronizingObject = this;
            noteFlashingTimer.Elapsed += new ElapsedEventHandler(OnFlashNoteTimerElapsed);
        }

        /// <summary>
        ///  
        /// </summary>
        protected override void InitializeUI () {
            
            //
            DoubleBuffered = true;
            // Double buffering, together with AllPaintingInWmPaint and UserPaint, paints the
            // control in one pass into an off-screen buffer. This reduces flicker when the
            // thumbnails are hidden, rebuilt and shown again. ResizeRedraw repaints the whole
            // control on every resize.
            ResizeRedraw = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // Setup Keyboard
            keyboardButton.Text = string.Empty;
            // The keyboard button shows only an image. Its designer text is cleared above, and the
            // KeyboardUp picture marks the hidden state; ToggleKeyboardVisible swaps this picture.
            keyboardButton.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.ArrowImage, "KeyboardUp");

            // Setup Page Controls
            pageUpButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.NavigationImage, "ArrowUp_64");
            pageDownButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.NavigationImage, "ArrowDown_64");

            // Initialize Show Jobs
            showJobsComboBox.Items.Clear();
            // The order of these items matters. showJobsComboBox_SelectedIndexChanged casts
            // SelectedIndex straight to JobFilterType, so item N selects the filter whose
            // underlying value is N. Keep this list aligned with that enum.
            showJobsComboBox.Items.Add(FormResource.All);
            showJobsComboBox.Items.Add(FormResource.NotCompleted);
            showJobsComboBox.Items.Add(FormResource.Completed);
            showJobsComboBox.Items.Add(FormResource.NotStarted);
            showJobsComboBox.Items.Add(FormResource.Started);
            showJobsComboBox.Items.Add(FormResource.UnconfirmedCompletions);
            showJobsComboBox.Items.Add(FormResource.DueToday);

            // Initialize Sort Jobs
            sortComboBox.Items.Clear();
            // The sort handlers use (JobFieldType)SelectedIndex + 1. Item 0 therefore selects the
            // field with underlying value 1, and the last item, at index 10, selects value 11.
            // Keep this list aligned with that enum, offset by one.
            sortComboBox.Items.Add(FormResource.JobIdentifier);
            sortComboBox.Items.Add(FormResource.QuantityRemaining);
            sortComboBox.Items.Add(FormResource.ProfileName);
            sortComboBox.Items.Add(FormResource.DueDate);
            sortComboBox.Items.Add(FormResource.Order);
            sortComboBox.Items.Add(FormResource.ProductCode);
            sortComboBox.Items.Add(FormResource.CustomerName);
            sortComboBox.Items.Add(FormResource.MaterialType);
            sortComboBox.Items.Add(FormResource.MaterialThickness);
            sortComboBox.Items.Add(FormResource.MaterialLength);
            sortComboBox.Items.Add(FormResource.MaterialColor);

            // Initialize Search Jobs
            searchComboBox.Items.Clear();
            // Search items are cast straight to JobSearchType. Index 0 is also the case that
            // disables the text box in searchComboBox_SelectedIndexChanged, and it is paired with
            // JobSearchType.All when the filter changes, so All must stay first.
            searchComboBox.Items.Add(FormResource.All);
            searchComboBox.Items.Add(FormResource.JobIdentifier);
            searchComboBox.Items.Add(FormResource.ProfileName);
            searchComboBox.Items.Add(FormResource.Order);
            searchComboBox.Items.Add(FormResource.ProductCode);
            searchComboBox.Items.Add(FormResource.CustomerName);
            searchComboBox.Items.Add(FormResource.MaterialType);
            searchComboBox.Items.Add(FormResource.MaterialThickness);
            searchComboBox.Items.Add(FormResource.MaterialLength);
            searchComboBox.Items.Add(FormResource.MaterialColor);



            // The close image is built here rather than in InitializeComponent. It is added
            // directly to the group box, outside the table layout, so that it can sit over the
            // group box's top-right corner; its Click is wired in RegisterUIEvents.
            closeViewPictureBox = new DRADEREXPictureBox48();

            closeViewPictureBox.Margin = new Padding(0);
            closeViewPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.ButtonImage, "CloseWindow_48");
            // X is the group box width minus the picture width, which puts the picture flush
            // against the right edge. Y of -3 lifts it three pixels above the group box's top.
            // VJobLibrary_Resize repeats this calculation because the docked group box changes
            // width with the view.
            closeViewPictureBox.Location = new Point(jobLibraryGroupBox.Width - closeViewPictureBox.Width, -3);
            closeViewPictureBox.BringToFront();
            this.jobLibraryGroupBox.Controls.Add(this.closeViewPictureBox);



            // Initialize Page Label
            pageLabel.Text = string.Empty;

            // Initialize Total Jobs Label
            totalJobsLabel.Text = string.Empty;

            // Set Indices
            showJobsComboBox.SelectedIndex = 0;
            // These selections run before RegisterUIEvents attaches any handler, so none of them
            // starts a search. InitializeOnLoad runs the first query.
            sortComboBox.SelectedIndex = 0;
            searchComboBox.SelectedIndex = 0;

            //
            searchTextBox.Enabled = false;
            // Actions that need a selected job start disabled. UpdateSelectedJobLabels enables
            // them once a job is selected, depending on that job's state.
            viewNotesButton.Enabled = false;
            viewSummaryButton.Enabled = false;
            loadButton.Enabled = false;
        }

        /// <summary>
        ///  
        /// </summary>
        protected override void RegisterUIEvents () {

            //
            base.RegisterUIEvents();

            //
            this.Resize += new EventHandler(VJobLibrary_Resize);

            //
            jobThumbnailDisplay.JobSelectionChanged += new JobLoadedDelegate(jobThumbnailDisplay_JobSelectionChanged);
            // A selection change only stores the job and fills the detail area. A double click may
            // also load the job and close the view.
            jobThumbnailDisplay.JobDoubleClicked += new JobLoadedDelegate(jobThumbnailDisplay_JobDoubleClicked);

            //
            showJobsComboBox.SelectedIndexChanged += new EventHandler(showJobsComboBox_SelectedIndexChanged);

            //
            searchComboBox.SelectedIndexChanged += new EventHandler(searchComboBox_SelectedIndexChanged);
            // Every keystroke in the search box writes the text to the manager and triggers a
            // fresh search from page one.
            searchTextBox.TextChanged += new EventHandler(searchTextBox_TextChanged);

            //
            sortComboBox.SelectedIndexChanged += new EventHandler(sortComboBox_SelectedIndexChanged);
            // Clicking the panel, the picture box or the label all toggle the sort direction, so
            // all three share sortType_Click.
            sortDescendingTableLayoutPanel.Click += new EventHandler(sortType_Click);
            sortDescendingPictureBox.Click += new EventHandler(sortType_Click);
            sortDescendingLabel.Click += new EventHandler(sortType_Click);

            //
            viewSummaryButton.Click += new EventHandler(viewConfirmationsButton_Click);

            //
            viewNotesButton.Click += new EventHandler(viewNotesButton_Click);

            //
            loadButton.Click += new EventHandler(loadButton_Click);

            //
            keyboardButton.Click += new EventHandler(keyboardButton_Click);

            //
            pageUpButton.Click += new EventHandler(pageUpButton_Click);
            // The paging buttons move currentPageIndex by one and fetch that page without
            // re-querying.
            pageDownButton.Click += new EventHandler(pageDownButton_Click);

            //
            closeViewPictureBox.Click += new EventHandler(OnCloseView);
        }

        /// <summary>
        ///  
        /// </summary>
        protected override void InitializeOnLoad () {

            //
            GetJobs (true);

            //
            UpdateNoteButton();
        }

        /// <summary>
        ///  
        /// </summary>
        protected override void TranslateUIText () {

            //
            base.TranslateUIText();

            //
            jobLibraryGroupBox.Text = FormResource.JobLibrary;

            //
            showJobsGroupBox.Text = FormResource.ShowJobs;
            // Group titles and button captions come from FormResource. This replaces the fixed
            // English text set in InitializeComponent, and it runs on Load after the first query
            // has been requested.
            sortGroupBox.Text = FormResource.SortBy;
            searchGroupBox.Text = FormResource.Search;
            sortDescendingLabel.Text = FormResource.SortDescending;
            viewNotesButton.Text = FormResource.Notes;
            viewSummaryButton.Text = FormResource.ConfirmationSummary;
            loadButton.Text = FormResource.LoadJob;

            //
            selectedJobGroupBox.Text = FormResource.SelectedJob;
            materialTypeTextLabel.Text = FormResource.MaterialType;
            materialThicknessTextLabel.Text = FormResource.MaterialThickness;
            dueDateTextLabel.Text = FormResource.DueDate;
            quantityTextLabel.Text = FormResource.Quantity;
            confirmedTextLabel.Text = FormResource.ConfirmedCompleted;
            unconfirmedTextLabel.Text = FormResource.UnconfirmedCompleted;
        }

        #endregion

        #region Destructor & Dipose Methods

        /// <summary>
        /// Destructor for JobLibraryView
        /// </summary>
        ~JobLibraryView () {

            //
            Dispose (false);
        }

        /// <summary>
        /// Dispose of the controls.
        /// </summary>
        protected override void CleanupControls() {

            //
            base.CleanupControls();

            //
            this.Visible = false;
            // The view is hidden and its layout suspended first, so that it neither repaints nor
            // lays out while its children are disposed below.
            this.SuspendLayout();

            // Unregister UI Events
            UnregisterUIEvents();

            // Stop and release the timers
            searchDelayTimer.Dispose();
            // Disposing a System.Timers.Timer also stops it, so no new search or flash ticks start
            // after this point.
            noteFlashingTimer.Dispose();

            //
            if (draderexKeyboard != null) {
                // The keyboard and the thumbnail display are disposed explicitly, and each call is
                // guarded against a null field.
                draderexKeyboard.Dispose();
            }

            if (jobThumbnailDisplay != null) {
                jobThumbnailDisplay.Dispose();
            }

            if (closeViewPictureBox.Image != null) {
                // The close image is disposed here together with the picture box that shows it.
                closeViewPictureBox.Image.Dispose();
            }

            //
            if (closeViewPictureBox != null) {
                closeViewPictureBox.Dispose();
            }
        }

        /// <summary>
        ///  
        /// </summary>
        protected override void UnregisterUIEvents () {

            //
            jobThumbnailDisplay.JobSelectionChanged -= new JobLoadedDelegate(jobThumbnailDisplay_JobSelectionChanged);
            // Removing a fresh delegate works because delegates compare equal when they point to
            // the same method on the same object. Each line here mirrors one line in
            // RegisterUIEvents, and the two lists must be kept in step.
            jobThumbnailDisplay.JobDoubleClicked -= new JobLoadedDelegate(jobThumbnailDisplay_JobDoubleClicked);

            //
            showJobsComboBox.SelectedIndexChanged -= new EventHandler(showJobsComboBox_SelectedIndexChanged);

            //
            searchComboBox.SelectedIndexChanged -= new EventHandler(searchComboBox_SelectedIndexChanged);
            searchTextBox.TextChanged -= new EventHandler(searchTextBox_TextChanged);

            //
            sortComboBox.SelectedIndexChanged -= new EventHandler(sortComboBox_SelectedIndexChanged);
            // All three parts of the sort-direction control are detached, matching the three that
            // were attached.
            sortDescendingTableLayoutPanel.Click -= new EventHandler(sortType_Click);
            sortDescendingPictureBox.Click -= new EventHandler(sortType_Click);
            sortDescendingLabel.Click -= new EventHandler(sortType_Click);

            //
            viewSummaryButton.Click -= new EventHandler(viewConfirmationsButton_Click);

            //
            viewNotesButton.Click -= new EventHandler(viewNotesButton_Click);

            //
            loadButton.Click -= new EventHandler(loadButton_Click);

            //
            keyboardButton.Click -= new EventHandler(keyboardButton_Click);

            //
            pageUpButton.Click -= new EventHandler(pageUpButton_Click);
            pageDownButton.Click -= new EventHandler(pageDownButton_Click);

            //
            closeViewPictureBox.Click -= new EventHandler(OnCloseView);
        }

        #endregion

        #region Public API

        /// <summary>
        ///  
        /// </summary>
        public void CheckForNewSearch () {
            // A search requested while the manager was busy only set newSearchWaiting. The flag is
            // cleared before GetJobs runs, and GetJobs sets it again if the manager is still busy.
            // The replayed search starts at page one.
            if (newSearchWaiting) {
                newSearchWaiting = false;
                GetJobs(true);
            }
            else {
                // When nothing is waiting, focus goes back to the search box.
                searchTextBox.Focus();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="jobList"></param>
        public void DrawThumbnails (IList<IJob> jobList, int totalFoundJobs) {

            //
            jobThumbnailDisplay.Visible = false;

            //
            if (totalFoundJobs == 1) {
                // The thumbnail display stays hidden while the labels are set and
                // InitializeThumbnails rebuilds it. Exactly one job uses the singular wording;
                // every other count, including zero, uses the plural format.
                totalJobsLabel.Text = string.Format(FormResource.JobsFound1Text, System.Environment.NewLine);
            }
            else {
                // For 25 found jobs, the format receives a newline and 25. The page label is then
                // built from currentPageIndex + 1 and the display's TotalPages, so it shows page 1
                // of N after a fresh query.
                totalJobsLabel.Text = string.Format(FormResource.JobsFoundText, System.Environment.NewLine, totalFoundJobs);
            }
            
            //
            jobThumbnailDisplay.InitializeThumbnails(jobList, totalFoundJobs);

            //
            pageLabel.Text = string.Format(FormResource.PageOfPages, System.Environment.NewLine, currentPageIndex + 1, jobThumbnailDisplay.TotalPages);

            //
            jobThumbnailDisplay.Visible = true;
        }

        /// <summary>
        /// 
        /// </summary>
        public void ToggleProgress (bool enabled) {
            
            //
            SuspendLayout();

            // The enabled argument means a search is running. The thumbnails hide and the filter,
            // sort and search groups are disabled while it runs, and they come back when this is
            // called with false.
            jobThumbnailDisplay.Visible = !enabled;

            //
            if (!enabled) {
                // On completion, the paging buttons are recomputed from the display's TotalPages
                // and currentPageIndex.
                SetPagingButtons();
            }
            
            //
            showJobsGroupBox.Enabled = !enabled;
            sortGroupBox.Enabled = !enabled;
            searchGroupBox.Enabled = !enabled;
            
            if (enabled) {
                // While busy, both paging buttons are disabled, because !enabled is false inside
                // this branch.
                pageUpButton.Enabled = !enabled;
                pageDownButton.Enabled = !enabled;
            }

            // Resume the Layout
            ResumeLayout(false);
        }

        /// <summary>
        /// 
        /// </summary>
        public void JobNoteDialogClosed() {

            //
            if (manager.CurrentlySelectedJob.HasUnreadNotesForPathfinder) {
                // Flashing resumes after the notes dialog closes if the selected job still has
                // unread notes. This reads manager.CurrentlySelectedJob directly, so a job must be
                // selected when this method is called.
                isNoteFlashing = true;
                noteFlashingTimer.Start();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void JobConfirmationsDialogClosed () {
            
            // 
            manager.RefreshCurrentPage();
        }

        #endregion

        #region Private Methods

        #region Event Handler Methods

        /// <summary>
        /// Runs when the view loads. Handlers are attached first, then the first search is made and
        /// the note button is reset, then the UI text is translated.
        /// </summary>
        private void VJobLibrary_Load (object sender, EventArgs e) {

            // Register UI Events
            RegisterUIEvents();

            // Process anything on UI initialization load
            InitializeOnLoad();

            //
            TranslateUIText();
        }

        /// <summary>
        /// Keeps the close image pinned to the group box's top-right corner as the docked group box
        /// changes width, using the same formula as InitializeUI. BringToFront keeps the image
        /// above the group box's table layout.
        /// </summary>
        private void VJobLibrary_Resize (object sender, EventArgs e) {

            closeViewPictureBox.Location = new Point(jobLibraryGroupBox.Width - closeViewPictureBox.Width, -3);
            closeViewPictureBox.BringToFront();
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnCloseView (object sender, EventArgs e) {

            // Closing is ignored while a search is running, so the view stays open until the
            // manager has finished.
            if (manager.SearchInProgress) {
                return;
            }

            //
            Fire_ViewClosed(false);
        }

        /// <summary>
        /// 
        /// </summary>
        private void showJobsComboBox_SelectedIndexChanged (Object sender, EventArgs e) {

            //
            manager.CurrentFilterType = (JobFilterType)showJobsComboBox.SelectedIndex;

            //
            sortComboBox.SelectedIndexChanged -= new EventHandler(sortComboBox_SelectedIndexChanged);
            // The sort and search handlers are detached while their controls are reset, because
            // each of them would otherwise call GetJobs. Detaching them keeps this change to a
            // single query, issued at the end.
            searchComboBox.SelectedIndexChanged -= new EventHandler(searchComboBox_SelectedIndexChanged);
            searchTextBox.TextChanged -= new EventHandler(searchTextBox_TextChanged);

            // Sort returns to the first item in ascending order. Clearing the checkmark image
            // keeps the picture in step with IsSortedAscending.
            sortComboBox.SelectedIndex = 0;
            sortDescendingPictureBox.BackgroundImage = null;
            // Index 0 plus one gives the JobFieldType whose underlying value is 1.
            manager.CurrentSortFieldType = (JobFieldType)sortComboBox.SelectedIndex + 1;
            manager.IsSortedAscending = true;

            // Search returns to All with empty text and a disabled box. The manager fields are set
            // directly here, because the text change cannot reach its detached handler.
            searchComboBox.SelectedIndex = 0;
            searchTextBox.Text = string.Empty;
            searchTextBox.Enabled = false;
            manager.CurrentSearchType = JobSearchType.All;
            manager.CurrentSearchText = string.Empty;

            // The handlers removed above are restored, so later user changes are handled as usual.
            sortComboBox.SelectedIndexChanged += new EventHandler(sortComboBox_SelectedIndexChanged);
            searchComboBox.SelectedIndexChanged += new EventHandler(searchComboBox_SelectedIndexChanged);
            searchTextBox.TextChanged += new EventHandler(searchTextBox_TextChanged);

            //
            GetJobs(true);
        }

        /// <summary>
        /// 
        /// </summary>
        private void sortComboBox_SelectedIndexChanged (Object sender, EventArgs e) {

            //
            manager.CurrentSortFieldType = (JobFieldType)sortComboBox.SelectedIndex + 1;

            //
            GetJobs(true);
        }

        /// <summary>
        /// 
        /// </summary>
        private void sortType_Click (object sender, EventArgs e) {

            //
            manager.IsSortedAscending = !manager.IsSortedAscending;
            
            //
            if (manager.IsSortedAscending) {
                // Ascending shows an empty box and descending shows a checkmark, which matches the
                // Sort Descending label beside it.
                sortDescendingPictureBox.BackgroundImage = null;
            }
            else {
                sortDescendingPictureBox.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.NavigationImage, "CheckMark_64");
            }

            //
            GetJobs(true);
        }

        /// <summary>
        /// 
        /// </summary>
        private void searchComboBox_SelectedIndexChanged (Object sender, EventArgs e) {

            //
            manager.CurrentSearchType = (JobSearchType)searchComboBox.SelectedIndex;

            //
            if (searchComboBox.SelectedIndex == 0) {
                // Choosing All clears and disables the text box. Clearing text that was not empty
                // raises TextChanged, and its handler stores the empty text in the manager and
                // searches again.
                searchTextBox.Text = string.Empty;
                searchTextBox.Enabled = false;
            }
            else {
                // A specific field enables the text box and moves focus into it.
                searchTextBox.Enabled = true;
                searchTextBox.Focus();

                //
                if (searchTextBox.Text.Length > 0) {
                    // Existing search text is run again against the newly chosen field. With empty
                    // text, no search is issued here.
                    GetJobs(true);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void searchTextBox_TextChanged (object sender, EventArgs e) {

            //
            manager.CurrentSearchText = searchTextBox.Text;

            //
            GetJobs(true);
        }

        /// <summary>
        /// 
        /// </summary>
        private void viewNotesButton_Click (object sender, EventArgs e) {

            //
            if (manager != null) {
                //
                if (isNoteFlashing) {
                    // Opening the notes stops any flashing and returns the button to its normal
                    // colour before the manager handles the click. JobNoteDialogClosed may start
                    // the flashing again afterwards.
                    noteFlashingTimer.Stop();
                    isNoteFlashing = false;
                    isFlashOn = false;
                    UpdateNoteButton();
                }

                //
                manager.OnJobNoteButtonClicked();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void viewConfirmationsButton_Click (object sender, EventArgs e) {

            //
            manager.OnJobConfirmationsButtonClicked();
        }

        /// <summary>
        /// 
        /// </summary>
        private void loadButton_Click (object sender, EventArgs e) {

            //
            if (manager.CurrentlySelectedJob.IsCompleteButUnconfirmed) {
                 // A job that is complete but not yet confirmed needs a Yes from the user before
                 // it is loaded.
                 string warningMessage = string.Format(MessageResource.JobMayBeCompleted, Environment.NewLine);
                
                bool result = MessageDialogPresenter.ShowYesNoMessageDialog(warningMessage);

                // Answering No leaves the view open and loads nothing.
                if (!result) {
                    return;
                }
            }

            //
            Fire_ViewClosed(true);
        }

        /// <summary>
        /// loads a job and closes the view
        /// </summary>
        private void jobThumbnailDisplay_JobDoubleClicked (object sender, IJob e) {

            //
            if (!e.IsComplete) {
                // Completed jobs are ignored, which matches the load button being disabled for
                // them. A completion that is not yet confirmed needs the same Yes as the load
                // button.
                if (e.IsCompleteButUnconfirmed) {
                    string warningMessage = string.Format(MessageResource.JobMayBeCompleted, Environment.NewLine);

                    if (!MessageDialogPresenter.ShowYesNoMessageDialog(warningMessage)) {
                        return;
                    }
                }

                // Closing with true reports to listeners that a job is to be loaded.
                Fire_ViewClosed(true);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void jobThumbnailDisplay_JobSelectionChanged(object sender, IJob e) {

            // The selection is stored on the manager, which the load, notes and summary actions
            // read. The detail area is then redrawn from that stored job.
            manager.CurrentlySelectedJob = e;
            UpdateSelectedJobLabels(false, manager.CurrentlySelectedJob);
        }

        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 
        /// </summary>
        private void keyboardButton_Click (object sender, EventArgs e) {

            //
            ToggleKeyboardVisible();

            //
            if (isKeyboardVisible) {
                // When the keyboard opens, focus moves to the search box.
                searchTextBox.Focus();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void filterTextBox_Enter (object sender, EventArgs e) {

            //
            if (!isKeyboardVisible) {
                // Entering the filter text box opens the keyboard if it is hidden, but never
                // closes it.
                ToggleKeyboardVisible();
            }
        }

        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 
        /// </summary>
        private void pageUpButton_Click (object sender, EventArgs e) {

            //
            currentPageIndex--;
            
            //
            GetJobs(false);
        }

        /// <summary>
        /// 
        /// </summary>
        private void pageDownButton_Click (object sender, EventArgs e) {

            //
            currentPageIndex++;

            //
            GetJobs(false);
        }

        /// <summary>
        /// 
        /// </summary>
        private void searchDelayTimer_Elapsed (Object sender, ElapsedEventArgs e) {

            //
            searchDelayTimer.Stop();

            //
            GetJobs(true);
        }

        /// <summary>
        /// 
        /// </summary>
        void OnFlashNoteTimerElapsed (Object sender, ElapsedEventArgs e) {

            //
            isFlashOn = !isFlashOn;
            // The button's colour follows the new phase on every tick.
            UpdateNoteButton();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// 
        /// </summary>
        private void GetJobs (bool requery) {

            //
            if (manager.SearchInProgress) {
                // While the manager is busy, the request is only noted and CheckForNewSearch runs
                // it later. Settings the caller already wrote to the manager, such as a new sort
                // field, stay in place, so the replayed search uses the latest values.
                newSearchWaiting = true;
                return;
            }

            //
            UpdateSelectedJobLabels(true, null);

            //
            if (requery) {
                // Every fetch that gets past the busy check first clears the detail area and
                // disables its buttons. A requery then restarts at page one, while paging calls
                // pass false and keep the index that the paging buttons set.
                currentPageIndex = 0;
            }

            //
            manager.GetJobsFromSearch(currentPageIndex, currentPageSize, requery);
        }

        /// <summary>
        /// 
        /// </summary>
        private void ToggleKeyboardVisible () {

            //
            isKeyboardVisible = !isKeyboardVisible;

            //
            if (isKeyboardVisible) {
                // Showing the keyboard swaps the button image to KeyboardDown. Hiding it restores
                // KeyboardUp, the image first set in InitializeUI.
                draderexKeyboard.Visible = true;
                keyboardButton.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.ArrowImage, "KeyboardDown");
            }
            else {
                draderexKeyboard.Visible = false;
                keyboardButton.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.EvraTra, ImageFactory.ImageCategory.ArrowImage, "KeyboardUp");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetPagingButtons () {

            //
            if (jobThumbnailDisplay.TotalPages == 0) {
                // With no pages, both paging buttons are disabled and the page label is hidden.
                pageUpButton.Enabled = false;
                pageDownButton.Enabled = false;
                pageLabel.Visible = false;
            }
            else {
                // Example with TotalPages 3: at index 0 only page down is enabled, at index 1 both
                // buttons are enabled, and at index 2 only page up is. With TotalPages 1, index 0
                // disables both.
                pageUpButton.Enabled = (currentPageIndex == 0) ? false : true;
                pageDownButton.Enabled = ((currentPageIndex + 1) == jobThumbnailDisplay.TotalPages) ? false : true;
                pageLabel.Visible = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateSelectedJobLabels (bool clear, IJob e) {

            //
            if (isNoteFlashing) {
                // Any flashing left from the previous selection is stopped, and the button returns
                // to its normal colour before the new job is shown.
                noteFlashingTimer.Stop();
                isNoteFlashing = false;
                isFlashOn = false;
                viewNotesButton.BackColor = SystemColors.Control;
            }

            //
            if (e == null) {
                // A null job forces the cleared state, whatever value of clear was passed, so the
                // property reads below never run on null.
                clear = true;
            }

            //
            materialTypeDetailTextBox.Text = clear ? string.Empty : MaterialTypeManager.StringFromMaterialType(e.MaterialType);
            // When clearing, each box is blank. Otherwise each is formatted from the job: the
            // material type through MaterialTypeManager, the thickness through the thickness
            // display format, the due date as a short date, and the counts as plain integers.
            materialThicknessDetailTextBox.Text = clear ? string.Empty : FormatFunctions.ConvertToFormattedString(e.MaterialThickness, NumericTextDisplayFormats.ThicknessFormat, true); ;
            dueDateDetailTextBox.Text = clear ? string.Empty : e.DueDate.ToShortDateString();
            quantityDetailTextBox.Text = clear ? string.Empty : e.Quantity.ToString();
            confirmedDetailTextBox.Text = clear ? string.Empty : e.ConfirmedCompletions.ToString();
            unconfirmedDetailTextBox.Text = clear ? string.Empty : e.UnconfirmedCompletions.ToString();

            //
            if (e == null) {
                // Without a job, none of the three actions is available.
                viewNotesButton.Enabled = false;

                viewSummaryButton.Enabled = false;

                loadButton.Enabled = false;
            }
            else {
                // Completed jobs cannot be loaded.
                loadButton.Enabled = e.IsComplete ? false : true;

                // Notes can be opened only when the job has at least one note.
                viewNotesButton.Enabled = (e.Notes.Count > 0) ? true : false;

                //
                if (e.HasUnreadNotesForPathfinder) {
                    // Unread notes start the flashing again for the new job. Any earlier flashing
                    // was already stopped at the top of this method.
                    isNoteFlashing = true;
                    noteFlashingTimer.Start();
                }

                //
                if ((e.UnconfirmedCompletions != 0) || (e.ConfirmedCompletions != 0)) {
                    // The summary becomes available once the job has any confirmed or unconfirmed
                    // completions. For example, 0 confirmed and 2 unconfirmed enables it, while 0
                    // and 0 disables it.
                    viewSummaryButton.Enabled = true;
                }
                else {
                    viewSummaryButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateNoteButton() {

            // The button is red only during the on phase of an active flash, and otherwise uses
            // the default control colour. A stopped flash therefore ends on the normal colour
            // after this call.
            if ((isFlashOn) && (isNoteFlashing)) {
                viewNotesButton.BackColor = Color.Red;
            }
            else {
                viewNotesButton.BackColor = SystemColors.Control;
            }
        }

        #endregion

        #region Fire Methods

        /// <summary>
        /// 
        /// </summary>
        private void Fire_ViewClosed (bool isJobLoaded) {

            //
            if (ViewClosed != null) {
                // Handlers receive whether a job was chosen for loading. The view then hides
                // itself whether or not anyone is subscribed.
                ViewClosed(isJobLoaded);
            }

            //
            this.Visible = false;
        }

        #endregion

        #endregion

        #region Cleanup Methods

        /// <summary>
        /// Dispose pattern recommended by compiler.
        /// </summary>
        /// <param name="disposing">
        /// Indicator if called from IDisposable.Disposing = true, or the destructor.
        /// </param>
        protected override void Dispose (bool disposing) {

            // Disposal is moved onto the UI thread. When called from another thread, BeginInvoke
            // queues this same method with the same flag and returns at once, so the work happens
            // later on the thread that owns the controls.
            if (this.InvokeRequired) {
                this.BeginInvoke (new DisposeDelegate (this.Dispose), disposing);
            }
            else {
                // isDisposed makes CleanupControls and the container disposal run only once, even
                // if Dispose is called again.
                if (!this.isDisposed) {
                    CleanupControls();

                    // The components container is disposed only on an explicit Dispose. It is
                    // skipped on the finalizer path, where disposing is false.
                    if (disposing && components != null) {
                        components.Dispose();
                    }
                }
                // The flag is set after the first pass, and the base class receives every call,
                // including repeats.
                this.isDisposed = true;

                //
                base.Dispose (disposing);

            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {

            // 
            // Top-Level Components
            // 

            selectionTableLayoutPanel = new TableLayoutPanel();
            // Controls held in fields are created first. The local layout panels that follow need
            // no field because nothing outside this method uses them.
            searchGroupBox = new GroupBox();
            searchComboBox = new ComboBox();
            searchTextBox = new TextBox();
            sortGroupBox = new GroupBox();
            sortComboBox = new ComboBox();
            sortDescendingTableLayoutPanel = new TableLayoutPanel();
            sortDescendingPictureBox = new PictureBox();
            sortDescendingLabel = new Label();
            keyboardButton = new Button();
            showJobsGroupBox = new GroupBox();
            showJobsComboBox = new ComboBox();
            viewNotesButton = new Button();
            loadButton = new Button();
            viewSummaryButton = new Button();
            mainDisplayPanel = new Panel();
            draderexKeyboard = new DRADEREXKeyboard();
            jobThumbnailDisplay = new JobThumbnailDisplay();
            totalJobsLabel = new Label();
            pageLabel = new Label();
            pageUpButton = new Button();
            pageDownButton = new Button();
            confirmedDetailTextBox = new TextBox();
            dueDateDetailTextBox = new TextBox();
            unconfirmedDetailTextBox = new TextBox();
            quantityDetailTextBox = new TextBox();
            materialThicknessDetailTextBox = new TextBox();
            materialTypeDetailTextBox = new TextBox();
            unconfirmedTextLabel = new Label();
            confirmedTextLabel = new Label();
            quantityTextLabel = new Label();
            dueDateTextLabel = new Label();
            materialThicknessTextLabel = new Label();
            materialTypeTextLabel = new Label();
            jobLibraryGroupBox = new GroupBox();
            mainTableLayoutPanel = new TableLayoutPanel();
            rightTableLayoutPanel = new TableLayoutPanel();
            selectedJobGroupBox = new GroupBox();

            // 
            // Local Variables
            // 

            Panel selectionPanel = new Panel();
            TableLayoutPanel searchTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel sortTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel keyboardButtonTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel showJobsTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel jobThumbnailTableLayoutPanel = new TableLayoutPanel();

            TableLayoutPanel jobThumbnailTableLayoutPanel2 = new TableLayoutPanel();
            TableLayoutPanel buttonTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel jobPageTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel selectedJobTableLayoutPanel = new TableLayoutPanel();

            #region SuspendLayout

            // Every container suspends layout while its children and styles are set, and each one
            // resumes at the end of this method, so layout is computed once rather than after
            // every property.
            selectionPanel.SuspendLayout();
            selectionTableLayoutPanel.SuspendLayout();
            searchGroupBox.SuspendLayout();
            searchTableLayoutPanel.SuspendLayout();
            sortGroupBox.SuspendLayout();
            sortTableLayoutPanel.SuspendLayout();
            sortDescendingTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingPictureBox)).BeginInit();
            keyboardButtonTableLayoutPanel.SuspendLayout();
            showJobsGroupBox.SuspendLayout();
            showJobsTableLayoutPanel.SuspendLayout();
            jobThumbnailTableLayoutPanel.SuspendLayout();
            jobThumbnailTableLayoutPanel2.SuspendLayout();
            buttonTableLayoutPanel.SuspendLayout();
            mainDisplayPanel.SuspendLayout();
            jobPageTableLayoutPanel.SuspendLayout();
            selectedJobTableLayoutPanel.SuspendLayout();
            jobLibraryGroupBox.SuspendLayout();

            mainTableLayoutPanel.SuspendLayout();
            rightTableLayoutPanel.SuspendLayout();
            selectedJobGroupBox.SuspendLayout();

            // The view itself is suspended last, and it is resumed last as well.
            SuspendLayout();

            #endregion

            #region Selection Panel Components

            // 
            // selectionPanel
            // 
            selectionPanel.BorderStyle = BorderStyle.Fixed3D;
            // A Fixed3D border frames the left-hand selection column. The panel fills the first
            // column of mainTableLayoutPanel.
            selectionPanel.Controls.Add(this.selectionTableLayoutPanel);
            selectionPanel.Dock = DockStyle.Fill;
            selectionPanel.Location = new Point(0, 0);
            selectionPanel.Margin = new Padding(0);
            selectionPanel.Name = "selectionPanel";
            selectionPanel.Size = new System.Drawing.Size(225, 231);
            selectionPanel.TabIndex = 0;

            // 
            // selectionTableLayoutPanel
            // 
            selectionTableLayoutPanel.ColumnCount = 1;
            // One column and seven rows. Show-jobs goes in row 0, sort in row 2, search in row 4
            // and the keyboard button in row 6. Rows 1 and 3 are thin 2 percent gaps, and row 5
            // takes 40 percent as spacing.
            selectionTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            selectionTableLayoutPanel.Controls.Add(searchGroupBox, 0, 4);
            selectionTableLayoutPanel.Controls.Add(sortGroupBox, 0, 2);
            selectionTableLayoutPanel.Controls.Add(keyboardButtonTableLayoutPanel, 0, 6);
            selectionTableLayoutPanel.Controls.Add(showJobsGroupBox, 0, 0);
            selectionTableLayoutPanel.Dock = DockStyle.Fill;
            selectionTableLayoutPanel.Location = new Point(0, 0);
            selectionTableLayoutPanel.Name = "selectionTableLayoutPanel";
            selectionTableLayoutPanel.RowCount = 7;
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16F));
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            // The keyboard button row is fixed at 60 pixels. The six percent rows add up to 100
            // and share whatever height remains.
            selectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            selectionTableLayoutPanel.Size = new System.Drawing.Size(221, 227);
            selectionTableLayoutPanel.TabIndex = 0;

            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Controls.Add(searchTableLayoutPanel);
            this.searchGroupBox.Dock = DockStyle.Fill;
            this.searchGroupBox.Location = new Point(3, 68);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.Size = new Size(215, 27);
            this.searchGroupBox.TabIndex = 102;
            this.searchGroupBox.TabStop = false;
            this.searchGroupBox.Text = "Search";

            // 
            // searchTableLayoutPanel
            // 
            searchTableLayoutPanel.ColumnCount = 1;
            // The combo box and the text box sit in the fixed 32-pixel rows 1 and 3. The 30, 40
            // and 30 percent rows around them share the spare height and centre the pair
            // vertically.
            searchTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            searchTableLayoutPanel.Controls.Add(this.searchComboBox, 0, 1);
            searchTableLayoutPanel.Controls.Add(this.searchTextBox, 0, 3);
            searchTableLayoutPanel.Dock = DockStyle.Fill;
            searchTableLayoutPanel.Location = new Point(3, 22);
            searchTableLayoutPanel.Margin = new Padding(0);
            searchTableLayoutPanel.Name = "searchTableLayoutPanel";
            searchTableLayoutPanel.RowCount = 5;
            searchTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            searchTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            searchTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            searchTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            searchTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            searchTableLayoutPanel.Size = new System.Drawing.Size(209, 2);
            searchTableLayoutPanel.TabIndex = 0;

            // 
            // searchComboBox
            // 
            this.searchComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.searchComboBox.FormattingEnabled = true;
            this.searchComboBox.Location = new Point(3, -15);
            this.searchComboBox.Name = "searchComboBox";
            this.searchComboBox.Size = new Size(203, 27);
            this.searchComboBox.TabIndex = 8;

            // 
            // searchTextBox
            // 
            this.searchTextBox.Dock = DockStyle.Fill;
            this.searchTextBox.Location = new Point(3, -7);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new Size(203, 26);
            this.searchTextBox.TabIndex = 9;

            // 
            // sortGroupBox
            // 
            this.sortGroupBox.Controls.Add(sortTableLayoutPanel);
            this.sortGroupBox.Dock = DockStyle.Fill;
            this.sortGroupBox.Location = new Point(3, 32);
            this.sortGroupBox.Name = "sortGroupBox";
            this.sortGroupBox.Size = new Size(215, 27);
            this.sortGroupBox.TabIndex = 101;
            this.sortGroupBox.TabStop = false;
            this.sortGroupBox.Text = "Sort By";

            // 
            // sortTableLayoutPanel
            // 
            sortTableLayoutPanel.ColumnCount = 1;
            sortTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            sortTableLayoutPanel.Controls.Add(this.sortComboBox, 0, 1);
            sortTableLayoutPanel.Controls.Add(this.sortDescendingTableLayoutPanel, 0, 3);
            sortTableLayoutPanel.Dock = DockStyle.Fill;
            sortTableLayoutPanel.Location = new Point(3, 22);
            sortTableLayoutPanel.Margin = new Padding(0);
            sortTableLayoutPanel.Name = "sortTableLayoutPanel";
            sortTableLayoutPanel.RowCount = 5;
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            // Row 3 is 48 pixels high to fit the sort direction control: its picture box is 32
            // pixels with 8-pixel margins above and below, and 8 + 32 + 8 = 48.
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            sortTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            sortTableLayoutPanel.Size = new System.Drawing.Size(209, 2);
            sortTableLayoutPanel.TabIndex = 0;

            // 
            // sortComboBox
            // 
            this.sortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sortComboBox.FormattingEnabled = true;
            this.sortComboBox.Location = new Point(3, -20);
            this.sortComboBox.Name = "sortComboBox";
            this.sortComboBox.Size = new Size(203, 27);
            this.sortComboBox.TabIndex = 8;

            // 
            // sortDescendingTableLayoutPanel
            // 
            this.sortDescendingTableLayoutPanel.ColumnCount = 4;
            // Four columns: two 50 percent fillers surround a 48-pixel picture column and a
            // 125-pixel label column, which centres the picture and label horizontally.
            this.sortDescendingTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.sortDescendingTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.sortDescendingTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.sortDescendingTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.sortDescendingTableLayoutPanel.Controls.Add(this.sortDescendingPictureBox, 1, 0);
            this.sortDescendingTableLayoutPanel.Controls.Add(this.sortDescendingLabel, 2, 0);
            this.sortDescendingTableLayoutPanel.Dock = DockStyle.Fill;
            this.sortDescendingTableLayoutPanel.Location = new Point(0, -22);
            this.sortDescendingTableLayoutPanel.Margin = new Padding(0);
            this.sortDescendingTableLayoutPanel.Name = "sortDescendingTableLayoutPanel";
            this.sortDescendingTableLayoutPanel.RowCount = 1;
            this.sortDescendingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.sortDescendingTableLayoutPanel.Size = new System.Drawing.Size(209, 48);
            this.sortDescendingTableLayoutPanel.TabIndex = 9;

            // 
            // sortDescendingPictureBox
            // 
            this.sortDescendingPictureBox.BackColor = Color.White;
            this.sortDescendingPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.sortDescendingPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.sortDescendingPictureBox.Location = new Point(26, 8);
            this.sortDescendingPictureBox.Margin = new Padding(8);
            this.sortDescendingPictureBox.Name = "sortDescendingPictureBox";
            this.sortDescendingPictureBox.Size = new Size(32, 32);
            this.sortDescendingPictureBox.TabIndex = 0;
            this.sortDescendingPictureBox.TabStop = false;

            // 
            // sortDescendingLabel
            // 
            this.sortDescendingLabel.AutoSize = true;
            this.sortDescendingLabel.Dock = DockStyle.Fill;
            this.sortDescendingLabel.Location = new Point(76, 0);
            this.sortDescendingLabel.Margin = new Padding(10, 0, 0, 0);
            this.sortDescendingLabel.Name = "sortDescendingLabel";
            this.sortDescendingLabel.Size = new Size(115, 48);
            this.sortDescendingLabel.TabIndex = 1;
            this.sortDescendingLabel.Text = "Sort Descending";
            this.sortDescendingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // keyboardButtonTableLayoutPanel
            // 
            keyboardButtonTableLayoutPanel.ColumnCount = 3;
            // The 128-pixel middle column holds the keyboard button, centred by the two 50 percent
            // columns on either side.
            keyboardButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            keyboardButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            keyboardButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            keyboardButtonTableLayoutPanel.Controls.Add(this.keyboardButton, 1, 0);
            keyboardButtonTableLayoutPanel.Dock = DockStyle.Fill;
            keyboardButtonTableLayoutPanel.Location = new Point(0, 164);
            keyboardButtonTableLayoutPanel.Margin = new Padding(0);
            keyboardButtonTableLayoutPanel.Name = "keyboardButtonTableLayoutPanel";
            keyboardButtonTableLayoutPanel.RowCount = 1;
            keyboardButtonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            keyboardButtonTableLayoutPanel.Size = new System.Drawing.Size(221, 63);
            keyboardButtonTableLayoutPanel.TabIndex = 1;

            // 
            // keyboardButton
            // 
            this.keyboardButton.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.keyboardButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.keyboardButton.Dock = DockStyle.Fill;
            this.keyboardButton.Location = new Point(46, 6);
            // Margins of 6 pixels above and below, inside the 60-pixel row, leave the button 48
            // pixels tall.
            this.keyboardButton.Margin = new Padding(0, 6, 0, 6);
            this.keyboardButton.Name = "keyboardButton";
            this.keyboardButton.Size = new Size(128, 51);
            this.keyboardButton.TabIndex = 9;
            this.keyboardButton.Text = "Show Keyboard";
            this.keyboardButton.UseVisualStyleBackColor = true;

            // 
            // showJobsGroupBox
            // 
            this.showJobsGroupBox.Controls.Add(showJobsTableLayoutPanel);
            this.showJobsGroupBox.Dock = DockStyle.Fill;
            this.showJobsGroupBox.Location = new Point(3, 3);
            this.showJobsGroupBox.Name = "showJobsGroupBox";
            this.showJobsGroupBox.Size = new Size(215, 20);
            this.showJobsGroupBox.TabIndex = 99;
            this.showJobsGroupBox.TabStop = false;
            this.showJobsGroupBox.Text = "Show Jobs";

            // 
            // showJobsTableLayoutPanel
            // 
            showJobsTableLayoutPanel.ColumnCount = 1;
            showJobsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            showJobsTableLayoutPanel.Controls.Add(this.showJobsComboBox, 0, 1);
            showJobsTableLayoutPanel.Dock = DockStyle.Fill;
            showJobsTableLayoutPanel.Location = new Point(3, 22);
            showJobsTableLayoutPanel.Name = "showJobsTableLayoutPanel";
            showJobsTableLayoutPanel.RowCount = 3;
            // The combo box sits in the 32-pixel middle row between two 50 percent rows, which
            // centre it vertically.
            showJobsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            showJobsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            showJobsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            showJobsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            showJobsTableLayoutPanel.Size = new System.Drawing.Size(209, 0);
            showJobsTableLayoutPanel.TabIndex = 3;

            // 
            // showJobsComboBox
            // 
            this.showJobsComboBox.Dock = DockStyle.Fill;
            this.showJobsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.showJobsComboBox.FormattingEnabled = true;
            this.showJobsComboBox.Location = new Point(3, -12);
            this.showJobsComboBox.Name = "showJobsComboBox";
            this.showJobsComboBox.Size = new Size(203, 27);
            this.showJobsComboBox.TabIndex = 9;

            #endregion

            #region Main Display Components

            // 
            // jobThumbnailTableLayoutPanel
            // 
            jobThumbnailTableLayoutPanel.ColumnCount = 2;
            // The left column fills with the thumbnails and action buttons. The right column is a
            // fixed 74-pixel strip for the paging controls.
            jobThumbnailTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            jobThumbnailTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            jobThumbnailTableLayoutPanel.Controls.Add(jobThumbnailTableLayoutPanel2, 0, 0);
            jobThumbnailTableLayoutPanel.Controls.Add(jobPageTableLayoutPanel, 1, 0);
            jobThumbnailTableLayoutPanel.Dock = DockStyle.Fill;
            jobThumbnailTableLayoutPanel.Location = new Point(0, 0);
            jobThumbnailTableLayoutPanel.Margin = new Padding(0);
            jobThumbnailTableLayoutPanel.Name = "jobThumbnailTableLayoutPanel";
            jobThumbnailTableLayoutPanel.RowCount = 1;
            jobThumbnailTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            jobThumbnailTableLayoutPanel.Size = new System.Drawing.Size(45, 159);
            jobThumbnailTableLayoutPanel.TabIndex = 1;

            // 
            // jobThumbnailTableLayoutPanel2
            // 
            jobThumbnailTableLayoutPanel2.ColumnCount = 1;
            // The display panel fills the top row, and the action buttons take a fixed 74-pixel
            // row at the bottom.
            jobThumbnailTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            jobThumbnailTableLayoutPanel2.Controls.Add(buttonTableLayoutPanel, 0, 1);
            jobThumbnailTableLayoutPanel2.Controls.Add(mainDisplayPanel, 0, 0);
            jobThumbnailTableLayoutPanel2.Dock = DockStyle.Fill;
            jobThumbnailTableLayoutPanel2.Location = new Point(0, 0);
            jobThumbnailTableLayoutPanel2.Margin = new Padding(0);
            jobThumbnailTableLayoutPanel2.Name = "jobThumbnailTableLayoutPanel2";
            jobThumbnailTableLayoutPanel2.RowCount = 2;
            jobThumbnailTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            jobThumbnailTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 74F));
            jobThumbnailTableLayoutPanel2.Size = new System.Drawing.Size(1, 159);
            jobThumbnailTableLayoutPanel2.TabIndex = 0;

            // 
            // buttonTableLayoutPanel
            // 
            buttonTableLayoutPanel.ColumnCount = 9;
            // Nine columns alternate flexible gaps with four fixed 150-pixel slots. The notes,
            // summary and load buttons use slots 3, 5 and 7, leaving slot 1 empty. The 50, 15, 15,
            // 15 and 5 percent gaps push the buttons toward the right.
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            buttonTableLayoutPanel.Controls.Add(this.viewNotesButton, 3, 1);
            buttonTableLayoutPanel.Controls.Add(this.loadButton, 7, 1);
            buttonTableLayoutPanel.Controls.Add(this.viewSummaryButton, 5, 1);
            buttonTableLayoutPanel.Dock = DockStyle.Fill;
            buttonTableLayoutPanel.Location = new Point(0, 85);
            buttonTableLayoutPanel.Margin = new Padding(0);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 3;
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // Row 1 is 64 pixels, the height of the buttons, centred between two 50 percent rows.
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.Size = new System.Drawing.Size(1, 74);
            buttonTableLayoutPanel.TabIndex = 1;

            // 
            // viewNotesButton
            // 
            this.viewNotesButton.Dock = DockStyle.Fill;
            this.viewNotesButton.Location = new Point(-238, 5);
            this.viewNotesButton.Margin = new Padding(0);
            this.viewNotesButton.Name = "viewNotesButton";
            this.viewNotesButton.Size = new Size(150, 64);
            this.viewNotesButton.TabIndex = 4;
            this.viewNotesButton.Text = "Notes";
            this.viewNotesButton.UseVisualStyleBackColor = true;

            // 
            // loadButton
            // 
            this.loadButton.Dock = DockStyle.Fill;
            this.loadButton.Location = new Point(-116, 5);
            this.loadButton.Margin = new Padding(0);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new Size(150, 64);
            this.loadButton.TabIndex = 3;
            this.loadButton.Text = "Load Job";
            this.loadButton.UseVisualStyleBackColor = true;

            // 
            // viewSummaryButton
            // 
            this.viewSummaryButton.Dock = DockStyle.Fill;
            this.viewSummaryButton.Location = new Point(-177, 5);
            this.viewSummaryButton.Margin = new Padding(0);
            this.viewSummaryButton.Name = "viewSummaryButton";
            this.viewSummaryButton.Size = new Size(150, 64);
            this.viewSummaryButton.TabIndex = 1;
            this.viewSummaryButton.Text = "Confirmation Summary";
            this.viewSummaryButton.UseVisualStyleBackColor = true;

            //
            // mainDisplayPanel
            //
            this.mainDisplayPanel.Controls.Add(draderexKeyboard);
            this.mainDisplayPanel.Controls.Add(jobThumbnailDisplay);
            this.mainDisplayPanel.Dock = DockStyle.Fill;
            this.mainDisplayPanel.Location = new Point(0, 0);
            this.mainDisplayPanel.Margin = new Padding(0);
            this.mainDisplayPanel.Name = "mainDisplayPanel";
            this.mainDisplayPanel.Size = new System.Drawing.Size(1, 85);
            this.mainDisplayPanel.TabIndex = 2;

            // 
            // draderexKeyboard
            // 
            this.draderexKeyboard.BackColor = Color.Transparent;
            this.draderexKeyboard.CausesValidation = false;
            // The keyboard docks to the bottom of the display panel, which it shares with the
            // thumbnail display, and it starts hidden. ToggleKeyboardVisible changes only its
            // Visible flag.
            this.draderexKeyboard.Dock = DockStyle.Bottom;
            this.draderexKeyboard.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold);
            this.draderexKeyboard.IsInExpandedMode = false;
            this.draderexKeyboard.Location = new Point(0, -190);
            this.draderexKeyboard.Margin = new Padding(0);
            // A minimum size of 660 by 275 keeps the keyboard from being squeezed below that size.
            this.draderexKeyboard.MinimumSize = new System.Drawing.Size(660, 275);
            this.draderexKeyboard.Name = "draderexKeyboard";
            this.draderexKeyboard.Size = new System.Drawing.Size(660, 275);
            this.draderexKeyboard.TabIndex = 1;
            this.draderexKeyboard.UseSendKeys = true;
            this.draderexKeyboard.Visible = false;

            // 
            // jobThumbnailDisplay
            // 
            this.jobThumbnailDisplay.Dock = DockStyle.Fill;
            this.jobThumbnailDisplay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jobThumbnailDisplay.Location = new Point(0, 0);
            this.jobThumbnailDisplay.Name = "jobThumbnailDisplay";
            this.jobThumbnailDisplay.Size = new System.Drawing.Size(1, 85);
            this.jobThumbnailDisplay.TabIndex = 0;
            this.jobThumbnailDisplay.TabStop = false;

            // 
            // jobPageTableLayoutPanel
            // 
            jobPageTableLayoutPanel.ColumnCount = 1;
            jobPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Rows of the paging column: the up button in row 1 and the down button in row 5, each
            // 64 pixels, and the page label in row 3 and the job count in row 7, each 100 pixels.
            // The percent rows provide the spacing.
            jobPageTableLayoutPanel.Controls.Add(this.totalJobsLabel, 0, 7);
            jobPageTableLayoutPanel.Controls.Add(this.pageLabel, 0, 3);
            jobPageTableLayoutPanel.Controls.Add(this.pageUpButton, 0, 1);
            jobPageTableLayoutPanel.Controls.Add(this.pageDownButton, 0, 5);
            jobPageTableLayoutPanel.Dock = DockStyle.Fill;
            jobPageTableLayoutPanel.Location = new Point(-29, 0);
            jobPageTableLayoutPanel.Margin = new Padding(0);
            jobPageTableLayoutPanel.Name = "jobPageTableLayoutPanel";
            jobPageTableLayoutPanel.RowCount = 9;
            // The five percent rows, 30, 5, 5, 40 and 20, add up to 100. They share the height
            // left after the 328 fixed pixels, which are 64 + 100 + 64 + 100.
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            jobPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            jobPageTableLayoutPanel.Size = new System.Drawing.Size(74, 159);
            jobPageTableLayoutPanel.TabIndex = 1;

            // 
            // totalJobsLabel
            // 
            this.totalJobsLabel.AutoSize = true;
            this.totalJobsLabel.Dock = DockStyle.Fill;
            this.totalJobsLabel.Location = new Point(3, 98);
            this.totalJobsLabel.Margin = new Padding(3);
            this.totalJobsLabel.Name = "totalJobsLabel";
            this.totalJobsLabel.Size = new Size(68, 94);
            this.totalJobsLabel.TabIndex = 99;
            // This text is emptied in InitializeUI before any search and is later set by
            // DrawThumbnails.
            this.totalJobsLabel.Text = "??? Jobs Found";
            this.totalJobsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // pageLabel
            // 
            this.pageLabel.Dock = DockStyle.Fill;
            this.pageLabel.ImeMode = ImeMode.NoControl;
            this.pageLabel.Location = new Point(3, 6);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new Size(68, 100);
            this.pageLabel.TabIndex = 99;
            this.pageLabel.Text = "0 of 0";
            this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // pageUpButton
            // 
            this.pageUpButton.Dock = DockStyle.Fill;
            // Flat style with no border shows the arrow image set in InitializeUI without a button
            // frame.
            this.pageUpButton.FlatAppearance.BorderSize = 0;
            this.pageUpButton.FlatStyle = FlatStyle.Flat;
            this.pageUpButton.Location = new Point(5, -50);
            this.pageUpButton.Margin = new Padding(5, 0, 5, 0);
            this.pageUpButton.Name = "pageUpButton";
            this.pageUpButton.Size = new Size(64, 64);
            this.pageUpButton.TabIndex = 10;
            this.pageUpButton.UseVisualStyleBackColor = true;

            // 
            // pageDownButton
            // 
            this.pageDownButton.Dock = DockStyle.Fill;
            this.pageDownButton.FlatAppearance.BorderSize = 0;
            this.pageDownButton.FlatStyle = FlatStyle.Flat;
            this.pageDownButton.Location = new Point(5, 98);
            this.pageDownButton.Margin = new Padding(5, 0, 5, 0);
            this.pageDownButton.Name = "pageDownButton";
            this.pageDownButton.Size = new Size(64, 64);
            this.pageDownButton.TabIndex = 11;
            this.pageDownButton.UseVisualStyleBackColor = true;

            // 
            // selectedJobTableLayoutPanel
            // 
            selectedJobTableLayoutPanel.ColumnCount = 7;
            // Seven columns: three 225-pixel columns, 1, 3 and 5, hold the details. Four 25
            // percent fillers separate and flank them, which centres them.
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225F));
            selectedJobTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            // The top pair of rows holds material type, due date and confirmed completions. The
            // bottom pair holds material thickness, quantity and unconfirmed completions, with
            // each caption directly above its box.
            selectedJobTableLayoutPanel.Controls.Add(this.confirmedDetailTextBox, 5, 1);
            selectedJobTableLayoutPanel.Controls.Add(this.dueDateDetailTextBox, 3, 1);
            selectedJobTableLayoutPanel.Controls.Add(this.unconfirmedDetailTextBox, 5, 4);
            selectedJobTableLayoutPanel.Controls.Add(this.quantityDetailTextBox, 3, 4);
            selectedJobTableLayoutPanel.Controls.Add(this.materialThicknessDetailTextBox, 1, 4);
            selectedJobTableLayoutPanel.Controls.Add(this.materialTypeDetailTextBox, 1, 1);
            selectedJobTableLayoutPanel.Controls.Add(this.unconfirmedTextLabel, 5, 3);
            selectedJobTableLayoutPanel.Controls.Add(this.confirmedTextLabel, 5, 0);
            selectedJobTableLayoutPanel.Controls.Add(this.quantityTextLabel, 3, 3);
            selectedJobTableLayoutPanel.Controls.Add(this.dueDateTextLabel, 3, 0);
            selectedJobTableLayoutPanel.Controls.Add(this.materialThicknessTextLabel, 1, 3);
            selectedJobTableLayoutPanel.Controls.Add(this.materialTypeTextLabel, 1, 0);
            selectedJobTableLayoutPanel.Dock = DockStyle.Fill;
            selectedJobTableLayoutPanel.Location = new Point(3, 22);
            selectedJobTableLayoutPanel.Margin = new Padding(0);
            selectedJobTableLayoutPanel.Name = "selectedJobTableLayoutPanel";
            selectedJobTableLayoutPanel.RowCount = 5;
            // Captions take the 32-pixel rows 0 and 3, and boxes take the 34-pixel rows 1 and 4.
            // Row 2 absorbs the remaining height between the two groups.
            selectedJobTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            selectedJobTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            selectedJobTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            selectedJobTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            selectedJobTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            selectedJobTableLayoutPanel.Size = new System.Drawing.Size(33, 35);
            selectedJobTableLayoutPanel.TabIndex = 0;

            // 
            // confirmedDetailTextBox
            // 
            this.confirmedDetailTextBox.Dock = DockStyle.Fill;
            this.confirmedDetailTextBox.Location = new Point(-27, 35);
            this.confirmedDetailTextBox.Name = "confirmedDetailTextBox";
            // The detail boxes are read-only and skipped by Tab. UpdateSelectedJobLabels is the
            // only method that writes their text.
            this.confirmedDetailTextBox.ReadOnly = true;
            this.confirmedDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.confirmedDetailTextBox.TabIndex = 115;
            this.confirmedDetailTextBox.TabStop = false;
            this.confirmedDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // dueDateDetailTextBox
            // 
            this.dueDateDetailTextBox.Dock = DockStyle.Fill;
            this.dueDateDetailTextBox.Location = new Point(-92, 35);
            this.dueDateDetailTextBox.Name = "dueDateDetailTextBox";
            this.dueDateDetailTextBox.ReadOnly = true;
            this.dueDateDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.dueDateDetailTextBox.TabIndex = 114;
            this.dueDateDetailTextBox.TabStop = false;
            this.dueDateDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // unconfirmedDetailTextBox
            // 
            this.unconfirmedDetailTextBox.Dock = DockStyle.Fill;
            this.unconfirmedDetailTextBox.Location = new Point(-27, 4);
            this.unconfirmedDetailTextBox.Name = "unconfirmedDetailTextBox";
            this.unconfirmedDetailTextBox.ReadOnly = true;
            this.unconfirmedDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.unconfirmedDetailTextBox.TabIndex = 113;
            this.unconfirmedDetailTextBox.TabStop = false;
            this.unconfirmedDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // quantityDetailTextBox
            // 
            this.quantityDetailTextBox.Dock = DockStyle.Fill;
            this.quantityDetailTextBox.Location = new Point(-92, 4);
            this.quantityDetailTextBox.Name = "quantityDetailTextBox";
            this.quantityDetailTextBox.ReadOnly = true;
            this.quantityDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.quantityDetailTextBox.TabIndex = 112;
            this.quantityDetailTextBox.TabStop = false;
            this.quantityDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // materialThicknessDetailTextBox
            // 
            this.materialThicknessDetailTextBox.Dock = DockStyle.Fill;
            this.materialThicknessDetailTextBox.Location = new Point(-157, 4);
            this.materialThicknessDetailTextBox.Name = "materialThicknessDetailTextBox";
            this.materialThicknessDetailTextBox.ReadOnly = true;
            this.materialThicknessDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.materialThicknessDetailTextBox.TabIndex = 111;
            this.materialThicknessDetailTextBox.TabStop = false;
            this.materialThicknessDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // materialTypeDetailTextBox
            // 
            this.materialTypeDetailTextBox.Dock = DockStyle.Fill;
            this.materialTypeDetailTextBox.Location = new Point(-157, 35);
            this.materialTypeDetailTextBox.Name = "materialTypeDetailTextBox";
            this.materialTypeDetailTextBox.ReadOnly = true;
            this.materialTypeDetailTextBox.Size = new System.Drawing.Size(219, 26);
            this.materialTypeDetailTextBox.TabIndex = 110;
            this.materialTypeDetailTextBox.TabStop = false;
            this.materialTypeDetailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // unconfirmedTextLabel
            // 
            this.unconfirmedTextLabel.AutoSize = true;
            this.unconfirmedTextLabel.Dock = DockStyle.Fill;
            this.unconfirmedTextLabel.Location = new Point(-27, -28);
            this.unconfirmedTextLabel.Margin = new Padding(3);
            this.unconfirmedTextLabel.Name = "unconfirmedTextLabel";
            this.unconfirmedTextLabel.Size = new Size(219, 26);
            this.unconfirmedTextLabel.TabIndex = 109;
            this.unconfirmedTextLabel.Text = "Unconfirmed Completed";
            this.unconfirmedTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // confirmedTextLabel
            // 
            this.confirmedTextLabel.AutoSize = true;
            this.confirmedTextLabel.Dock = DockStyle.Fill;
            this.confirmedTextLabel.Location = new Point(-27, 3);
            this.confirmedTextLabel.Margin = new Padding(3);
            this.confirmedTextLabel.Name = "confirmedTextLabel";
            this.confirmedTextLabel.Size = new Size(219, 26);
            this.confirmedTextLabel.TabIndex = 108;
            this.confirmedTextLabel.Text = "Confirmed Completed";
            this.confirmedTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // quantityTextLabel
            // 
            this.quantityTextLabel.AutoSize = true;
            this.quantityTextLabel.Dock = DockStyle.Fill;
            this.quantityTextLabel.Location = new Point(-92, -28);
            this.quantityTextLabel.Margin = new Padding(3);
            this.quantityTextLabel.Name = "quantityTextLabel";
            this.quantityTextLabel.Size = new Size(219, 26);
            this.quantityTextLabel.TabIndex = 107;
            this.quantityTextLabel.Text = "Quantity";
            this.quantityTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // dueDateTextLabel
            // 
            this.dueDateTextLabel.AutoSize = true;
            this.dueDateTextLabel.Dock = DockStyle.Fill;
            this.dueDateTextLabel.Location = new Point(-92, 3);
            this.dueDateTextLabel.Margin = new Padding(3);
            this.dueDateTextLabel.Name = "dueDateTextLabel";
            this.dueDateTextLabel.Size = new Size(219, 26);
            this.dueDateTextLabel.TabIndex = 106;
            this.dueDateTextLabel.Text = "Due Date";
            this.dueDateTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // materialThicknessTextLabel
            // 
            this.materialThicknessTextLabel.AutoSize = true;
            this.materialThicknessTextLabel.Dock = DockStyle.Fill;
            this.materialThicknessTextLabel.Location = new Point(-157, -28);
            this.materialThicknessTextLabel.Margin = new Padding(3);
            this.materialThicknessTextLabel.Name = "materialThicknessTextLabel";
            this.materialThicknessTextLabel.Size = new Size(219, 26);
            this.materialThicknessTextLabel.TabIndex = 105;
            this.materialThicknessTextLabel.Text = "Material Thickness";
            this.materialThicknessTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // materialTypeTextLabel
            // 
            this.materialTypeTextLabel.AutoSize = true;
            this.materialTypeTextLabel.Dock = DockStyle.Fill;
            this.materialTypeTextLabel.Location = new Point(-157, 3);
            this.materialTypeTextLabel.Margin = new Padding(3);
            this.materialTypeTextLabel.Name = "materialTypeTextLabel";
            this.materialTypeTextLabel.Size = new Size(219, 26);
            this.materialTypeTextLabel.TabIndex = 104;
            this.materialTypeTextLabel.Text = "Material Type";
            this.materialTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //
            // jobLibraryGroupBox
            //
            this.jobLibraryGroupBox.Controls.Add(this.mainTableLayoutPanel);
            // The group box fills the view inside its 5-pixel padding. It holds
            // mainTableLayoutPanel and the close image that InitializeUI adds.
            this.jobLibraryGroupBox.Dock = DockStyle.Fill;
            this.jobLibraryGroupBox.Location = new Point(5, 5);
            this.jobLibraryGroupBox.Name = "jobLibraryGroupBox";
            this.jobLibraryGroupBox.Size = new Size(282, 256);
            this.jobLibraryGroupBox.TabIndex = 99;
            this.jobLibraryGroupBox.TabStop = false;
            this.jobLibraryGroupBox.Text = "Job Library";
            #endregion

            #region TableLayoutPanel

            //
            // mainTableLayoutPanel
            //
            this.mainTableLayoutPanel.BackColor = SystemColors.Control;
            this.mainTableLayoutPanel.ColumnCount = 2;
            // The selection column is fixed at 225 pixels, and the right column takes the
            // remaining width.
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 225F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.rightTableLayoutPanel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(selectionPanel, 0, 0);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(3, 22);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(276, 231);
            this.mainTableLayoutPanel.TabIndex = 1;

            //
            // rightTableLayoutPanel
            //
            this.rightTableLayoutPanel.ColumnCount = 1;
            this.rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.rightTableLayoutPanel.Controls.Add(selectedJobGroupBox, 0, 1);
            this.rightTableLayoutPanel.Controls.Add(jobThumbnailTableLayoutPanel, 0, 0);
            this.rightTableLayoutPanel.Dock = DockStyle.Fill;
            this.rightTableLayoutPanel.Location = new Point(228, 3);
            this.rightTableLayoutPanel.Name = "rightTableLayoutPanel";
            this.rightTableLayoutPanel.RowCount = 2;
            // The thumbnails and paging controls get 71 percent of the height, and the
            // selected-job details get 29 percent.
            this.rightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent,71F));
            this.rightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 29F));
            this.rightTableLayoutPanel.Size = new System.Drawing.Size(45, 225);
            this.rightTableLayoutPanel.TabIndex = 1;

            //
            // selectedJobGroupBox
            //
            this.selectedJobGroupBox.Controls.Add(selectedJobTableLayoutPanel);
            this.selectedJobGroupBox.Dock = DockStyle.Fill;
            this.selectedJobGroupBox.Location = new Point(3, 162);
            this.selectedJobGroupBox.Name = "selectedJobGroupBox";
            this.selectedJobGroupBox.Size = new Size(39, 60);
            this.selectedJobGroupBox.TabIndex = 99;
            this.selectedJobGroupBox.TabStop = false;
            this.selectedJobGroupBox.Text = "Selected Job";

            #endregion

            #region JobLibraryView

            //
            // JobLibraryView
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.jobLibraryGroupBox);
            this.Name = "JobLibraryView";
            this.Padding = new Padding(5);

            #endregion

            #region Resume Layout

            //
            selectionPanel.ResumeLayout(false);
            selectionTableLayoutPanel.ResumeLayout(false);
            searchGroupBox.ResumeLayout(false);
            searchTableLayoutPanel.ResumeLayout(false);
            // Panels that hold autosizing labels or text boxes also get an explicit PerformLayout
            // after they resume.
            searchTableLayoutPanel.PerformLayout();
            sortGroupBox.ResumeLayout(false);
            sortTableLayoutPanel.ResumeLayout(false);
            sortDescendingTableLayoutPanel.ResumeLayout(false);
            sortDescendingTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortDescendingPictureBox)).EndInit();
            keyboardButtonTableLayoutPanel.ResumeLayout(false);
            showJobsGroupBox.ResumeLayout(false);
            showJobsTableLayoutPanel.ResumeLayout(false);
            jobThumbnailTableLayoutPanel.ResumeLayout(false);
            jobThumbnailTableLayoutPanel2.ResumeLayout(false);
            buttonTableLayoutPanel.ResumeLayout(false);
            this.mainDisplayPanel.ResumeLayout(false);
            jobPageTableLayoutPanel.ResumeLayout(false);
            jobPageTableLayoutPanel.PerformLayout();
            selectedJobTableLayoutPanel.ResumeLayout(false);
            selectedJobTableLayoutPanel.PerformLayout();
            this.jobLibraryGroupBox.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.rightTableLayoutPanel.ResumeLayout(false);
            this.selectedJobGroupBox.ResumeLayout(false);

            // The view resumes last without an immediate layout pass, so layout happens when it is
            // next shown or resized.
            this.ResumeLayout(false);

            #endregion
        }

        #endregion
    }
}
