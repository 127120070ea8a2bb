/*
 * Shows and edits one parameter of a machine step operation as a single row. The row holds an icon
 * and an editor chosen by the parameter type: a floating-point edit box, a quality drop-down or a
 * batch-stop check picture. Callers set ParameterType first and then Operation. The Operation
 * setter rebuilds the layout, picks the description and icon, and loads the operation's value into
 * the editor. Edits flow back through UpdateOperationValue, the quality handler or the batch-stop
 * toggle straight into the operation, and are then reported through the control's events.
 * Automatic mode makes the editor read-only and detaches most input handlers until manual mode
 * returns.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    /// <summary>
    /// Hosts the layout built in InitializeComponent. batchStopPictureBox, qualityComboBox and
    /// stepLabel are added to that layout only when InitializeControl needs them; until then they
    /// are not in the control tree.
    /// </summary>
    internal class NonGraphicalOperationParameter : DRADEREX.Pathfinder.CoreUserControls.DRADEREXUserControlBase
    {
        /// <summary>
        /// True right after Enter, Leave or SelectParameter, and cleared by OnControlClicked. For a
        /// BatchStop parameter this means the first click only takes focus and a later click
        /// toggles the flag.
        /// </summary>
        private bool initialClick;
        private System.Windows.Forms.PictureBox batchStopPictureBox;
        private System.Windows.Forms.ComboBox qualityComboBox;
        private System.Windows.Forms.Label stepLabel;
        /// <summary>
        /// Set at the end of Dispose so that repeated Dispose calls run CleanupControls only once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// When true, the editor is read-only and most input handlers are detached;
        /// IsInAutomaticMode switches it.
        /// </summary>
        private bool isInAutomaticMode;
        /// <summary>
        /// Chooses the layout, the editor format and which operation property is read and written.
        /// It defaults to None, which matches no case in InitializeControl or LoadDataAndSetState.
        /// </summary>
        private MachineStepParameterType parameterType;
        private DRADEREX.Pathfinder.Data.Interfaces.IOperation operation;
        /// <summary>
        /// Localized caption chosen by InitializeControl; it stays empty until an operation is set
        /// with a known parameter type.
        /// </summary>
        private string description;
        /// <summary>
        /// Caller-set read-only flag. LoadDataAndSetState combines it with automatic mode, while
        /// the Value setter uses it alone.
        /// </summary>
        private bool isReadOnly;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox activityPictureBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel editControlTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl dataFPEdit;
        /// <summary>
        /// Raised at the end of OnControlClicked, after focus has moved. This includes hover over
        /// the edit box and the simulated clicks from Enter and SelectParameter.
        /// </summary>
        public event System.EventHandler ControlClicked;
        /// <summary>
        /// Raised with the newly selected quality after it has been written to the operation.
        /// </summary>
        public event DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.QualityDelegate QualityChanged;
        /// <summary>
        /// Raised every time UpdateBatchStopControl runs, both after a user toggle and on a plain
        /// reload from LoadDataAndSetState.
        /// </summary>
        public event DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate OperationStatusChanged;
        /// <summary>
        /// Raised with the parameter type and the new value after each edit. It also fires when no
        /// operation is set or when the type has no matching operation property.
        /// </summary>
        public event DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.ParameterValueDelegate ValueChanged;
        /// <summary>
        /// Forwards the edit box's limit report unchanged, as current, minimum and maximum value in
        /// text form.
        /// </summary>
        public event DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate LimitsExceeded;
        public NonGraphicalOperationParameter()
        {
            // UI event wiring is deferred to the Load handler rather than done here, so no handler
            // sees the initial combo-box selection made in InitializeUI.
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();
            this.Load += new System.EventHandler(this.NonGraphicalOperationParameter_Load);
        }
        /// <summary>
        /// initialClick starts true so that the first routed click on a batch-stop row only focuses
        /// and does not toggle.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.operation = null;
            this.parameterType = MachineStepParameterType.None;
            this.description = string.Empty;
            this.isReadOnly = false;
            this.initialClick = true;
            this.isInAutomaticMode = false;
        }
        /// <summary>
        /// Creates the three optional editors that InitializeControl may swap into the layout; none
        /// of them is added to a parent here.
        /// </summary>
        private void InitializeUI()
        {
            // 
            // batchStopPictureBox
            // 
            this.batchStopPictureBox = new System.Windows.Forms.PictureBox();
            this.batchStopPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.batchStopPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.batchStopPictureBox.Size = new System.Drawing.Size(32, 32);
            this.batchStopPictureBox.Location = new System.Drawing.Point(0, 8);
            this.batchStopPictureBox.BackColor = System.Drawing.Color.White;
            // 
            // qualityComboBox
            // 
            this.qualityComboBox = new System.Windows.Forms.ComboBox();
            this.qualityComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.qualityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Item order defines the mapping to the Quality enum, because the selected index is
            // cast directly: index 0 is coarse, 1 medium and 2 fine.
            this.qualityComboBox.Items.AddRange(new object[] {
                string.Format("1 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityCoarse),
                string.Format("2 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityMedium),
                string.Format("3 - {0}", DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.QualityFine)});
            // Defaults to medium. No SelectedIndexChanged handler is attached yet, so this
            // assignment does not touch any operation.
            this.qualityComboBox.SelectedIndex = 1;
            // 
            // stepLabel
            // 
            this.stepLabel = new System.Windows.Forms.Label();
            this.stepLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Steps;
            this.stepLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stepLabel.Width = 60;
        }
        /// <summary>
        /// Called from the Load handler. Every click target is routed to OnControlClicked, and so
        /// is hover over the edit box, so clicking anywhere on the row focuses its editor.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
            tableLayoutPanel.Click += new System.EventHandler(OnControlClicked);
            editControlTableLayoutPanel.Click += new System.EventHandler(OnControlClicked);
            activityPictureBox.Click += new System.EventHandler(OnControlClicked);
            // Values committed in the edit box are written to the operation by
            // UpdateOperationValue.
            this.dataFPEdit.ValueUpdated += new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateOperationValue);
            // The pointer entering the edit box counts as a click: it focuses the edit box and
            // raises ControlClicked.
            this.dataFPEdit.MouseEnter += new System.EventHandler(this.OnControlClicked);
            this.dataFPEdit.LimitsExceeded += new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(this.OnLimitsExceeded);
            this.batchStopPictureBox.Click += new System.EventHandler(this.OnControlClicked);
            this.qualityComboBox.Click += new System.EventHandler(this.OnControlClicked);
            // Return in the drop-down moves to the next parameter, and a selection change writes
            // the quality to the operation.
            this.qualityComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qualityComboBox_KeyDown);
            this.qualityComboBox.SelectedIndexChanged += new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
            this.stepLabel.Click += new System.EventHandler(this.OnControlClicked);
            this.Click += new System.EventHandler(this.OnControlClicked);
            // Enter and Leave drive the highlight colour and reset initialClick.
            this.Leave += new System.EventHandler(this.NonGraphicalOperationParameter_Leave);
            this.Enter += new System.EventHandler(this.NonGraphicalOperationParameter_Enter);
        }
        private void InitializeOnLoad()
        {
        }
        private void TranslateUIText()
        {
        }
        /// <summary>
        /// Runs Dispose(false), so owned components are left alone and only CleanupControls and the
        /// base dispose run.
        /// </summary>
        ~NonGraphicalOperationParameter()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Hides the control and then detaches its handlers; Dispose calls this once.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            this.UnregisterUIEvents();
        }
        /// <summary>
        /// Mirrors RegisterUIEvents handler by handler. Removing with a newly created delegate
        /// works because delegates for the same target and method compare equal.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            tableLayoutPanel.Click -= new System.EventHandler(OnControlClicked);
            editControlTableLayoutPanel.Click -= new System.EventHandler(OnControlClicked);
            activityPictureBox.Click -= new System.EventHandler(OnControlClicked);
            this.dataFPEdit.ValueUpdated -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateOperationValue);
            this.dataFPEdit.MouseEnter -= new System.EventHandler(this.OnControlClicked);
            this.dataFPEdit.LimitsExceeded -= new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(this.OnLimitsExceeded);
            this.batchStopPictureBox.Click -= new System.EventHandler(this.OnControlClicked);
            this.qualityComboBox.Click -= new System.EventHandler(this.OnControlClicked);
            this.qualityComboBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.qualityComboBox_KeyDown);
            this.qualityComboBox.SelectedIndexChanged -= new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
            this.stepLabel.Click -= new System.EventHandler(this.OnControlClicked);
            this.Click -= new System.EventHandler(this.OnControlClicked);
            this.Leave -= new System.EventHandler(this.NonGraphicalOperationParameter_Leave);
            this.Enter -= new System.EventHandler(this.NonGraphicalOperationParameter_Enter);
        }
        public bool IsInAutomaticMode
        {
            get
            {
                return this.isInAutomaticMode;
            }
            set
            {
                // Only a real change does any work, so assigning the current value again neither
                // toggles subscriptions nor reloads data.
                if ((value != this.isInAutomaticMode))
                {
                    this.isInAutomaticMode = value;
                    // Entering automatic mode while the row has focus shows the automatic-mode
                    // highlight. Entering it while unfocused keeps the current colour, and leaving
                    // it clears the colour.
                    if ((this.isInAutomaticMode && this.ContainsFocus))
                    {
                        this.BackColor = global::DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperation.AutoModeSelectedParameterColor;
                    }
                    else
                    {
                        if ((this.isInAutomaticMode == false))
                        {
                            this.BackColor = System.Drawing.Color.Transparent;
                        }
                    }
                    // Handlers are switched first, then the data is reloaded so that the editor's
                    // read-only state follows the new mode. For example, isReadOnly false with
                    // automatic mode true gives a read-only editor.
                    this.ToggleEventSubscriptions();
                    this.LoadDataAndSetState();
                }
            }
        }
        /// <summary>
        /// Write-only. It must be set before Operation, because the Operation setter reads it to
        /// build the layout and load the value.
        /// </summary>
        public MachineStepParameterType ParameterType
        {
            set
            {
                this.parameterType = value;
            }
        }
        /// <summary>
        /// A non-null operation runs InitializeControl, which rearranges the layout, sets
        /// description and icon, and loads values. Null only clears the reference and leaves the
        /// editor showing its last value.
        /// </summary>
        public global::DRADEREX.Pathfinder.Data.Interfaces.IOperation Operation
        {
            set
            {
                this.operation = value;
                if ((this.operation != null))
                {
                    this.InitializeControl();
                }
            }
        }
        /// <summary>
        /// Empty until an operation has been set with a type that InitializeControl knows.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }
        /// <summary>
        /// Pushes a value into the edit box without writing it to the operation. Only
        /// NumberOfSteps, RadiusBendingAngle and BackgaugePosition are handled; for any other type
        /// only the repaint happens. The read-only state here comes from isReadOnly alone, not from
        /// automatic mode.
        /// </summary>
        public float Value
        {
            set
            {
                switch (parameterType)
                {
                    case MachineStepParameterType.NumberOfSteps:
                        // The steps format passes through ConvertToFloatingPointFormat before
                        // reaching the floating-point edit box, the same as in
                        // LoadDataAndSetState.
                        dataFPEdit.InitData(value, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ConvertToFloatingPointFormat(DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.RadiusNumberOfStepsFormat), isReadOnly);
                        break;
                    case MachineStepParameterType.RadiusBendingAngle:
                        dataFPEdit.InitData(value, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, isReadOnly);
                        break;
                    case MachineStepParameterType.BackgaugePosition:
                        dataFPEdit.InitData(value, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugePositionFormat, isReadOnly);
                        break;
                }
                this.Invalidate();
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
            set
            {
                this.isReadOnly = value;
            }
        }
        /// <summary>
        /// Selects the row as if it had been clicked. initialClick is reset first so that a
        /// BatchStop parameter only takes focus and does not toggle.
        /// </summary>
        public void SelectParameter()
        {
            this.Select();
            this.initialClick = true;
            this.OnControlClicked(this, System.EventArgs.Empty);
        }
        /// <summary>
        /// Batch stop and quality have no typed value to check, so they always pass; every other
        /// type defers to the edit box's own verification.
        /// </summary>
        public bool ForceVerify()
        {
            MachineStepParameterType type = this.parameterType;
            if ((type == MachineStepParameterType.BatchStop))
            {
                return true;
            }
            else
            {
                if ((type == MachineStepParameterType.Quality))
                {
                    return true;
                }
            }
            return this.dataFPEdit.ForceVerify();
        }
        /// <summary>
        /// Wires the handlers at load time, once the control has been created and placed, then runs
        /// the load and translation hooks.
        /// </summary>
        private void NonGraphicalOperationParameter_Load(object sender, System.EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }
        private void NonGraphicalOperationParameter_Enter(object sender, System.EventArgs e)
        {
            // Highlight colour depends on the mode: automatic-mode and normal selection use
            // distinct colours taken from NonGraphicalOperation.
            if (this.isInAutomaticMode)
            {
                this.BackColor = global::DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperation.AutoModeSelectedParameterColor;
            }
            else
            {
                this.BackColor = global::DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperation.NormalSelectedParameterColor;
            }
            // A fresh entry starts a new click sequence.
            this.initialClick = true;
            // In manual mode, batch-stop and quality rows forward focus straight to their own
            // editor. The simulated click clears initialClick, so for batch stop the user's next
            // click toggles the flag.
            if ((this.isInAutomaticMode == false))
            {
                if ((this.parameterType == MachineStepParameterType.BatchStop))
                {
                    this.OnControlClicked(this, e);
                }
                else
                {
                    if ((this.parameterType == MachineStepParameterType.Quality))
                    {
                        this.OnControlClicked(this, e);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the highlight and resets initialClick, so the first click after re-entering a
        /// batch-stop row does not toggle it.
        /// </summary>
        private void NonGraphicalOperationParameter_Leave(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Transparent;
            this.initialClick = true;
        }
        /// <summary>
        /// Routes focus to whichever editor the parameter type uses, then raises ControlClicked.
        /// </summary>
        private void OnControlClicked(object sender, System.EventArgs e)
        {
            if ((parameterType == MachineStepParameterType.Quality))
            {
                // If the combo box raised the click, it already has focus and is not refocused.
                if ((sender is System.Windows.Forms.ComboBox == false))
                {
                    this.qualityComboBox.Focus();
                }
            }
            else
            {
                if ((parameterType == MachineStepParameterType.BatchStop))
                {
                    // Toggles only on a click that is not the first since entry. For example,
                    // Enter's simulated click sets initialClick to false, so the user's click on
                    // the picture then flips IsBatchStop from false to true and shows the check
                    // mark.
                    if (((this.operation != null)
                                && (this.initialClick == false)))
                    {
                        this.operation.IsBatchStop = (this.operation.IsBatchStop == false);
                        this.UpdateBatchStopControl();
                    }
                    this.batchStopPictureBox.Focus();
                }
                else
                {
                    this.dataFPEdit.Focus();
                }
            }
            // Cleared after every routed click, whatever the parameter type.
            this.initialClick = false;
            if ((this.ControlClicked != null))
            {
                this.ControlClicked(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Return asks the parent for the next tab-stop control after this row, moving forward and
        /// wrapping around. If the parent selects none, an InvalidOperationException is thrown.
        /// </summary>
        private void qualityComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyData == System.Windows.Forms.Keys.Return))
            {
                bool setFocus = this.Parent.SelectNextControl(this, true, true, false, true);
                if ((setFocus == false))
                {
                    throw new System.InvalidOperationException("Something here is wrong!");
                }
            }
        }
        /// <summary>
        /// Writes an edited value into the operation property that matches parameterType, then
        /// reports it through ValueChanged.
        /// </summary>
        private void UpdateOperationValue(float newValue)
        {
            if ((this.operation != null))
            {
                switch (this.parameterType)
                {
                    case MachineStepParameterType.BackgaugePosition:
                        this.operation.BackgaugePosition = newValue;
                        break;
                    case MachineStepParameterType.BendingAngle:
                        this.operation.BendingAngle = newValue;
                        break;
                    case MachineStepParameterType.ClampOpenPosition:
                        this.operation.ClampOpenPosition = newValue;
                        break;
                    // Both clamp-close types write the same ClampClosedPosition property.
                    case MachineStepParameterType.BendClampClosePosition:
                        this.operation.ClampClosedPosition = newValue;
                        break;
                    case MachineStepParameterType.ClampClosePosition:
                        this.operation.ClampClosedPosition = newValue;
                        break;
                    case MachineStepParameterType.Pressure:
                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even neighbour: 2.5 becomes 2, 3.5 becomes 4 and 2.6 becomes 3.
                        this.operation.ClampPressure = System.Convert.ToInt32(newValue);
                        break;
                    case MachineStepParameterType.OverbendAngle:
                        this.operation.OverbendAngle = newValue;
                        break;
                    case MachineStepParameterType.Radius:
                        this.operation.Radius = newValue;
                        break;
                    case MachineStepParameterType.Arc:
                        this.operation.Arc = newValue;
                        break;
                    case MachineStepParameterType.BlankWidth:
                        this.operation.BlankWidth = newValue;
                        break;
                    case MachineStepParameterType.ShearTimer:
                        // Same rounding as pressure; for example, 49.5 becomes 50 and 50.5 becomes
                        // 50.
                        this.operation.ForwardTimerPercentage = System.Convert.ToInt32(newValue);
                        break;
                }
            }
            // Raised whether or not a property was written. NumberOfSteps and RadiusBendingAngle,
            // for example, have no case above and only produce this event.
            if ((this.ValueChanged != null))
            {
                this.ValueChanged(this.parameterType, newValue);
            }
        }
        /// <summary>
        /// An index of -1 means no selection and is ignored. Otherwise the index is cast to
        /// Quality, written to the operation and reported through QualityChanged.
        /// </summary>
        private void qualityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((-1 != this.qualityComboBox.SelectedIndex))
            {
                this.operation.Quality = ((DRADEREX.Pathfinder.Data.Enums.Quality)(this.qualityComboBox.SelectedIndex));
                if ((this.QualityChanged != null))
                {
                    this.QualityChanged(((DRADEREX.Pathfinder.Data.Enums.Quality)(this.qualityComboBox.SelectedIndex)));
                }
            }
        }
        /// <summary>
        /// Relays the edit box's report so the owner can show it.
        /// </summary>
        private void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            if ((this.LimitsExceeded != null))
            {
                this.LimitsExceeded(currentValue, minValue, maxValue);
            }
        }
        /// <summary>
        /// Attaches the input handlers in manual mode and detaches them in automatic mode. Enter,
        /// Leave and the LimitsExceeded relay are not touched, so the highlight still follows focus
        /// in automatic mode.
        /// </summary>
        private void ToggleEventSubscriptions()
        {
            if ((this.isInAutomaticMode == false))
            {
                this.Click += new System.EventHandler(this.OnControlClicked);
                tableLayoutPanel.Click += new System.EventHandler(OnControlClicked);
                editControlTableLayoutPanel.Click += new System.EventHandler(OnControlClicked);
                activityPictureBox.Click += new System.EventHandler(OnControlClicked);
                this.dataFPEdit.MouseEnter += new System.EventHandler(this.OnControlClicked);
                this.dataFPEdit.ValueUpdated += new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateOperationValue);
                this.batchStopPictureBox.Click += new System.EventHandler(this.OnControlClicked);
                this.qualityComboBox.Click += new System.EventHandler(this.OnControlClicked);
                this.qualityComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qualityComboBox_KeyDown);
                this.qualityComboBox.SelectedIndexChanged += new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
                this.stepLabel.Click += new System.EventHandler(this.OnControlClicked);
                return;
            }
            this.Click -= new System.EventHandler(this.OnControlClicked);
            tableLayoutPanel.Click -= new System.EventHandler(OnControlClicked);
            editControlTableLayoutPanel.Click -= new System.EventHandler(OnControlClicked);
            activityPictureBox.Click -= new System.EventHandler(OnControlClicked);
            this.dataFPEdit.MouseEnter -= new System.EventHandler(this.OnControlClicked);
            this.dataFPEdit.ValueUpdated -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateOperationValue);
            this.batchStopPictureBox.Click -= new System.EventHandler(this.OnControlClicked);
            this.qualityComboBox.Click -= new System.EventHandler(this.OnControlClicked);
            this.qualityComboBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.qualityComboBox_KeyDown);
            this.qualityComboBox.SelectedIndexChanged -= new System.EventHandler(this.qualityComboBox_SelectedIndexChanged);
            this.stepLabel.Click -= new System.EventHandler(this.OnControlClicked);
        }
        /// <summary>
        /// Shows the check-mark image when IsBatchStop is set and clears the image otherwise, then
        /// raises OperationStatusChanged.
        /// </summary>
        private void UpdateBatchStopControl()
        {
            if ((this.operation.IsBatchStop == true))
            {
                this.batchStopPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.Actions, "CheckMark_64");
            }
            else
            {
                this.batchStopPictureBox.Image = null;
            }
            if ((this.OperationStatusChanged != null))
            {
                this.OperationStatusChanged();
            }
        }
        /// <summary>
        /// Loads the operation's value for parameterType into its editor and applies the combined
        /// read-only state. With no operation set, nothing changes.
        /// </summary>
        private void LoadDataAndSetState()
        {
            // The editor is read-only if the caller requested it or automatic mode is on: false
            // and false stays editable, and either true makes it read-only.
            bool controlReadOnlyState = (this.isReadOnly || this.isInAutomaticMode);
            if ((this.operation != null))
            {
                switch (this.parameterType)
                {
                    case MachineStepParameterType.Arc:
                        this.dataFPEdit.InitData(this.operation.Arc, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.RadiusArcFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.BackgaugePosition:
                        this.dataFPEdit.InitData(this.operation.BackgaugePosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugePositionFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.BatchStop:
                        // Batch stop has no edit box, so disabling the picture box is what blocks
                        // toggling.
                        this.batchStopPictureBox.Enabled = (controlReadOnlyState == false);
                        this.UpdateBatchStopControl();
                        break;
                    case MachineStepParameterType.BendClampClosePosition:
                        this.dataFPEdit.InitData(this.operation.ClampClosedPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.BendingAngle:
                        this.dataFPEdit.InitData(this.operation.BendingAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.BlankWidth:
                        this.dataFPEdit.InitData(this.operation.BlankWidth, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BlankWidthFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.ClampClosePosition:
                        this.dataFPEdit.InitData(this.operation.ClampClosedPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.ClampOpenPosition:
                        this.dataFPEdit.InitData(this.operation.ClampOpenPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.NumberOfSteps:
                        this.dataFPEdit.InitData(this.operation.NumberOfSubSteps, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ConvertToFloatingPointFormat(DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.RadiusNumberOfStepsFormat), controlReadOnlyState);
                        break;
                    case MachineStepParameterType.OverbendAngle:
                        this.dataFPEdit.InitData(this.operation.OverbendAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.OverbendAngleFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.Pressure:
                        this.dataFPEdit.InitData(this.operation.ClampPressure, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ConvertToFloatingPointFormat(DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPressure), controlReadOnlyState);
                        // Only pressure sets AllowZeroPassThrough, and nothing in this class
                        // resets it.
                        this.dataFPEdit.AllowZeroPassThrough = true;
                        break;
                    case MachineStepParameterType.Quality:
                        // The enum value is used directly as the index, which relies on the item
                        // order from InitializeUI. If the index changes while the selection
                        // handler is attached, that handler writes the same quality back and
                        // raises QualityChanged.
                        this.qualityComboBox.SelectedIndex = ((int)(this.operation.Quality));
                        this.qualityComboBox.Enabled = (controlReadOnlyState == false);
                        break;
                    case MachineStepParameterType.Radius:
                        this.dataFPEdit.InitData(this.operation.Radius, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.RadiusFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.RadiusBendingAngle:
                        this.dataFPEdit.InitData(this.operation.BendingAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, controlReadOnlyState);
                        break;
                    case MachineStepParameterType.ShearTimer:
                        this.dataFPEdit.InitData(this.operation.ForwardTimerPercentage, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ConvertToFloatingPointFormat(DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.PercentageFormat), controlReadOnlyState);
                        break;
                }
            }
        }
        /// <summary>
        /// Adjusts the layout, description and icon for parameterType, then loads the data. Batch
        /// stop and quality take the edit box's place in the middle row of
        /// editControlTableLayoutPanel, where the two 50% rows around it keep it vertically
        /// centred. Quality and steps drop the icon, and steps puts stepLabel in the third column
        /// of the outer table.
        /// </summary>
        private void InitializeControl()
        {
            switch (this.parameterType)
            {
                case MachineStepParameterType.BackgaugePosition:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BackgaugePosition;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "BackgaugePosition_48");
                    break;
                case MachineStepParameterType.BendingAngle:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BendingAngle;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "BendAngle_48");
                    break;
                case MachineStepParameterType.ClampOpenPosition:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ClampOpenPosition;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "ClampOpenPosition_48");
                    break;
                case MachineStepParameterType.ClampClosePosition:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ClampClosedPosition;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "ClampClosePosition_48");
                    break;
                case MachineStepParameterType.Pressure:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Pressure;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "Pressure_48");
                    break;
                case MachineStepParameterType.OverbendAngle:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.OverbendAngle;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "OverbendAngle_48");
                    break;
                case MachineStepParameterType.BatchStop:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BatchStop;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "BatchStop_48");
                    this.editControlTableLayoutPanel.Controls.Remove(this.dataFPEdit);
                    this.editControlTableLayoutPanel.Controls.Add(this.batchStopPictureBox, 0, 1);
                    break;
                case MachineStepParameterType.Radius:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Radius;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "Outline_Radius_48");
                    break;
                case MachineStepParameterType.Arc:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Arc;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "OutlineArcAngle_48");
                    break;
                case MachineStepParameterType.Quality:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.RadiusQuality;
                    this.tableLayoutPanel.Controls.Remove(this.activityPictureBox);
                    this.editControlTableLayoutPanel.Controls.Remove(this.dataFPEdit);
                    this.editControlTableLayoutPanel.Controls.Add(this.qualityComboBox, 0, 1);
                    break;
                case MachineStepParameterType.NumberOfSteps:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.NumberOfRadiusSteps;
                    this.tableLayoutPanel.Controls.Remove(this.activityPictureBox);
                    this.tableLayoutPanel.Controls.Add(this.stepLabel, 2, 0);
                    break;
                case MachineStepParameterType.ShearTimer:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ShearTimer;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "ShearTimer_48");
                    break;
                case MachineStepParameterType.BlankWidth:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BlankWidth;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "BlankWidth_48");
                    break;
                case MachineStepParameterType.BendClampClosePosition:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ClampClosedPosition;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "ClampClosePosition_48");
                    break;
                case MachineStepParameterType.RadiusBendingAngle:
                    this.description = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BendingAngle;
                    this.activityPictureBox.Image = EvraTra.Common.ImageFactory.GetImage(global::EvraTra.Common.ImageFactory.ImageLibrary.Sequencer16, global::EvraTra.Common.ImageFactory.ImageCategory.ManualMode, "BendAngle_48");
                    break;
            }
            this.LoadDataAndSetState();
        }
        /// <summary>
        /// Disposal requested from a thread other than the UI thread is re-posted with BeginInvoke
        /// and returns at once, so there the control is disposed only later, not before this call
        /// returns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate method = new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate(this.Dispose);
                this.BeginInvoke(method, new object[] {
                            disposing});
                return;
            }
            // The isDisposed check makes CleanupControls run once. Owned components are disposed
            // only on an explicit Dispose, not from the finalizer.
            if ((this.isDisposed == false))
            {
                this.CleanupControls();
                if ((disposing && (this.components != null)))
                {
                    this.components.Dispose();
                }
            }
            this.isDisposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the base layout: a three-column table holds the icon and a nested one-column,
        /// three-row table whose middle row holds the edit box. The control height is fixed at 54
        /// because the minimum and maximum sizes share that height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.activityPictureBox = new System.Windows.Forms.PictureBox();
            this.editControlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).BeginInit();
            this.editControlTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.activityPictureBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.editControlTableLayoutPanel, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(198, 54);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // activityPictureBox
            // 
            this.activityPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.activityPictureBox.Location = new System.Drawing.Point(3, 3);
            this.activityPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.activityPictureBox.Name = "activityPictureBox";
            this.activityPictureBox.Size = new System.Drawing.Size(48, 48);
            this.activityPictureBox.TabIndex = 0;
            this.activityPictureBox.TabStop = false;
            // 
            // editControlTableLayoutPanel
            // 
            this.editControlTableLayoutPanel.ColumnCount = 1;
            this.editControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editControlTableLayoutPanel.Controls.Add(this.dataFPEdit, 0, 1);
            this.editControlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editControlTableLayoutPanel.Location = new System.Drawing.Point(56, 3);
            this.editControlTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.editControlTableLayoutPanel.Name = "editControlTableLayoutPanel";
            this.editControlTableLayoutPanel.RowCount = 3;
            this.editControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.editControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.editControlTableLayoutPanel.Size = new System.Drawing.Size(139, 48);
            this.editControlTableLayoutPanel.TabIndex = 1;
            // 
            // dataFPEdit
            // 
            this.dataFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataFPEdit.InitialValue = 0F;
            this.dataFPEdit.Location = new System.Drawing.Point(0, 11);
            this.dataFPEdit.LowerLimit = float.NegativeInfinity;
            this.dataFPEdit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.dataFPEdit.MaximumSize = new System.Drawing.Size(0, 26);
            this.dataFPEdit.MinimumSize = new System.Drawing.Size(25, 26);
            this.dataFPEdit.Name = "dataFPEdit";
            this.dataFPEdit.Size = new System.Drawing.Size(139, 26);
            this.dataFPEdit.TabIndex = 10;
            this.dataFPEdit.UpperLimit = float.PositiveInfinity;
            // 
            // UCNonGraphicalOperationParameter
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(500, 54);
            this.MinimumSize = new System.Drawing.Size(100, 54);
            this.Name = "UCNonGraphicalOperationParameter";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(204, 54);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).EndInit();
            this.editControlTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
