namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.CoreUserControls.EditControls;
    using DRADEREX.Pathfinder.CoreUserControls.Images;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.Utilities.Formatting;

    /// <summary>
    /// User control used to display information about a shear operation.
    /// </summary>
    internal class MachineStepsOperationShear : MachineStepsOperationBase
    {
        #region Private Members

        /// <summary>
        /// Contains information about which numeric field has the focus
        /// </summary>
        private bool isShearTimerFocus;

        /// <summary>
        /// Contains information about which numeric field has the focus
        /// </summary>
        private bool isBackgaugeOffsetFocus;

        /// <summary>
        /// Contains information about which numeric field has the focus
        /// </summary>
        private bool isClampClosedFocus;

        /// <summary>
        /// Contains information about which numeric field has the focus
        /// </summary>
        private bool isClampPressureFocus;

        /// <summary>
        /// Contains information about which numeric field has the focus
        /// </summary>
        private bool isClampOpenFocus;

        #endregion

        #region Private UI Members

        /// <summary>
        /// Checkmark image displayed in the UI to represent whether or not a step is Enabled or has Batch Stop turned on
        /// </summary>
        private Image checkmark;

        /// <summary>
        /// Indicates whether or not this control has already been disposed
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public MachineStepsOperationShear()
            : base()
        {
            InitializeComponent();

            this.InitializeInstanceVariables();
            this.InitializeUI();

            // Register events
            this.Load += new EventHandler(MachineStepsOperationShear_Load);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Initializes the instance variables
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.isShearTimerFocus = false;
            this.isBackgaugeOffsetFocus = false;
            this.isClampClosedFocus = false;
            this.isClampPressureFocus = false;
            this.isClampOpenFocus = false;
        }

        /// <summary>
        /// Initializes the UI components
        /// </summary>
        private void InitializeUI()
        {
            this.stepPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.Shear);
            this.stepNumberButton.Text = string.Empty;
            this.stepNumberButton.BackColor = stepNumberColor;

            this.BackColor = MachineStepsOperationBase.UnselectedStepColor;

            // Load images
            this.checkmark = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralButton, ImageFactory.GeneralButtonImageType.Checkmark);
            this.enabledCheckbox.Image = this.checkmark;
        }

        /// <summary>
        /// Inherited user control RegisterUIEvents routine
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.mainTableLayoutPanel.Click += new EventHandler(OnClick);
            this.summaryTableLayoutPanel.Click += new EventHandler(OnClick);
            this.positionLabel.Click += new EventHandler(OnClick);
            this.positionTextLabel.Click += new EventHandler(OnClick);
            this.activityTextLabel.Click += new System.EventHandler(this.OnClick);
            this.stepPictureBox.Click += new System.EventHandler(this.OnClick);
            this.stepNumberButton.Click += new System.EventHandler(this.OnMakeOperationCurrentClick);

            // shear data
            this.shearTimerLabel.Click += new System.EventHandler(this.OnShearTimerClick);
            this.shearTimerIntEdit.Click += new System.EventHandler(this.OnShearTimerClick);
            this.backgaugeOffsetLabel.Click += new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.backgaugeOffsetFPEdit.Click += new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.clampOpenLabel.Click += new System.EventHandler(this.OnClampOpenPositionClick);
            this.clampOpenFPEdit.Click += new System.EventHandler(this.OnClampOpenPositionClick);
            this.clampClosedLabel.Click += new System.EventHandler(this.OnClampClosedPositionClick);
            this.clampClosedFPEdit.Click += new System.EventHandler(this.OnClampClosedPositionClick);
            this.pressureLabel.Click += new System.EventHandler(this.OnPressureClick);
            this.pressureIntEdit.Click += new System.EventHandler(this.OnPressureClick);
            this.backgaugePositionLabel.Click += new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.blankWidthLabel.Click += new System.EventHandler(this.OnBackgaugeOffsetClick);

            this.shearTimerIntEdit.Enter += new System.EventHandler(this.shearTimerIntEdit_Enter);
            this.shearTimerIntEdit.Leave += new System.EventHandler(this.shearTimerIntEdit_Leave);

            this.backgaugeOffsetFPEdit.Enter += new System.EventHandler(this.backgaugeOffsetFPEdit_Enter);
            this.backgaugeOffsetFPEdit.Leave += new System.EventHandler(this.backgaugeOffsetFPEdit_Leave);

            this.clampOpenFPEdit.Enter += new System.EventHandler(this.clampOpenFPEdit_Enter);
            this.clampOpenFPEdit.Leave += new System.EventHandler(this.clampOpenFPEdit_Leave);

            this.clampClosedFPEdit.Enter += new System.EventHandler(this.clampClosedFPEdit_Enter);
            this.clampClosedFPEdit.Leave += new System.EventHandler(this.clampClosedFPEdit_Leave);

            this.pressureIntEdit.Enter += new System.EventHandler(this.pressureIntEdit_Enter);
            this.pressureIntEdit.Leave += new System.EventHandler(this.pressureIntEdit_Leave);

            // value updated events
            this.shearTimerIntEdit.ValueUpdated += new Int32Delegate(this.shearTimerIntEdit_ValueUpdated);
            this.shearTimerIntEdit.LimitsExceeded += new StringStringStringDelegate(this.shearTimerIntEdit_LimitsExceeded);

            this.backgaugeOffsetFPEdit.ValueUpdated += new FloatDelegate(this.backgaugeOffsetFPEdit_ValueUpdated);
            this.backgaugeOffsetFPEdit.LimitsExceeded += new StringStringStringDelegate(this.backgaugeOffsetFPEdit_LimitsExceeded);

            this.clampClosedFPEdit.ValueUpdated += new FloatDelegate(this.clampClosedFPEdit_ValueUpdated);
            this.clampClosedFPEdit.LimitsExceeded += new StringStringStringDelegate(this.clampClosedFPEdit_LimitsExceeded);

            this.pressureIntEdit.ValueUpdated += new Int32Delegate(this.pressureIntEdit_ValueUpdated);
            this.pressureIntEdit.LimitsExceeded += new StringStringStringDelegate(this.pressureIntEdit_LimitsExceeded);

            this.clampOpenFPEdit.ValueUpdated += new FloatDelegate(this.clampOpenFPEdit_ValueUpdated);
            this.clampOpenFPEdit.LimitsExceeded += new StringStringStringDelegate(this.clampOpenFPEdit_LimitsExceeded);

            // Booleans
            this.batchStopLabel.Click += new EventHandler(OnBatchStopClick);
            this.batchStopCheckbox.Click += new EventHandler(OnBatchStopClick);

            this.enabledLabel.Click += new EventHandler(OnEnabledClick);
            this.enabledCheckbox.Click += new EventHandler(OnEnabledClick);
        }

        /// <summary>
        /// Adjusts the UI to the step settings when the control is loaded
        /// </summary>
        private void InitializeOnLoad()
        {
            // is clamp pressure allowed
            if (false == this.IsPressureAllowed)
            {
                this.pressureLabel.Visible = false;
                this.pressureIntEdit.Visible = false;
                this.numericTableLayoutPanel.RowStyles[3].Height = 0;
            }

            // is batch stop allowed
            if (false == this.IsBatchStopAllowed)
            {
                this.batchStopLabel.Visible = false;
                this.batchStopCheckbox.Visible = false;
            }

            // Step number
            if (0 < this.StepNumber)
            {
                this.stepNumberButton.Text = this.StepNumber.ToString("00");
            }
            else
            {
                this.stepNumberButton.Text = "??";
            }
        }

        /// <summary>
        /// Translates the text for all UI components
        /// </summary>
        private void TranslateUIText()
        {
            this.positionTextLabel.Text = FormResource.Position;
            this.activityTextLabel.Text = FormResource.Shear;
            this.enabledLabel.Text = FormResource.Enabled;
            this.batchStopLabel.Text = FormResource.BatchStop;

            this.shearTimerLabel.Text = FormResource.ShearTimer;
            this.backgaugeOffsetLabel.Text = FormResource.BackgaugeOffset;
            this.clampClosedLabel.Text = FormResource.ClampClosedPosition;
            this.pressureLabel.Text = FormResource.Pressure;
            this.clampOpenLabel.Text = FormResource.ClampOpenPosition;
            this.backgaugePositionLabel.Text = FormResource.BackgaugePosition;
            this.blankWidthLabel.Text = FormResource.BlankWidth;
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Performs finalization work before being garbage collected
        /// </summary>
        ~MachineStepsOperationShear()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;
            this.SuspendLayout();
            this.UnregisterUIEvents();

            // release picture to free resources used by images
            this.enabledCheckbox.Image = null;
            this.batchStopCheckbox.Image = null;

            // cleanup resources
            if (null != this.checkmark)
            {
                this.checkmark.Dispose();
            }

            if (null != this.stepPictureBox.Image)
            {
                this.stepPictureBox.Image.Dispose();
            }

            // dispose controls
            this.backgaugePositionFPEdit.Dispose();
            this.backgaugeOffsetFPEdit.Dispose();
            this.blankWidthFPEdit.Dispose();
            this.clampOpenFPEdit.Dispose();
            this.clampClosedFPEdit.Dispose();
            this.pressureIntEdit.Dispose();
        }

        /// <summary>
        /// Inherited user control UnregisterUIEvents routine
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.mainTableLayoutPanel.Click -= new EventHandler(OnClick);
            this.summaryTableLayoutPanel.Click -= new EventHandler(OnClick);
            this.positionLabel.Click -= new EventHandler(OnClick);
            this.positionTextLabel.Click -= new EventHandler(OnClick);
            this.activityTextLabel.Click -= new System.EventHandler(this.OnClick);
            this.stepPictureBox.Click -= new System.EventHandler(this.OnClick);
            this.stepNumberButton.Click -= new System.EventHandler(this.OnMakeOperationCurrentClick);

            // shear data
            this.shearTimerLabel.Click -= new System.EventHandler(this.OnShearTimerClick);
            this.shearTimerIntEdit.Click -= new System.EventHandler(this.OnShearTimerClick);
            this.backgaugeOffsetLabel.Click -= new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.backgaugeOffsetFPEdit.Click -= new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.clampOpenLabel.Click -= new System.EventHandler(this.OnClampOpenPositionClick);
            this.clampOpenFPEdit.Click -= new System.EventHandler(this.OnClampOpenPositionClick);
            this.clampClosedLabel.Click -= new System.EventHandler(this.OnClampClosedPositionClick);
            this.clampClosedFPEdit.Click -= new System.EventHandler(this.OnClampClosedPositionClick);
            this.pressureLabel.Click -= new System.EventHandler(this.OnPressureClick);
            this.pressureIntEdit.Click -= new System.EventHandler(this.OnPressureClick);
            this.backgaugePositionLabel.Click -= new System.EventHandler(this.OnBackgaugeOffsetClick);
            this.blankWidthLabel.Click -= new System.EventHandler(this.OnBackgaugeOffsetClick);

            this.shearTimerIntEdit.Enter -= new System.EventHandler(this.shearTimerIntEdit_Enter);
            this.shearTimerIntEdit.Leave -= new System.EventHandler(this.shearTimerIntEdit_Leave);

            this.backgaugeOffsetFPEdit.Enter -= new System.EventHandler(this.backgaugeOffsetFPEdit_Enter);
            this.backgaugeOffsetFPEdit.Leave -= new System.EventHandler(this.backgaugeOffsetFPEdit_Leave);

            this.clampOpenFPEdit.Enter -= new System.EventHandler(this.clampOpenFPEdit_Enter);
            this.clampOpenFPEdit.Leave -= new System.EventHandler(this.clampOpenFPEdit_Leave);

            this.clampClosedFPEdit.Enter -= new System.EventHandler(this.clampClosedFPEdit_Enter);
            this.clampClosedFPEdit.Leave -= new System.EventHandler(this.clampClosedFPEdit_Leave);

            this.pressureIntEdit.Enter -= new System.EventHandler(this.pressureIntEdit_Enter);
            this.pressureIntEdit.Leave -= new System.EventHandler(this.pressureIntEdit_Leave);

            // value updated events
            this.shearTimerIntEdit.ValueUpdated -= new Int32Delegate(this.shearTimerIntEdit_ValueUpdated);
            this.shearTimerIntEdit.LimitsExceeded -= new StringStringStringDelegate(this.shearTimerIntEdit_LimitsExceeded);

            this.backgaugeOffsetFPEdit.ValueUpdated -= new FloatDelegate(this.backgaugeOffsetFPEdit_ValueUpdated);
            this.backgaugeOffsetFPEdit.LimitsExceeded -= new StringStringStringDelegate(this.backgaugeOffsetFPEdit_LimitsExceeded);

            this.clampClosedFPEdit.ValueUpdated -= new FloatDelegate(this.clampClosedFPEdit_ValueUpdated);
            this.clampClosedFPEdit.LimitsExceeded -= new StringStringStringDelegate(this.clampClosedFPEdit_LimitsExceeded);

            this.pressureIntEdit.ValueUpdated -= new Int32Delegate(this.pressureIntEdit_ValueUpdated);
            this.pressureIntEdit.LimitsExceeded -= new StringStringStringDelegate(this.pressureIntEdit_LimitsExceeded);

            this.clampOpenFPEdit.ValueUpdated -= new FloatDelegate(this.clampOpenFPEdit_ValueUpdated);
            this.clampOpenFPEdit.LimitsExceeded -= new StringStringStringDelegate(this.clampOpenFPEdit_LimitsExceeded);

            // Booleans
            this.batchStopLabel.Click -= new EventHandler(OnBatchStopClick);
            this.batchStopCheckbox.Click -= new EventHandler(OnBatchStopClick);

            this.enabledLabel.Click -= new EventHandler(OnEnabledClick);
            this.enabledCheckbox.Click -= new EventHandler(OnEnabledClick);
        }

        #endregion

        #region Events
        /// <summary>
        /// Handles the Load event that contains information about this form being loaded.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains the event arguments.</param>
        private void MachineStepsOperationShear_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        /// <summary>
        /// Contains information about LimitsExceeded Event Handler for clamp open position field.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        private void clampOpenFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.clampOpenFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about ValueUpdated Event Handler for clamp open position field.
        /// </summary>
        /// <param name="newValue">The new value if it is not out of bound.</param>
        private void clampOpenFPEdit_ValueUpdated(float newValue)
        {
            this.ClampOpenPosition = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ClampOpenPosition, this.ClampOpenPosition);
        }

        /// <summary>
        /// Contains information about LimitsExceeded Event Handler for IntValueControl.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        private void pressureIntEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.pressureIntEdit.Focus();
        }

        /// <summary>
        /// Contains information about ValueUpdated Event Handler for IntValueControl.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        private void pressureIntEdit_ValueUpdated(int value)
        {
            this.ClampPressure = value;
            this.Fire_ValueChanged(OperationPropertyType.ClampPressure, this.ClampPressure);
        }

        /// <summary>
        /// Contains information about LimitsExceeded Event Handler for clamp closed position field.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        private void clampClosedFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.clampClosedFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about ValueUpdated Event Handler for clamp closed position field.
        /// </summary>
        /// <param name="newValue">The new value if it is not out of bound.</param>
        private void clampClosedFPEdit_ValueUpdated(float newValue)
        {
            this.ClampClosedPosition = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ClampClosedPosition, this.ClampClosedPosition);
        }

        /// <summary>
        /// Contains information about LimitsExceeded Event Handler for backgauge offset field.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        private void backgaugeOffsetFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.backgaugeOffsetFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about ValueUpdated Event Handler for backgauge offset field.
        /// </summary>
        /// <param name="newValue">The new value if it is not out of bound.</param>
        private void backgaugeOffsetFPEdit_ValueUpdated(float newValue)
        {
            this.BackgaugeOffset = newValue;
            this.Fire_ValueChanged(OperationPropertyType.BackgaugeOffset, this.BackgaugeOffset);
        }

        /// <summary>
        /// Contains information about LimitsExceeded Event Handler for shear timer field.
        /// </summary>
        /// <param name="value">The new value if it is not out of bound.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        private void shearTimerIntEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.shearTimerIntEdit.Focus();
        }

        /// <summary>
        /// Contains information about ValueUpdated Event Handler for shear timer field.
        /// </summary>
        /// <param name="newValue">The new value if it is not out of bound.</param>
        private void shearTimerIntEdit_ValueUpdated(int newValue)
        {
            this.ShearTimer = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ShearTimer, this.ShearTimer);
        }

        /// <summary>
        /// Contains information about the handler for the click event called when Batch Stop flag on a shear step is clicked
        /// </summary>
        /// <param name="sender">Contains information about the source of this event</param>
        /// <param name="e">Contains information about the event</param>
        private void OnBatchStopClick(object sender, EventArgs e)
        {
            this.IsBatchStop = !this.IsBatchStop;
            this.Fire_ValueChanged(OperationPropertyType.BatchStop, this.IsBatchStop ? 1 : 0);
        }

        /// <summary>
        /// Contains information about the handler for the click event called when Enabled flag on a shear step is clicked
        /// </summary>
        /// <param name="sender">Contains information about the source of this event</param>
        /// <param name="e">Contains information about the event</param>
        private void OnEnabledClick(object sender, EventArgs e)
        {
            if (false == this.IsCurrent)
            {
                this.IsEnabled = !this.IsEnabled;
                this.Fire_ValueChanged(OperationPropertyType.Enabled, this.IsEnabled ? 1 : 0);
            }
        }

        /// <summary>
        /// Contains information about the handler for the mouse click events
        /// </summary>
        /// <param name="sender">Contains information about the source of this event</param>
        /// <param name="e">Contains information about the event</param>
        private void OnClick(object sender, EventArgs e)
        {
            this.Fire_OperationClick();
        }

        /// <summary>
        /// Contains information about the handler for the click event called when the step number button is clicked
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnMakeOperationCurrentClick(object sender, System.EventArgs e)
        {
            this.Fire_MakeOperationCurrentClick();
        }

        /// <summary>
        /// Contains information about the handler for the mouse click event 
        /// called when clamp pressure and pressure label,
        /// is clicked
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnPressureClick(object sender, System.EventArgs e)
        {
            this.pressureIntEdit.Focus();
        }

        /// <summary>
        /// Contains information about the handler for the mouse click event 
        /// called when clamp closed position edit and label, is clicked.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnClampClosedPositionClick(object sender, System.EventArgs e)
        {
            this.clampClosedFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about the handler for the mouse click event called 
        /// when clamp open position edit and label, are clicked.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnClampOpenPositionClick(object sender, System.EventArgs e)
        {
            this.clampOpenFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about the handler for the mouse click event called 
        /// when backgauge offset position edit and labels are clicked.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnBackgaugeOffsetClick(object sender, System.EventArgs e)
        {
            this.backgaugeOffsetFPEdit.Focus();
        }

        /// <summary>
        /// Contains information about the handler for the mouse click event called 
        /// when shear timer position edit and label are clicked.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void OnShearTimerClick(object sender, System.EventArgs e)
        {
            this.shearTimerIntEdit.Focus();
        }

        /// <summary>
        /// Contains information about Leave Event Handler for shear clamp closed position field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void clampClosedFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isClampClosedFocus = false;
        }

        /// <summary>
        /// Contains information about Enter Event Handler for shear clamp closed position field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void clampClosedFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampClosedFocus = true;
        }

        /// <summary>
        /// Contains information about Leave Event Handler for shear clamp pressure field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void pressureIntEdit_Leave(object sender, System.EventArgs e)
        {
            this.isClampPressureFocus = false;
        }

        /// <summary>
        /// Contains information about Enter Event Handler for shear clamp pressure field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void pressureIntEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampPressureFocus = true;
        }

        /// <summary>
        /// Contains information about Leave Event Handler for shear clamp open position field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void clampOpenFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isClampOpenFocus = false;
        }

        /// <summary>
        /// Contains information about Enter Event Handler for shear clamp open position field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void clampOpenFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampOpenFocus = true;
        }

        /// <summary>
        /// Contains information about Leave Event Handler for shear backgauge offset field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void backgaugeOffsetFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isBackgaugeOffsetFocus = false;
        }

        /// <summary>
        /// Contains information about Enter Event Handler for shear backgauge offset field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void backgaugeOffsetFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isBackgaugeOffsetFocus = true;
        }

        /// <summary>
        /// Contains information about Leave Event Handler for shear timer field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void shearTimerIntEdit_Leave(object sender, System.EventArgs e)
        {
            this.isShearTimerFocus = false;
        }

        /// <summary>
        /// Contains information about enter Event Handler for shear timer field.
        /// </summary>
        /// <param name="sender">Contains information about the source of this event.</param>
        /// <param name="e">Contains information about the event.</param>
        private void shearTimerIntEdit_Enter(object sender, System.EventArgs e)
        {
            this.isShearTimerFocus = true;
        }
        #endregion

        #region Field Verification

        /// <summary>
        /// Checks each numeric fields to determine which one has focus and verifies it.
        /// </summary>
        /// <returns>Returns true if data entered is verified and false otherwise.</returns>
        protected override bool ForceControlValidation()
        {
            if (this.isShearTimerFocus)
            {
                return this.shearTimerIntEdit.ForceVerify();
            }
            else if (this.isBackgaugeOffsetFocus)
            {
                return this.backgaugeOffsetFPEdit.ForceVerify();
            }
            else if (this.isClampClosedFocus)
            {
                return this.clampClosedFPEdit.ForceVerify();
            }
            else if (this.isClampPressureFocus)
            {
                return this.pressureIntEdit.ForceVerify();
            }
            else if (this.isClampOpenFocus)
            {
                return this.clampOpenFPEdit.ForceVerify();
            }

            return true;
        }

        #endregion

        #region Field Advancement

        /// <summary>
        /// Advances or retreats between the numeric fields
        /// </summary>
        /// <param name="isAdvance">Contains information about whether to advance or retreat.</param>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                if (this.isClampOpenFocus)
                {
                    this.shearTimerIntEdit.Focus();
                }
                else if (this.isClampPressureFocus)
                {
                    this.clampOpenFPEdit.Focus();
                }
                else if (this.isClampClosedFocus)
                {
                    if (this.IsPressureAllowed)
                    {
                        this.pressureIntEdit.Focus();
                    }
                    else
                    {
                        this.clampOpenFPEdit.Focus();
                    }
                }
                else if (this.isBackgaugeOffsetFocus)
                {
                    this.clampClosedFPEdit.Focus();
                }
                else if (this.isShearTimerFocus)
                {
                    this.backgaugeOffsetFPEdit.Focus();
                }
                else
                {
                    this.shearTimerIntEdit.Focus();
                }
            }
            else
            {
                if (this.isShearTimerFocus)
                {
                    this.clampOpenFPEdit.Focus();
                }
                else if (this.isBackgaugeOffsetFocus)
                {
                    this.shearTimerIntEdit.Focus();
                }
                else if (this.isClampClosedFocus)
                {
                    this.backgaugeOffsetFPEdit.Focus();
                }
                else if (this.isClampPressureFocus)
                {
                    this.clampClosedFPEdit.Focus();
                }
                else if (this.isClampOpenFocus)
                {
                    if (this.IsPressureAllowed)
                    {
                        this.pressureIntEdit.Focus();
                    }
                    else
                    {
                        this.clampClosedFPEdit.Focus();
                    }
                }
                else
                {
                    this.clampOpenFPEdit.Focus();
                }
            }
        }

        #endregion

        #region Height Determination
        /// <summary>
        /// Gets the height based on whether or not Clamp Pressure is allowed to be displayed/changed for this step.
        /// </summary>
        /// <returns>Returns the desired height of this usercontrol</returns>
        protected override int GetDesiredHeight()
        {
            int desiredHeight = 345;

            if (false == this.IsPressureAllowed)
            {
                desiredHeight -= 35;
            }

            return desiredHeight;
        }
        #endregion

        #region Refreshing

        /// <summary>
        /// Inherited user control update selection routine
        /// </summary>
        /// <param name="isSelected">Contains information about whether or not the control is selected</param>
        protected override void UpdateSelection(bool isSelected)
        {
            if (true == this.InvokeRequired)
            {
                // call this method again using the UI thread
                BoolDelegate d = new BoolDelegate(UpdateSelection);
                this.Invoke(d, new object[] { isSelected });
                return;
            }

            // Update colors
            this.summaryTableLayoutPanel.BackColor = isSelected ? GetSelectedColor() : GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();

            // Visibility
            this.detailsTableLayoutPanel.Visible = isSelected;

            base.UpdateSelection(isSelected);

            // focus on a field when the step is selected
            if (isSelected)
            {
                // focus on the shear timer field when a step is selected
                // can't always focus on the backgauge offset when pressure not allowed
                this.shearTimerIntEdit.Focus();
            }
        }

        /// <summary>
        /// Inherited user control update colors routine
        /// </summary>
        protected override void UpdateColors()
        {
            if (true == this.InvokeRequired)
            {
                // call this method again using the UI thread
                EmptyDelegate d = new EmptyDelegate(UpdateColors);
                this.Invoke(d);
                return;
            }

            // Update colors
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? GetSelectedColor() : GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();

            this.stepNumberButton.BackColor = GetStepNumberColor();
        }

        /// <summary>
        /// Updates the backgauge position for the shear operation step.
        /// </summary>
        /// <param name="backgaugePosition">Contains hew backgauge position.</param>
        protected override void UpdateBackgaugePosition(float backgaugePosition)
        {
            if (true == this.backgaugePositionFPEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                FloatDelegate d = new FloatDelegate(UpdateBackgaugePosition);
                this.Invoke(d, new object[] { backgaugePosition });
                return;
            }
            // set to 0 if it is the dont care value
            if (-1 == backgaugePosition)
            {
                backgaugePosition = 0;
            }

            this.positionLabel.Text = FormatFunctions.ConvertToFormattedString(
                backgaugePosition,
                NumericTextDisplayFormats.BackgaugePositionFormat,
                true);

            this.backgaugePositionFPEdit.InitData(
                backgaugePosition,
                NumericTextDisplayFormats.BackgaugePositionFormat,
                true);
        }

        /// <summary>
        /// Updates the blank width for the shear operation step.
        /// </summary>
        /// <param name="blankWidth">Contains the new blank width.</param>
        protected override void UpdateBlankWidth(float blankWidth)
        {
            if (true == this.blankWidthFPEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                FloatDelegate d = new FloatDelegate(UpdateBlankWidth);
                this.Invoke(d, new object[] { blankWidth });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1f == blankWidth)
            {
                blankWidth = 0;
            }

            this.blankWidthFPEdit.InitData(
                blankWidth,
                NumericTextDisplayFormats.BlankWidthFormat,
                true);
        }

        /// <summary>
        /// Updates the backgauge offset.
        /// </summary>
        /// <param name="backgaugeOffset">Contains the backgauge offset position.</param>
        protected override void UpdateBackgaugeOffset(float backgaugeOffset)
        {
            if (true == this.backgaugeOffsetFPEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                FloatDelegate d = new FloatDelegate(UpdateBackgaugeOffset);
                this.Invoke(d, new object[] { backgaugeOffset });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1 == backgaugeOffset)
            {
                backgaugeOffset = 0;
            }

            this.backgaugeOffsetFPEdit.InitData(
                backgaugeOffset,
                NumericTextDisplayFormats.BackgaugeOffsetFormat,
                false);
        }

        /// <summary>
        /// Updates the clamp closed position.
        /// </summary>
        /// <param name="clampClosedPosition">Contains the new clamp closed position.</param>
        protected override void UpdateClampClosedPosition(float clampClosedPosition)
        {
            if (true == this.clampClosedFPEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                FloatDelegate d = new FloatDelegate(UpdateClampClosedPosition);
                this.Invoke(d, new object[] { clampClosedPosition });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1f == clampClosedPosition)
            {
                clampClosedPosition = 0;
            }

            this.clampClosedFPEdit.InitData(
                clampClosedPosition,
                NumericTextDisplayFormats.ClampPositionFormat,
                false);
        }

        /// <summary>
        /// Updates the clamp open position.
        /// </summary>
        /// <param name="clampOpenPosition">Contains the new clamp open position.</param>
        protected override void UpdateClampOpenPosition(float clampOpenPosition)
        {
            if (true == this.clampOpenFPEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                FloatDelegate d = new FloatDelegate(UpdateClampOpenPosition);
                this.Invoke(d, new object[] { clampOpenPosition });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1f == clampOpenPosition)
            {
                clampOpenPosition = 0;
            }

            this.clampOpenFPEdit.InitData(
                clampOpenPosition,
                NumericTextDisplayFormats.ClampPositionFormat,
                false);
        }

        /// <summary>
        /// Updates the clamp pressure.
        /// </summary>
        /// <param name="clampPressure">Contains the new clamp pressure.</param>
        protected override void UpdateClampPressure(int clampPressure)
        {
            if (true == this.pressureIntEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                Int32Delegate d = new Int32Delegate(UpdateClampPressure);
                this.Invoke(d, new object[] { clampPressure });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1 == clampPressure)
            {
                clampPressure = 0;
            }

            this.pressureIntEdit.InitData(
                clampPressure,
                NumericTextDisplayFormats.ClampPressure,
                false);
        }

        /// <summary>
        /// Updates the shear timer.
        /// </summary>
        /// <param name="shearTimer">Contains the new shear timer.</param>
        protected override void UpdateShearTimer(int shearTimer)
        {
            if (true == this.shearTimerIntEdit.InvokeRequired)
            {
                // call this method again using the UI thread
                Int32Delegate d = new Int32Delegate(UpdateShearTimer);
                this.Invoke(d, new object[] { shearTimer });
                return;
            }

            // set to 0 if it is the dont care value
            if (-1 == shearTimer)
            {
                shearTimer = 0;
            }

            this.shearTimerIntEdit.InitData(
                shearTimer,
                NumericTextDisplayFormats.PercentageFormat,
                false);
        }

        /// <summary>
        /// This method checks the batch stop flag and makes the box empty or shows a check box.
        /// </summary>
        /// <param name="isSelected">Contains information about whether or not the batch stop flag is set</param>
        protected override void UpdateBatchStop(bool isSelected)
        {
            // If this method was called by a thread other than the thread that touched the form then we use the Invoke method to call this 
            // method again from the Forms thread... (thread safe)
            if (true == this.batchStopCheckbox.InvokeRequired)
            {
                // call this method again using the UI thread
                BoolDelegate d = new BoolDelegate(UpdateBatchStop);
                this.Invoke(d, new object[] { isSelected });
                return;
            }

            // Update the image
            if (isSelected)
            {
                this.batchStopCheckbox.Image = this.checkmark;
            }
            else
            {
                this.batchStopCheckbox.Image = null;
            }

            // Update colors
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            this.stepNumberButton.BackColor = this.GetStepNumberColor();
        }

        /// <summary>
        /// This method updates the visibility of the check box images based on the specified Boolean value.
        /// </summary>
        /// <param name="isSelected">Contains information about whether or not the Enabled flag is set</param>
        protected override void UpdateEnabled(bool isSelected)
        {
            // If this method was called by a thread other than the thread that touched the form then we use the Invoke method to call this 
            // method again from the Forms thread... (thread safe)
            if (true == this.enabledCheckbox.InvokeRequired)
            {
                // call this method again using the UI thread
                BoolDelegate d = new BoolDelegate(UpdateEnabled);
                this.Invoke(d, new object[] { isSelected });
                return;
            }

            // Update the image
            if (isSelected)
            {
                this.enabledCheckbox.Image = this.checkmark;
            }
            else
            {
                this.enabledCheckbox.Image = null;
            }

            // Update colors
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            this.stepNumberButton.BackColor = this.GetStepNumberColor();
        }
        #endregion

        /// <summary>
		/// [optional] disposing determines whether to dispose of all objects or not.
        /// This method cleans up any resources and then calls the base class' method.
        /// </summary>
        /// <param name="disposing">Dispose of all objects if true; otherwise only release unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    this.CleanupControls();
                }

                if (disposing && (null != components))
                {
                    components.Dispose();
                }
            }
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.summaryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.positionLabel = new System.Windows.Forms.Label();
            this.activityTextLabel = new System.Windows.Forms.Label();
            this.stepPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.positionTextLabel = new System.Windows.Forms.Label();
            this.stepNumberButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.checkboxTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.enabledLabel = new System.Windows.Forms.Label();
            this.enabledCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.batchStopCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.batchStopLabel = new System.Windows.Forms.Label();
            this.numericTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shearTimerLabel = new System.Windows.Forms.Label();
            this.shearTimerIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.backgaugePositionFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampOpenFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampClosedFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.backgaugeOffsetFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.blankWidthLabel = new System.Windows.Forms.Label();
            this.backgaugePositionLabel = new System.Windows.Forms.Label();
            this.pressureLabel = new System.Windows.Forms.Label();
            this.clampClosedLabel = new System.Windows.Forms.Label();
            this.clampOpenLabel = new System.Windows.Forms.Label();
            this.backgaugeOffsetLabel = new System.Windows.Forms.Label();
            this.blankWidthFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.pressureIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.mainTableLayoutPanel.SuspendLayout();
            this.summaryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).BeginInit();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.checkboxTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).BeginInit();
            this.numericTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.summaryTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.detailsTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(294, 339);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // summaryTableLayoutPanel
            // 
            this.summaryTableLayoutPanel.ColumnCount = 4;
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.summaryTableLayoutPanel.Controls.Add(this.positionLabel, 1, 1);
            this.summaryTableLayoutPanel.Controls.Add(this.activityTextLabel, 2, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepPictureBox, 3, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.positionTextLabel, 1, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepNumberButton, 0, 0);
            this.summaryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.summaryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.summaryTableLayoutPanel.Name = "summaryTableLayoutPanel";
            this.summaryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.summaryTableLayoutPanel.RowCount = 2;
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.summaryTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
            this.summaryTableLayoutPanel.TabIndex = 0;
            // 
            // positionLabel
            // 
            this.positionLabel.AutoSize = true;
            this.positionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionLabel.Location = new System.Drawing.Point(33, 29);
            this.positionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(103, 29);
            this.positionLabel.TabIndex = 4;
            this.positionLabel.Text = "??";
            this.positionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // activityTextLabel
            // 
            this.activityTextLabel.AutoSize = true;
            this.activityTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityTextLabel.Location = new System.Drawing.Point(136, 0);
            this.activityTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.activityTextLabel.Name = "activityTextLabel";
            this.summaryTableLayoutPanel.SetRowSpan(this.activityTextLabel, 2);
            this.activityTextLabel.Size = new System.Drawing.Size(103, 58);
            this.activityTextLabel.TabIndex = 3;
            this.activityTextLabel.Text = "Shear";
            this.activityTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stepPictureBox
            // 
            this.stepPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.stepPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stepPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.stepPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepPictureBox.Image = null;
            this.stepPictureBox.Location = new System.Drawing.Point(239, 5);
            this.stepPictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.stepPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.Name = "stepPictureBox";
            this.summaryTableLayoutPanel.SetRowSpan(this.stepPictureBox, 2);
            this.stepPictureBox.Size = new System.Drawing.Size(48, 48);
            this.stepPictureBox.TabIndex = 1;
            this.stepPictureBox.TabStop = false;
            // 
            // positionTextLabel
            // 
            this.positionTextLabel.AutoSize = true;
            this.positionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionTextLabel.Location = new System.Drawing.Point(33, 0);
            this.positionTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.positionTextLabel.Name = "positionTextLabel";
            this.positionTextLabel.Size = new System.Drawing.Size(103, 29);
            this.positionTextLabel.TabIndex = 2;
            this.positionTextLabel.Text = "Position";
            this.positionTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // stepNumberButton
            // 
            this.stepNumberButton.AutoSize = true;
            this.stepNumberButton.BackColor = System.Drawing.Color.SteelBlue;
            this.stepNumberButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepNumberButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.stepNumberButton.ForeColor = System.Drawing.Color.White;
            this.stepNumberButton.Location = new System.Drawing.Point(5, 0);
            this.stepNumberButton.Margin = new System.Windows.Forms.Padding(0);
            this.stepNumberButton.Name = "stepNumberButton";
            this.stepNumberButton.Size = new System.Drawing.Size(28, 29);
            this.stepNumberButton.TabIndex = 5;
            this.stepNumberButton.Text = "#";
            this.stepNumberButton.UseVisualStyleBackColor = false;
            // 
            // detailsTableLayoutPanel
            // 
            this.detailsTableLayoutPanel.ColumnCount = 1;
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailsTableLayoutPanel.Controls.Add(this.checkboxTableLayoutPanel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.numericTableLayoutPanel, 0, 1);
            this.detailsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTableLayoutPanel.Location = new System.Drawing.Point(0, 58);
            this.detailsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            this.detailsTableLayoutPanel.RowCount = 2;
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailsTableLayoutPanel.Size = new System.Drawing.Size(294, 281);
            this.detailsTableLayoutPanel.TabIndex = 1;
            // 
            // checkboxTableLayoutPanel
            // 
            this.checkboxTableLayoutPanel.ColumnCount = 4;
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.checkboxTableLayoutPanel.Controls.Add(this.enabledLabel, 0, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.enabledCheckbox, 1, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.batchStopCheckbox, 3, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.batchStopLabel, 2, 0);
            this.checkboxTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkboxTableLayoutPanel.Location = new System.Drawing.Point(5, 0);
            this.checkboxTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.checkboxTableLayoutPanel.Name = "checkboxTableLayoutPanel";
            this.checkboxTableLayoutPanel.RowCount = 1;
            this.checkboxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.checkboxTableLayoutPanel.Size = new System.Drawing.Size(284, 36);
            this.checkboxTableLayoutPanel.TabIndex = 0;
            // 
            // enabledLabel
            // 
            this.enabledLabel.AutoSize = true;
            this.enabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enabledLabel.Location = new System.Drawing.Point(3, 0);
            this.enabledLabel.Name = "enabledLabel";
            this.enabledLabel.Size = new System.Drawing.Size(104, 36);
            this.enabledLabel.TabIndex = 3;
            this.enabledLabel.Text = "Enabled";
            this.enabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // enabledCheckbox
            // 
            this.enabledCheckbox.BackColor = System.Drawing.Color.White;
            this.enabledCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.enabledCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enabledCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enabledCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.enabledCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.enabledCheckbox.Image = null;
            this.enabledCheckbox.Location = new System.Drawing.Point(110, 2);
            this.enabledCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.enabledCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.Name = "enabledCheckbox";
            this.enabledCheckbox.Size = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.TabIndex = 1;
            this.enabledCheckbox.TabStop = false;
            // 
            // batchStopCheckbox
            // 
            this.batchStopCheckbox.BackColor = System.Drawing.Color.White;
            this.batchStopCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.batchStopCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.batchStopCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchStopCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.batchStopCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.batchStopCheckbox.Image = null;
            this.batchStopCheckbox.Location = new System.Drawing.Point(252, 2);
            this.batchStopCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.batchStopCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.Name = "batchStopCheckbox";
            this.batchStopCheckbox.Size = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.TabIndex = 0;
            this.batchStopCheckbox.TabStop = false;
            // 
            // batchStopLabel
            // 
            this.batchStopLabel.AutoSize = true;
            this.batchStopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchStopLabel.Location = new System.Drawing.Point(145, 0);
            this.batchStopLabel.Name = "batchStopLabel";
            this.batchStopLabel.Size = new System.Drawing.Size(104, 36);
            this.batchStopLabel.TabIndex = 2;
            this.batchStopLabel.Text = "Batch Stop";
            this.batchStopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericTableLayoutPanel
            // 
            this.numericTableLayoutPanel.ColumnCount = 2;
            this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.numericTableLayoutPanel.Controls.Add(this.shearTimerLabel, 0, 0);
            this.numericTableLayoutPanel.Controls.Add(this.shearTimerIntEdit, 1, 0);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionFPEdit, 1, 5);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenFPEdit, 1, 4);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedFPEdit, 1, 2);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetFPEdit, 1, 1);
            this.numericTableLayoutPanel.Controls.Add(this.blankWidthLabel, 0, 6);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionLabel, 0, 5);
            this.numericTableLayoutPanel.Controls.Add(this.pressureLabel, 0, 3);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedLabel, 0, 2);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenLabel, 0, 4);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetLabel, 0, 1);
            this.numericTableLayoutPanel.Controls.Add(this.blankWidthFPEdit, 1, 6);
            this.numericTableLayoutPanel.Controls.Add(this.pressureIntEdit, 1, 3);
            this.numericTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTableLayoutPanel.Location = new System.Drawing.Point(0, 36);
            this.numericTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.numericTableLayoutPanel.Name = "numericTableLayoutPanel";
            this.numericTableLayoutPanel.RowCount = 7;
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.numericTableLayoutPanel.Size = new System.Drawing.Size(289, 245);
            this.numericTableLayoutPanel.TabIndex = 1;
            // 
            // shearTimerLabel
            // 
            this.shearTimerLabel.AutoSize = true;
            this.shearTimerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTimerLabel.Location = new System.Drawing.Point(3, 0);
            this.shearTimerLabel.Name = "shearTimerLabel";
            this.shearTimerLabel.Size = new System.Drawing.Size(183, 34);
            this.shearTimerLabel.TabIndex = 15;
            this.shearTimerLabel.Text = "Shear Timer";
            this.shearTimerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shearTimerIntEdit
            // 
            this.shearTimerIntEdit.AllowNegative = false;
            this.shearTimerIntEdit.AllowZeroPassThrough = false;
            this.shearTimerIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTimerIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.shearTimerIntEdit.InitialValue = 0;
            this.shearTimerIntEdit.Location = new System.Drawing.Point(189, 0);
            this.shearTimerIntEdit.LowerLimit = int.MinValue;
            this.shearTimerIntEdit.Margin = new System.Windows.Forms.Padding(0);
            this.shearTimerIntEdit.Name = "shearTimerIntEdit";
            this.shearTimerIntEdit.Size = new System.Drawing.Size(100, 34);
            this.shearTimerIntEdit.TabIndex = 14;
            this.shearTimerIntEdit.UpperLimit = int.MaxValue;
            this.shearTimerIntEdit.ValueChanged = false;
            // 
            // backgaugePositionFPEdit
            // 
            this.backgaugePositionFPEdit.AllowNegative = false;
            this.backgaugePositionFPEdit.AllowZeroPassThrough = false;
            this.backgaugePositionFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePositionFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.backgaugePositionFPEdit.InitialValue = 0F;
            this.backgaugePositionFPEdit.Location = new System.Drawing.Point(189, 170);
            this.backgaugePositionFPEdit.LowerLimit = float.NegativeInfinity;
            this.backgaugePositionFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.backgaugePositionFPEdit.Name = "backgaugePositionFPEdit";
            this.backgaugePositionFPEdit.Size = new System.Drawing.Size(100, 34);
            this.backgaugePositionFPEdit.TabIndex = 12;
            this.backgaugePositionFPEdit.UpperLimit = float.PositiveInfinity;
            this.backgaugePositionFPEdit.ValueChanged = false;
            // 
            // clampOpenFPEdit
            // 
            this.clampOpenFPEdit.AllowNegative = false;
            this.clampOpenFPEdit.AllowZeroPassThrough = false;
            this.clampOpenFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampOpenFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.clampOpenFPEdit.InitialValue = 0F;
            this.clampOpenFPEdit.Location = new System.Drawing.Point(189, 136);
            this.clampOpenFPEdit.LowerLimit = float.NegativeInfinity;
            this.clampOpenFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.clampOpenFPEdit.Name = "clampOpenFPEdit";
            this.clampOpenFPEdit.Size = new System.Drawing.Size(100, 34);
            this.clampOpenFPEdit.TabIndex = 11;
            this.clampOpenFPEdit.UpperLimit = float.PositiveInfinity;
            this.clampOpenFPEdit.ValueChanged = false;
            // 
            // clampClosedFPEdit
            // 
            this.clampClosedFPEdit.AllowNegative = false;
            this.clampClosedFPEdit.AllowZeroPassThrough = false;
            this.clampClosedFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.clampClosedFPEdit.InitialValue = 0F;
            this.clampClosedFPEdit.Location = new System.Drawing.Point(189, 68);
            this.clampClosedFPEdit.LowerLimit = float.NegativeInfinity;
            this.clampClosedFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.clampClosedFPEdit.Name = "clampClosedFPEdit";
            this.clampClosedFPEdit.Size = new System.Drawing.Size(100, 34);
            this.clampClosedFPEdit.TabIndex = 10;
            this.clampClosedFPEdit.UpperLimit = float.PositiveInfinity;
            this.clampClosedFPEdit.ValueChanged = false;
            // 
            // backgaugeOffsetFPEdit
            // 
            this.backgaugeOffsetFPEdit.AllowNegative = false;
            this.backgaugeOffsetFPEdit.AllowZeroPassThrough = false;
            this.backgaugeOffsetFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugeOffsetFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.backgaugeOffsetFPEdit.InitialValue = 0F;
            this.backgaugeOffsetFPEdit.Location = new System.Drawing.Point(189, 34);
            this.backgaugeOffsetFPEdit.LowerLimit = float.NegativeInfinity;
            this.backgaugeOffsetFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.backgaugeOffsetFPEdit.Name = "backgaugeOffsetFPEdit";
            this.backgaugeOffsetFPEdit.Size = new System.Drawing.Size(100, 34);
            this.backgaugeOffsetFPEdit.TabIndex = 9;
            this.backgaugeOffsetFPEdit.UpperLimit = float.PositiveInfinity;
            this.backgaugeOffsetFPEdit.ValueChanged = false;
            // 
            // blankWidthLabel
            // 
            this.blankWidthLabel.AutoSize = true;
            this.blankWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthLabel.Location = new System.Drawing.Point(3, 204);
            this.blankWidthLabel.Name = "blankWidthLabel";
            this.blankWidthLabel.Size = new System.Drawing.Size(183, 41);
            this.blankWidthLabel.TabIndex = 6;
            this.blankWidthLabel.Text = "Blank Width";
            this.blankWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgaugePositionLabel
            // 
            this.backgaugePositionLabel.AutoSize = true;
            this.backgaugePositionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePositionLabel.Location = new System.Drawing.Point(3, 170);
            this.backgaugePositionLabel.Name = "backgaugePositionLabel";
            this.backgaugePositionLabel.Size = new System.Drawing.Size(183, 34);
            this.backgaugePositionLabel.TabIndex = 5;
            this.backgaugePositionLabel.Text = "Backgauge Position";
            this.backgaugePositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pressureLabel
            // 
            this.pressureLabel.AutoSize = true;
            this.pressureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureLabel.Location = new System.Drawing.Point(3, 102);
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.Size = new System.Drawing.Size(183, 34);
            this.pressureLabel.TabIndex = 4;
            this.pressureLabel.Text = "Pressure";
            this.pressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clampClosedLabel
            // 
            this.clampClosedLabel.AutoSize = true;
            this.clampClosedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedLabel.Location = new System.Drawing.Point(3, 68);
            this.clampClosedLabel.Name = "clampClosedLabel";
            this.clampClosedLabel.Size = new System.Drawing.Size(183, 34);
            this.clampClosedLabel.TabIndex = 3;
            this.clampClosedLabel.Text = "Clamp Closed Position";
            this.clampClosedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clampOpenLabel
            // 
            this.clampOpenLabel.AutoSize = true;
            this.clampOpenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampOpenLabel.Location = new System.Drawing.Point(3, 136);
            this.clampOpenLabel.Name = "clampOpenLabel";
            this.clampOpenLabel.Size = new System.Drawing.Size(183, 34);
            this.clampOpenLabel.TabIndex = 2;
            this.clampOpenLabel.Text = "Clamp Open Position";
            this.clampOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgaugeOffsetLabel
            // 
            this.backgaugeOffsetLabel.AutoSize = true;
            this.backgaugeOffsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugeOffsetLabel.Location = new System.Drawing.Point(3, 34);
            this.backgaugeOffsetLabel.Name = "backgaugeOffsetLabel";
            this.backgaugeOffsetLabel.Size = new System.Drawing.Size(183, 34);
            this.backgaugeOffsetLabel.TabIndex = 1;
            this.backgaugeOffsetLabel.Text = "Backgauge Offset";
            this.backgaugeOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // blankWidthFPEdit
            // 
            this.blankWidthFPEdit.AllowNegative = false;
            this.blankWidthFPEdit.AllowZeroPassThrough = false;
            this.blankWidthFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.blankWidthFPEdit.InitialValue = 0F;
            this.blankWidthFPEdit.Location = new System.Drawing.Point(189, 204);
            this.blankWidthFPEdit.LowerLimit = float.NegativeInfinity;
            this.blankWidthFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.blankWidthFPEdit.Name = "blankWidthFPEdit";
            this.blankWidthFPEdit.Size = new System.Drawing.Size(100, 41);
            this.blankWidthFPEdit.TabIndex = 7;
            this.blankWidthFPEdit.UpperLimit = float.PositiveInfinity;
            this.blankWidthFPEdit.ValueChanged = false;
            // 
            // pressureIntEdit
            // 
            this.pressureIntEdit.AllowNegative = false;
            this.pressureIntEdit.AllowZeroPassThrough = false;
            this.pressureIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.pressureIntEdit.InitialValue = 0;
            this.pressureIntEdit.Location = new System.Drawing.Point(189, 102);
            this.pressureIntEdit.LowerLimit = int.MinValue;
            this.pressureIntEdit.Margin = new System.Windows.Forms.Padding(0);
            this.pressureIntEdit.Name = "pressureIntEdit";
            this.pressureIntEdit.Size = new System.Drawing.Size(100, 34);
            this.pressureIntEdit.TabIndex = 13;
            this.pressureIntEdit.UpperLimit = int.MaxValue;
            this.pressureIntEdit.ValueChanged = false;
            // 
            // MachineStepsOperationShear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(300, 58);
            this.Name = "MachineStepsOperationShear";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(300, 345);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).EndInit();
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.checkboxTableLayoutPanel.ResumeLayout(false);
            this.checkboxTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).EndInit();
            this.numericTableLayoutPanel.ResumeLayout(false);
            this.numericTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region UI components

        /// <summary>
        /// [optional] components is the container of all the controls on this page.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Table layout used for organization
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        
        /// <summary>
        /// Table layout used for organization.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel summaryTableLayoutPanel;
        
        /// <summary>
        /// Backgauge, closed, or open position
        /// </summary>
        private System.Windows.Forms.Label positionLabel;
        
        /// <summary>
        /// Shear, bump or dwell
        /// </summary>
        private System.Windows.Forms.Label activityTextLabel;
        
        /// <summary>
        /// Step image
        /// </summary>
        private DRADEREXPictureBox48 stepPictureBox;
        
        /// <summary>
        /// Indicates position label.
        /// </summary>
        private System.Windows.Forms.Label positionTextLabel;
        
        /// <summary>
        /// Table layout for all step details.
        /// Shows up below the summary and either side below it, depending
        /// on whether the GUI is vertical mode or horizontal mode
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;

        /// <summary>
        /// Table layout containing enable/disable and batch stop checkboxes.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel checkboxTableLayoutPanel;
        
        /// <summary>
        /// Enabled label.
        /// </summary>
        private System.Windows.Forms.Label enabledLabel;
        
        /// <summary>
        /// Check mark for Enabled Checkbox.
        /// </summary>
        private DRADEREXPictureBox32 enabledCheckbox;
        
        /// <summary>
        /// Turning this on allows stop when step is complete.
        /// </summary>
        private DRADEREXPictureBox32 batchStopCheckbox;
        
        /// <summary>
        /// Batch stop label.
        /// </summary>
        private System.Windows.Forms.Label batchStopLabel;
        
        /// <summary>
        /// Table layout containing numeric value edit controls for shear steps
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel numericTableLayoutPanel;

        /// <summary>
        /// Backgauge Position edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugePositionFPEdit;

        /// <summary>
        /// Clamp Open Position edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampOpenFPEdit;

        /// <summary>
        /// Clamp Closed Position edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampClosedFPEdit;

        /// <summary>
        /// BackgaugeOffset edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugeOffsetFPEdit;

        /// <summary>
        /// BlankWidth label
        /// </summary>
        private System.Windows.Forms.Label blankWidthLabel;
        /// <summary>
        /// Backgauge Position label
        /// </summary>
        private System.Windows.Forms.Label backgaugePositionLabel;

        /// <summary>
        /// Clamp pressure label
        /// </summary>
        private System.Windows.Forms.Label pressureLabel;

        /// <summary>
        /// Clamp closed position label
        /// </summary>
        private System.Windows.Forms.Label clampClosedLabel;

        /// <summary>
        /// Clamp open position label
        /// </summary>
        private System.Windows.Forms.Label clampOpenLabel;

        /// <summary>
        /// Backgauge offset label
        /// </summary>
        private System.Windows.Forms.Label backgaugeOffsetLabel;
        
        /// <summary>
        /// BlankWidth edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl blankWidthFPEdit;

        /// <summary>
        /// Clamp pressure edit.
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl pressureIntEdit;
        
        /// <summary>
        /// Shear Timer label
        /// </summary>
        private System.Windows.Forms.Label shearTimerLabel;

        /// <summary>
        /// Shear Timer edit
        /// </summary>
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl shearTimerIntEdit;

        /// <summary>
        /// Step number button
        /// </summary>
        private DRADEREXGenericButton stepNumberButton;
        #endregion
    }
}
