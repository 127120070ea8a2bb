using System;

using System.Collections.Generic;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Interfaces;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor
{
    #region Internal Class Definition

    /// <summary>
    /// This internal class defines the user control responsible for displaying
    /// individual profile features.
    /// </summary>
    internal partial class ProfileEditorFeaturePanel : DRADEREXUserControlBase
    {
        #region Event Definitions

        /// <summary>
        /// This event occurs when the user has selected a feature.
        /// </summary>
        public event Int32Delegate FeatureClicked;

        /// <summary>
        /// This event is fired when the user has requested to add
        /// a feature to the feature list.
        /// </summary>
        public event EmptyDelegate AddFeature;

        /// <summary>
        /// This event fires when the value of a profile feature is changed.
        /// </summary>
        public event FeaturePropertyValueChangedDelegate FeatureValueChanged;

        /// <summary>
        /// This event fires when the user has tried to enter a value
        /// that is either below the lower limit of the value for a feature,
        /// or above the upper limit for that feature.
        /// </summary>
        public event StringStringStringDelegate LimitsExceeded;

        /// <summary>
        /// This event fires when the features that are available to add
        /// to a profile have changed.
        /// </summary>
        public event AddFeatureDelegate AvailableFeaturesChanged;

        /// <summary>
        /// This event fires when the feature to be added to a profile
        /// has been selected.
        /// </summary>
        public event AddFeatureDelegate SelectedFeatureChanged;

        /// <summary>
        /// This event fires when a profile feature is selected or deselected.
        /// </summary>
        public event BoolDelegate EnableSwitch;

        /// <summary>
        /// This event fires when a profile feature is selected and may be removed
        /// from a profile.
        /// </summary>
        public event BoolDelegate EnableRemove;

        #endregion
    }

    #endregion

    #region Partial Class Definition

    /// <summary>
    /// This partial class contains the implementation of the profile
    /// feature panel.
    /// </summary>
    internal partial class ProfileEditorFeaturePanel
    {
        #region Instance Variables

        private ProfileEditorAddNewFeature addNewFeature;
        private bool isDisposed;
        private int selectedIndex;

        private readonly IList<ProfileEditorFeatureBase> uiFeatureList =
                    new List<ProfileEditorFeatureBase>();

        #endregion

        #region Construction and Finalization

        /// <summary>
        /// Default constructor of this form.
        /// </summary>
        public ProfileEditorFeaturePanel()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += ProfileEditorFeaturePanel_Load;
        }

        /// <summary>
        /// This method initializes the instance variables of this object.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            selectedIndex = -1;

        }

        /// <summary>
        /// This method initializes the UI controls of the form and the user
        /// control.
        /// </summary>
        private void InitializeUI()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            addNewFeature = new ProfileEditorAddNewFeature();
            addNewFeature.Margin = new Padding(0);
        }

        /// <summary>
        /// This method registers the events for the UI controls of the
        /// user control.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            addNewFeature.FeatureClick += OnFeatureClick;
            addNewFeature.AddFeature += addNewFeature_AddFeature;
            addNewFeature.SelectFeature += addNewFeature_SelectFeature;
            addNewFeature.Retreat += OnRetreatFeature;
        }

        /// <summary>
        /// This method initializes the form's UI after it has loaded.
        /// </summary>
        private void InitializeOnLoad()
        {
        }

        /// <summary>
        /// This method translates the static text of this object's UI
        /// controls.
        /// </summary>
        private void TranslateUIText()
        {
        }

        /// <summary>
        /// This method contains the finalize routine; the UI controls are removed
        /// only by an explicit Dispose, never on the finalizer thread.
        /// </summary>
        ~ProfileEditorFeaturePanel()
        {
            Dispose(false);
        }

        /// <summary>
        /// This method cleans up all of the controls.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            SuspendLayout();

            UnregisterUIEvents();

            // Remove the controls from the flow layout panel.
            flowLayoutPanel.Controls.Clear();

            // Now dispose of all feature controls in the list.
            DisposeFeatureControls();

            if (null != addNewFeature)
            {
                addNewFeature.Dispose();
            }
        }

        /// <summary>
        /// Unhooks and disposes every feature control in the list, and empties the list.
        /// </summary>
        private void DisposeFeatureControls()
        {
            foreach (ProfileEditorFeatureBase profileEditorFeature in uiFeatureList)
            {
                if (!(profileEditorFeature is ProfileEditorAddNewFeature))
                {
                    profileEditorFeature.FeatureClick -= OnFeatureClick;
                    profileEditorFeature.ValueChanged -= OnValueChanged;
                    profileEditorFeature.LimitsExceeded -= OnLimitsExceeded;
                    profileEditorFeature.Advance -= OnAdvanceFeature;
                    profileEditorFeature.Retreat -= OnRetreatFeature;

                    profileEditorFeature.Dispose();
                }
            }
            uiFeatureList.Clear();
        }

        /// <summary>
        /// This method un-registers the events of this object.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            addNewFeature.FeatureClick -= OnFeatureClick;
            addNewFeature.AddFeature -= addNewFeature_AddFeature;
            addNewFeature.SelectFeature -= addNewFeature_SelectFeature;
            addNewFeature.Retreat -= OnRetreatFeature;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This property sets the selected index of the object.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (value != selectedIndex)
                {
                    if (uiFeatureList.Count > 0)
                    {
                        if (-1 != selectedIndex)
                        {
                            SelectFeature(selectedIndex, false);
                        }
                        selectedIndex = value;
                        if (-1 != SelectedIndex)
                        {
                            SelectFeature(selectedIndex, true);
                        }
                    }
                }
                else if (-1 != selectedIndex)
                {
                    // The value is the same, but perhaps the
                    // feature was not selected.

                    uiFeatureList[selectedIndex].SelectControl();
                }

                return;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This is the initialization method.  It receives a list of Profile
        /// Features and loads the control with a control for that feature.
        /// </summary>
        /// <param name="features"></param>
        public void InitializeFeaturePanel(IList<IProfileFeature> features)
        {
            // Clear out the previous features.
            DisposeFeatureControls();
            flowLayoutPanel.Controls.Clear();

            ProfileEditorFeatureBase profileEditorFeature;
            foreach (IProfileFeature profileFeature in features)
            {
                profileEditorFeature =
                    ProfileEditorFeatureFactory.GetProfileEditorFeature(profileFeature);
                profileEditorFeature.Margin = new Padding(0);

                profileEditorFeature.FeatureClick += OnFeatureClick;
                profileEditorFeature.ValueChanged += OnValueChanged;
                profileEditorFeature.LimitsExceeded += OnLimitsExceeded;
                profileEditorFeature.Advance += OnAdvanceFeature;
                profileEditorFeature.Retreat += OnRetreatFeature;

                uiFeatureList.Add(profileEditorFeature);
                flowLayoutPanel.Controls.Add(profileEditorFeature);
            }

            // We also need to add the "add new feature" control.
            uiFeatureList.Add(addNewFeature);
            flowLayoutPanel.Controls.Add(addNewFeature);
        }

        /// <summary>
        /// This method adds a profile feature to the list.
        /// </summary>
        /// <param name="featureToAdd"></param>
        public void AddProfileFeature(IProfileFeature featureToAdd)
        {
            int oldSelectedIndex = SelectedIndex;
            SelectedIndex = -1;
            ProfileEditorFeatureBase profileEditorFeature =
                ProfileEditorFeatureFactory.GetProfileEditorFeature(featureToAdd);
            profileEditorFeature.Margin = new Padding(0);
            profileEditorFeature.FeatureClick += OnFeatureClick;
            profileEditorFeature.ValueChanged += OnValueChanged;
            profileEditorFeature.LimitsExceeded += OnLimitsExceeded;
            profileEditorFeature.Advance += OnAdvanceFeature;
            profileEditorFeature.Retreat += OnRetreatFeature;

            uiFeatureList.Insert(oldSelectedIndex, profileEditorFeature);
            flowLayoutPanel.Controls.Add(profileEditorFeature);
            int childIndex = flowLayoutPanel.Controls.GetChildIndex(uiFeatureList[oldSelectedIndex + 1]);
            flowLayoutPanel.Controls.SetChildIndex(profileEditorFeature, childIndex);
            SelectedIndex = oldSelectedIndex;
        }

        public void InsertMultipleProfileFeatures(
            int startIndex, IList<IProfileFeature> featureList)
        {
            int oldSelectedIndex = startIndex == -1 ? uiFeatureList.Count - 1 : startIndex;

            SelectedIndex = -1;

            ProfileEditorFeatureBase profileEditorFeature;
            if (-1 == startIndex)
            {
                // This is an append.

                foreach (IProfileFeature profileFeature in featureList)
                {
                    profileEditorFeature =
                        ProfileEditorFeatureFactory.GetProfileEditorFeature(profileFeature);
                    profileEditorFeature.Margin = new Padding(0);
                    profileEditorFeature.FeatureClick += OnFeatureClick;
                    profileEditorFeature.ValueChanged += OnValueChanged;
                    profileEditorFeature.LimitsExceeded += OnLimitsExceeded;
                    profileEditorFeature.Advance += OnAdvanceFeature;
                    profileEditorFeature.Retreat += OnRetreatFeature;

                    uiFeatureList.Insert(uiFeatureList.Count - 1, profileEditorFeature);
                }

                for (int segmentIndex = oldSelectedIndex; segmentIndex < uiFeatureList.Count - 1; segmentIndex++)
                {
                    flowLayoutPanel.Controls.Add(uiFeatureList[segmentIndex]);
                    int childIndex = flowLayoutPanel.Controls.GetChildIndex(uiFeatureList[uiFeatureList.Count - 1]);
                    flowLayoutPanel.Controls.SetChildIndex(uiFeatureList[segmentIndex], childIndex);
                }
            }
            else
            {
                // This is an insert.
                for (int featureIndex = featureList.Count - 1; featureIndex >= 0; featureIndex--)
                {
                    profileEditorFeature =
                    ProfileEditorFeatureFactory.GetProfileEditorFeature(featureList[featureIndex]);
                    profileEditorFeature.Margin = new Padding(0);
                    profileEditorFeature.FeatureClick += OnFeatureClick;
                    profileEditorFeature.ValueChanged += OnValueChanged;
                    profileEditorFeature.LimitsExceeded += OnLimitsExceeded;
                    profileEditorFeature.Advance += OnAdvanceFeature;
                    profileEditorFeature.Retreat += OnRetreatFeature;

                    uiFeatureList.Insert(oldSelectedIndex, profileEditorFeature);
                    int childIndex = flowLayoutPanel.Controls.GetChildIndex(uiFeatureList[oldSelectedIndex + 1]);
                    flowLayoutPanel.Controls.Add(uiFeatureList[oldSelectedIndex]);
                    flowLayoutPanel.Controls.SetChildIndex(uiFeatureList[oldSelectedIndex], childIndex);
                }
            }

            SelectedIndex = oldSelectedIndex;
        }

        /// <summary>
        /// This method removes a profile feature from the list.  Furthermore,
        /// it will either retain the current selected index, or select the previous
        /// profile feature it if the segment index is no longer valid.
        /// </summary>
        /// <param name="featureIndexList"></param>
        /// <param name="retainSelectedIndex"></param>
        public void RemoveFeatures(
            IList<int> featureIndexList, bool retainSelectedIndex)
        {
            int oldSelectedIndex = SelectedIndex;
            SelectedIndex = -1;

            ProfileEditorFeatureBase profileEditorFeature;
            foreach (int featureIndex in featureIndexList)
            {
                uiFeatureList[featureIndex].FeatureClick -= OnFeatureClick;
                uiFeatureList[featureIndex].LimitsExceeded -= OnLimitsExceeded;
                uiFeatureList[featureIndex].Advance -= OnAdvanceFeature;
                uiFeatureList[featureIndex].Retreat -= OnRetreatFeature;

                profileEditorFeature = uiFeatureList[featureIndex];
                flowLayoutPanel.Controls.Remove(profileEditorFeature);
                uiFeatureList.Remove(profileEditorFeature);
                profileEditorFeature.Dispose();
            }

            if (retainSelectedIndex)
            {
                if (oldSelectedIndex > uiFeatureList.Count - 1)
                {
                    SelectedIndex = uiFeatureList.Count - 1;
                }
                else
                {
                    SelectedIndex = oldSelectedIndex;
                }
            }
            else
            {
                SelectedIndex = uiFeatureList.Count - 1;
            }
        }

        /// <summary>
        /// This method updates a feature of the list.
        /// </summary>
        /// <param name="featureIndex"></param>
        /// <param name="propertyType"></param>
        /// <param name="changedValue"></param>
        public void UpdateFeature(int featureIndex, FeaturePropertyType propertyType, float changedValue)
        {
            switch (propertyType)
            {
                case FeaturePropertyType.Angle:

                    ProfileEditorAngle profileEditorAngle =
                        uiFeatureList[featureIndex] as ProfileEditorAngle;
                    if (null != profileEditorAngle)
                    {
                        profileEditorAngle.Angle = changedValue;
                    }

                    break;

                case FeaturePropertyType.Arc:

                    ProfileEditorRadius profileEditorRadiusArc =
                        uiFeatureList[featureIndex] as ProfileEditorRadius;
                    if (null != profileEditorRadiusArc)
                    {
                        profileEditorRadiusArc.Arc = changedValue;
                    }

                    break;

                case FeaturePropertyType.Length:

                    ProfileEditorSegment profileEditorSegment =
                        uiFeatureList[featureIndex] as ProfileEditorSegment;
                    if (null != profileEditorSegment)
                    {
                        profileEditorSegment.Length = changedValue;
                    }

                    break;

                case FeaturePropertyType.OpenHemPosition:

                    ProfileEditorOpenHem profileEditorOpenHem =
                        uiFeatureList[featureIndex] as ProfileEditorOpenHem;
                    if (null != profileEditorOpenHem)
                    {
                        profileEditorOpenHem.OpenHemPosition = changedValue;
                    }

                    break;

                case FeaturePropertyType.Quality:

                    ProfileEditorRadius profileEditorRadiusQuality =
                        uiFeatureList[featureIndex] as ProfileEditorRadius;
                    if (null != profileEditorRadiusQuality)
                    {
                        profileEditorRadiusQuality.Quality = (Data.Enums.Quality)changedValue;
                    }

                    break;

                case FeaturePropertyType.Radius:

                    ProfileEditorRadius profileEditorRadius =
                        uiFeatureList[featureIndex] as ProfileEditorRadius;
                    if (null != profileEditorRadius)
                    {
                        profileEditorRadius.Radius = changedValue;
                    }

                    break;

                case FeaturePropertyType.TeardropOffset:

                    ProfileEditorTeardropHem profileEditorTeardropHem =
                        uiFeatureList[featureIndex] as ProfileEditorTeardropHem;
                    if (null != profileEditorTeardropHem)
                    {
                        profileEditorTeardropHem.TeardropHemOffset = changedValue;
                    }

                    break;

                default:

                    break;
            }

            return;
        }

        /// <summary>
        /// This method refreshes the display of the selected feature.
        /// </summary>
        public void RefreshSelectedDisplay()
        {
            RefreshAutoScrollPosition(SelectedIndex);
        }

        /// <summary>
        /// This method selects the first feature in the user control.
        /// </summary>
        public void SelectFirstFeature()
        {
            if (null != uiFeatureList &&
                uiFeatureList.Count > 0)
            {
                // 2 features in the list mean that only one feature
                // and the add feature control are in the list.
                if (2 == uiFeatureList.Count)
                {
                    SelectedIndex = 0;
                }
                else
                {
                    SelectedIndex = uiFeatureList.Count - 1;
                }
            }
        }

        #endregion

        #region UI Event Handlers - Main

        /// <summary>
        /// This method is the event handler for the form's Load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileEditorFeaturePanel_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// This method is the event handler for the new feature's Add event.
        /// </summary>
        private void addNewFeature_AddFeature()
        {
            Fire_AddFeature();
        }

        /// <summary>
        /// This method is the event handler for the feature control's FeatureClick event.
        /// </summary>
        private void OnFeatureClick(ProfileEditorFeatureBase clickedFeature)
        {
            int index = -1;
            for (int featureIndex = 0; featureIndex < uiFeatureList.Count; featureIndex++)
            {
                if (uiFeatureList[featureIndex] == clickedFeature)
                {
                    index = featureIndex;
                    break;
                }
            }

            if (-1 != index)
            {
                SelectedIndex = index;
            }
        }

        /// <summary>
        /// This method is the event handler for the value change event of a profile
        /// feature.
        /// </summary>
        /// <param name="propertyType"></param>
        /// <param name="changedValue"></param>
        private void OnValueChanged(FeaturePropertyType propertyType, float changedValue)
        {
            if (null != FeatureValueChanged)
            {
                FeatureValueChanged(propertyType, changedValue);
            }
        }

        /// <summary>
        /// This method is the event handler for the SelectFeature event.
        /// </summary>
        private void addNewFeature_SelectFeature(AddFeatureType selectedFeatureType)
        {
            Fire_SelectedFeatureChanged(selectedFeatureType);
        }

        /// <summary>
        /// This method is the event handler for the LimitsExceeded event for
        /// the profile editor feature controls.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lowerLimit"></param>
        /// <param name="upperLimit"></param>
        private void OnLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            if (null != LimitsExceeded)
            {
                LimitsExceeded(value, lowerLimit, upperLimit);
            }
        }

        private void OnAdvanceFeature()
        {
            int newIndex = selectedIndex;
            if (newIndex == uiFeatureList.Count - 1)
            {
                newIndex = 0;
            }
            else
            {
                newIndex++;
            }

            SelectedIndex = newIndex;
        }

        private void OnRetreatFeature()
        {
            int newIndex = selectedIndex;
            if (newIndex != 0)
            {
                newIndex--;
            }

            SelectedIndex = newIndex;
        }

        #endregion

        #region UI Event Firing - Main

        /// <summary>
        /// This method fires the AddFeature event.
        /// </summary>
        private void Fire_AddFeature()
        {
            if (null != AddFeature)
            {
                AddFeature();
            }
        }

        /// <summary>
        /// This method fires the Remove Available event.
        /// </summary>
        /// <param name="isEnabled"></param>
        private void Fire_EnableRemove(bool isEnabled)
        {
            if (null != EnableRemove)
            {
                EnableRemove(isEnabled);
            }
        }

        /// <summary>
        /// This method fires the Switch Available event.
        /// </summary>
        /// <param name="isEnabled"></param>
        private void Fire_EnableSwitch(bool isEnabled)
        {
            if (null != EnableSwitch)
            {
                EnableSwitch(isEnabled);
            }
        }

        /// <summary>
        /// This method fires the AvailableFeaturesChanged event.
        /// </summary>
        private void Fire_AvailableFeaturesChanged()
        {
            if (null != AvailableFeaturesChanged)
            {
                AddFeatureType newValue = AddFeatureType.None;

                if (selectedIndex != uiFeatureList.Count - 1)
                {
                    newValue = AddFeatureType.Angle |
                               AddFeatureType.Arc |
                               AddFeatureType.Hem |
                               AddFeatureType.OpenHem |
                               AddFeatureType.Radius |
                               AddFeatureType.Teardrop;
                }
                else if (uiFeatureList.Count > 2)
                {
                    if (uiFeatureList[uiFeatureList.Count - 2] is ProfileEditorSegment)
                    {
                        newValue = AddFeatureType.Arc |
                                   AddFeatureType.Hem |
                                   AddFeatureType.Length |
                                   AddFeatureType.OpenHem |
                                   AddFeatureType.Radius |
                                   AddFeatureType.Teardrop;
                    }
                    else
                    {
                        newValue = AddFeatureType.Angle |
                                   AddFeatureType.Length;
                    }
                }
                else if (2 == uiFeatureList.Count)
                {
                    if (uiFeatureList[uiFeatureList.Count - 2] is ProfileEditorSegment)
                    {
                        newValue = AddFeatureType.Arc |
                                   AddFeatureType.Hem |
                                   AddFeatureType.OpenHem |
                                   AddFeatureType.Radius |
                                   AddFeatureType.Teardrop;
                    }
                    else
                    {
                        newValue = AddFeatureType.Segment;
                    }
                }
                else
                {
                    newValue = AddFeatureType.Segment;
                }

                AvailableFeaturesChanged(newValue);
            }
        }

        /// <summary>
        /// This method fires the SelectedFeatureChanged event.
        /// </summary>
        /// <param name="selectedFeatureType"></param>
        private void Fire_SelectedFeatureChanged(AddFeatureType selectedFeatureType)
        {
            if (null != SelectedFeatureChanged)
            {
                SelectedFeatureChanged(selectedFeatureType);
            }
        }

        #endregion

        #region Private Methods - Main

        /// <summary>
        /// This method selects/unselects the profile feature.
        /// </summary>
        /// <param name="featureIndex"></param>
        /// <param name="isSelected"></param>
        private void SelectFeature(int featureIndex, bool isSelected)
        {
            SuspendLayout();

            if (featureIndex < uiFeatureList.Count)
            {
                uiFeatureList[featureIndex].IsSelected = isSelected;

                if (isSelected)
                {
                    Fire_AvailableFeaturesChanged();

                    if (featureIndex != uiFeatureList.Count - 1)
                    {
                        Fire_EnableRemove(true);
                        Fire_EnableSwitch(true);
                        Fire_SelectedFeatureChanged(AddFeatureType.None);
                    }
                    else
                    {
                        Fire_EnableRemove(false);
                        Fire_EnableSwitch(false);
                        Fire_SelectedFeatureChanged(AddFeatureType.Segment);
                    }

                    if (null != FeatureClicked)
                    {
                        FeatureClicked(featureIndex);
                    }

                    RefreshAutoScrollPosition(featureIndex);
                }
            }

            ResumeLayout();
        }

        /// <summary>
        /// This method refreshes the auto scroll position of the segment.
        /// </summary>
        /// <param name="segmentIndex"></param>
        private void RefreshAutoScrollPosition(int segmentIndex)
        {
            flowLayoutPanel.ScrollControlIntoView(uiFeatureList[segmentIndex]);
        }

        #endregion
    }
    #endregion
}
