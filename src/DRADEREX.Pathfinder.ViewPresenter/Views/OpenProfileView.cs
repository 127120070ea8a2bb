/*
 * Implements a WinForms profile browser view: the user filters by material, category,
 * sub-category, search text and storage location, pages through a thumbnail grid, and loads,
 * copies or deletes the selected profile. The view performs no queries itself. Changes to filters,
 * location or grid size raise FindProfiles, and paging raises it too. A listener then pushes data
 * back through LoadProfiles, LoadMaterials and LoadCategories, which refresh the grid, the
 * counters and the drop-downs. Private fields hold the selected filter indexes and the current
 * page, and the property setters compare against them so unchanged values raise nothing. Every
 * Set* helper marshals itself onto the UI thread with Invoke, so the public methods can be called
 * from worker threads. UI event handlers are attached in Load and detached during cleanup, and
 * cleanup disposes the cached images only after the controls stop referring to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    internal class OpenProfileView
        : ViewBase,
          IOpenProfileView
    {
        /// <summary>
        /// Raised with the selected thumbnail index when a profile is loaded, or with -1 when the
        /// exit button is pressed.
        /// </summary>
        public event Int32Delegate ViewClosed;
        /// <summary>
        /// Raised with the thumbnail panel's current SelectedIndex. It is fired only when a handler
        /// is attached.
        /// </summary>
        public event Int32Delegate DeleteProfile;
        public event Int32Delegate CopyProfile;
        /// <summary>
        /// The argument is true when a filter, search text or location change needs the result set
        /// rebuilt. It is false when only the page or the grid size changed.
        /// </summary>
        public event BoolDelegate FindProfiles;

        /// <summary>
        /// Holds the profiles for the current page, in the order the thumbnail panel shows them.
        /// OnProfileSelected indexes it with the panel's SelectedIndex.
        /// </summary>
        private readonly IList<IProfile> profileList = new List<IProfile>();
        private readonly IList<string> materialList = new List<string>();
        private readonly IList<string> categoryList = new List<string>();
        /// <summary>
        /// Runs parallel to categoryList: entry i holds the sub-categories of category i.
        /// SetSubCategories indexes it with the category filter index.
        /// </summary>
        private readonly IList<IList<string>> subCategoryList = new List<IList<string>>();

        /// <summary>
        /// Tracks whether the on-screen keyboard panel is showing. It must be flipped together with
        /// SetKeyboardActivated so that the button icon stays in step with the panel.
        /// </summary>
        private bool isKeyboardActivated;
        private bool isSlideExtended;
        /// <summary>
        /// Checkmark image shared by the three location picture boxes. Only the box for the current
        /// ProfileSearchType shows it.
        /// </summary>
        private Image checkmarkImage;
        private Image keyboardOffImage;
        private Image keyboardOnImage;
        private Image slideLeftImage;
        private Image slideRightImage;
        private Image fiveOn;
        private Image fiveOff;
        private Image fourOn;
        private Image fourOff;
        private Image threeOn;
        private Image threeOff;
        /// <summary>
        /// Placeholder thumbnail that LoadProfiles assigns to profiles flagged
        /// IsNonGraphicalProfile.
        /// </summary>
        private Image nonGraphicalImage;
        private bool isDisposed;

        private bool useSharedProfiles;
        private bool useProfileSearchIdentifier;
        private bool canEditSharedProfiles;
        private ProfileDisplayQuantityType profileDisplayQuantityType;
        private ProfileType profileSearchType;
        private string searchText;
        /// <summary>
        /// The three filter indexes are zero-based positions in materialList, categoryList and the
        /// sub-category list. -1 means the "All" entry.
        /// </summary>
        private int selectedMaterialIndex;
        private int selectedCategoryIndex;
        private int selectedSubCategoryIndex;
        private int profileCount;
        /// <summary>
        /// First is the zero-based current page and Second is the total page count. SetPages adds
        /// one to First for display.
        /// </summary>
        private Pair<int, int> currentAndTotalPages;

        public OpenProfileView()
        {
            // InitializeComponent must run first, because the two following calls set images and
            // text on the controls it creates.
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            // UI events are attached in Load rather than here. Setting initial control state in
            // InitializeUI therefore cannot fire FindProfiles before a presenter is listening.
            Load += OpenProfileView_Load;
        }

        private void InitializeInstanceVariables()
        {
            // Double buffering together with AllPaintingInWmPaint and UserPaint reduces flicker
            // when the layout columns are resized.
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            isKeyboardActivated = false;
            // The filter panel starts expanded, matching the 226-pixel first column set in
            // InitializeComponent.
            isSlideExtended = true;
            useSharedProfiles = true;
            useProfileSearchIdentifier = true;
            canEditSharedProfiles = false;
            profileDisplayQuantityType = ProfileDisplayQuantityType.Nine;
            profileSearchType = ProfileType.Profile;
            searchText = string.Empty;
            // -1 matches the "All" item that SetMaterials and SetCategories place at combo index
            // 0.
            selectedMaterialIndex = -1;
            selectedCategoryIndex = -1;
            selectedSubCategoryIndex = -1;
            profileCount = 0;
            // Page (0, 0) makes SetPages hide both paging buttons and show zero for the current
            // page.
            currentAndTotalPages = new Pair<int, int>(0, 0);
        }

        private void InitializeUI()
        {
            // Images are cached in fields so that they can be swapped between controls without
            // reloading, and disposed in CleanupControls.
            checkmarkImage = ImageFactory.GetImage(ImageFactory.ImageCategory.General, ImageFactory.GeneralButtonImageType.Checkmark);
            keyboardOffImage = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.KeyboardOffTransparent);
            keyboardOnImage = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.KeyboardOnTransparent);
            slideLeftImage = ImageFactory.GetImage(ImageFactory.ImageCategory.CoreUserControls, ImageFactory.GeneralButtonImageType.DoubleArrowLeft);
            slideRightImage = ImageFactory.GetImage(ImageFactory.ImageCategory.CoreUserControls, ImageFactory.GeneralButtonImageType.DoubleArrowRight);
            fiveOn = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridFiveOn);
            fiveOff = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridFiveOff);
            fourOn = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridFourOn);
            fourOff = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridFourOff);
            threeOn = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridThreeOn);
            threeOff = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.GridThreeOff);
            nonGraphicalImage = ImageFactory.GetImage(ImageFactory.PathfinderOtherImageType.BlankTransparent144X96);
            pageUpButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.GeneralButtonImageType.ArrowUp);
            pageDownButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.GeneralButtonImageType.ArrowDown);
            exitPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.GeneralButtonImageType.X);

            // The fields are pushed through the Set* helpers directly rather than through the
            // properties. The property setters skip values equal to the current ones, so they
            // would not refresh the labels and icons here.
            SetProfileCount(profileCount);
            SetPages(currentAndTotalPages.First, currentAndTotalPages.Second);
            slideButton.Text = string.Empty;
            slideButton.Image = slideLeftImage;
            slideButton.ImageLayout = ImageLayout.Tile;
            keyboardButton.Text = string.Empty;
            keyboardButton.Image = keyboardOffImage;
            keyboardButton.ImageLayout = ImageLayout.Stretch;
            // The keyboard panel stays hidden until the search box is entered or the keyboard
            // button is pressed.
            keyboardPanel.Visible = false;

            SetProfileSearchType(profileSearchType);
            SetProfileDisplayQuantityType(profileDisplayQuantityType);
        }

        /// <summary>
        /// Each label shares its picture box's handler, so a click on either the text or the box
        /// selects that location. Every subscription here has a matching removal in
        /// UnregisterUIEvents.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            exitPictureBox.Click += OnExitButtonClick;
            threeByThreePictureBox.Click += OnThreeByThreeButtonClick;
            fourByFourPictureBox.Click += OnFourByFourButtonClick;
            fiveByFivePictureBox.Click += OnFiveByFiveButtonClick;
            localPictureBox.Click += OnLocalButtonClick;
            localLabel.Click += OnLocalButtonClick;
            sharedPictureBox.Click += OnSharedButtonClick;
            sharedLabel.Click += OnSharedButtonClick;
            sharedLocalPictureBox.Click += OnSharedLocalButtonClick;
            sharedLocalLabel.Click += OnSharedLocalButtonClick;
            keyboardButton.Click += OnKeyboardButtonClick;
            searchTextBox.Enter += OnSearchTextBoxEnter;
            searchTextBox.TextChanged += OnSearchTextBoxTextChanged;
            materialComboBox.SelectedIndexChanged += OnMaterialChanged;
            categoryComboBox.SelectedIndexChanged += OnCategoryChanged;
            subCategoryComboBox.SelectedIndexChanged += OnSubCategoryChanged;
            pageUpButton.Click += OnPageUpButtonClick;
            pageDownButton.Click += OnPageDownButtonClick;
            profileThumbnailPanel.ProfileSelected += OnProfileSelected;
            profileThumbnailPanel.ProfileDoubleClicked += OnProfileDoubleClicked;
            copyButton.Click += OnCopyProfile;
            deleteButton.Click += OnDeleteProfile;
            loadButton.Click += OnLoadProfile;
            slideButton.Click += OnSlideButtonClick;
        }

        /// <summary>
        /// UseProfileSearchIdentifier is copied to the thumbnail panel only here. Setting the
        /// property after Load does not reach the panel.
        /// </summary>
        private void InitializeOnLoad()
        {
            profileThumbnailPanel.UseProfileIdentifier = useProfileSearchIdentifier;
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with resource strings. The copy and delete
        /// captions receive Environment.NewLine as a format argument.
        /// </summary>
        private void TranslateUIText()
        {
            filterGroupBox.Text = FormResource.Filter;
            filterMaterialLabel.Text = FormResource.Material;
            filterCategoryLabel.Text = FormResource.Category;
            filterSubCategoryLabel.Text = FormResource.SubCategory;
            displayGroupBox.Text = FormResource.Display;
            viewTypeGroupBox.Text = FormResource.View;
            sharedLocalLabel.Text = FormResource.LocationLocalShared;
            sharedLabel.Text = FormResource.LocationSharedOnly;
            localLabel.Text = FormResource.LocationLocalOnly;
            searchGroupBox.Text = FormResource.Search;
            detailGroupBox.Text = FormResource.SelectedProfile;
            nameTextLabel.Text = FormResource.Name;
            descriptionTextLabel.Text = FormResource.Description;
            materialTextLabel.Text = FormResource.Material;
            thicknessTextLabel.Text = FormResource.Thickness;
            blankWidthTextLabel.Text = FormResource.BlankWidth;
            categorySubTextLabel.Text = string.Format("{0} / {1}", FormResource.Category, FormResource.SubCategory);
            actionsGroupBox.Text = FormResource.Actions;
            copyButton.Text = string.Format(FormResource.CopyProfileSplit, Environment.NewLine);
            deleteButton.Text = string.Format(FormResource.DeleteProfileSplit, Environment.NewLine);
            loadButton.Text = FormResource.LoadProfile;
        }

        /// <summary>
        /// The finalizer passes false, so Dispose skips CleanupControls and only marks the view
        /// disposed before calling the base.
        /// </summary>
        ~OpenProfileView()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the view and suspends layout first so that removing images and disposing controls
        /// causes no visible repaints. Events are detached before any control is disposed.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();
            UnregisterUIEvents();
            keyboard.Dispose();

            if (exitPictureBox.Image != null)
            {
                exitPictureBox.Image.Dispose();
            }

            if (exitPictureBox != null)
            {
                exitPictureBox.Dispose();
            }

            if (pageUpButton.Image != null)
            {
                pageUpButton.Image.Dispose();
            }

            if (pageDownButton.Image != null)
            {
                pageDownButton.Image.Dispose();
            }

            // The location boxes are cleared before checkmarkImage is disposed, because all three
            // can refer to that same image.
            localPictureBox.Image = null;
            sharedPictureBox.Image = null;
            sharedLocalPictureBox.Image = null;

            if (checkmarkImage != null)
            {
                checkmarkImage.Dispose();
            }

            localPictureBox.Dispose();
            sharedPictureBox.Dispose();
            sharedLocalPictureBox.Dispose();

            // keyboardButton shows one of the two keyboard images, so its reference is dropped
            // before both are disposed.
            keyboardButton.Image = null;

            if (keyboardOffImage != null)
            {
                keyboardOffImage.Dispose();
            }

            if (keyboardOnImage != null)
            {
                keyboardOnImage.Dispose();
            }

            keyboardButton.Dispose();

            slideButton.Image = null;

            if (slideLeftImage != null)
            {
                slideLeftImage.Dispose();
            }

            if (slideRightImage != null)
            {
                slideRightImage.Dispose();
            }

            slideButton.Dispose();

            // The grid boxes are cleared first because each one shows one of the six on/off images
            // disposed below.
            threeByThreePictureBox.Image = null;
            fourByFourPictureBox.Image = null;
            fiveByFivePictureBox.Image = null;

            if (fiveOn != null)
            {
                fiveOn.Dispose();
            }

            if (fiveOff != null)
            {
                fiveOff.Dispose();
            }

            if (fourOn != null)
            {
                fourOn.Dispose();
            }

            if (fourOff != null)
            {
                fourOff.Dispose();
            }

            if (threeOn != null)
            {
                threeOn.Dispose();
            }

            if (threeOff != null)
            {
                threeOff.Dispose();
            }

            if (nonGraphicalImage != null)
            {
                nonGraphicalImage.Dispose();
            }

            fiveByFivePictureBox.Dispose();
            fourByFourPictureBox.Dispose();
            threeByThreePictureBox.Dispose();

            if (profileThumbnailPanel != null)
            {
                profileThumbnailPanel.Dispose();
            }
        }

        /// <summary>
        /// Must mirror RegisterUIEvents exactly. Otherwise a handler would stay attached to a
        /// control after cleanup.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            exitPictureBox.Click -= OnExitButtonClick;
            threeByThreePictureBox.Click -= OnThreeByThreeButtonClick;
            fourByFourPictureBox.Click -= OnFourByFourButtonClick;
            fiveByFivePictureBox.Click -= OnFiveByFiveButtonClick;
            localPictureBox.Click -= OnLocalButtonClick;
            localLabel.Click -= OnLocalButtonClick;
            sharedPictureBox.Click -= OnSharedButtonClick;
            sharedLabel.Click -= OnSharedButtonClick;
            sharedLocalPictureBox.Click -= OnSharedLocalButtonClick;
            sharedLocalLabel.Click -= OnSharedLocalButtonClick;
            keyboardButton.Click -= OnKeyboardButtonClick;
            searchTextBox.Enter -= OnSearchTextBoxEnter;
            searchTextBox.TextChanged -= OnSearchTextBoxTextChanged;
            materialComboBox.SelectedIndexChanged -= OnMaterialChanged;
            categoryComboBox.SelectedIndexChanged -= OnCategoryChanged;
            subCategoryComboBox.SelectedIndexChanged -= OnSubCategoryChanged;
            pageUpButton.Click -= OnPageUpButtonClick;
            pageDownButton.Click -= OnPageDownButtonClick;
            profileThumbnailPanel.ProfileSelected -= OnProfileSelected;
            profileThumbnailPanel.ProfileDoubleClicked -= OnProfileDoubleClicked;
            copyButton.Click -= OnCopyProfile;
            deleteButton.Click -= OnDeleteProfile;
            loadButton.Click -= OnLoadProfile;
            slideButton.Click -= OnSlideButtonClick;
        }

        #region Public Properties
        /// <summary>
        /// Setting this to false hides the location group. Setting it to true does not show the
        /// group again, because SetSharedProfiles only acts on false.
        /// </summary>
        public bool UseSharedProfiles
        {
            get { return useSharedProfiles; }
            set
            {
                useSharedProfiles = value;
                SetSharedProfiles(useSharedProfiles);
            }
        }

        /// <summary>
        /// Read only in InitializeOnLoad, so it has to be set before the Load event.
        /// </summary>
        public bool UseProfileSearchIdentifier
        {
            get { return useProfileSearchIdentifier; }
            set { useProfileSearchIdentifier = value; }
        }

        /// <summary>
        /// Read each time a profile is selected, to decide whether Delete is enabled for a profile
        /// that is not of type Profile.
        /// </summary>
        public bool CanEditSharedProfiles
        {
            get { return canEditSharedProfiles; }
            set { canEditSharedProfiles = value; }
        }

        /// <summary>
        /// A change updates the three grid icons only. It does not itself repage or raise
        /// FindProfiles; the grid button handlers do that.
        /// </summary>
        public ProfileDisplayQuantityType ProfileDisplayQuantityType
        {
            get { return profileDisplayQuantityType; }
            set
            {
                if (value != profileDisplayQuantityType)
                {
                    profileDisplayQuantityType = value;
                    SetProfileDisplayQuantityType(profileDisplayQuantityType);
                }
            }
        }

        public ProfileType ProfileSearchType
        {
            get { return profileSearchType; }
            set
            {
                if (value != profileSearchType)
                {
                    profileSearchType = value;
                    SetProfileSearchType(profileSearchType);
                }
            }
        }

        /// <summary>
        /// Raises FindProfiles(true) on every distinct change. Because OnSearchTextBoxTextChanged
        /// feeds it, each keystroke that alters the text requests a requery.
        /// </summary>
        public string SearchText
        {
            get { return searchText; }
            private set
            {
                if (value != searchText)
                {
                    searchText = value;
                    Fire_FindProfiles(true);
                }
            }
        }

        /// <summary>
        /// Called with the combo index minus one, so "All" at index 0 becomes -1. Only a real
        /// change requests a requery.
        /// </summary>
        public int SelectedMaterialIndex
        {
            get { return selectedMaterialIndex; }
            private set
            {
                if (value != selectedMaterialIndex)
                {
                    selectedMaterialIndex = value;
                    Fire_FindProfiles(true);
                }
            }
        }

        /// <summary>
        /// A category change does not query directly. It rebuilds the sub-category list, and
        /// resetting that combo to "All" raises OnSubCategoryChanged, which triggers the requery.
        /// </summary>
        public int SelectedCategoryIndex
        {
            get { return selectedCategoryIndex; }
            private set
            {
                if (value != selectedCategoryIndex)
                {
                    selectedCategoryIndex = value;
                    SetSubCategories(selectedCategoryIndex);
                }
            }
        }

        /// <summary>
        /// There is no equality check here, so every assignment raises FindProfiles(true),
        /// including one that resets the index to its current value.
        /// </summary>
        public int SelectedSubCategoryIndex
        {
            get { return selectedSubCategoryIndex; }
            private set
            {
                selectedSubCategoryIndex = value;
                Fire_FindProfiles(true);
            }
        }

        /// <summary>
        /// A change rewrites the count label. SetProfileCount uses a separate resource string for
        /// exactly one profile.
        /// </summary>
        public int ProfileCount
        {
            get { return profileCount; }
            set
            {
                if (value != profileCount)
                {
                    profileCount = value;
                    SetProfileCount(profileCount);
                }
            }
        }

        /// <summary>
        /// A change in either member updates the paging controls and raises FindProfiles(false) to
        /// fetch that page. A pair equal to the current one does nothing.
        /// </summary>
        public Pair<int, int> CurrentAndTotalPages
        {
            get { return currentAndTotalPages; }
            set
            {
                if (value.First != currentAndTotalPages.First || value.Second != currentAndTotalPages.Second)
                {
                    currentAndTotalPages = value;
                    SetPages(currentAndTotalPages.First, currentAndTotalPages.Second);
                    Fire_FindProfiles(false);
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Replaces the cached page of profiles, rebuilds the grid, and recomputes the page count
        /// from totalProfiles. Any non-graphical profile in the incoming list has its Thumbnail
        /// overwritten with the shared placeholder before it is stored.
        /// </summary>
        public void LoadProfiles(IList<IProfile> profileList, int pageNumber, int totalProfiles)
        {
            // The parameter shadows the field, so this.profileList is the cached list and the bare
            // name is the caller's list.
            this.profileList.Clear();

            foreach (IProfile profile in profileList)
            {
                if (profile.IsNonGraphicalProfile)
                {
                    profile.Thumbnail = nonGraphicalImage;
                }

                this.profileList.Add(profile);
            }

            // SetThumbnails also calls OnProfileSelected, so the detail labels and action buttons
            // are refreshed to match the new grid.
            SetThumbnails(this.profileList, profileDisplayQuantityType);
            ProfileCount = totalProfiles;
            // The page count is ceiling(totalProfiles / page size), with the enum's integer value
            // as the page size. For a page size of 9, 20 profiles give 20 / 9 + 1 = 3 pages, 18
            // give exactly 2, and 0 give 0. If the resulting pair differs from the current one,
            // the CurrentAndTotalPages setter raises FindProfiles(false).
            CurrentAndTotalPages = totalProfiles % (int)profileDisplayQuantityType == 0 ? new Pair<int, int>(pageNumber, totalProfiles / (int)profileDisplayQuantityType) : new Pair<int, int>(pageNumber, (totalProfiles / (int)profileDisplayQuantityType) + 1);
        }

        /// <summary>
        /// Copies the names into materialList and rebuilds the combo with "All" first. The material
        /// filter therefore resets to "All" without raising a query.
        /// </summary>
        public void LoadMaterials(IList<string> materials)
        {
            materialList.Clear();

            foreach (string material in materials)
            {
                materialList.Add(material);
            }

            SetMaterials();
        }

        /// <summary>
        /// Each pair holds a category name and its sub-categories. The two parts are split into
        /// parallel lists so that a category's index also locates its sub-category list.
        /// </summary>
        public void LoadCategories(IList<Pair<string, IList<string>>> categories)
        {
            categoryList.Clear();
            subCategoryList.Clear();

            foreach (Pair<string, IList<string>> category in categories)
            {
                categoryList.Add(category.First);
                subCategoryList.Add(category.Second);
            }

            SetCategories();
        }

        /// <summary>
        /// Skipped when the panel is null, for instance after cleanup has run.
        /// </summary>
        public void EnableThumbnails(bool isEnabled)
        {
            if (profileThumbnailPanel != null)
            {
                profileThumbnailPanel.IsEnabled = isEnabled;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Registering events, applying the identifier setting and translating text happen here,
        /// after the constructor has finished configuring the controls.
        /// </summary>
        private void OpenProfileView_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void OnExitButtonClick(object sender, EventArgs e)
        {
            // -1 tells the ViewClosed listener that the view closed without a profile being
            // chosen.
            Fire_ViewClosed(-1);
        }

        /// <summary>
        /// The property setter swaps the grid icons. The page is reset to 0 in the backing field,
        /// bypassing the CurrentAndTotalPages setter, so that exactly one FindProfiles(false) is
        /// raised below. The total is left for the next LoadProfiles to recompute.
        /// </summary>
        private void OnThreeByThreeButtonClick(object sender, EventArgs e)
        {
            ProfileDisplayQuantityType = ProfileDisplayQuantityType.Nine;
            currentAndTotalPages = new Pair<int, int>(0, currentAndTotalPages.Second);
            Fire_FindProfiles(false);
        }

        private void OnFourByFourButtonClick(object sender, EventArgs e)
        {
            ProfileDisplayQuantityType = ProfileDisplayQuantityType.Sixteen;
            currentAndTotalPages = new Pair<int, int>(0, currentAndTotalPages.Second);
            Fire_FindProfiles(false);
        }

        private void OnFiveByFiveButtonClick(object sender, EventArgs e)
        {
            ProfileDisplayQuantityType = ProfileDisplayQuantityType.TwentyFive;
            currentAndTotalPages = new Pair<int, int>(0, currentAndTotalPages.Second);
            Fire_FindProfiles(false);
        }

        /// <summary>
        /// The property only repaints the checkmark, so the requery is raised explicitly. It fires
        /// even when the location was already selected.
        /// </summary>
        private void OnSharedLocalButtonClick(object sender, EventArgs e)
        {
            ProfileSearchType = ProfileType.Both;
            Fire_FindProfiles(true);
        }

        private void OnSharedButtonClick(object sender, EventArgs e)
        {
            ProfileSearchType = ProfileType.Shared;
            Fire_FindProfiles(true);
        }

        private void OnLocalButtonClick(object sender, EventArgs e)
        {
            ProfileSearchType = ProfileType.Profile;
            Fire_FindProfiles(true);
        }

        /// <summary>
        /// Toggles between the 226-pixel filter column and a collapsed column. SetSlidePanel also
        /// closes the keyboard when collapsing.
        /// </summary>
        private void OnSlideButtonClick(object sender, EventArgs e)
        {
            isSlideExtended = !isSlideExtended;
            SetSlidePanel(isSlideExtended);
        }

        /// <summary>
        /// Entering the search box opens the on-screen keyboard if it is closed. It never closes
        /// it.
        /// </summary>
        private void OnSearchTextBoxEnter(object sender, EventArgs e)
        {
            if (!isKeyboardActivated)
            {
                isKeyboardActivated = true;
                SetKeyboardActivated(isKeyboardActivated);
            }
        }

        private void OnSearchTextBoxTextChanged(object sender, EventArgs e)
        {
            SearchText = searchTextBox.Text;
        }

        private void OnKeyboardButtonClick(object sender, EventArgs e)
        {
            isKeyboardActivated = !isKeyboardActivated;
            SetKeyboardActivated(isKeyboardActivated);
        }

        /// <summary>
        /// Combo index 0 is the "All" item, so subtracting one maps it to -1 and maps real entries
        /// onto materialList indexes. For example, combo index 3 becomes filter index 2.
        /// </summary>
        private void OnMaterialChanged(object sender, EventArgs e)
        {
            SelectedMaterialIndex = materialComboBox.SelectedIndex - 1;
        }

        private void OnCategoryChanged(object sender, EventArgs e)
        {
            SelectedCategoryIndex = categoryComboBox.SelectedIndex - 1;
        }

        private void OnSubCategoryChanged(object sender, EventArgs e)
        {
            SelectedSubCategoryIndex = subCategoryComboBox.SelectedIndex - 1;
        }

        /// <summary>
        /// Page down moves to the next page, and page up to the previous one. No bounds check is
        /// done here; SetPages hides whichever button would leave the valid range.
        /// </summary>
        private void OnPageDownButtonClick(object sender, EventArgs e)
        {
            AdjustCurrentPage(1);
        }

        private void OnPageUpButtonClick(object sender, EventArgs e)
        {
            AdjustCurrentPage(-1);
        }

        /// <summary>
        /// A double-click takes the same path as the Load button, closing the view with the
        /// selected index.
        /// </summary>
        private void OnProfileDoubleClicked()
        {
            OnLoadProfile(null, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the detail labels from the profile at the panel's SelectedIndex, or blanks them
        /// and disables every action when the index is -1. Selecting a profile also closes the
        /// keyboard so that it no longer covers the grid.
        /// </summary>
        private void OnProfileSelected()
        {
            if (-1 != profileThumbnailPanel.SelectedIndex)
            {
                if (isKeyboardActivated)
                {
                    isKeyboardActivated = false;
                    SetKeyboardActivated(isKeyboardActivated);
                }

                IProfile selectedProfile = profileList[profileThumbnailPanel.SelectedIndex];
                nameLabel.Text = selectedProfile.Name;
                // Empty description, category and sub-category values are shown as the resource
                // text for none, so that no label appears blank for a selected profile.
                descriptionLabel.Text = selectedProfile.Description == string.Empty ? FormResource.NoneCaps : selectedProfile.Description;
                materialLabel.Text = selectedProfile.MaterialType.ToString();
                thicknessLabel.Text = BuildFormattedMaterialThickness(selectedProfile.Thickness);
                blankWidthLabel.Text = BuildFormattedBlankWidth(selectedProfile.BlankWidth);
                string category = selectedProfile.Category == string.Empty ? FormResource.NoneCaps : selectedProfile.Category;
                string subCategory = selectedProfile.SubCategory == string.Empty ? FormResource.NoneCaps : selectedProfile.SubCategory;
                categorySubLabel.Text = string.Format("{0} / {1}", category, subCategory);
                copyButton.Enabled = true;
                loadButton.Enabled = true;
                // Profiles of type Profile can always be deleted. Other types can be deleted only
                // when CanEditSharedProfiles is true.
                deleteButton.Enabled = selectedProfile.ProfileType == ProfileType.Profile || canEditSharedProfiles;
            }
            else
            {
                nameLabel.Text = string.Empty;
                descriptionLabel.Text = string.Empty;
                materialLabel.Text = string.Empty;
                thicknessLabel.Text = string.Empty;
                blankWidthLabel.Text = string.Empty;
                categorySubLabel.Text = string.Empty;
                copyButton.Enabled = false;
                deleteButton.Enabled = false;
                loadButton.Enabled = false;
            }
        }

        /// <summary>
        /// Passes SelectedIndex even when it is -1. The listener then receives the same value as
        /// for the exit button.
        /// </summary>
        private void OnLoadProfile(object sender, EventArgs e)
        {
            if (profileThumbnailPanel != null)
            {
                Fire_ViewClosed(profileThumbnailPanel.SelectedIndex);
            }
        }

        private void OnDeleteProfile(object sender, EventArgs e)
        {
            if (profileThumbnailPanel != null && DeleteProfile != null)
            {
                DeleteProfile(profileThumbnailPanel.SelectedIndex);
            }
        }

        private void OnCopyProfile(object sender, EventArgs e)
        {
            if (profileThumbnailPanel != null && CopyProfile != null)
            {
                CopyProfile(profileThumbnailPanel.SelectedIndex);
            }
        }
        #endregion

        #region Notification Methods
        private void Fire_ViewClosed(int selectedProfileIndex)
        {
            if (ViewClosed != null)
            {
                ViewClosed(selectedProfileIndex);
            }
        }

        /// <summary>
        /// Used for both requery and page-only requests. Nothing is raised when no listener is
        /// attached.
        /// </summary>
        private void Fire_FindProfiles(bool shouldRequery)
        {
            if (FindProfiles != null)
            {
                FindProfiles(shouldRequery);
            }
        }
        #endregion

        #region Helper Methods        
        /// <summary>
        /// Like every helper below, re-invokes itself on the UI thread when called from another
        /// thread and returns, so the layout changes always run on the control's own thread.
        /// </summary>
        private void SetSlidePanel(bool isActive)
        {
            if (mainTableLayoutPanel.InvokeRequired)
            {
                BoolDelegate @delegate = SetSlidePanel;
                Invoke(@delegate, isActive);
                return;
            }

            if (isActive)
            {
                selectionTableLayoutPanel.Visible = true;
                // 226 matches the designer width of column 0. Setting the width to 0 collapses the
                // column, and the slide button in column 1 then sits at the left edge.
                mainTableLayoutPanel.ColumnStyles[0].Width = 226F;
                slideButton.Image = slideLeftImage;
            }
            else
            {
                selectionTableLayoutPanel.Visible = false;
                mainTableLayoutPanel.ColumnStyles[0].Width = 0F;
                slideButton.Image = slideRightImage;

                // The keyboard lives in the thumbnail area, but it is closed along with the filter
                // panel whose search box it types into. The fields are changed directly here
                // because this method already runs on the UI thread.
                if (isKeyboardActivated)
                {
                    isKeyboardActivated = false;
                    keyboardPanel.Visible = false;
                    keyboardButton.Image = keyboardOffImage;
                }
            }
        }

        private void SetSharedProfiles(bool useSharedProfiles)
        {
            if (viewTypeGroupBox.InvokeRequired)
            {
                BoolDelegate @delegate = SetSharedProfiles;
                Invoke(@delegate, useSharedProfiles);
                return;
            }

            // Row 2 of selectionTableLayoutPanel holds viewTypeGroupBox. Its height is set to 0 so
            // that the search group moves up into the freed space.
            if (!useSharedProfiles)
            {
                viewTypeGroupBox.Visible = false;
                selectionTableLayoutPanel.RowStyles[2].Height = 0F;
            }
        }

        private void SetKeyboardActivated(bool isActive)
        {
            if (keyboardButton.InvokeRequired)
            {
                BoolDelegate @delegate = SetKeyboardActivated;
                Invoke(@delegate, isActive);
                return;
            }

            if (isActive)
            {
                keyboardPanel.Visible = true;
                keyboardButton.Image = keyboardOnImage;
                // Focus moves to the search box so that keys from the on-screen keyboard go into
                // it.
                searchTextBox.Focus();
            }
            else
            {
                keyboardPanel.Visible = false;
                keyboardButton.Image = keyboardOffImage;
            }
        }

        private void SetProfileCount(int profileCount)
        {
            if (profileCountLabel.InvokeRequired)
            {
                Int32Delegate @delegate = SetProfileCount;
                Invoke(@delegate, profileCount);
                return;
            }

            // A separate resource string is used for exactly one profile. All other counts,
            // including 0, are formatted into the plural text.
            if (1 == profileCount)
            {
                profileCountLabel.Text = FormResource.ProfilesFound1Text;
            }
            else
            {
                profileCountLabel.Text = string.Format(FormResource.ProfilesFoundText, profileCount);
            }
        }

        private void SetPages(int currentPage, int totalPages)
        {
            if (pageLabel.InvokeRequired)
            {
                Int32Int32Delegate @delegate = SetPages;
                Invoke(@delegate, currentPage, totalPages);
                return;
            }

            // The up button shows after the first page, and the down button shows before the last
            // one. With current 1 and total 3, both show and the label is given 2 and 3. With
            // total 0, both hide and the label is given 0 and 0.
            pageUpButton.Visible = currentPage > 0;
            pageDownButton.Visible = totalPages > 0 && currentPage < totalPages - 1;
            pageLabel.Text = string.Format(FormResource.NumberOfNumber, Environment.NewLine, 0 != totalPages ? currentPage + 1 : 0, totalPages);
        }

        private void SetMaterials()
        {
            if (materialComboBox.InvokeRequired)
            {
                EmptyDelegate @delegate = SetMaterials;
                Invoke(@delegate);
                return;
            }

            // The handler is detached while the items are rebuilt and the index is reset.
            // Otherwise resetting to "All" would raise a query during a data load.
            materialComboBox.SelectedIndexChanged -= OnMaterialChanged;
            materialComboBox.Items.Clear();
            materialComboBox.Items.Add(FormResource.All);

            foreach (string material in materialList)
            {
                materialComboBox.Items.Add(material);
            }

            materialComboBox.SelectedIndex = 0;
            materialComboBox.SelectedIndexChanged += OnMaterialChanged;
        }

        private void SetCategories()
        {
            if (categoryComboBox.InvokeRequired)
            {
                EmptyDelegate @delegate = SetCategories;
                Invoke(@delegate);
                return;
            }

            // Unlike SetMaterials, the handler is reattached before the index is reset. A change
            // to "All" therefore flows through OnCategoryChanged into SelectedCategoryIndex.
            categoryComboBox.SelectedIndexChanged -= OnCategoryChanged;
            categoryComboBox.Items.Clear();
            categoryComboBox.Items.Add(FormResource.All);

            foreach (string category in categoryList)
            {
                categoryComboBox.Items.Add(category);
            }

            categoryComboBox.SelectedIndexChanged += OnCategoryChanged;
            categoryComboBox.SelectedIndex = 0;
            // The sub-category combo is rebuilt explicitly as well, because the category index may
            // already have been -1. In that case the setter would skip SetSubCategories.
            SetSubCategories(selectedCategoryIndex);
        }

        /// <summary>
        /// Always starts with "All". When categoryIndex is -1, "All" is the only item, because no
        /// single category's sub-categories apply.
        /// </summary>
        private void SetSubCategories(int categoryIndex)
        {
            if (subCategoryComboBox.InvokeRequired)
            {
                Int32Delegate @delegate = SetSubCategories;
                Invoke(@delegate, categoryIndex);
                return;
            }

            subCategoryComboBox.Items.Clear();
            subCategoryComboBox.Items.Add(FormResource.All);

            if (-1 != categoryIndex)
            {
                foreach (string subCategory in subCategoryList[categoryIndex])
                {
                    subCategoryComboBox.Items.Add(subCategory);
                }
            }

            // Resetting to "All" raises OnSubCategoryChanged while that handler is attached. The
            // sub-category filter then becomes -1 and FindProfiles(true) is raised.
            subCategoryComboBox.SelectedIndex = 0;
        }

        private void SetThumbnails(IList<IProfile> profileList, ProfileDisplayQuantityType displayType)
        {
            if (profileThumbnailPanel.InvokeRequired)
            {
                ProfileListDisplayTypeDelegate @delegate = SetThumbnails;
                // Marshals through the thumbnail panel's own Invoke, unlike the other helpers,
                // which use this view's Invoke.
                profileThumbnailPanel.Invoke(@delegate, profileList, displayType);
                return;
            }

            profileThumbnailPanel.InitializeThumbnails(profileList, displayType);
            OnProfileSelected();
        }

        /// <summary>
        /// Shows the "on" image only for the active grid size. A value outside the three cases
        /// leaves the icons unchanged.
        /// </summary>
        private void SetProfileDisplayQuantityType(ProfileDisplayQuantityType displayType)
        {
            if (InvokeRequired)
            {
                ProfileDisplayQuantityTypeDelegate @delegate = SetProfileDisplayQuantityType;
                Invoke(@delegate, displayType);
                return;
            }

            switch (displayType)
            {
                case ProfileDisplayQuantityType.Nine:
                    threeByThreePictureBox.Image = threeOn;
                    fourByFourPictureBox.Image = fourOff;
                    fiveByFivePictureBox.Image = fiveOff;
                    break;

                case ProfileDisplayQuantityType.Sixteen:
                    threeByThreePictureBox.Image = threeOff;
                    fourByFourPictureBox.Image = fourOn;
                    fiveByFivePictureBox.Image = fiveOff;
                    break;

                case ProfileDisplayQuantityType.TwentyFive:
                    threeByThreePictureBox.Image = threeOff;
                    fourByFourPictureBox.Image = fourOff;
                    fiveByFivePictureBox.Image = fiveOn;
                    break;
            }
        }

        /// <summary>
        /// Moves the single shared checkmark to the box for the chosen location and clears the
        /// other two.
        /// </summary>
        private void SetProfileSearchType(ProfileType searchType)
        {
            if (InvokeRequired)
            {
                ProfileTypeDelegate @delegate = SetProfileSearchType;
                Invoke(@delegate, searchType);
                return;
            }

            switch (searchType)
            {
                case ProfileType.Profile:
                    localPictureBox.Image = checkmarkImage;
                    sharedPictureBox.Image = null;
                    sharedLocalPictureBox.Image = null;
                    break;
                case ProfileType.Shared:
                    localPictureBox.Image = null;
                    sharedPictureBox.Image = checkmarkImage;
                    sharedLocalPictureBox.Image = null;
                    break;
                case ProfileType.Both:
                    localPictureBox.Image = null;
                    sharedPictureBox.Image = null;
                    sharedLocalPictureBox.Image = checkmarkImage;
                    break;
            }
        }

        /// <summary>
        /// Adds the step to the current page, keeping the total, and assigns through the
        /// CurrentAndTotalPages setter. The setter refreshes the paging controls and raises
        /// FindProfiles(false) for the new page.
        /// </summary>
        private void AdjustCurrentPage(int adjustment)
        {
            int totalPages = currentAndTotalPages.Second;

            int currentPage = currentAndTotalPages.First + adjustment;
            CurrentAndTotalPages = new Pair<int, int>(currentPage, totalPages);
        }

        #region Backup Methods
        #region Build ... Methods
        /// <summary>
        /// Formats the value with the shared blank-width display format for the detail label.
        /// </summary>
        private string BuildFormattedBlankWidth(float blankWidth)
        {
            return FormatFunctions.ConvertToFormattedString(blankWidth, NumericTextDisplayFormats.BlankWidthFormat, true);
        }

        private string BuildFormattedMaterialThickness(float thickness)
        {
            return FormatFunctions.ConvertToFormattedString(thickness, NumericTextDisplayFormats.ThicknessFormat, true);
        }
        #endregion

        /// <summary>
        /// A call from another thread is queued with BeginInvoke, so the caller does not wait for
        /// the UI thread. Cleanup runs once and only for disposing == true. isDisposed is set and
        /// the base is called on every path that reaches the UI thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                DisposeDelegate @delegate = Dispose;
                BeginInvoke(@delegate, disposing);
                return;
            }

            if (!isDisposed && disposing)
            {
                CleanupControls();

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }

            isDisposed = true;
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer-managed container. Dispose releases it after CleanupControls has run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel selectionTableLayoutPanel;
        private System.Windows.Forms.GroupBox displayGroupBox;
        private System.Windows.Forms.TableLayoutPanel displayTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 fiveByFivePictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 fourByFourPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 threeByThreePictureBox;
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.TableLayoutPanel filterTableLayoutPanel;
        private System.Windows.Forms.ComboBox subCategoryComboBox;
        private System.Windows.Forms.ComboBox categoryComboBox;
        private System.Windows.Forms.Label filterMaterialLabel;
        private System.Windows.Forms.Label filterSubCategoryLabel;
        private System.Windows.Forms.Label filterCategoryLabel;
        private System.Windows.Forms.ComboBox materialComboBox;
        private System.Windows.Forms.GroupBox viewTypeGroupBox;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private System.Windows.Forms.Label localLabel;
        private System.Windows.Forms.Label sharedLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 localPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 sharedPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 sharedLocalPictureBox;
        private System.Windows.Forms.Label sharedLocalLabel;
        private System.Windows.Forms.TableLayoutPanel exitTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 exitPictureBox;
        private System.Windows.Forms.TableLayoutPanel rightTableLayoutPanel;
        private System.Windows.Forms.GroupBox detailGroupBox;
        private System.Windows.Forms.TableLayoutPanel detailTableLayoutPanel;
        private System.Windows.Forms.GroupBox actionsGroupBox;
        private System.Windows.Forms.GroupBox searchGroupBox;
        private System.Windows.Forms.TableLayoutPanel searchTableLayoutPanel;
        private System.Windows.Forms.TextBox searchTextBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXResizableImageButton keyboardButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXResizableImageButton slideButton;
        private System.Windows.Forms.Label categorySubLabel;
        private System.Windows.Forms.Label blankWidthLabel;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label categorySubTextLabel;
        private System.Windows.Forms.Label blankWidthTextLabel;
        private System.Windows.Forms.Label thicknessTextLabel;
        private System.Windows.Forms.Label materialTextLabel;
        private System.Windows.Forms.Label descriptionTextLabel;
        private System.Windows.Forms.Label nameTextLabel;
        private System.Windows.Forms.TableLayoutPanel actionsTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton loadButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton deleteButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton copyButton;
        private System.Windows.Forms.Panel thumbnailPanel;
        private System.Windows.Forms.Panel thumbnailControlPanel;
        private System.Windows.Forms.Label profileCountLabel;
        private System.Windows.Forms.TableLayoutPanel pageTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48 pageDownButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48 pageUpButton;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.Panel keyboardPanel;
        private DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard keyboard;
        private DRADEREX.Pathfinder.ViewPresenter.UserControls.Thumbnails.ProfileThumbnailPanel profileThumbnailPanel;

        /// <summary>
        /// Builds the control tree: a three-column main table holding the filter column, the slide
        /// button and the thumbnail area. The thumbnail area stacks the keyboard panel at the
        /// bottom, the thumbnail grid, and a right-docked table with paging, exit, details and
        /// actions. Column and row sizes set here are the ones SetSlidePanel and SetSharedProfiles
        /// later change by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.selectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.viewTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.localLabel = new System.Windows.Forms.Label();
            this.sharedLabel = new System.Windows.Forms.Label();
            this.localPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.sharedPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.sharedLocalPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.sharedLocalLabel = new System.Windows.Forms.Label();
            this.displayGroupBox = new System.Windows.Forms.GroupBox();
            this.displayTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fiveByFivePictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.fourByFourPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.threeByThreePictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.filterGroupBox = new System.Windows.Forms.GroupBox();
            this.filterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.subCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.categoryComboBox = new System.Windows.Forms.ComboBox();
            this.filterMaterialLabel = new System.Windows.Forms.Label();
            this.filterSubCategoryLabel = new System.Windows.Forms.Label();
            this.filterCategoryLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.searchGroupBox = new System.Windows.Forms.GroupBox();
            this.searchTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.keyboardButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXResizableImageButton();
            this.slideButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXResizableImageButton();
            this.thumbnailPanel = new System.Windows.Forms.Panel();
            this.keyboardPanel = new System.Windows.Forms.Panel();
            this.keyboard = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard();
            this.thumbnailControlPanel = new System.Windows.Forms.Panel();
            this.profileThumbnailPanel = new DRADEREX.Pathfinder.ViewPresenter.UserControls.Thumbnails.ProfileThumbnailPanel();
            this.rightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.exitTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.profileCountLabel = new System.Windows.Forms.Label();
            this.exitPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.pageTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pageDownButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.pageUpButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.pageLabel = new System.Windows.Forms.Label();
            this.detailGroupBox = new System.Windows.Forms.GroupBox();
            this.detailTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.categorySubLabel = new System.Windows.Forms.Label();
            this.blankWidthLabel = new System.Windows.Forms.Label();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.categorySubTextLabel = new System.Windows.Forms.Label();
            this.blankWidthTextLabel = new System.Windows.Forms.Label();
            this.thicknessTextLabel = new System.Windows.Forms.Label();
            this.materialTextLabel = new System.Windows.Forms.Label();
            this.descriptionTextLabel = new System.Windows.Forms.Label();
            this.nameTextLabel = new System.Windows.Forms.Label();
            this.actionsGroupBox = new System.Windows.Forms.GroupBox();
            this.actionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loadButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.deleteButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.copyButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.selectionTableLayoutPanel.SuspendLayout();
            this.viewTypeGroupBox.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedLocalPictureBox)).BeginInit();
            this.displayGroupBox.SuspendLayout();
            this.displayTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fiveByFivePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourByFourPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threeByThreePictureBox)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            this.filterTableLayoutPanel.SuspendLayout();
            this.searchGroupBox.SuspendLayout();
            this.searchTableLayoutPanel.SuspendLayout();
            this.thumbnailPanel.SuspendLayout();
            this.keyboardPanel.SuspendLayout();
            this.thumbnailControlPanel.SuspendLayout();
            this.rightTableLayoutPanel.SuspendLayout();
            this.exitTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exitPictureBox)).BeginInit();
            this.pageTableLayoutPanel.SuspendLayout();
            this.detailGroupBox.SuspendLayout();
            this.detailTableLayoutPanel.SuspendLayout();
            this.actionsGroupBox.SuspendLayout();
            this.actionsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 226F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.selectionTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.slideButton, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.thumbnailPanel, 2, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(150, 150);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // selectionTableLayoutPanel
            // 
            this.selectionTableLayoutPanel.ColumnCount = 1;
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.selectionTableLayoutPanel.Controls.Add(this.viewTypeGroupBox, 0, 2);
            this.selectionTableLayoutPanel.Controls.Add(this.displayGroupBox, 0, 1);
            this.selectionTableLayoutPanel.Controls.Add(this.filterGroupBox, 0, 0);
            this.selectionTableLayoutPanel.Controls.Add(this.searchGroupBox, 0, 3);
            this.selectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.selectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.selectionTableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 150);
            this.selectionTableLayoutPanel.Name = "selectionTableLayoutPanel";
            this.selectionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this.selectionTableLayoutPanel.RowCount = 5;
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.selectionTableLayoutPanel.Size = new System.Drawing.Size(226, 150);
            this.selectionTableLayoutPanel.TabIndex = 0;
            // 
            // viewTypeGroupBox
            // 
            this.viewTypeGroupBox.Controls.Add(this.viewTableLayoutPanel);
            this.viewTypeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTypeGroupBox.Location = new System.Drawing.Point(6, 283);
            this.viewTypeGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.viewTypeGroupBox.MaximumSize = new System.Drawing.Size(220, 150);
            this.viewTypeGroupBox.MinimumSize = new System.Drawing.Size(220, 150);
            this.viewTypeGroupBox.Name = "viewTypeGroupBox";
            this.viewTypeGroupBox.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.viewTypeGroupBox.Size = new System.Drawing.Size(220, 150);
            this.viewTypeGroupBox.TabIndex = 2;
            this.viewTypeGroupBox.TabStop = false;
            this.viewTypeGroupBox.Text = "View";
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 4;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.viewTableLayoutPanel.Controls.Add(this.localLabel, 2, 3);
            this.viewTableLayoutPanel.Controls.Add(this.sharedLabel, 2, 2);
            this.viewTableLayoutPanel.Controls.Add(this.localPictureBox, 1, 3);
            this.viewTableLayoutPanel.Controls.Add(this.sharedPictureBox, 1, 2);
            this.viewTableLayoutPanel.Controls.Add(this.sharedLocalPictureBox, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.sharedLocalLabel, 2, 1);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(10, 22);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.RowCount = 5;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(207, 125);
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // localLabel
            // 
            this.localLabel.AutoSize = true;
            this.localLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localLabel.Location = new System.Drawing.Point(50, 81);
            this.localLabel.Name = "localLabel";
            this.localLabel.Size = new System.Drawing.Size(144, 38);
            this.localLabel.TabIndex = 5;
            this.localLabel.Text = "Local Only";
            this.localLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sharedLabel
            // 
            this.sharedLabel.AutoSize = true;
            this.sharedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedLabel.Location = new System.Drawing.Point(50, 43);
            this.sharedLabel.Name = "sharedLabel";
            this.sharedLabel.Size = new System.Drawing.Size(144, 38);
            this.sharedLabel.TabIndex = 4;
            this.sharedLabel.Text = "Shared Only";
            this.sharedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // localPictureBox
            // 
            this.localPictureBox.BackColor = System.Drawing.Color.White;
            this.localPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.localPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.localPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.localPictureBox.Image = null;
            this.localPictureBox.Location = new System.Drawing.Point(12, 84);
            this.localPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.localPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.localPictureBox.Name = "localPictureBox";
            this.localPictureBox.Size = new System.Drawing.Size(32, 32);
            this.localPictureBox.TabIndex = 2;
            this.localPictureBox.TabStop = false;
            // 
            // sharedPictureBox
            // 
            this.sharedPictureBox.BackColor = System.Drawing.Color.White;
            this.sharedPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sharedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sharedPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.sharedPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sharedPictureBox.Image = null;
            this.sharedPictureBox.Location = new System.Drawing.Point(12, 46);
            this.sharedPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.sharedPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.sharedPictureBox.Name = "sharedPictureBox";
            this.sharedPictureBox.Size = new System.Drawing.Size(32, 32);
            this.sharedPictureBox.TabIndex = 1;
            this.sharedPictureBox.TabStop = false;
            // 
            // sharedLocalPictureBox
            // 
            this.sharedLocalPictureBox.BackColor = System.Drawing.Color.White;
            this.sharedLocalPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sharedLocalPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sharedLocalPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.sharedLocalPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sharedLocalPictureBox.Image = null;
            this.sharedLocalPictureBox.Location = new System.Drawing.Point(12, 8);
            this.sharedLocalPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.sharedLocalPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.sharedLocalPictureBox.Name = "sharedLocalPictureBox";
            this.sharedLocalPictureBox.Size = new System.Drawing.Size(32, 32);
            this.sharedLocalPictureBox.TabIndex = 0;
            this.sharedLocalPictureBox.TabStop = false;
            // 
            // sharedLocalLabel
            // 
            this.sharedLocalLabel.AutoSize = true;
            this.sharedLocalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedLocalLabel.Location = new System.Drawing.Point(50, 5);
            this.sharedLocalLabel.Name = "sharedLocalLabel";
            this.sharedLocalLabel.Size = new System.Drawing.Size(144, 38);
            this.sharedLocalLabel.TabIndex = 3;
            this.sharedLocalLabel.Text = "Shared + Local";
            this.sharedLocalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // displayGroupBox
            // 
            this.displayGroupBox.Controls.Add(this.displayTableLayoutPanel);
            this.displayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayGroupBox.Location = new System.Drawing.Point(6, 208);
            this.displayGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.displayGroupBox.MaximumSize = new System.Drawing.Size(220, 75);
            this.displayGroupBox.MinimumSize = new System.Drawing.Size(220, 75);
            this.displayGroupBox.Name = "displayGroupBox";
            this.displayGroupBox.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.displayGroupBox.Size = new System.Drawing.Size(220, 75);
            this.displayGroupBox.TabIndex = 1;
            this.displayGroupBox.TabStop = false;
            this.displayGroupBox.Text = "Display";
            // 
            // displayTableLayoutPanel
            // 
            this.displayTableLayoutPanel.ColumnCount = 7;
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.displayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.displayTableLayoutPanel.Controls.Add(this.fiveByFivePictureBox, 5, 1);
            this.displayTableLayoutPanel.Controls.Add(this.fourByFourPictureBox, 3, 1);
            this.displayTableLayoutPanel.Controls.Add(this.threeByThreePictureBox, 1, 1);
            this.displayTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayTableLayoutPanel.Location = new System.Drawing.Point(10, 22);
            this.displayTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.displayTableLayoutPanel.Name = "displayTableLayoutPanel";
            this.displayTableLayoutPanel.RowCount = 3;
            this.displayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.displayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayTableLayoutPanel.Size = new System.Drawing.Size(207, 50);
            this.displayTableLayoutPanel.TabIndex = 0;
            // 
            // fiveByFivePictureBox
            // 
            this.fiveByFivePictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.fiveByFivePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fiveByFivePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fiveByFivePictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fiveByFivePictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fiveByFivePictureBox.Image = null;
            this.fiveByFivePictureBox.Location = new System.Drawing.Point(141, 1);
            this.fiveByFivePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.fiveByFivePictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.fiveByFivePictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.fiveByFivePictureBox.Name = "fiveByFivePictureBox";
            this.fiveByFivePictureBox.Size = new System.Drawing.Size(48, 48);
            this.fiveByFivePictureBox.TabIndex = 5;
            this.fiveByFivePictureBox.TabStop = false;
            // 
            // fourByFourPictureBox
            // 
            this.fourByFourPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.fourByFourPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fourByFourPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fourByFourPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fourByFourPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fourByFourPictureBox.Image = null;
            this.fourByFourPictureBox.Location = new System.Drawing.Point(78, 1);
            this.fourByFourPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.fourByFourPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.fourByFourPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.fourByFourPictureBox.Name = "fourByFourPictureBox";
            this.fourByFourPictureBox.Size = new System.Drawing.Size(48, 48);
            this.fourByFourPictureBox.TabIndex = 4;
            this.fourByFourPictureBox.TabStop = false;
            // 
            // threeByThreePictureBox
            // 
            this.threeByThreePictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.threeByThreePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.threeByThreePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.threeByThreePictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.threeByThreePictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.threeByThreePictureBox.Image = null;
            this.threeByThreePictureBox.Location = new System.Drawing.Point(15, 1);
            this.threeByThreePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.threeByThreePictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.threeByThreePictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.threeByThreePictureBox.Name = "threeByThreePictureBox";
            this.threeByThreePictureBox.Size = new System.Drawing.Size(48, 48);
            this.threeByThreePictureBox.TabIndex = 3;
            this.threeByThreePictureBox.TabStop = false;
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.filterTableLayoutPanel);
            this.filterGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterGroupBox.Location = new System.Drawing.Point(6, 3);
            this.filterGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.filterGroupBox.MaximumSize = new System.Drawing.Size(220, 205);
            this.filterGroupBox.MinimumSize = new System.Drawing.Size(220, 205);
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.filterGroupBox.Size = new System.Drawing.Size(220, 205);
            this.filterGroupBox.TabIndex = 0;
            this.filterGroupBox.TabStop = false;
            this.filterGroupBox.Text = "Filter";
            // 
            // filterTableLayoutPanel
            // 
            this.filterTableLayoutPanel.ColumnCount = 1;
            this.filterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.filterTableLayoutPanel.Controls.Add(this.subCategoryComboBox, 0, 5);
            this.filterTableLayoutPanel.Controls.Add(this.categoryComboBox, 0, 3);
            this.filterTableLayoutPanel.Controls.Add(this.filterMaterialLabel, 0, 0);
            this.filterTableLayoutPanel.Controls.Add(this.filterSubCategoryLabel, 0, 4);
            this.filterTableLayoutPanel.Controls.Add(this.filterCategoryLabel, 0, 2);
            this.filterTableLayoutPanel.Controls.Add(this.materialComboBox, 0, 1);
            this.filterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterTableLayoutPanel.Location = new System.Drawing.Point(0, 19);
            this.filterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.filterTableLayoutPanel.Name = "filterTableLayoutPanel";
            this.filterTableLayoutPanel.RowCount = 6;
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.filterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.filterTableLayoutPanel.Size = new System.Drawing.Size(220, 186);
            this.filterTableLayoutPanel.TabIndex = 0;
            // 
            // subCategoryComboBox
            // 
            this.subCategoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subCategoryComboBox.FormattingEnabled = true;
            this.subCategoryComboBox.Location = new System.Drawing.Point(3, 153);
            this.subCategoryComboBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.subCategoryComboBox.Name = "subCategoryComboBox";
            this.subCategoryComboBox.Size = new System.Drawing.Size(214, 27);
            this.subCategoryComboBox.TabIndex = 5;
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Location = new System.Drawing.Point(3, 93);
            this.categoryComboBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Size = new System.Drawing.Size(214, 27);
            this.categoryComboBox.TabIndex = 4;
            // 
            // filterMaterialLabel
            // 
            this.filterMaterialLabel.AutoSize = true;
            this.filterMaterialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterMaterialLabel.Location = new System.Drawing.Point(3, 0);
            this.filterMaterialLabel.Name = "filterMaterialLabel";
            this.filterMaterialLabel.Size = new System.Drawing.Size(214, 33);
            this.filterMaterialLabel.TabIndex = 2;
            this.filterMaterialLabel.Text = "Material";
            this.filterMaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // filterSubCategoryLabel
            // 
            this.filterSubCategoryLabel.AutoSize = true;
            this.filterSubCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterSubCategoryLabel.Location = new System.Drawing.Point(3, 120);
            this.filterSubCategoryLabel.Name = "filterSubCategoryLabel";
            this.filterSubCategoryLabel.Size = new System.Drawing.Size(214, 33);
            this.filterSubCategoryLabel.TabIndex = 1;
            this.filterSubCategoryLabel.Text = "Sub-Category";
            this.filterSubCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // filterCategoryLabel
            // 
            this.filterCategoryLabel.AutoSize = true;
            this.filterCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterCategoryLabel.Location = new System.Drawing.Point(3, 60);
            this.filterCategoryLabel.Name = "filterCategoryLabel";
            this.filterCategoryLabel.Size = new System.Drawing.Size(214, 33);
            this.filterCategoryLabel.TabIndex = 0;
            this.filterCategoryLabel.Text = "Category";
            this.filterCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialComboBox
            // 
            this.materialComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            this.materialComboBox.Location = new System.Drawing.Point(3, 33);
            this.materialComboBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.materialComboBox.Name = "materialComboBox";
            this.materialComboBox.Size = new System.Drawing.Size(214, 27);
            this.materialComboBox.TabIndex = 3;
            // 
            // searchGroupBox
            // 
            this.searchGroupBox.Controls.Add(this.searchTableLayoutPanel);
            this.searchGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchGroupBox.Location = new System.Drawing.Point(6, 433);
            this.searchGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.searchGroupBox.Name = "searchGroupBox";
            this.searchGroupBox.Size = new System.Drawing.Size(214, 120);
            this.searchGroupBox.TabIndex = 3;
            this.searchGroupBox.TabStop = false;
            this.searchGroupBox.Text = "Search";
            // 
            // searchTableLayoutPanel
            // 
            this.searchTableLayoutPanel.ColumnCount = 3;
            this.searchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.searchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.searchTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.searchTableLayoutPanel.Controls.Add(this.searchTextBox, 1, 1);
            this.searchTableLayoutPanel.Controls.Add(this.keyboardButton, 1, 3);
            this.searchTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.searchTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.searchTableLayoutPanel.Name = "searchTableLayoutPanel";
            this.searchTableLayoutPanel.RowCount = 5;
            this.searchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.searchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.searchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.searchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.searchTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.searchTableLayoutPanel.Size = new System.Drawing.Size(208, 95);
            this.searchTableLayoutPanel.TabIndex = 0;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new System.Drawing.Point(16, 7);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.searchTextBox.MinimumSize = new System.Drawing.Size(175, 0);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(175, 26);
            this.searchTextBox.TabIndex = 0;
            // 
            // keyboardButton
            // 
            this.keyboardButton.BackColor = System.Drawing.Color.Gray;
            this.keyboardButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.keyboardButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyboardButton.FlatAppearance.BorderSize = 0;
            this.keyboardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.keyboardButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.keyboardButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.keyboardButton.Image = null;
            this.keyboardButton.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.keyboardButton.Location = new System.Drawing.Point(16, 40);
            this.keyboardButton.Margin = new System.Windows.Forms.Padding(0);
            this.keyboardButton.MinimumSize = new System.Drawing.Size(0, 48);
            this.keyboardButton.Name = "keyboardButton";
            this.keyboardButton.Size = new System.Drawing.Size(175, 48);
            this.keyboardButton.TabIndex = 1;
            this.keyboardButton.Text = "KEYBOARD";
            this.keyboardButton.UseVisualStyleBackColor = false;
            // 
            // slideButton
            // 
            this.slideButton.BackColor = System.Drawing.Color.DarkBlue;
            this.slideButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.slideButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slideButton.FlatAppearance.BorderSize = 0;
            this.slideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.slideButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.slideButton.ForeColor = System.Drawing.Color.White;
            this.slideButton.Image = null;
            this.slideButton.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.slideButton.Location = new System.Drawing.Point(226, 0);
            this.slideButton.Margin = new System.Windows.Forms.Padding(0);
            this.slideButton.Name = "slideButton";
            this.slideButton.Size = new System.Drawing.Size(22, 150);
            this.slideButton.TabIndex = 4;
            this.slideButton.Text = "<";
            this.slideButton.UseVisualStyleBackColor = false;
            // 
            // thumbnailPanel
            // 
            this.thumbnailPanel.Controls.Add(this.keyboardPanel);
            this.thumbnailPanel.Controls.Add(this.thumbnailControlPanel);
            this.thumbnailPanel.Controls.Add(this.rightTableLayoutPanel);
            this.thumbnailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailPanel.Location = new System.Drawing.Point(248, 0);
            this.thumbnailPanel.Margin = new System.Windows.Forms.Padding(0);
            this.thumbnailPanel.Name = "thumbnailPanel";
            this.thumbnailPanel.Size = new System.Drawing.Size(1, 150);
            this.thumbnailPanel.TabIndex = 5;
            // 
            // keyboardPanel
            // 
            this.keyboardPanel.BackColor = System.Drawing.Color.DarkBlue;
            this.keyboardPanel.Controls.Add(this.keyboard);
            this.keyboardPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyboardPanel.Location = new System.Drawing.Point(0, -125);
            this.keyboardPanel.Margin = new System.Windows.Forms.Padding(0);
            this.keyboardPanel.MinimumSize = new System.Drawing.Size(725, 275);
            this.keyboardPanel.Name = "keyboardPanel";
            this.keyboardPanel.Size = new System.Drawing.Size(725, 275);
            this.keyboardPanel.TabIndex = 0;
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.CausesValidation = false;
            this.keyboard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.keyboard.IsInExpandedMode = false;
            this.keyboard.Location = new System.Drawing.Point(0, 0);
            this.keyboard.Margin = new System.Windows.Forms.Padding(0);
            this.keyboard.MinimumSize = new System.Drawing.Size(660, 275);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(725, 275);
            this.keyboard.TabIndex = 0;
            this.keyboard.UseSendKeys = true;
            // 
            // thumbnailControlPanel
            // 
            this.thumbnailControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.thumbnailControlPanel.Controls.Add(this.profileThumbnailPanel);
            this.thumbnailControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailControlPanel.Location = new System.Drawing.Point(0, 0);
            this.thumbnailControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.thumbnailControlPanel.Name = "thumbnailControlPanel";
            this.thumbnailControlPanel.Size = new System.Drawing.Size(0, 150);
            this.thumbnailControlPanel.TabIndex = 0;
            // 
            // profileThumbnailPanel
            // 
            this.profileThumbnailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileThumbnailPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.profileThumbnailPanel.IsEnabled = true;
            this.profileThumbnailPanel.Location = new System.Drawing.Point(0, 0);
            this.profileThumbnailPanel.Margin = new System.Windows.Forms.Padding(0);
            this.profileThumbnailPanel.Name = "profileThumbnailPanel";
            this.profileThumbnailPanel.Padding = new System.Windows.Forms.Padding(5);
            this.profileThumbnailPanel.Size = new System.Drawing.Size(0, 150);
            this.profileThumbnailPanel.TabIndex = 0;
            this.profileThumbnailPanel.UseProfileIdentifier = true;
            // 
            // rightTableLayoutPanel
            // 
            this.rightTableLayoutPanel.ColumnCount = 2;
            this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightTableLayoutPanel.Controls.Add(this.exitTableLayoutPanel, 1, 0);
            this.rightTableLayoutPanel.Controls.Add(this.pageTableLayoutPanel, 0, 0);
            this.rightTableLayoutPanel.Controls.Add(this.detailGroupBox, 1, 1);
            this.rightTableLayoutPanel.Controls.Add(this.actionsGroupBox, 1, 2);
            this.rightTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightTableLayoutPanel.Location = new System.Drawing.Point(-299, 0);
            this.rightTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightTableLayoutPanel.MinimumSize = new System.Drawing.Size(300, 0);
            this.rightTableLayoutPanel.Name = "rightTableLayoutPanel";
            this.rightTableLayoutPanel.RowCount = 3;
            this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.rightTableLayoutPanel.Size = new System.Drawing.Size(300, 150);
            this.rightTableLayoutPanel.TabIndex = 3;
            // 
            // exitTableLayoutPanel
            // 
            this.exitTableLayoutPanel.ColumnCount = 3;
            this.exitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.exitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.exitTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.exitTableLayoutPanel.Controls.Add(this.profileCountLabel, 0, 1);
            this.exitTableLayoutPanel.Controls.Add(this.exitPictureBox, 1, 1);
            this.exitTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exitTableLayoutPanel.Location = new System.Drawing.Point(58, 0);
            this.exitTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.exitTableLayoutPanel.MinimumSize = new System.Drawing.Size(48, 48);
            this.exitTableLayoutPanel.Name = "exitTableLayoutPanel";
            this.exitTableLayoutPanel.RowCount = 3;
            this.exitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.exitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.exitTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.exitTableLayoutPanel.Size = new System.Drawing.Size(242, 50);
            this.exitTableLayoutPanel.TabIndex = 3;
            // 
            // profileCountLabel
            // 
            this.profileCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileCountLabel.Location = new System.Drawing.Point(3, 3);
            this.profileCountLabel.Name = "profileCountLabel";
            this.profileCountLabel.Size = new System.Drawing.Size(185, 48);
            this.profileCountLabel.TabIndex = 0;
            this.profileCountLabel.Text = "?? Profiles Found";
            this.profileCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // exitPictureBox
            // 
            this.exitPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.exitPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exitPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.exitPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.exitPictureBox.Image = null;
            this.exitPictureBox.Location = new System.Drawing.Point(191, 3);
            this.exitPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.exitPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.exitPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.exitPictureBox.Name = "exitPictureBox";
            this.exitPictureBox.Size = new System.Drawing.Size(48, 48);
            this.exitPictureBox.TabIndex = 0;
            this.exitPictureBox.TabStop = false;
            // 
            // pageTableLayoutPanel
            // 
            this.pageTableLayoutPanel.ColumnCount = 1;
            this.pageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pageTableLayoutPanel.Controls.Add(this.pageDownButton, 0, 2);
            this.pageTableLayoutPanel.Controls.Add(this.pageUpButton, 0, 0);
            this.pageTableLayoutPanel.Controls.Add(this.pageLabel, 0, 1);
            this.pageTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.pageTableLayoutPanel.MaximumSize = new System.Drawing.Size(58, 0);
            this.pageTableLayoutPanel.MinimumSize = new System.Drawing.Size(48, 400);
            this.pageTableLayoutPanel.Name = "pageTableLayoutPanel";
            this.pageTableLayoutPanel.RowCount = 3;
            this.rightTableLayoutPanel.SetRowSpan(this.pageTableLayoutPanel, 3);
            this.pageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.pageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.pageTableLayoutPanel.Size = new System.Drawing.Size(52, 400);
            this.pageTableLayoutPanel.TabIndex = 0;
            // 
            // pageDownButton
            // 
            this.pageDownButton.BackColor = System.Drawing.SystemColors.Control;
            this.pageDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pageDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDownButton.FlatAppearance.BorderSize = 0;
            this.pageDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageDownButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.pageDownButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pageDownButton.Location = new System.Drawing.Point(5, 352);
            this.pageDownButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pageDownButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.pageDownButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.pageDownButton.Name = "pageDownButton";
            this.pageDownButton.Size = new System.Drawing.Size(48, 48);
            this.pageDownButton.TabIndex = 1;
            this.pageDownButton.UseVisualStyleBackColor = false;
            // 
            // pageUpButton
            // 
            this.pageUpButton.BackColor = System.Drawing.SystemColors.Control;
            this.pageUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pageUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageUpButton.FlatAppearance.BorderSize = 0;
            this.pageUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageUpButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.pageUpButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pageUpButton.Location = new System.Drawing.Point(5, 0);
            this.pageUpButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pageUpButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.pageUpButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.pageUpButton.Name = "pageUpButton";
            this.pageUpButton.Size = new System.Drawing.Size(48, 48);
            this.pageUpButton.TabIndex = 0;
            this.pageUpButton.UseVisualStyleBackColor = false;
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageLabel.Location = new System.Drawing.Point(0, 48);
            this.pageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(52, 304);
            this.pageLabel.TabIndex = 2;
            this.pageLabel.Text = "0 of 0";
            this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // detailGroupBox
            // 
            this.detailGroupBox.Controls.Add(this.detailTableLayoutPanel);
            this.detailGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGroupBox.Location = new System.Drawing.Point(61, 50);
            this.detailGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.detailGroupBox.Name = "detailGroupBox";
            this.detailGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.detailGroupBox.Size = new System.Drawing.Size(236, 1);
            this.detailGroupBox.TabIndex = 4;
            this.detailGroupBox.TabStop = false;
            this.detailGroupBox.Text = "Selected Profile";
            // 
            // detailTableLayoutPanel
            // 
            this.detailTableLayoutPanel.ColumnCount = 1;
            this.detailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailTableLayoutPanel.Controls.Add(this.categorySubLabel, 0, 11);
            this.detailTableLayoutPanel.Controls.Add(this.blankWidthLabel, 0, 9);
            this.detailTableLayoutPanel.Controls.Add(this.thicknessLabel, 0, 7);
            this.detailTableLayoutPanel.Controls.Add(this.materialLabel, 0, 5);
            this.detailTableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 3);
            this.detailTableLayoutPanel.Controls.Add(this.nameLabel, 0, 1);
            this.detailTableLayoutPanel.Controls.Add(this.categorySubTextLabel, 0, 10);
            this.detailTableLayoutPanel.Controls.Add(this.blankWidthTextLabel, 0, 8);
            this.detailTableLayoutPanel.Controls.Add(this.thicknessTextLabel, 0, 6);
            this.detailTableLayoutPanel.Controls.Add(this.materialTextLabel, 0, 4);
            this.detailTableLayoutPanel.Controls.Add(this.descriptionTextLabel, 0, 2);
            this.detailTableLayoutPanel.Controls.Add(this.nameTextLabel, 0, 0);
            this.detailTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailTableLayoutPanel.Location = new System.Drawing.Point(2, 21);
            this.detailTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailTableLayoutPanel.Name = "detailTableLayoutPanel";
            this.detailTableLayoutPanel.RowCount = 12;
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.detailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.detailTableLayoutPanel.Size = new System.Drawing.Size(232, 0);
            this.detailTableLayoutPanel.TabIndex = 4;
            // 
            // categorySubLabel
            // 
            this.categorySubLabel.AutoSize = true;
            this.categorySubLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categorySubLabel.Location = new System.Drawing.Point(3, 0);
            this.categorySubLabel.Name = "categorySubLabel";
            this.categorySubLabel.Size = new System.Drawing.Size(226, 1);
            this.categorySubLabel.TabIndex = 12;
            this.categorySubLabel.Text = "???";
            this.categorySubLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // blankWidthLabel
            // 
            this.blankWidthLabel.AutoSize = true;
            this.blankWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthLabel.Location = new System.Drawing.Point(3, 0);
            this.blankWidthLabel.Name = "blankWidthLabel";
            this.blankWidthLabel.Size = new System.Drawing.Size(226, 1);
            this.blankWidthLabel.TabIndex = 11;
            this.blankWidthLabel.Text = "???";
            this.blankWidthLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessLabel.Location = new System.Drawing.Point(3, 0);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(226, 1);
            this.thicknessLabel.TabIndex = 10;
            this.thicknessLabel.Text = "???";
            this.thicknessLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // materialLabel
            // 
            this.materialLabel.AutoSize = true;
            this.materialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel.Location = new System.Drawing.Point(3, 0);
            this.materialLabel.Name = "materialLabel";
            this.materialLabel.Size = new System.Drawing.Size(226, 1);
            this.materialLabel.TabIndex = 9;
            this.materialLabel.Text = "???";
            this.materialLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(226, 1);
            this.descriptionLabel.TabIndex = 8;
            this.descriptionLabel.Text = "???";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLabel.Location = new System.Drawing.Point(3, 0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(226, 1);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "???";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // categorySubTextLabel
            // 
            this.categorySubTextLabel.AutoSize = true;
            this.categorySubTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categorySubTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.categorySubTextLabel.Location = new System.Drawing.Point(3, 0);
            this.categorySubTextLabel.Name = "categorySubTextLabel";
            this.categorySubTextLabel.Size = new System.Drawing.Size(226, 1);
            this.categorySubTextLabel.TabIndex = 5;
            this.categorySubTextLabel.Text = "Category / Sub-Category";
            this.categorySubTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // blankWidthTextLabel
            // 
            this.blankWidthTextLabel.AutoSize = true;
            this.blankWidthTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.blankWidthTextLabel.Location = new System.Drawing.Point(3, 0);
            this.blankWidthTextLabel.Name = "blankWidthTextLabel";
            this.blankWidthTextLabel.Size = new System.Drawing.Size(226, 1);
            this.blankWidthTextLabel.TabIndex = 4;
            this.blankWidthTextLabel.Text = "Blank Width";
            this.blankWidthTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // thicknessTextLabel
            // 
            this.thicknessTextLabel.AutoSize = true;
            this.thicknessTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.thicknessTextLabel.Location = new System.Drawing.Point(3, 0);
            this.thicknessTextLabel.Name = "thicknessTextLabel";
            this.thicknessTextLabel.Size = new System.Drawing.Size(226, 1);
            this.thicknessTextLabel.TabIndex = 3;
            this.thicknessTextLabel.Text = "Thickness";
            this.thicknessTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // materialTextLabel
            // 
            this.materialTextLabel.AutoSize = true;
            this.materialTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.materialTextLabel.Location = new System.Drawing.Point(3, 0);
            this.materialTextLabel.Name = "materialTextLabel";
            this.materialTextLabel.Size = new System.Drawing.Size(226, 1);
            this.materialTextLabel.TabIndex = 2;
            this.materialTextLabel.Text = "Material";
            this.materialTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // descriptionTextLabel
            // 
            this.descriptionTextLabel.AutoSize = true;
            this.descriptionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.descriptionTextLabel.Location = new System.Drawing.Point(3, 0);
            this.descriptionTextLabel.Name = "descriptionTextLabel";
            this.descriptionTextLabel.Size = new System.Drawing.Size(226, 1);
            this.descriptionTextLabel.TabIndex = 1;
            this.descriptionTextLabel.Text = "Description";
            this.descriptionTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // nameTextLabel
            // 
            this.nameTextLabel.AutoSize = true;
            this.nameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.nameTextLabel.Location = new System.Drawing.Point(3, 0);
            this.nameTextLabel.Name = "nameTextLabel";
            this.nameTextLabel.Size = new System.Drawing.Size(226, 1);
            this.nameTextLabel.TabIndex = 0;
            this.nameTextLabel.Text = "Name";
            this.nameTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // actionsGroupBox
            // 
            this.actionsGroupBox.Controls.Add(this.actionsTableLayoutPanel);
            this.actionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsGroupBox.Location = new System.Drawing.Point(61, 10);
            this.actionsGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.actionsGroupBox.Name = "actionsGroupBox";
            this.actionsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.actionsGroupBox.Size = new System.Drawing.Size(236, 140);
            this.actionsGroupBox.TabIndex = 5;
            this.actionsGroupBox.TabStop = false;
            this.actionsGroupBox.Text = "Actions";
            // 
            // actionsTableLayoutPanel
            // 
            this.actionsTableLayoutPanel.ColumnCount = 5;
            this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.actionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.actionsTableLayoutPanel.Controls.Add(this.loadButton, 1, 3);
            this.actionsTableLayoutPanel.Controls.Add(this.deleteButton, 3, 1);
            this.actionsTableLayoutPanel.Controls.Add(this.copyButton, 1, 1);
            this.actionsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsTableLayoutPanel.Location = new System.Drawing.Point(2, 21);
            this.actionsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.actionsTableLayoutPanel.Name = "actionsTableLayoutPanel";
            this.actionsTableLayoutPanel.RowCount = 5;
            this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.actionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.actionsTableLayoutPanel.Size = new System.Drawing.Size(232, 117);
            this.actionsTableLayoutPanel.TabIndex = 0;
            // 
            // loadButton
            // 
            this.loadButton.BackColor = System.Drawing.SystemColors.Control;
            this.actionsTableLayoutPanel.SetColumnSpan(this.loadButton, 3);
            this.loadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.loadButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.loadButton.Location = new System.Drawing.Point(2, 61);
            this.loadButton.Margin = new System.Windows.Forms.Padding(0);
            this.loadButton.MinimumSize = new System.Drawing.Size(112, 48);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(226, 48);
            this.loadButton.TabIndex = 2;
            this.loadButton.Text = "Load Profile";
            this.loadButton.UseVisualStyleBackColor = false;
            // 
            // deleteButton
            // 
            this.deleteButton.BackColor = System.Drawing.SystemColors.Control;
            this.deleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.deleteButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deleteButton.Location = new System.Drawing.Point(116, 6);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.MinimumSize = new System.Drawing.Size(112, 48);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(112, 48);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Delete Profile";
            this.deleteButton.UseVisualStyleBackColor = false;
            // 
            // copyButton
            // 
            this.copyButton.BackColor = System.Drawing.SystemColors.Control;
            this.copyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.copyButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.copyButton.Location = new System.Drawing.Point(2, 6);
            this.copyButton.Margin = new System.Windows.Forms.Padding(0);
            this.copyButton.MinimumSize = new System.Drawing.Size(112, 48);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(112, 48);
            this.copyButton.TabIndex = 0;
            this.copyButton.Text = "Copy  Profile";
            this.copyButton.UseVisualStyleBackColor = false;
            // 
            // OpenProfileView
            // 
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "OpenProfileView";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.selectionTableLayoutPanel.ResumeLayout(false);
            this.viewTypeGroupBox.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedLocalPictureBox)).EndInit();
            this.displayGroupBox.ResumeLayout(false);
            this.displayTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fiveByFivePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourByFourPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threeByThreePictureBox)).EndInit();
            this.filterGroupBox.ResumeLayout(false);
            this.filterTableLayoutPanel.ResumeLayout(false);
            this.filterTableLayoutPanel.PerformLayout();
            this.searchGroupBox.ResumeLayout(false);
            this.searchTableLayoutPanel.ResumeLayout(false);
            this.searchTableLayoutPanel.PerformLayout();
            this.thumbnailPanel.ResumeLayout(false);
            this.keyboardPanel.ResumeLayout(false);
            this.thumbnailControlPanel.ResumeLayout(false);
            this.rightTableLayoutPanel.ResumeLayout(false);
            this.exitTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exitPictureBox)).EndInit();
            this.pageTableLayoutPanel.ResumeLayout(false);
            this.pageTableLayoutPanel.PerformLayout();
            this.detailGroupBox.ResumeLayout(false);
            this.detailTableLayoutPanel.ResumeLayout(false);
            this.detailTableLayoutPanel.PerformLayout();
            this.actionsGroupBox.ResumeLayout(false);
            this.actionsTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
