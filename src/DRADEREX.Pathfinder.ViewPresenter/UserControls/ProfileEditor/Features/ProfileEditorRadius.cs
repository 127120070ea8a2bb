/*
 * Shows and edits a radius, an arc and a quality level as one feature of a profile editor. When
 * unselected it shows an icon beside a formatted radius label; when selected it swaps in a panel
 * with two floating-point edit controls, a second icon and a quality drop-down. The Radius, Arc
 * and Quality setters push new values into the child controls through the Update methods, which
 * move to the UI thread when needed. Edit and combo-box events write back through the same
 * properties and then report the change with Fire_ValueChanged. Child event handlers are attached
 * on Load, and CleanupControls, run from Dispose, detaches them and disposes the children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    internal partial class ProfileEditorRadius : ProfileEditorFeatureBase
    {
        #region Member Components

        /// <summary>
        /// Created once by SetupComponents and shown only in the selected layout, in the row beside
        /// the arc edit control.
        /// </summary>
        private DRADEREXPictureBox32 arcPictureBox;
        private Label radiusLabel;
        private Label arcLabel;
        private DRADEREXFloatingPointEditControl radiusEdit;
        private DRADEREXFloatingPointEditControl arcEdit;
        private ComboBox qualityComboBox;

        #endregion Member Components

        #region Instance Variables

        /// <summary>
        /// Set by the Enter and Leave handlers of the arc edit and the combo box. AdvanceOrRetreat
        /// reads them to decide where focus goes next; when neither is set, the radius edit is
        /// taken to hold focus.
        /// </summary>
        private bool isArcFocused;
        private bool isQualityFocused;
        /// <summary>
        /// Read and set by Dispose in the designer part, so CleanupControls and SuppressFinalize
        /// run only on the first call.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Backing values for the properties. Because the setters act only on a change, the
        /// starting value of -999 lets the first real assignment through to UpdateRadius or
        /// UpdateArc.
        /// </summary>
        private float radius;
        private float arc;
        /// <summary>
        /// Starts at Fine, and InitializeUI pushes it into the combo box directly, because the
        /// setter would skip a value equal to the current one.
        /// </summary>
        private Quality quality;

        #endregion Instance Variables

        #region Construction and Finalization
        /// <summary>
        /// InitializeComponent must run first because it creates mainTableLayoutPanel, which
        /// UpdateSelection fills later. Child event handlers are not attached here but in the Load
        /// handler.
        /// </summary>
        public ProfileEditorRadius()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            this.Load += new EventHandler(ProfileEditorRadius_Load);
        }

        private void InitializeInstanceVariables()
        {
            this.isArcFocused = false;
            this.isQualityFocused = false;
            // IsSelected comes from the base class, and the layout it picks is built only on Load
            // by InitializeOnLoad.
            this.IsSelected = false;

            this.radius = -999.0f;
            this.arc = -999.0f;
            this.quality = Quality.Fine;
        }

        private void InitializeUI()
        {
            SetupComponents();
            // Must follow SetupComponents, which creates the combo box. Handlers are not yet
            // attached at this point, so selecting the index here raises no value-changed report.
            UpdateQuality(this.quality);
            this.TabStop = true;
        }

        /// <summary>
        /// Called from the Load handler. Clicks on the control, its main panel, both icons and both
        /// labels all go to OnClick; the two layout panels hook their own clicks when
        /// SetupUnselected and SetupSelected first create them.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.Click += new EventHandler(OnClick);

            this.mainTableLayoutPanel.Click += new EventHandler(OnClick);

            this.activityPictureBox.Click += new EventHandler(OnClick);
            this.arcPictureBox.Click += new EventHandler(OnClick);
            this.radiusLabel.Click += new EventHandler(OnClick);
            this.arcLabel.Click += new EventHandler(OnClick);

            this.radiusEdit.ValueUpdated += new FloatDelegate(radiusEdit_ValueUpdated);
            this.radiusEdit.LimitsExceeded += new StringStringStringDelegate(radiusEdit_LimitsExceeded);

            this.arcEdit.ValueUpdated += new FloatDelegate(arcEdit_ValueUpdated);
            this.arcEdit.LimitsExceeded += new StringStringStringDelegate(arcEdit_LimitsExceeded);
            this.arcEdit.Enter += new EventHandler(arcEdit_Enter);
            this.arcEdit.Leave += new EventHandler(arcEdit_Leave);

            this.qualityComboBox.SelectedIndexChanged += new EventHandler(qualityComboBox_SelectedIndexChanged);
            this.qualityComboBox.Enter += new EventHandler(qualityComboBox_Enter);
            this.qualityComboBox.Leave += new EventHandler(qualityComboBox_Leave);
        }

        /// <summary>
        /// Builds the layout matching the current IsSelected value once the control has loaded.
        /// </summary>
        private void InitializeOnLoad()
        {
            UpdateSelection(this.IsSelected);
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// Hides the control and suspends layout before taking it apart. Events are removed before
        /// the children are disposed, and each picture box's image is disposed before the box
        /// itself.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;
            this.SuspendLayout();

            this.UnregisterUIEvents();  // remove event handlers for contained controls

            if (this.activityPictureBox.Image != null)
            {
                this.activityPictureBox.Image.Dispose();
            }
            if (this.activityPictureBox != null)
            {
                this.activityPictureBox.Dispose();
            }

            if (this.arcPictureBox.Image != null)
            {
                this.arcPictureBox.Image.Dispose();
            }
            if (this.arcPictureBox != null)
            {
                this.arcPictureBox.Dispose();
            }

            if (this.radiusLabel != null)
            {
                this.radiusLabel.Dispose();
            }
            if (this.radiusEdit != null)
            {
                this.radiusEdit.Dispose();
            }
            if (this.arcLabel != null)
            {
                this.arcLabel.Dispose();
            }
            if (this.arcEdit != null)
            {
                this.arcEdit.Dispose();
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. The two layout panels are checked for null because each is created only the
        /// first time its layout is shown.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.Click -= new EventHandler(OnClick);

            this.mainTableLayoutPanel.Click -= new EventHandler(OnClick);

            this.activityPictureBox.Click -= new EventHandler(OnClick);
            this.arcPictureBox.Click -= new EventHandler(OnClick);
            this.radiusLabel.Click -= new EventHandler(OnClick);
            this.arcLabel.Click -= new EventHandler(OnClick);

            this.radiusEdit.ValueUpdated -= new FloatDelegate(radiusEdit_ValueUpdated);
            this.radiusEdit.LimitsExceeded -= new StringStringStringDelegate(radiusEdit_LimitsExceeded);
            this.arcEdit.ValueUpdated -= new FloatDelegate(arcEdit_ValueUpdated);
            this.arcEdit.LimitsExceeded -= new StringStringStringDelegate(arcEdit_LimitsExceeded);
            this.arcEdit.Enter -= new EventHandler(arcEdit_Enter);
            this.arcEdit.Leave -= new EventHandler(arcEdit_Leave);

            this.qualityComboBox.SelectedIndexChanged -= new EventHandler(qualityComboBox_SelectedIndexChanged);
            this.qualityComboBox.Enter -= new EventHandler(qualityComboBox_Enter);
            this.qualityComboBox.Leave -= new EventHandler(qualityComboBox_Leave);

            if (this.unselectedTableLayoutPanel != null)    // clear unselected event handlers
            {
                this.unselectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }

            if (this.selectedTableLayoutPanel != null)      // clear selected event handlers
            {
                this.selectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called. With disposing false, Dispose skips
        /// CleanupControls and the components container and goes straight to base.Dispose.
        /// </summary>
        ~ProfileEditorRadius()
        {
            Dispose(false);
        }
        #endregion Construction and Finalization

        #region Properties
        /// <summary>
        /// Setting a value equal to the current one does nothing. Otherwise UpdateRadius refreshes
        /// both the read-only label and the edit control, so the two views stay in step.
        /// </summary>
        public float Radius
        {
            get { return this.radius; }
            set
            {
                if (value != this.radius)
                {
                    this.radius = value;
                    UpdateRadius(this.radius);
                }
            }
        }

        /// <summary>
        /// Works like Radius, with UpdateArc refreshing the arc label and the arc edit control.
        /// </summary>
        public float Arc
        {
            get { return this.arc; }
            set
            {
                if (value != this.arc)
                {
                    this.arc = value;
                    UpdateArc(this.arc);
                }
            }
        }

        /// <summary>
        /// A changed value moves the combo box to the matching index. Once handlers are attached,
        /// that raises SelectedIndexChanged, so setting Quality from code also produces a
        /// Fire_ValueChanged report, which setting Radius or Arc from code does not do here.
        /// </summary>
        public Quality Quality
        {
            get { return this.quality; }
            set
            {
                if (value != this.quality)
                {
                    this.quality = value;
                    UpdateQuality(this.quality);
                }
            }
        }
        #endregion Properties

        #region Event Handlers
        /// <summary>
        /// Handlers are attached here rather than in the constructor, so the initial values pushed
        /// during construction are not reported as user changes.
        /// </summary>
        private void ProfileEditorRadius_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();          // translate controls to device's current language
        }

        /// <summary>
        /// Handles click events for all sub-controls.
        /// </summary>
        /// <param name="sender">Object that generated the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnClick(object sender, EventArgs e)
        {
            // Every click target in the feature forwards here, so a click anywhere reports the
            // whole feature as clicked.
            Fire_FeatureClick();
        }

        private void radiusEdit_ValueUpdated(float newValue)
        {
            // The property is updated before the event is raised, so listeners see the new value
            // already in place.
            this.Radius = newValue;
            Fire_ValueChanged(FeaturePropertyType.Radius, newValue);
        }

        private void radiusEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Passes the edit control's text values straight through; the bounds are checked
            // inside the edit control.
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);
        }

        private void arcEdit_ValueUpdated(float newValue)
        {
            this.Arc = newValue;
            Fire_ValueChanged(FeaturePropertyType.Arc, newValue);
        }

        private void arcEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);
        }

        private void arcEdit_Leave(object sender, EventArgs e)
        {
            this.isArcFocused = false;
        }

        private void arcEdit_Enter(object sender, EventArgs e)
        {
            this.isArcFocused = true;
        }

        /// <summary>
        /// The selected index is cast directly to Quality, which relies on the item order Coarse,
        /// Medium, Fine matching the enum's integer values. The report uses the field, which the
        /// setter has already updated.
        /// </summary>
        private void qualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Quality = (Quality)this.qualityComboBox.SelectedIndex;
            Fire_ValueChanged(FeaturePropertyType.Quality, (int)quality);
        }

        private void qualityComboBox_Leave(object sender, EventArgs e)
        {
            this.isQualityFocused = false;
        }

        private void qualityComboBox_Enter(object sender, EventArgs e)
        {
            this.isQualityFocused = true;
        }
        #endregion Event Handlers

        #region Sub-Control Setup

        /// <summary>
        /// Only one edit control is verified: the arc edit when it has focus, and otherwise the
        /// radius edit, including when the combo box has focus.
        /// </summary>
        protected override bool ForceControlValidation()
        {
            if (this.arcEdit.Focused)
            {
                return this.arcEdit.ForceVerify();
            }
            else
            {
                return this.radiusEdit.ForceVerify();
            }
        }

        /// <summary>
        /// The focus order is radius edit, then arc edit, then quality combo box, then the next
        /// feature. For example, advancing from the arc edit focuses the combo box, advancing from
        /// the combo box calls Fire_Advance, and retreating from the radius edit, where neither
        /// flag is set, calls Fire_Retreat.
        /// </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                if (this.isArcFocused)
                {
                    this.qualityComboBox.Focus();
                }
                else if (this.isQualityFocused)
                {
                    Fire_Advance();
                }
                else
                {
                    this.arcEdit.Focus();
                }
            }
            else
            {
                if (this.isQualityFocused)
                {
                    this.arcEdit.Focus();
                }
                else if (this.isArcFocused)
                {
                    this.radiusEdit.Focus();
                }
                else
                {
                    Fire_Retreat();
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke and returns. The
        /// main panel is cleared so that it holds only one of the two layouts. Focus goes to the
        /// radius edit when selected and to the control itself when not, and the base class is told
        /// only after the layout is in place.
        /// </summary>
        protected override void UpdateSelection(bool isSelected)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate updateDelegate = new BoolDelegate(UpdateSelection);
                this.Invoke(updateDelegate, new object[] { isSelected });               // switch to UI thread for control update
                return;
            }

            this.mainTableLayoutPanel.Controls.Clear();

            if (isSelected)
            {
                SetupSelected();
                this.mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);
                this.radiusEdit.Focus();
            }
            else
            {
                SetupUnselected();
                this.mainTableLayoutPanel.Controls.Add(unselectedTableLayoutPanel, 0, 0);
                this.Focus();
            }

            base.UpdateSelection(isSelected);
        }

        /// <summary>
        /// Each child is created only when its field is null, so repeated calls from SetupSelected
        /// and SetupUnselected reuse the same instances. Both layout panels are then emptied, so
        /// shared children such as activityPictureBox appear only in the panel about to be filled.
        /// </summary>
        protected override void SetupComponents()
        {
            if (this.activityPictureBox == null)
            {
                this.activityPictureBox = new DRADEREXPictureBox32();
                this.activityPictureBox.BackColor = Color.Transparent;
                this.activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                                                                      ImageFactory.PathfinderButtonImageType.FeatureRadiusOff);
                this.activityPictureBox.Dock = DockStyle.Fill;
                this.activityPictureBox.Margin = new Padding(0);
            }

            if (this.arcPictureBox == null)
            {
                this.arcPictureBox = new DRADEREXPictureBox32();
                this.arcPictureBox.BackColor = Color.Transparent;
                this.arcPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                                                                 ImageFactory.PathfinderButtonImageType.FeatureArcOff);
                this.arcPictureBox.Dock = DockStyle.Fill;
                this.arcPictureBox.Margin = new Padding(0);
            }

            if (this.radiusLabel == null)
            {
                this.radiusLabel = new Label();
                this.radiusLabel.Dock = DockStyle.Fill;
                this.radiusLabel.Margin = new Padding(5);
                this.radiusLabel.TextAlign = ContentAlignment.MiddleLeft;
                this.radiusLabel.TabIndex = 0;
            }

            if (this.arcLabel == null)
            {
                this.arcLabel = new Label();
                this.arcLabel.Dock = DockStyle.Fill;
                this.arcLabel.Margin = new Padding(5);
                this.arcLabel.TextAlign = ContentAlignment.MiddleLeft;
                this.arcLabel.TabIndex = 0;
            }

            if (this.radiusEdit == null)
            {
                this.radiusEdit = new DRADEREXFloatingPointEditControl();
                this.radiusEdit.Dock = DockStyle.Fill;
                this.radiusEdit.Margin = new Padding(5);
                this.radiusEdit.TabStop = true;
                this.radiusEdit.TabIndex = 1;
            }

            if (this.arcEdit == null)
            {
                this.arcEdit = new DRADEREXFloatingPointEditControl();
                this.arcEdit.Dock = DockStyle.Fill;
                this.arcEdit.Margin = new Padding(5);
                this.arcEdit.TabStop = true;
                this.arcEdit.TabIndex = 2;
            }

            if (this.qualityComboBox == null)
            {
                this.qualityComboBox = new ComboBox();
                this.qualityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.qualityComboBox.Dock = DockStyle.Fill;
                this.qualityComboBox.Margin = new Padding(10, 5, 10, 5);
                this.qualityComboBox.TabStop = true;
                this.qualityComboBox.TabIndex = 3;
                // Item positions 0, 1 and 2 are the values that UpdateQuality and the
                // SelectedIndexChanged handler cast to and from Quality.
                this.qualityComboBox.Items.Add(string.Format("1 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityCoarse));
                this.qualityComboBox.Items.Add(string.Format("2 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityMedium));
                this.qualityComboBox.Items.Add(string.Format("3 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityFine));
            }
            
            if (this.unselectedTableLayoutPanel != null)
            {
                this.unselectedTableLayoutPanel.Controls.Clear();
            }

            if (this.selectedTableLayoutPanel != null)
            {
                this.selectedTableLayoutPanel.Controls.Clear();
            }
        }

        /// <summary>
        /// The layout has three rows and two columns: a fixed 32-pixel middle row and column hold
        /// the 32-pixel icon, and the label spans all three rows. At the designer height of 34, the
        /// two percent rows share the 2 leftover pixels, one each, so the icon sits centred
        /// vertically.
        /// </summary>
        protected override void SetupUnselected()
        {
            if (this.unselectedTableLayoutPanel == null)
            {
                this.unselectedTableLayoutPanel = new TableLayoutPanel();
                this.unselectedTableLayoutPanel.Margin = new Padding(0);
                this.unselectedTableLayoutPanel.Padding = new Padding(0);
                this.unselectedTableLayoutPanel.TabStop = false;
                this.unselectedTableLayoutPanel.TabIndex = 0;
                this.unselectedTableLayoutPanel.Dock = DockStyle.Fill;
                this.unselectedTableLayoutPanel.Click += new EventHandler(OnClick);

                this.unselectedTableLayoutPanel.RowStyles.Clear();
                this.unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                this.unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                this.unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));

                this.unselectedTableLayoutPanel.ColumnStyles.Clear();
                this.unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32.0F));
                this.unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            }

            // Runs after the panel exists, because it clears the panel's contents before the
            // children are added again below.
            SetupComponents();

            this.unselectedTableLayoutPanel.Controls.Add(this.activityPictureBox, 0, 1);
            this.unselectedTableLayoutPanel.Controls.Add(this.radiusLabel, 1, 0);
            this.unselectedTableLayoutPanel.SetRowSpan(this.radiusLabel, 3);
        }

        /// <summary>
        /// Nine rows, with fixed 32-pixel rows at 1, 4 and 7 for the icons and the combo box; the
        /// percent rows add up to 18+16+16+16+16+18 = 100. The radius edit spans rows 0 to 2 around
        /// its icon, the arc edit spans rows 3 to 5 around its icon, and the combo box fills row 7
        /// across both columns.
        /// </summary>
        protected override void SetupSelected()
        {
            if (this.selectedTableLayoutPanel == null)
            {
                this.selectedTableLayoutPanel = new TableLayoutPanel();
                this.selectedTableLayoutPanel.Margin = new Padding(0);
                this.selectedTableLayoutPanel.Padding = new Padding(0);
                this.selectedTableLayoutPanel.TabStop = false;
                this.selectedTableLayoutPanel.TabIndex = 0;
                this.selectedTableLayoutPanel.Dock = DockStyle.Fill;
                this.selectedTableLayoutPanel.Click += new EventHandler(OnClick);

                this.selectedTableLayoutPanel.RowStyles.Clear();
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 18.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 16.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                this.selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 18.0F));

                this.selectedTableLayoutPanel.ColumnStyles.Clear();
                this.selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32.0F));
                this.selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            }

            SetupComponents();

            this.selectedTableLayoutPanel.Controls.Add(this.activityPictureBox, 0, 1);
            this.selectedTableLayoutPanel.Controls.Add(this.radiusEdit, 1, 0);
            this.selectedTableLayoutPanel.SetRowSpan(this.radiusEdit, 3);

            this.selectedTableLayoutPanel.Controls.Add(this.arcPictureBox, 0, 4);
            this.selectedTableLayoutPanel.Controls.Add(this.arcEdit, 1, 3);
            this.selectedTableLayoutPanel.SetRowSpan(this.arcEdit, 3);

            this.selectedTableLayoutPanel.Controls.Add(this.qualityComboBox, 0, 7);
            this.selectedTableLayoutPanel.SetColumnSpan(this.qualityComboBox, 2);
        }

        /// <summary>
        /// Marshals to the UI thread if either control needs it, then writes the formatted value to
        /// the label and reinitialises the edit control with the same value and format.
        /// </summary>
        private void UpdateRadius(float radius)
        {
            if (this.radiusLabel.InvokeRequired || this.radiusEdit.InvokeRequired)
            {
                FloatDelegate updateDelegate = new FloatDelegate(UpdateRadius);
                this.Invoke(updateDelegate, new object[] { radius });
                return;
            }

            this.radiusLabel.Text = FormatFunctions.ConvertToFormattedString(radius, RadiusFormat, true);
            this.radiusEdit.InitData(radius, RadiusFormat, false);
        }

        /// <summary>
        /// Same as UpdateRadius, but it uses ArcFormat from the base class for both the arc label
        /// and the arc edit.
        /// </summary>
        private void UpdateArc(float arc)
        {
            if (this.arcLabel.InvokeRequired || this.arcEdit.InvokeRequired)
            {
                FloatDelegate updateDelegate = new FloatDelegate(UpdateArc);
                this.Invoke(updateDelegate, new object[] { arc });
                return;
            }

            this.arcLabel.Text = FormatFunctions.ConvertToFormattedString(arc, ProfileEditorFeatureBase.ArcFormat, true);
            this.arcEdit.InitData(arc, ProfileEditorFeatureBase.ArcFormat, false);
        }

        /// <summary>
        /// The enum value becomes the combo-box index directly, so Fine selects item 2, "3 - "
        /// followed by the fine-quality text.
        /// </summary>
        private void UpdateQuality(Quality quality)
        {
            if (this.qualityComboBox.InvokeRequired)
            {
                QualityDelegate updateDelegate = new QualityDelegate(UpdateQuality);
                this.Invoke(updateDelegate, new object[] { quality });
                return;
            }

            this.qualityComboBox.SelectedIndex = (int)quality;
        }
        #endregion Sub-Control Setup
    }
}
