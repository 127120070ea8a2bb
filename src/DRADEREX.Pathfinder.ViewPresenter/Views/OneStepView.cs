using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    /// <summary>
    /// Duty and implementation of the one-step view
    /// </summary>
    internal partial class OneStepView : ViewBase, IOneStepView
    {

        /// <summary>
        /// Disposes the object thread safe.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Determine if this is a cross thread operation
            if (disposing && InvokeRequired)
            {
                // Call this function again on the GUI thread.
                DisposeDelegate d = new DisposeDelegate(Dispose);
                BeginInvoke(d, new object[] { disposing });
                return;
            }
            else
            {
                // Safe to dispose the object
                if (!isDisposed && disposing)
                {
                    CleanupControls();
                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #region Enums

        /// <summary>
        /// All known angles that can be selected by the user in the UI
        /// </summary>
        private enum SelectedAngle
        {
            d000,
            d015,
            d030,
            d045,
            d060,
            d075,
            d090,
            d105,
            d120,
            d135,
            Max,
            Custom
        }
        #endregion

        #region Variables

        #region Events

        /// <summary>
        /// Event triggered when the material and thickness change
        /// </summary>
        public event Int32Int32Delegate MaterialSelectionChanged;

        /// <summary>
        /// Event triggered when the operation type changes
        /// </summary>
        public event BoolDelegate OperationTypeChanged;

        /// <summary>
        /// Event triggered when the custom bend button is clicked
        /// </summary>
        public event EmptyDelegate CustomBendClicked;

        /// <summary>
        /// Event triggered when the bend angle changes
        /// </summary>
        public event FloatDelegate BendingAngleChanged;

        /// <summary>
        /// Event triggered when the backgauge position changes
        /// </summary>
        public event FloatDelegate BackgaugePositionChanged;

        /// <summary>
        /// Event triggered when the clamp open position changes
        /// </summary>
        public event FloatDelegate ClampOpenPositionChanged;

        /// <summary>
        /// Event triggered when the blank width changes
        /// </summary>
        public event FloatDelegate BlankWidthChanged;

        /// <summary>
        /// Event triggered when the shear timer changes
        /// </summary>
        public event Int32Delegate ShearTimerChanged;

        /// <summary>
        /// Event triggered when a user enters a value that exceeds a limit
        /// </summary>
        public event StringStringStringDelegate LimitsExceeded;

        #endregion

        #region Variables

        #region State

        /// <summary>
        /// Display of the profile manipulation for the current operation
        /// </summary>
        private ProfileManipulationDisplay profileManipulationDisplay;

        /// <summary>
        /// Images of the angle buttons
        /// </summary>
        private Image buttonOff;
        private Image buttonOn;
        private Image wideButtonOff;
        private Image wideButtonOn;

        /// <summary>
        /// True while an angle is being loaded from the presenter
        /// </summary>
        private bool isLoadingAngle;

        /// <summary>
        /// True once the view has been disposed
        /// </summary>
        private bool isDisposed;

        private bool isPressureAllowed;
        private bool isRadiusAdjustmentAllowed;
        private bool isShearAllowed;
        private float maxBendingAngle;
        private float minBackgauge;
        private float maxBackgauge;

        /// <summary>
        /// The angle currently selected in the UI
        /// </summary>
        private SelectedAngle currentSelectedAngle;

        #endregion

        #region Materials

        /// <summary>
        /// List of materials
        /// </summary>
        private readonly IList<string> materialList = new List<string>();

        /// <summary>
        /// Lists of thicknesses for each material
        /// </summary>
        private readonly IList<IList<string>> thicknessList = new List<IList<string>>();

        #endregion

        #region Axes

        /// <summary>
        /// The format for the backgauge position
        /// </summary>
        private FloatingPointFormat backgaugeFormat = new FloatingPointFormat(0f, 100f, 7, 3,
                                                                              MeasurementType.Length, DisplayFormat.Decimal);

        /// <summary>
        /// The format for the clamp open position
        /// </summary>
        private FloatingPointFormat clampOpenFormat = new FloatingPointFormat(0f, 8f, 5, 3,
                                                                              MeasurementType.Length, DisplayFormat.Decimal);

        /// <summary>
        /// Duty and implementation of the one-step view
        /// </summary>
        public OneStepView()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += OneStepView_Load;
        }

        /// <summary>
        /// Set default values to configurable properties
        /// </summary>
        private void InitializeInstanceVariables()
        {
            isPressureAllowed = false;
            isRadiusAdjustmentAllowed = false;
            isShearAllowed = true;
            isLoadingAngle = false;
            currentSelectedAngle = SelectedAngle.d000;
            maxBendingAngle = 180;
            minBackgauge = 0;
            maxBackgauge = 100;
        }

        /// <summary>
        /// Makes manual modifications to components and their properties
        /// </summary>
        private void InitializeUI()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            SuspendLayout();

            // Load images
            buttonOff = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralButton,
                                        ImageFactory.GeneralButtonImageType.StandardButton48Off);
            buttonOn = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralButton,
                        ImageFactory.GeneralButtonImageType.StandardButton48On);
            wideButtonOff = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.StandardButtonWideOff);
            wideButtonOn = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.StandardButtonWideOn);

            // Set images
            degree000Button.Image = buttonOn;
            degree015Button.Image = buttonOff;
            degree030Button.Image = buttonOff;
            degree045Button.Image = buttonOff;
            degree060Button.Image = buttonOff;
            degree075Button.Image = buttonOff;
            degree090Button.Image = buttonOff;
            degree105Button.Image = buttonOff;
            degree120Button.Image = buttonOff;
            degree135Button.Image = buttonOff;
            degreeCustomButton.Image = wideButtonOff;
            degreeMaxButton.Image = wideButtonOff;

            // Graphical settings
            numberPad.AllowDashEntry = true;
            numberPad.AllowFractionEntry = true;
            numberPad.UseSendKeys = true;
            numberPad.Margin = new Padding(5);
            numberPad.Dock = DockStyle.Bottom;

            // Profile manipulation display
            profileManipulationDisplay = new ProfileManipulationDisplay();
            profileManipulationDisplay.Margin = new Padding(0);
            profileManipulationDisplay.Size = new Size(220, 240);

            overbendValueLabel.Text = "???";

            degreeCustomButton.Text = Resources.FormResource.Custom;

            ResumeLayout();
        }

        #endregion

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets if the pressure is allowed to be displayed.
        /// </summary>
        public bool IsPressureAllowed
        {
            get { return isPressureAllowed; }
            set
            {
                isPressureAllowed = value;

                if (axisPosition != null)
                {
                    axisPosition.IsPressureAvailable = isPressureAllowed;
                }
            }
        }

        /// <summary>
        /// Gets and sets if the radius adjustment is allowed to be displayed.
        /// </summary>
        public bool IsRadiusAdjustmentAllowed
        {
            get { return isRadiusAdjustmentAllowed; }
            set
            {
                isRadiusAdjustmentAllowed = value;

                if (axisPosition != null)
                {
                    axisPosition.IsRadiusAvailable = isRadiusAdjustmentAllowed;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is shear allowed.
        /// </summary>
        /// <value><c>true</c> if this instance is shear allowed; otherwise, <c>false</c>.</value>
        public bool IsShearAllowed
        {
            get => isShearAllowed;
            set
            {
                isShearAllowed = value;
                // Hide the shear tab if necessary
                if (!isShearAllowed && operationTabControl != null)
                {
                    operationTabControl.TabPages.Remove(shearTabPage);
                }
            }
        }

        /// <summary>
        /// Gets and sets the maximum bending angle.
        /// </summary>
        public float MaxBendingAngle
        {
            get { return maxBendingAngle; }
            set
            {
                if (value != maxBendingAngle)
                {
                    maxBendingAngle = value;
                }
            }
        }

        /// <summary>
        /// Gets and sets the minimum Backgauge position.
        /// </summary>
        public float MinBackgauge
        {
            get { return minBackgauge; }
            set
            {
                if (value != minBackgauge)
                {
                    minBackgauge = value;
                    backgaugeFormat = new FloatingPointFormat(minBackgauge, maxBackgauge, 7, 3,
                                                                MeasurementType.Length, DisplayFormat.Decimal);
                }
            }
        }

        /// <summary>
        /// Gets and sets the maximum Backgauge position.
        /// </summary>
        public float MaxBackgauge
        {
            get { return maxBackgauge; }
            set
            {
                if (value != maxBackgauge)
                {
                    maxBackgauge = value;
                    backgaugeFormat = new FloatingPointFormat(minBackgauge, maxBackgauge, 7, 3,
                                                                MeasurementType.Length, DisplayFormat.Decimal);
                }
            }
        }
        #endregion

        #region Update View

        /// <summary>
        /// Loads the materials that are available for this segment. If there
        /// are no materials available, materials.Count should return 0.
        /// </summary>
        /// <param name="materials">
        /// List containing pairs containing the name of the material and its 
        /// available thicknesses.
        /// </param>
        public void LoadMaterials(IList<Pair<string, IList<string>>> materials)
        {
            materialList.Clear();
            thicknessList.Clear();
            foreach (Pair<string, IList<string>> pair in materials)
            {
                materialList.Add(pair.First);
                thicknessList.Add(pair.Second);
            }
            SetMaterials();
        }

        /// <summary>
        /// Sets the initial material index values to the view. This method
        /// should be called after all the materials are loaded with the 
        /// method LoadMaterials. This method will not fire any events until
        /// the users changes the index happends.
        /// </summary>
        /// <param name="initialMaterialIndex">
        /// The index of the material and its thickness
        /// </param>
        public void SetInitialMaterial(Pair<int, int> initialMaterialIndex)
        {
            // Material
            if (initialMaterialIndex.First < materialComboBox.Items.Count)
                materialComboBox.SelectedIndex = initialMaterialIndex.First;
            else
                materialComboBox.SelectedIndex = 0;

            thicknessComboBox.Items.Clear();

            // Thickness
            foreach (string thickness in thicknessList[materialComboBox.SelectedIndex])
            {
                thicknessComboBox.Items.Add(thickness);
            }
            if (initialMaterialIndex.Second < thicknessComboBox.Items.Count)
                thicknessComboBox.SelectedIndex = initialMaterialIndex.Second;
            else
                thicknessComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the overbend angle of the current material and thickess selected
        /// </summary>
        /// <param name="overbendAngle">
        /// Overbend angle with the format PrecisePositionFormat
        /// </param>
        public void SetMaterialOverbend(string overbendAngle)
        {
            overbendValueLabel.Text = overbendAngle;
        }

        /// <summary>
        /// Set the current selected angle
        /// </summary>
        /// <param name="currentAngle"></param>
        public void SetCurrentAngle(float currentAngle)
        {
            isLoadingAngle = true;

            if (currentAngle >= maxBendingAngle)
            {
                CurrentSelectedAngle = SelectedAngle.Max;
            }
            else if (currentAngle == 0f)
            {
                CurrentSelectedAngle = SelectedAngle.d000;
            }
            else if (currentAngle == 15f)
            {
                CurrentSelectedAngle = SelectedAngle.d015;
            }
            else if (currentAngle == 30f)
            {
                CurrentSelectedAngle = SelectedAngle.d030;
            }
            else if (currentAngle == 45f)
            {
                CurrentSelectedAngle = SelectedAngle.d045;
            }
            else if (currentAngle == 60f)
            {
                CurrentSelectedAngle = SelectedAngle.d060;
            }
            else if (currentAngle == 75f)
            {
                CurrentSelectedAngle = SelectedAngle.d075;
            }
            else if (currentAngle == 90f)
            {
                CurrentSelectedAngle = SelectedAngle.d090;
            }
            else if (currentAngle == 105f)
            {
                CurrentSelectedAngle = SelectedAngle.d105;
            }
            else if (currentAngle == 120f)
            {
                CurrentSelectedAngle = SelectedAngle.d120;
            }
            else if (currentAngle == 135f)
            {
                CurrentSelectedAngle = SelectedAngle.d135;
            }
            else
            {
                CurrentSelectedAngle = SelectedAngle.Custom;
                degreeCustomButton.Text = BuildFormattedAngle(currentAngle);
            }

            isLoadingAngle = false;
        }

        /// <summary>
        /// Set the current backgauge position
        /// </summary>
        /// <param name="backgauge"></param>
        public void SetCurrentBackgauge(float backgauge)
        {
            backgaugePositionFPEdit.InitData(backgauge, backgaugeFormat, false);
        }

        /// <summary>
        /// Set the current clamp open position
        /// </summary>
        /// <param name="clampOpen"></param>
        public void SetCurrentClampOpen(float clampOpen)
        {
            bendClampOpenFPEdit.InitData(clampOpen, clampOpenFormat, false);
            shearClampOpenFPEdit.InitData(clampOpen, clampOpenFormat, false);
        }

        /// <summary>
        /// Set the current blank width
        /// </summary>
        /// <param name="blankWidth"></param>
        public void SetCurrentBlankWidth(float blankWidth)
        {
            blankWidthFPEdit.InitData(blankWidth, NumericTextDisplayFormats.BlankWidthFormat, false);
        }

        /// <summary>
        /// Set the current shear timer
        /// </summary>
        /// <param name="shearTimer"></param>
        public void SetCurrentShearTimer(int shearTimer)
        {
            shearTimerIntEdit.InitData(shearTimer, NumericTextDisplayFormats.PercentageFormat, false);
        }

        /// <summary>
        /// Sets the axis position to the indicate where are the axies.
        /// </summary>
        /// <param name="backgauge">Position of the backgauge axis</param>
        /// <param name="bendingBeam">Position of the bending beam axis</param>
        /// <param name="clampingBeam">Position of the clamp beam axis</param>
        /// <param name="radius">Radius adjustment position</param>
        /// <param name="pressure">Pressure of the clamp</param>
        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
        {
            axisPosition.BackgaugePosition = backgauge;
            axisPosition.BendingBeamPosition = bendingBeam;
            axisPosition.ClampingBeamPosition = clampingBeam;
            axisPosition.RadiusAdjustmentPosition = radius;
            axisPosition.ClampPressure = pressure;
        }

        /// <summary>
        /// Displays a profile manipulation display relevant to the operatoin type being displayed.
        /// </summary>
        /// <param name="profileManipulation">The profile manipulation display to be shown</param>
        public void DisplayProfileManipulation(ProfileManipulationDisplayType profileManipulation)
        {
            if (profileManipulationDisplay != null)
            {
                profileManipulationDisplay.ProfileManipulation = profileManipulation;
            }

            ToggleProfileManipulationDisplayPanel(profileManipulation != ProfileManipulationDisplayType.None);
        }

        /// <summary>
        /// Gives the focus to the view.
        /// </summary>
        bool IView.Focus()
        {
            return base.Focus();
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Register the UI events
        /// </summary>
        protected override void RegisterUIEvents()
        {
            degree000Button.Click += degree000Button_Click;
            degree015Button.Click += degree015Button_Click;
            degree030Button.Click += degree030Button_Click;
            degree045Button.Click += degree045Button_Click;
            degree060Button.Click += degree060Button_Click;
            degree075Button.Click += degree075Button_Click;
            degree090Button.Click += degree090Button_Click;
            degree105Button.Click += degree105Button_Click;
            degree120Button.Click += degree120Button_Click;
            degree135Button.Click += degree135Button_Click;

            degreeMaxButton.Click += degreeMaxButton_Click;
            degreeCustomButton.Click += degreeCustomButton_Click;

            materialComboBox.SelectedIndexChanged += OnMaterialChanged;
            thicknessComboBox.SelectedIndexChanged += OnThicknessChanged;
            operationTabControl.SelectedIndexChanged += OnSelectedTabChanged;

            backgaugePositionFPEdit.ValueUpdated += OnBackgaugePositionChanged;
            backgaugePositionFPEdit.LimitsExceeded += OnLimitsExceeded;

            bendClampOpenFPEdit.ValueUpdated += OnClampOpenChanged;
            bendClampOpenFPEdit.LimitsExceeded += OnLimitsExceeded;

            shearClampOpenFPEdit.ValueUpdated += OnClampOpenChanged;
            shearClampOpenFPEdit.LimitsExceeded += OnLimitsExceeded;

            blankWidthFPEdit.ValueUpdated += OnBlankWidthChanged;
            blankWidthFPEdit.LimitsExceeded += OnLimitsExceeded;

            shearTimerIntEdit.ValueUpdated += OnShearTimerChanged;
            shearTimerIntEdit.LimitsExceeded += OnLimitsExceeded;
        }

        /// <summary>
        /// Initializes the user controsl on load.
        /// </summary>
        private void InitializeOnLoad()
        {
            SuspendLayout();

            // Update the axis so they know if radius and pressure are available
            axisPosition.IsRadiusAvailable = isRadiusAdjustmentAllowed;
            axisPosition.IsPressureAvailable = isPressureAllowed;

            ResumeLayout();
        }

        /// <summary>
        /// Initialize the text based on the language.
        /// </summary>
        private void TranslateUIText()
        {
            materialGroupBox.Text = Resources.FormResource.SelectedMaterial;
            materialLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.Material);
            thicknessLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.Thickness);
            overbendTextLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.Overbend);

            bendTabPage.Text = Resources.FormResource.OperationBendStatus;
            shearTabPage.Text = Resources.FormResource.OperationShearStatus;

            blankWidthLabel.Text = Resources.FormResource.BlankWidth;
            shearTimerLabel.Text = Resources.FormResource.ShearTimer;
            bendClampOpenLabel.Text = Resources.FormResource.ClampOpenPosition;
            shearClampOpenLabel.Text = Resources.FormResource.ClampOpenPosition;
            bendBackgaugeLabel.Text = Resources.FormResource.BackgaugePosition;

            degreeMaxButton.Text = Resources.FormResource.Max;
        }

        /// <summary>
        /// Ensure that the Dispose method was called.
        /// </summary>
        ~OneStepView()
        {
            // Dispose will force the call to dispose the child controls
            Dispose(false);
        }

        /// <summary>
        /// Overridable method to remove sub controls. This method will only be called once
        /// within the Dispose(bool disposing) method call.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;

            SuspendLayout();

            // Remove form events from user interface controls
            UnregisterUIEvents();

            // Remove images from image controls
            degree000Button.Image = null;
            degree015Button.Image = null;
            degree030Button.Image = null;
            degree045Button.Image = null;
            degree060Button.Image = null;
            degree075Button.Image = null;
            degree090Button.Image = null;
            degree105Button.Image = null;
            degree120Button.Image = null;
            degree135Button.Image = null;
            degreeCustomButton.Image = null;
            degreeMaxButton.Image = null;

            // Dispose of images, if not null
            if (wideButtonOff != null)
                wideButtonOff.Dispose();
            if (wideButtonOn != null)
                wideButtonOn.Dispose();
            if (buttonOff != null)
                buttonOff.Dispose();
            if (buttonOn != null)
                buttonOn.Dispose();

            // Dispose of all image buttons
            degree000Button.Dispose();
            degree015Button.Dispose();
            degree030Button.Dispose();
            degree045Button.Dispose();
            degree060Button.Dispose();
            degree075Button.Dispose();
            degree090Button.Dispose();
            degree105Button.Dispose();
            degree120Button.Dispose();
            degree135Button.Dispose();
            degreeCustomButton.Dispose();
            degreeMaxButton.Dispose();

            // This is a little tricky because the user controls are all designer created and may or may not be
            // fully constructed.
            if (numberPad != null)
            {
                numberPad.Dispose();
            }

            if (axisPosition != null)
            {
                axisPosition.Dispose();
            }

            if (profileManipulationDisplay != null)
            {
                profileManipulationDisplay.Dispose();
            }

        }

        /// <summary>
        /// Unregister the UI events
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            degree000Button.Click -= degree000Button_Click;
            degree015Button.Click -= degree015Button_Click;
            degree030Button.Click -= degree030Button_Click;
            degree045Button.Click -= degree045Button_Click;
            degree060Button.Click -= degree060Button_Click;
            degree075Button.Click -= degree075Button_Click;
            degree090Button.Click -= degree090Button_Click;
            degree105Button.Click -= degree105Button_Click;
            degree120Button.Click -= degree120Button_Click;
            degree135Button.Click -= degree135Button_Click;

            degreeMaxButton.Click -= degreeMaxButton_Click;
            degreeCustomButton.Click -= degreeCustomButton_Click;

            materialComboBox.SelectedIndexChanged -= OnMaterialChanged;
            thicknessComboBox.SelectedIndexChanged -= OnThicknessChanged;
            operationTabControl.SelectedIndexChanged -= OnSelectedTabChanged;

            backgaugePositionFPEdit.ValueUpdated -= OnBackgaugePositionChanged;
            backgaugePositionFPEdit.LimitsExceeded -= OnLimitsExceeded;

            bendClampOpenFPEdit.ValueUpdated -= OnClampOpenChanged;
            bendClampOpenFPEdit.LimitsExceeded -= OnLimitsExceeded;

            shearClampOpenFPEdit.ValueUpdated -= OnClampOpenChanged;
            shearClampOpenFPEdit.LimitsExceeded -= OnLimitsExceeded;

            blankWidthFPEdit.ValueUpdated -= OnBlankWidthChanged;
            blankWidthFPEdit.LimitsExceeded -= OnLimitsExceeded;

            shearTimerIntEdit.ValueUpdated -= OnShearTimerChanged;
            shearTimerIntEdit.LimitsExceeded -= OnLimitsExceeded;
        }

        /// <summary>
        /// Registers the UI events and initializes the controls when the view is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OneStepView_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Updates the UI when a new material is selected.
        /// The thicknesses get updated and the Material Changed
        /// event is fired.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMaterialChanged(object sender, EventArgs e)
        {
            thicknessComboBox.SelectedIndexChanged -= OnThicknessChanged;

            SetThicknesses(materialComboBox.SelectedIndex);

            thicknessComboBox.SelectedIndexChanged += OnThicknessChanged;
        }

        /// <summary>
        /// Fires the Material Changed event when a new thickness
        /// is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnThicknessChanged(object sender, EventArgs e)
        {
            // Fire event
            Fire_MaterialSelectionChanged(materialComboBox.SelectedIndex, thicknessComboBox.SelectedIndex);
        }

        /// <summary>
        /// Fires the operation type changed event wen the user
        /// changes the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            // Fire the event when the operation type changes
            OperationTypeChanged?.Invoke(operationTabControl.SelectedIndex == 0);

            // Remove profile manipulation display from tab
            if (operationTabControl.SelectedIndex == 0)
            {
                shearProfileManipulationPanel.Controls.Remove(profileManipulationDisplay);
            }
            else
            {
                bendProfileManipulationPanel.Controls.Remove(profileManipulationDisplay);
            }
        }

        /// <summary>
        /// Updates the current backgauge position in the view
        /// </summary>
        /// <param name="newBackgauge"></param>
        private void OnBackgaugePositionChanged(float newBackgauge)
        {
            Fire_BackgaugePositionChanged(newBackgauge);
        }

        /// <summary>
        /// Updates the current clamp open position in the view
        /// </summary>
        /// <param name="newClampOpen"></param>
        private void OnClampOpenChanged(float newClampOpen)
        {
            Fire_ClampOpenPositionChanged(newClampOpen);
        }

        /// <summary>
        /// Updates the current shear timer position in the view
        /// </summary>
        /// <param name="newShearTimer"></param>
        private void OnShearTimerChanged(int newShearTimer)
        {
            Fire_ShearTimerChanged(newShearTimer);
        }

        /// <summary>
        /// Updates the current blank width position in the view
        /// </summary>
        /// <param name="newBlankWidth"></param>
        private void OnBlankWidthChanged(float newBlankWidth)
        {
            Fire_BlankWidthChanged(newBlankWidth);
        }

        /// <summary>
        /// Fires the LimitsExceeded event once a user enters a value that exceeds limits
        /// </summary>
        private void OnLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);
        }

        /// <summary>
        /// Gets and sets the current selected angle and updates the UI as necessary.
        /// </summary>
        private SelectedAngle CurrentSelectedAngle
        {
            get { return currentSelectedAngle; }
            set
            {
                if (value != currentSelectedAngle)
                {
                    ToggleSelectedAngle(currentSelectedAngle, false, !isLoadingAngle);

                    currentSelectedAngle = value;

                    ToggleSelectedAngle(currentSelectedAngle, true, !isLoadingAngle);

                    degreeCustomButton.Text = Resources.FormResource.Custom;
                    isLoadingAngle = false;
                }
            }
        }

        /// <summary>
        /// Selects the Custom bend button and fires an event to notify the presenter that the
        /// custom bend button has been clicked.
        /// </summary>
        private void degreeCustomButton_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.Custom;

            // Fire the event for the Presenter to handle.
            CustomBendClicked?.Invoke();
        }

        /// <summary>
        /// Selects the Max bend button.
        /// </summary>
        private void degreeMaxButton_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.Max;
        }

        /// <summary>
        /// Sets the bend angle to 135 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree135Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d135;
        }

        /// <summary>
        /// Sets the bend angle to 120 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree120Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d120;
        }

        /// <summary>
        /// Sets the bend angle to 105 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree105Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d105;
        }

        /// <summary>
        /// Sets the bend angle to 90 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree090Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d090;
        }

        /// <summary>
        /// Sets the bend angle to 75 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree075Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d075;
        }

        /// <summary>
        /// Sets the bend angle to 60 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree060Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d060;
        }

        /// <summary>
        /// Sets the bend angle to 45 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree045Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d045;
        }

        /// <summary>
        /// Sets the bend angle to 30 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree030Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d030;
        }

        /// <summary>
        /// Sets the bend angle to 15 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree015Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d015;
        }

        /// <summary>
        /// Sets the bend angle to 0 degrees.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree000Button_Click(object sender, EventArgs e)
        {
            CurrentSelectedAngle = SelectedAngle.d000;
        }

        #endregion

        #region Firing Events

        /// <summary>
        /// Fires the angle changed event
        /// </summary>
        /// <param name="bendingAngle">The new angle selected by the user</param>
        private void Fire_BendingAngleChanged(float bendingAngle)
        {
            BendingAngleChanged?.Invoke(bendingAngle);
        }

        /// <summary>
        /// Fires the backgauge position changed event
        /// </summary>
        /// <param name="backgaugePosition">The new backgauge position entered by the user</param>
        private void Fire_BackgaugePositionChanged(float backgaugePosition)
        {
            BackgaugePositionChanged?.Invoke(backgaugePosition);
        }

        /// <summary>
        /// Fires the clamp open position changed event
        /// </summary>
        /// <param name="clampOpenPosition">The new clamp open position entered by the user</param>
        private void Fire_ClampOpenPositionChanged(float clampOpenPosition)
        {
            ClampOpenPositionChanged?.Invoke(clampOpenPosition);
        }

        /// <summary>
        /// Fires the blank width position changed event
        /// </summary>
        /// <param name="blankWidth">The new blank width entered by the user</param>
        private void Fire_BlankWidthChanged(float blankWidth)
        {
            BlankWidthChanged?.Invoke(blankWidth);
        }

        /// <summary>
        /// Fires the shear timer position changed event
        /// </summary>
        /// <param name="shearTimer">The new shear timer entered by the user</param>
        private void Fire_ShearTimerChanged(int shearTimer)
        {
            ShearTimerChanged?.Invoke(shearTimer);
        }

        /// <summary>
        /// Fires the Material Changed event
        /// </summary>
        /// <param name="materialIndex"></param>
        /// <param name="thicknessIndex"></param>
        private void Fire_MaterialSelectionChanged(int materialIndex, int thicknessIndex)
        {
            MaterialSelectionChanged?.Invoke(materialIndex, thicknessIndex);
        }

        /// <summary>
        /// Fires the limits exceeded event
        /// </summary>
        /// <param name="value">The value being entered by the user</param>
        /// <param name="lowerLimit">The lower limit of the numeric edit control</param>
        /// <param name="upperLimit">The upper limit of the numeric edit control</param>
        private void Fire_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            LimitsExceeded?.Invoke(value, lowerLimit, upperLimit);
        }

        #endregion

        #region Private Methods

        #region Materials

        /// <summary>
        /// Sets the materials into the combo box
        /// </summary>
        private void SetMaterials()
        {
            if (materialComboBox.InvokeRequired)
            {
                // This is not the cross thread operation - simply call this function again on the GUI thread
                EmptyDelegate d =
                    SetMaterials;
                Invoke(d);
            }
            else
            {
                materialComboBox.Items.Clear();
                foreach (string material in materialList)
                {
                    materialComboBox.Items.Add(material);
                }
                materialComboBox.SelectedIndex = materialComboBox.Items.Count - 1;
                SetThicknesses(materialComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Add the list of thickness for a given material index.
        /// The combo box with the material list is expected to
        /// already be selected to the index.
        /// </summary>
        /// <param name="materialIndex"></param>
        private void SetThicknesses(int materialIndex)
        {
            if (thicknessComboBox.InvokeRequired)
            {
                // This is not the cross thread operation - simply call this function again on the GUI thread
                Int32Delegate d =
                    SetThicknesses;
                Invoke(d, new object[] { materialIndex });
            }
            else
            {
                thicknessComboBox.Items.Clear();
                if (materialIndex < 0)
                    return;
                foreach (string thickness in thicknessList[materialIndex])
                {
                    thicknessComboBox.Items.Add(thickness);
                }
                thicknessComboBox.SelectedIndex = 0;
                Fire_MaterialSelectionChanged(materialComboBox.SelectedIndex, 0);
            }
        }
        #endregion

        #region View Changes

        /// <summary>
        /// Toggles the angle indicated based on the current status of the toggle
        /// variables.
        /// </summary>
        /// <param name="angleToToggle">The angle to be toggled</param>
        /// <param name="toggleOn">The new desired toggle status of the angle button</param>
        /// <param name="shouldNotify">A value representing if a notify should be sent to the
        /// presenter that an angle set has occured</param>
        private void ToggleSelectedAngle(SelectedAngle angleToToggle, bool toggleOn, bool shouldNotify)
        {
            switch (angleToToggle)
            {
                case SelectedAngle.d000:
                    degree000Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(0);
                    }
                    break;

                case SelectedAngle.d015:
                    degree015Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(15);
                    }
                    break;

                case SelectedAngle.d030:
                    degree030Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(30);
                    }
                    break;

                case SelectedAngle.d045:
                    degree045Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(45);
                    }
                    break;

                case SelectedAngle.d060:
                    degree060Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(60);
                    }
                    break;

                case SelectedAngle.d075:
                    degree075Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(75);
                    }
                    break;

                case SelectedAngle.d090:
                    degree090Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(90);
                    }
                    break;

                case SelectedAngle.d105:
                    degree105Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(105);
                    }
                    break;

                case SelectedAngle.d120:
                    degree120Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(120);
                    }
                    break;

                case SelectedAngle.d135:
                    degree135Button.Image = toggleOn ? buttonOn : buttonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(135);
                    }
                    break;

                case SelectedAngle.Max:
                    degreeMaxButton.Image = toggleOn ? wideButtonOn : wideButtonOff;

                    if (toggleOn)
                    {
                        if (shouldNotify)
                            Fire_BendingAngleChanged(MaxBendingAngle);
                    }
                    break;

                case SelectedAngle.Custom:
                    degreeCustomButton.Image = toggleOn ? wideButtonOn : wideButtonOff;
                    break;
            }
        }

        /// <summary>
        /// Controls the visibility of the profile manipulation display panel.
        /// </summary>
        /// <param name="isVisible">True if the display panel should be visible, False otherwise.</param>
        private void ToggleProfileManipulationDisplayPanel(bool isVisible)
        {
            // Determine if this is a cross thread operation
            if (InvokeRequired)
            {
                // Call this function again on the GUI thread.
                BoolDelegate d = ToggleProfileManipulationDisplayPanel;
                Invoke(d, new object[] { isVisible });
            }
            else
            {
                if (isVisible)
                {
                    if (operationTabControl.SelectedIndex == 0)
                    {
                        bendProfileManipulationPanel.Controls.Add(profileManipulationDisplay);
                        profileManipulationDisplay.Location = new Point((bendProfileManipulationPanel.Width / 2) - (profileManipulationDisplay.Width / 2),
                                                                        (bendProfileManipulationPanel.Height / 2) - (profileManipulationDisplay.Height / 2));
                    }
                    else
                    {
                        shearProfileManipulationPanel.Controls.Add(profileManipulationDisplay);
                        profileManipulationDisplay.Location = new Point((shearProfileManipulationPanel.Width / 2) - (profileManipulationDisplay.Width / 2),
                                                                        (shearProfileManipulationPanel.Height / 2) - (profileManipulationDisplay.Height / 2));
                    }
                }
                else
                {
                    if (operationTabControl.SelectedIndex == 0)
                    {
                        bendProfileManipulationPanel.Controls.Remove(profileManipulationDisplay);
                    }
                    else
                    {
                        shearProfileManipulationPanel.Controls.Remove(profileManipulationDisplay);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Helper function for converting custom angles to formatted strings
        /// </summary>
        /// <param name="angle">Angle to be converted</param>
        /// <returns>Angle formatted as a string</returns>
        private string BuildFormattedAngle(float angle)
        {
            return FormatFunctions.ConvertToFormattedString(angle, NumericTextDisplayFormats.OverbendAngleFormat, true);
        }


        #endregion


    }
}
