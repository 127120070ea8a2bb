/*
 * Drives one radius-bend row in the machine steps list: a summary of backgauge position and
 * current/total sub-step, plus a details area shown only while the row is selected. Values from
 * the base class arrive through the Update* overrides, each marshalled to the UI thread. User
 * edits leave through ValueUpdated handlers that set the matching property and call
 * Fire_ValueChanged. Construction builds the controls, while event wiring, hiding disallowed rows
 * and translation wait for Load. Focus flags kept by Enter and Leave handlers let
 * ForceControlValidation and AdvanceOrRetreat act on the focused editor, and CleanupControls
 * unhooks the handlers and releases the images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    internal partial class MachineStepsOperationRadiusBend : MachineStepsOperationBase
    {
        #region Instance Variables ========================================

        private bool isQualityFocus;
        /// <summary>
        /// These flags are set true on Enter and false on Leave of the matching editor;
        /// ForceControlValidation and AdvanceOrRetreat read them to find which editor holds focus.
        /// </summary>
        private bool isOverbendFocus;
        private bool isBackgaugeOffsetFocus;
        private bool isClampClosedFocus;
        private bool isClampPressureFocus;
        private bool isClampOpenFocus;

        /// <summary>
        /// One checkbox image shared by enabledCheckbox and batchStopCheckbox: UpdateEnabled and
        /// UpdateBatchStop assign or clear it, and CleanupControls detaches it from both before
        /// disposing it once.
        /// </summary>
        private Image checkmark;

        /// <summary>
        /// Set after the first Dispose call; the Dispose override checks it so CleanupControls and
        /// the components container are released only once, even if Dispose is called again.
        /// </summary>
        private bool isDisposed;

        #endregion	

        #region Public Methods ============================================

        /// <summary>
        /// Constructor
        /// </summary>
        public MachineStepsOperationRadiusBend()
        {
            // InitializeComponent must run first, since the two initializers below set properties
            // on the controls it creates.
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();

            // Wiring handlers, hiding disallowed rows and translating labels are deferred to Load,
            // so IsPressureAllowed, IsBatchStopAllowed, IsEnableAllowed and StepNumber are read
            // when the control first loads rather than in the constructor.
            this.Load += MachineStepsOperationRadiusBend_Load;
        }

        #endregion	

        #region Private Methods ===========================================

        /// <summary>
        /// Clears every focus flag so no editor counts as focused until one raises Enter.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.isQualityFocus = false;
            this.isOverbendFocus = false;
            this.isBackgaugeOffsetFocus = false;
            this.isClampClosedFocus = false;
            this.isClampPressureFocus = false;
            this.isClampOpenFocus = false;
        }
        
        /// <summary>
        /// Gives the control its step icon, clears the designer's '#' placeholder on the
        /// step-number button, applies the unselected colour and fills the quality list.
        /// </summary>
        private void InitializeUI()
        {
            this.stepPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.s48H_RadiusBendStep);

            this.stepNumberButton.Text = string.Empty;
            this.stepNumberButton.BackColor = this.stepNumberColor;

            this.BackColor = UnselectedStepColor;

            // This same image instance is later reused for batchStopCheckbox in UpdateBatchStop,
            // and enabledCheckbox shows it from the start until UpdateEnabled clears it.
            this.checkmark = ImageFactory.GetImage(ImageFactory.ImageCategory.General, ImageFactory.GeneralButtonImageType.s32H_Checkbox);
            this.enabledCheckbox.Image = this.checkmark;

            // Item order matters: UpdateQuality uses the numeric value of Quality as
            // SelectedIndex, so 0 shows coarse, 1 medium and 2 fine.
            this.qualityComboBox.Items.AddRange(new object[] { Resources.FormResource.QualityCoarse, Resources.FormResource.QualityMedium, Resources.FormResource.QualityFine });
            // Index 0 gives the drop-down list a valid selection before UpdateQuality sets the
            // real one.
            this.qualityComboBox.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Called from the Load handler; every subscription here has a matching removal in
        /// UnregisterUIEvents, so adding a handler here means adding its removal there too.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            // Clicks anywhere on the summary area raise the row-level operation click; the
            // step-number button instead takes the make-current path.
            this.mainTableLayoutPanel.Click += OnClick;
            this.summaryTableLayoutPanel.Click += OnClick;
            this.positionLabel.Click += OnClick;
            this.positionTextLabel.Click += OnClick;
            this.stepsLabel.Click += OnClick;
            this.stepsTextLabel.Click += OnClick;
            this.stepPictureBox.Click += OnClick;
            this.stepNumberButton.Click += OnMakeOperationCurrentClick;	

            // Clicking a label or its editor moves focus to that editor, which raises Enter and so
            // sets the matching focus flag.
            this.overbendLabel.Click += OnOverbendClick;
            this.overbendAngleFPEdit.Click += OnOverbendClick;
            this.backgaugeOffsetLabel.Click += OnBackgaugeOffsetClick;
            this.backgaugeOffsetFPEdit.Click += OnBackgaugeOffsetClick;
            this.clampOpenLabel.Click += OnClampOpenPositionClick;
            this.clampOpenFPEdit.Click += OnClampOpenPositionClick;
            this.clampClosedLabel.Click += OnClampClosedPositionClick;
            this.clampClosedFPEdit.Click += OnClampClosedPositionClick;
            this.pressureLabel.Click += OnPressureClick;
            this.pressureIntEdit.Click += OnPressureClick;
            // The backgauge position and bend angle labels get no handler tied to their own
            // editors here; clicking them focuses the backgauge offset and overbend editors
            // respectively.
            this.backgaugePositionLabel.Click += OnBackgaugeOffsetClick;
            this.bendAngleLabel.Click += OnOverbendClick;

            // Enter and Leave keep the focus flags current for ForceControlValidation and
            // AdvanceOrRetreat.
            this.overbendAngleFPEdit.Enter += overbendAngleFPEdit_Enter;
            this.overbendAngleFPEdit.Leave += overbendAngleFPEdit_Leave;
            this.backgaugeOffsetFPEdit.Enter += backgaugeOffsetFPEdit_Enter;
            this.backgaugeOffsetFPEdit.Leave += backgaugeOffsetFPEdit_Leave;
            this.clampOpenFPEdit.Enter += clampOpenFPEdit_Enter;
            this.clampOpenFPEdit.Leave += clampOpenFPEdit_Leave;
            this.clampClosedFPEdit.Enter += clampClosedFPEdit_Enter;
            this.clampClosedFPEdit.Leave += clampClosedFPEdit_Leave;
            this.pressureIntEdit.Enter += pressureIntEdit_Enter;
            this.pressureIntEdit.Leave += pressureIntEdit_Leave;

            // Only the five editable fields report edits; radius, arc, quality, number of steps,
            // backgauge position and bend angle get no ValueUpdated handler here and are filled by
            // the Update methods below.
            this.overbendAngleFPEdit.ValueUpdated += overbendAngleFPEdit_ValueUpdated;
            this.overbendAngleFPEdit.LimitsExceeded += overbendAngleFPEdit_LimitsExceeded;

            this.backgaugeOffsetFPEdit.ValueUpdated += backgaugeOffsetFPEdit_ValueUpdated;
            this.backgaugeOffsetFPEdit.LimitsExceeded += backgaugeOffsetFPEdit_LimitsExceeded;

            this.clampClosedFPEdit.ValueUpdated += clampClosedFPEdit_ValueUpdated;
            this.clampClosedFPEdit.LimitsExceeded += clampClosedFPEdit_LimitsExceeded;

            this.pressureIntEdit.ValueUpdated += pressureIntEdit_ValueUpdated;
            this.pressureIntEdit.LimitsExceeded += pressureIntEdit_LimitsExceeded;

            this.clampOpenFPEdit.ValueUpdated += clampOpenFPEdit_ValueUpdated;
            this.clampOpenFPEdit.LimitsExceeded += clampOpenFPEdit_LimitsExceeded;

            // Both the label and the picture box toggle the flag, so the whole checkbox cell
            // responds to a click.
            this.batchStopLabel.Click += OnBatchStopClick;
            this.batchStopCheckbox.Click += OnBatchStopClick;
            this.enabledLabel.Click += OnEnabledClick;
            this.enabledCheckbox.Click += OnEnabledClick;
        }

        /// <summary>
        /// Applies the capability flags once at load; GetDesiredHeight subtracts the same rows so
        /// the reported height matches what is shown.
        /// </summary>
        private void InitializeOnLoad()
        {
            if (!this.IsPressureAllowed)
            {
                this.pressureLabel.Visible = false;
                this.pressureIntEdit.Visible = false;

                // Row 3 of numericTableLayoutPanel holds the pressure label and editor; setting
                // its percent share to 0 lets the other rows take its space instead of leaving a
                // blank gap.
                this.numericTableLayoutPanel.RowStyles[3].Height = 0;
            }

            if (!this.IsBatchStopAllowed)
            {
                this.batchStopLabel.Visible = false;
                this.batchStopCheckbox.Visible = false;
            }

            if (!this.IsEnableAllowed)
            {
                this.enabledLabel.Visible = false;
                this.enabledCheckbox.Visible = false;
            }

            // Row 0 of detailsTableLayoutPanel is the 36-pixel checkbox strip; it collapses only
            // when both checkboxes are hidden, since one visible checkbox still needs the row.
            if (!this.IsBatchStopAllowed && !this.IsEnableAllowed)
            {
                this.detailsTableLayoutPanel.RowStyles[0].Height = 0;
            }

            // Two-digit padding: step 7 shows '07', step 12 shows '12' and 123 shows '123'; a zero
            // or negative step number shows '??'.
            if (this.StepNumber > 0)
            {
                this.stepNumberButton.Text = this.StepNumber.ToString("00");
            }
            else
            {
                stepNumberButton.Text = "??";
            }
        }

        /// <summary>
        /// Replaces the designer's English text with resource strings; it runs after
        /// InitializeOnLoad and leaves the step-number button text alone.
        /// </summary>
        private void TranslateUIText()
        {
            this.positionTextLabel.Text = Resources.FormResource.Position;
            this.stepsTextLabel.Text = Resources.FormResource.RadiusStep;

            this.enabledLabel.Text = Resources.FormResource.Enabled;
            this.batchStopLabel.Text = Resources.FormResource.BatchStop;

            this.overbendLabel.Text = Resources.FormResource.OverbendAngle;
            this.backgaugeOffsetLabel.Text = Resources.FormResource.BackgaugeOffset;
            this.clampClosedLabel.Text = Resources.FormResource.ClampClosedPosition;
            this.pressureLabel.Text = Resources.FormResource.Pressure;
            this.clampOpenLabel.Text = Resources.FormResource.ClampOpenPosition;
            this.radiusLabel.Text = Resources.FormResource.Radius;
            this.arcLabel.Text = Resources.FormResource.Arc;
            this.qualityLabel.Text = Resources.FormResource.Quality;
            this.backgaugePositionLabel.Text = Resources.FormResource.BackgaugePosition;
            this.numberOfStepsLabel.Text = Resources.FormResource.NumberOfSteps;
            this.bendAngleLabel.Text = Resources.FormResource.BendAngle;
        }

        #region Internal Methods ==========================================

        /// <summary>
        /// Finalizer path: Dispose(false) skips CleanupControls and the components container, so no
        /// child control is touched, and only marks the control disposed before calling the base.
        /// </summary>
        ~MachineStepsOperationRadiusBend()
        {
            this.Dispose(false);
        }

        #region Must Override Methods	

        /// <summary>
        /// Reached from Dispose(true) at most once because of the isDisposed check; the base
        /// cleanup runs before this control's own teardown.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            // Hiding the control and suspending layout avoid repaint and relayout while its
            // children are unhooked and disposed; layout is not resumed afterwards.
            this.Visible = false;
            this.SuspendLayout();

            // Handlers come off before the editors are disposed, so no event reaches a control
            // that is partly torn down.
            this.UnregisterUIEvents();	

            // The enabled and batch stop checkboxes share the checkmark image,
            // so it is detached from both before it is disposed.
            //
            this.enabledCheckbox.Image = null;
            this.batchStopCheckbox.Image = null;

            // Disposed once here, after both checkboxes have let go of it above.
            if (this.checkmark != null)
            {
                this.checkmark.Dispose();
            }

            // The step icon was assigned from ImageFactory in InitializeUI and is released
            // together with the control.
            if (this.stepPictureBox.Image != null)
            {
                this.stepPictureBox.Image.Dispose();
            }

            this.backgaugePositionFPEdit.Dispose();
            this.backgaugeOffsetFPEdit.Dispose();
            this.bendAngleFPEdit.Dispose();
            this.overbendAngleFPEdit.Dispose();
            this.clampOpenFPEdit.Dispose();
            this.clampClosedFPEdit.Dispose();
            this.pressureIntEdit.Dispose();
        }

        /// <summary>
        /// Mirror of RegisterUIEvents; in C# removing a delegate that was never added does nothing,
        /// so this also runs without error when Load never ran and nothing was registered.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.mainTableLayoutPanel.Click -= OnClick;
            this.summaryTableLayoutPanel.Click -= OnClick;
            this.positionLabel.Click -= OnClick;
            this.positionTextLabel.Click -= OnClick;
            this.stepsLabel.Click -= OnClick;
            this.stepsTextLabel.Click -= OnClick;
            this.stepPictureBox.Click -= OnClick;
            this.stepNumberButton.Click -= OnMakeOperationCurrentClick;	

            this.overbendLabel.Click -= OnOverbendClick;
            this.overbendAngleFPEdit.Click -= OnOverbendClick;
            this.backgaugeOffsetLabel.Click -= OnBackgaugeOffsetClick;
            this.backgaugeOffsetFPEdit.Click -= OnBackgaugeOffsetClick;
            this.clampOpenLabel.Click -= OnClampOpenPositionClick;
            this.clampOpenFPEdit.Click -= OnClampOpenPositionClick;
            this.clampClosedLabel.Click -= OnClampClosedPositionClick;
            this.clampClosedFPEdit.Click -= OnClampClosedPositionClick;
            this.pressureLabel.Click -= OnPressureClick;
            this.pressureIntEdit.Click -= OnPressureClick;
            this.backgaugePositionLabel.Click -= OnBackgaugeOffsetClick;
            this.bendAngleLabel.Click -= OnOverbendClick;

            this.overbendAngleFPEdit.Enter -= overbendAngleFPEdit_Enter;
            this.overbendAngleFPEdit.Leave -= overbendAngleFPEdit_Leave;
            this.backgaugeOffsetFPEdit.Enter -= backgaugeOffsetFPEdit_Enter;
            this.backgaugeOffsetFPEdit.Leave -= backgaugeOffsetFPEdit_Leave;
            this.clampOpenFPEdit.Enter -= clampOpenFPEdit_Enter;
            this.clampOpenFPEdit.Leave -= clampOpenFPEdit_Leave;
            this.clampClosedFPEdit.Enter -= clampClosedFPEdit_Enter;
            this.clampClosedFPEdit.Leave -= clampClosedFPEdit_Leave;
            this.pressureIntEdit.Enter -= pressureIntEdit_Enter;
            this.pressureIntEdit.Leave -= pressureIntEdit_Leave;

            this.overbendAngleFPEdit.ValueUpdated -= overbendAngleFPEdit_ValueUpdated;
            this.overbendAngleFPEdit.LimitsExceeded -= overbendAngleFPEdit_LimitsExceeded;

            this.backgaugeOffsetFPEdit.ValueUpdated -= backgaugeOffsetFPEdit_ValueUpdated;
            this.backgaugeOffsetFPEdit.LimitsExceeded -= backgaugeOffsetFPEdit_LimitsExceeded;

            this.clampClosedFPEdit.ValueUpdated -= clampClosedFPEdit_ValueUpdated;
            this.clampClosedFPEdit.LimitsExceeded -= clampClosedFPEdit_LimitsExceeded;

            this.pressureIntEdit.ValueUpdated -= pressureIntEdit_ValueUpdated;
            this.pressureIntEdit.LimitsExceeded -= pressureIntEdit_LimitsExceeded;

            this.clampOpenFPEdit.ValueUpdated -= clampOpenFPEdit_ValueUpdated;
            this.clampOpenFPEdit.LimitsExceeded -= clampOpenFPEdit_LimitsExceeded;

            this.batchStopLabel.Click -= this.OnBatchStopClick;
            this.batchStopCheckbox.Click -= this.OnBatchStopClick;
            this.enabledLabel.Click -= this.OnEnabledClick;
            this.enabledCheckbox.Click -= this.OnEnabledClick;
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// MachineStepsOperationRadiusBend_Load
        /// </summary>
        private void MachineStepsOperationRadiusBend_Load(System.Object sender, System.EventArgs e)
        {
            // Order: handlers first, then row hiding and the step number, then the localized label
            // text.
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        /// <summary>
        /// clampOpenFPEdit_LimitsExceeded
        /// </summary>
        private void clampOpenFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Forwards the rejected value and its limits as strings through Fire_LimitsExceeded,
            // then puts focus back on the editor so the value can be corrected.
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.clampOpenFPEdit.Focus();
        }

        /// <summary>
        /// clampOpenFPEdit_ValueUpdated
        /// </summary>
        private void clampOpenFPEdit_ValueUpdated(float newValue)
        {
            // Stores the edit in ClampOpenPosition first, so Fire_ValueChanged reports the stored
            // property value.
            this.ClampOpenPosition = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ClampOpenPosition, this.ClampOpenPosition);
        }

        /// <summary>
        /// pressureIntEdit_LimitsExceeded
        /// </summary>
        private void pressureIntEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Same pattern as the clamp open editor, for the integer pressure field.
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.pressureIntEdit.Focus();
        }

        /// <summary>
        /// pressureIntEdit_ValueUpdated
        /// </summary>
        private void pressureIntEdit_ValueUpdated(int value)
        {
            // Pressure is stored as an int in ClampPressure and reported under the ClampPressure
            // property type.
            this.ClampPressure = value;
            this.Fire_ValueChanged(OperationPropertyType.ClampPressure, ClampPressure);
        }

        /// <summary>
        /// clampClosedFPEdit_LimitsExceeded
        /// </summary>
        private void clampClosedFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Same reporting and refocus pattern as the other LimitsExceeded handlers.
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.clampClosedFPEdit.Focus();
        }

        /// <summary>
        /// clampClosedFPEdit_ValueUpdated
        /// </summary>
        private void clampClosedFPEdit_ValueUpdated(float newValue)
        {
            // Stores then reports, as for the clamp open position.
            this.ClampClosedPosition = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ClampClosedPosition, ClampClosedPosition);
        }

        /// <summary>
        /// backgaugeOffsetFPEdit_LimitsExceeded
        /// </summary>
        private void backgaugeOffsetFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Same reporting and refocus pattern as the other LimitsExceeded handlers.
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.backgaugeOffsetFPEdit.Focus();
        }

        /// <summary>
        /// backgaugeOffsetFPEdit_ValueUpdated
        /// </summary>
        private void backgaugeOffsetFPEdit_ValueUpdated(float newValue)
        {
            // Stores the new offset in BackgaugeOffset, then reports it; the position shown in the
            // summary is not changed here.
            this.BackgaugeOffset = newValue;
            this.Fire_ValueChanged(OperationPropertyType.BackgaugeOffset, this.BackgaugeOffset);
        }


        /// <summary>
        /// overbendAngleFPEdit_LimitsExceeded
        /// </summary>
        private void overbendAngleFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Same reporting and refocus pattern as the other LimitsExceeded handlers.
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
            this.overbendAngleFPEdit.Focus();
        }

        /// <summary>
        /// overbendAngleFPEdit_ValueUpdated
        /// </summary>
        private void overbendAngleFPEdit_ValueUpdated(float newValue)
        {
            // Stores the new overbend angle in OverbendAngle, then reports it.
            this.OverbendAngle = newValue;
            this.Fire_ValueChanged(OperationPropertyType.OverbendAngle, this.OverbendAngle);
        }

        /// <summary>
        /// OnBatchStopClick
        /// </summary>
        private void OnBatchStopClick(object sender, System.EventArgs e)
        {
            // Toggles the stored flag and reports it as 1 for set or 0 for clear; the checkbox
            // image itself is set in UpdateBatchStop.
            this.IsBatchStop = !this.IsBatchStop;
            this.Fire_ValueChanged(OperationPropertyType.BatchStop, this.IsBatchStop ? 1 : 0);
        }

        /// <summary>
        /// OnEnabledClick
        /// </summary>
        private void OnEnabledClick(object sender, System.EventArgs e)
        {
            // Clicks are ignored while this row is the current operation, so its Enabled flag does
            // not change from here then.
            if (!this.IsCurrent)
            {
                this.IsEnabled = !this.IsEnabled;
                this.Fire_ValueChanged(OperationPropertyType.Enabled, this.IsEnabled ? 1 : 0);
            }
        }

        /// <summary>
        /// OnClick
        /// </summary>
        private void OnClick(object sender, System.EventArgs e)
        {
            // Every summary-area click, whichever control received it, ends in this same
            // Fire_OperationClick call.
            this.Fire_OperationClick();
        }

        /// <summary>
        /// OnMakeOperationCurrentClick: the row made current asks the sub-step the run starts at.
        /// </summary>
        private void OnMakeOperationCurrentClick(object sender, System.EventArgs e)
        {
            // The make-current notice goes out before the dialog opens, and the chosen step is
            // stored in CurrentStep before being reported as RadiusStep.
            this.Fire_MakeOperationCurrentClick();
            // The dialog receives the present CurrentStep and NumberOfSteps, for example 2 of 5,
            // and its return value replaces CurrentStep.
            this.CurrentStep = Presenters.MessageDialogPresenter.ShowRadiusStepMessageDialog(this.CurrentStep, this.NumberOfSteps);
            this.Fire_ValueChanged(OperationPropertyType.RadiusStep, this.CurrentStep);
        }

        /// <summary>
        /// OnPressureClick
        /// </summary>
        private void OnPressureClick(object sender, System.EventArgs e)
        {
            // Label and editor clicks both land here; focusing the editor raises Enter, which sets
            // isClampPressureFocus.
            this.pressureIntEdit.Focus();
        }

        /// <summary>
        /// OnClampClosedPositionClick
        /// </summary>
        private void OnClampClosedPositionClick(object sender, System.EventArgs e)
        {
            this.clampClosedFPEdit.Focus();
        }


        /// <summary>
        /// OnClampOpenPositionClick
        /// </summary>
        private void OnClampOpenPositionClick(object sender, System.EventArgs e)
        {
             this.clampOpenFPEdit.Focus();
        }

        /// <summary>
        /// OnBackgaugeOffsetClick
        /// </summary>
        private void OnBackgaugeOffsetClick(object sender, System.EventArgs e)
        {
            this.backgaugeOffsetFPEdit.Focus();
        }

        /// <summary>
        /// OnOverbendClick
        /// </summary>
        private void OnOverbendClick(object sender, System.EventArgs e)
        {
            this.overbendAngleFPEdit.Focus();
        }

        #endregion

        #region Focus Tracking


        /// <summary>
        /// clampClosedFPEdit_Leave
        /// </summary>
        private void clampClosedFPEdit_Leave(object sender, System.EventArgs e)
        {
            // Each Leave and Enter pair writes only its own flag, so at most one of these flags is
            // true once focus has settled on one editor.
            this.isClampClosedFocus = false;
        }

        /// <summary>
        /// clampClosedFPEdit_Enter
        /// </summary>
        private void clampClosedFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampClosedFocus = true;
        }


        /// <summary>
        /// pressureIntEdit_Leave
        /// </summary>
        private void pressureIntEdit_Leave(object sender, System.EventArgs e)
        {
            this.isClampPressureFocus = false;
        }

        /// <summary>
        /// pressureIntEdit_Enter
        /// </summary>
        private void pressureIntEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampPressureFocus = true;
        }


        /// <summary>
        /// clampOpenFPEdit_Leave
        /// </summary>
        private void clampOpenFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isClampOpenFocus = false;
        }

        /// <summary>
        /// clampOpenFPEdit_Enter
        /// </summary>
        private void clampOpenFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isClampOpenFocus = true;
        }

        /// <summary>
        /// backgaugeOffsetFPEdit_Leave
        /// </summary>
        private void backgaugeOffsetFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isBackgaugeOffsetFocus = false;
        }

        /// <summary>
        /// backgaugeOffsetFPEdit_Enter
        /// </summary>
        private void backgaugeOffsetFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isBackgaugeOffsetFocus = true;
        }

        /// <summary>
        /// overbendAngleFPEdit_Leave
        /// </summary>
        private void overbendAngleFPEdit_Leave(object sender, System.EventArgs e)
        {
            this.isOverbendFocus = false;
        }

        private void overbendAngleFPEdit_Enter(object sender, System.EventArgs e)
        {
            this.isOverbendFocus = true;
        }

        #endregion

        #region Redirected Methods

        /// <summary>
        /// ForceControlValidation
        /// </summary>
        protected override bool ForceControlValidation()
        {
            // Checks the flags in a fixed order and verifies only the first focused editor,
            // returning its ForceVerify result; with no flag set it returns true.
            if (this.isOverbendFocus)
            {
                return this.overbendAngleFPEdit.ForceVerify();
            }

            if (this.isBackgaugeOffsetFocus)
            {
                return this.backgaugeOffsetFPEdit.ForceVerify();
            }

            if (this.isClampClosedFocus)
            {
                return this.clampClosedFPEdit.ForceVerify();
            }

            if (this.isClampPressureFocus)
            {
                return this.pressureIntEdit.ForceVerify();
            }

            if (this.isClampOpenFocus)
            {
                return this.clampOpenFPEdit.ForceVerify();
            }


            return true;
        }

        /// <summary>
        /// AdvanceOrRetreat
        /// </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            // Advance cycles overbend, backgauge offset, clamp closed, pressure, clamp open and
            // back to overbend; with no flag set it starts at overbend.
            if (isAdvance)
            {
                if (this.isClampOpenFocus)
                {
                    this.overbendAngleFPEdit.Focus();
                }
                else if (this.isClampPressureFocus)
                {
                    this.clampOpenFPEdit.Focus();
                }
                else if (this.isClampClosedFocus)
                {
                    // Pressure is skipped when its row is hidden, so clamp closed advances
                    // straight to clamp open.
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
                else if (this.isOverbendFocus)
                {
                    this.backgaugeOffsetFPEdit.Focus();
                }
                else
                {
                    this.overbendAngleFPEdit.Focus();
                }
            }
            else
            {
                // Retreat walks the same cycle backwards: overbend wraps to clamp open, and with
                // no flag set it starts at clamp open.
                if (this.isOverbendFocus)
                {
                    this.clampOpenFPEdit.Focus();
                }
                else if (this.isBackgaugeOffsetFocus)
                {
                    this.overbendAngleFPEdit.Focus();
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
                    // Mirror of the advance case: with pressure hidden, clamp open steps back to
                    // clamp closed.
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

        /// <summary>
        /// GetDesiredHeight
        /// </summary>
        protected override int GetDesiredHeight()
        {
            // 485 is the designer height of the full control; the subtractions below match the
            // rows InitializeOnLoad collapses.
            int desiredHeight = 485;

            if (!this.IsPressureAllowed)
            {
                // 35 is one eleventh of the 385-pixel numeric panel, the share the pressure row
                // gives up.
                desiredHeight -= 35;
            }

            if (!this.IsBatchStopAllowed && !this.IsEnableAllowed)
            {
                // 36 is the checkbox row's absolute height; with pressure and both checkboxes
                // disallowed the result is 485 - 35 - 36 = 414.
                desiredHeight -= 36;
            }

            return desiredHeight;
        }

        /// <summary>
        /// UpdateSelection
        /// </summary>
        protected override void UpdateSelection(bool isSelected)
        {
            // A call from another thread is re-run synchronously on the UI thread through Invoke,
            // then returns so the body runs only there; every Update method below uses this
            // pattern.
            if (this.InvokeRequired)
            {
                BoolDelegate del = UpdateSelection;
                this.Invoke(del, new object[] { isSelected });
                return;
            }

            this.summaryTableLayoutPanel.BackColor = isSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            // The details area is shown only for the selected row, so an unselected row shows just
            // the 58-pixel summary.
            this.detailsTableLayoutPanel.Visible = isSelected;

            base.UpdateSelection(isSelected);

            if (isSelected)
            {
                // Selecting the row puts focus on the first editable field, which also sets
                // isOverbendFocus through Enter.
                this.overbendAngleFPEdit.Focus();
            }
        }

        /// <summary>
        /// UpdateColors
        /// </summary>
        protected override void UpdateColors()
        {
            if (this.InvokeRequired)
            {
                EmptyDelegate del = UpdateColors;
                this.Invoke(del);
                return;
            }

            // Same colour rules as UpdateSelection, but driven by the stored IsSelected instead of
            // a parameter, plus the step-number button colour.
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            this.stepNumberButton.BackColor = this.GetStepNumberColor();
        }

        /// <summary>
        /// UpdateBackgaugePosition
        /// </summary>
        protected override void UpdateBackgaugePosition(float backgaugePosition)
        {
            // InvokeRequired is asked of the editor but Invoke is called on this control; the
            // designer creates both on the same thread.
            if (this.backgaugePositionFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateBackgaugePosition;
                this.Invoke(del, new object[] { backgaugePosition });
                return;
            }

            // -1 is treated as no value and shown as 0; the comparison is exact, so any other
            // negative value is shown as given.
            if (-1 == backgaugePosition)
            {
                backgaugePosition = 0.0f;
            }

            // The same value fills both the details editor and the summary's positionLabel, each
            // formatted with BackgaugePositionFormat.
            this.backgaugePositionFPEdit.InitData(backgaugePosition, NumericTextDisplayFormats.BackgaugePositionFormat, true);
            this.positionLabel.Text = backgaugePosition.ConvertToFormattedString(NumericTextDisplayFormats.BackgaugePositionFormat, true);
        }

        /// <summary>
        /// UpdateBackgaugeOffset
        /// </summary>
        protected override void UpdateBackgaugeOffset(float backgaugeOffset)
        {
            if (this.backgaugeOffsetFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateBackgaugeOffset;
                this.Invoke(del, new object[] { backgaugeOffset });
                return;
            }

            if (-1 == backgaugeOffset)
            {
                backgaugeOffset = 0.0f;
            }

            // Unlike the position, the offset appears only in its editor, whose ValueUpdated event
            // reports user edits back.
            this.backgaugeOffsetFPEdit.InitData(backgaugeOffset, NumericTextDisplayFormats.BackgaugeOffsetFormat);
        }

        /// <summary>
        /// UpdateBendAngle
        /// </summary>
        /// <param name="bendAngle"></param>
        protected override void UpdateBendAngle(float bendAngle)
        {
            if (this.bendAngleFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateBendAngle;
                this.Invoke(del, new object[] { bendAngle });
                return;
            }

            if (-1 == bendAngle)
            {
                bendAngle = 0.0f;
            }

            // Bend angle shares the -1 to 0 substitution and is shown with BendAngleFormat.
            this.bendAngleFPEdit.InitData(bendAngle, NumericTextDisplayFormats.BendAngleFormat, true);
        }

        /// <summary>
        /// UpdateOverbendAngle
        /// </summary>
        protected override void UpdateOverbendAngle(float overbendAngle)
        {
            if (this.overbendAngleFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateOverbendAngle;
                this.Invoke(del, new object[] { overbendAngle });
                return;
            }

            if (-1 == overbendAngle)
            {
                overbendAngle = 0.0f;
            }

            // Filling the editor through InitData sets its shown value from the model rather than
            // from typing.
            this.overbendAngleFPEdit.InitData(overbendAngle, NumericTextDisplayFormats.OverbendAngleFormat);
        }

        /// <summary>
        /// UpdateClampClosedPosition
        /// </summary>
        protected override void UpdateClampClosedPosition(float clampClosedPosition)
        {
            if (this.clampClosedFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateClampClosedPosition;
                this.Invoke(del, new object[] { clampClosedPosition });
                return;
            }

            if (-1 == clampClosedPosition)
            {
                clampClosedPosition = 0.0f;
            }

            // Clamp closed and clamp open both use ClampPositionFormat.
            this.clampClosedFPEdit.InitData(clampClosedPosition, NumericTextDisplayFormats.ClampPositionFormat);
        }

        /// <summary>
        /// UpdateClampOpenPosition
        /// </summary>
        protected override void UpdateClampOpenPosition(float clampOpenPosition)
        {
            if (this.clampOpenFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateClampOpenPosition;
                this.Invoke(del, new object[] { clampOpenPosition });
                return;
            }

            if (-1 == clampOpenPosition)
            {
                clampOpenPosition = 0.0f;
            }

            this.clampOpenFPEdit.InitData(clampOpenPosition, NumericTextDisplayFormats.ClampPositionFormat);
        }

        /// <summary>
        /// UpdateClampPressure
        /// </summary>
        /// <param name="clampPressure"></param>
        protected override void UpdateClampPressure(int clampPressure)
        {
            if (this.pressureIntEdit.InvokeRequired)
            {
                Int32Delegate del = UpdateClampPressure;
                this.Invoke(del, new object[] { clampPressure });
                return;
            }

            // Integer form of the same -1 to 0 substitution.
            if (-1 == clampPressure)
            {
                clampPressure = 0;
            }

            this.pressureIntEdit.InitData(clampPressure, NumericTextDisplayFormats.ClampPressure);
        }

        /// <summary>
        /// UpdateQuality
        /// </summary>
        protected override void UpdateQuality()
        {
            if (this.qualityComboBox.InvokeRequired)
            {
                EmptyDelegate del = UpdateQuality;
                this.Invoke(del);
                return;
            }

            // The combo box is disabled here, so quality is display-only in this row; a Quality
            // value outside -1 to 2 makes the SelectedIndex setter throw, and -1 clears the
            // selection.
            this.qualityComboBox.Enabled = false;
            this.qualityComboBox.SelectedIndex = (int)this.Quality;
        }

        /// <summary>
        /// UpdateRadius
        /// </summary>
        protected override void UpdateRadius(float radius)
        {
            if (this.radiusFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateRadius;
                this.Invoke(del, new object[] { radius });
                return;
            }

            if (-1 == radius)
            {
                radius = 0.0f;
            }

            // Radius uses the same -1 to 0 substitution and RadiusFormat.
            this.radiusFPEdit.InitData(radius, NumericTextDisplayFormats.RadiusFormat, true);
        }

        /// <summary>
        /// UpdateArc
        /// </summary>
        protected override void UpdateArc(float arc)
        {
            if (this.arcFPEdit.InvokeRequired)
            {
                FloatDelegate del = UpdateArc;
                this.Invoke(del, new object[] { arc });
                return;
            }

            if (-1 == arc)
            {
                arc = 0.0f;
            }

            // The arc uses RadiusArcFormat, separate from the radius format.
            this.arcFPEdit.InitData(arc, NumericTextDisplayFormats.RadiusArcFormat, true);
        }

        /// <summary>
        /// UpdateNumberOfSteps
        /// </summary>
        protected override void UpdateNumberOfSteps(int numberOfSteps)
        {
            if (this.numberOfStepsIntEdit.InvokeRequired)
            {
                Int32Delegate del = UpdateNumberOfSteps;
                this.Invoke(del, new object[] { numberOfSteps });
                return;
            }

            if (-1 == numberOfSteps)
            {
                // Unlike the other fields, -1 becomes 1 here, so at least one step is shown.
                numberOfSteps = 1;
            }

            this.numberOfStepsIntEdit.InitData(numberOfSteps, NumericTextDisplayFormats.RadiusNumberOfStepsFormat, true);
            // The label combines the stored CurrentStep with the new count, for example current
            // step 2 and 5 steps gives '2 / 5'.
            this.stepsLabel.Text = string.Format("{0} / {1}", this.CurrentStep, numberOfSteps);
        }

        /// <summary>
        /// UpdateCurrentStep
        /// </summary>
        protected override void UpdateCurrentStep(int currentStep)
        {
            if (this.stepsLabel.InvokeRequired)
            {
                Int32Delegate del = UpdateCurrentStep;
                this.Invoke(del, new object[] { currentStep });
                return;
            }

            if (-1 == currentStep)
            {
                // -1 shows as step 1; the count comes from the stored NumberOfSteps, for example
                // step 3 of 4 gives '3 / 4'.
                currentStep = 1;
            }

            this.stepsLabel.Text = string.Format("{0} / {1}", currentStep, this.NumberOfSteps);
        }

        /// <summary>
        /// UpdateBatchStop
        /// </summary>
        /// <param name="isSelected"></param>
        protected override void UpdateBatchStop(bool isSelected)
        {
            if (this.batchStopCheckbox.InvokeRequired)
            {
                BoolDelegate del = UpdateBatchStop;
                this.Invoke(del, new object[] { isSelected });
                return;
            }

            // Shows or clears the shared checkmark; nothing is disposed here because
            // enabledCheckbox may be showing the same image.
            if (isSelected)
            {
                this.batchStopCheckbox.Image = this.checkmark;
            }
            else
            {
                this.batchStopCheckbox.Image = null;
            }

            // Then re-applies the same summary and step-number colours as UpdateColors.
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            this.stepNumberButton.BackColor = this.GetStepNumberColor();
        }

        /// <summary>
        /// UpdateEnabled
        /// </summary>
        /// <param name="isSelected"></param>
        protected override void UpdateEnabled(bool isSelected)
        {
            if (this.enabledCheckbox.InvokeRequired)
            {
                BoolDelegate del = UpdateEnabled;
                this.Invoke(del, new object[] { isSelected });
                return;
            }

            // Shows or clears the shared checkmark, as UpdateBatchStop does for its own box.
            if (isSelected)
            {
                this.enabledCheckbox.Image = this.checkmark;
            }
            else
            {
                this.enabledCheckbox.Image = null;
            }

            // Then re-applies the same summary and step-number colours as UpdateColors.
            this.summaryTableLayoutPanel.BackColor = this.IsSelected ? this.GetSelectedColor() : this.GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = this.GetTextColor();

            this.stepNumberButton.BackColor = this.GetStepNumberColor();
        }

        #endregion

        #endregion

        #endregion
    }
}
