/*
 * A WinForms control that edits one shear machine step as a single row of six parameter editors:
 * blank width, shear timer, pressure, clamp open position, backgauge position and batch stop. The
 * constructor builds the layout and drops the pressure column on machines that are not hydraulic
 * with pressure. The editors' handlers are attached only when the control loads. Each editor's
 * Enter and Leave events set a focus flag, and those flags decide where AdvanceOrRetreat moves
 * next and which editor ForceControlValidation checks. Editing the blank width recomputes the
 * operation's backgauge position and shows the result in the read-only backgauge editor.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    using DRADEREX.Pathfinder.Business.Managers;
    using DRADEREX.Pathfinder.Data;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ViewPresenter.Resources;

    /// <summary>
    /// Supplies the shear-specific editors, navigation order and validation to the
    /// NonGraphicalOperationContainer base, which calls the overridden hooks and holds the shared
    /// operation and isInAutomaticMode fields.
    /// </summary>
    internal class NonGraphicalShearOperation : NonGraphicalOperationContainer
    {
        /// <summary>
        /// Cached once at construction from MachineManager. AdvanceOrRetreat uses it to skip the
        /// pressure editor, which InitializeUI removes under the same condition.
        /// </summary>
        private bool hasPressure;
        /// <summary>
        /// Each flag is true between its editor's Enter and Leave events. AdvanceOrRetreat and
        /// ForceControlValidation test the flags in a fixed order and act on the first one that is
        /// set.
        /// </summary>
        private bool isBlankWidthFocused;
        private bool isShearTimerFocused;
        private bool isPressureFocused;
        private bool isClampOpenFocused;
        private bool isBackgaugePositionFocused;
        private bool isBatchStopFocused;
        /// <summary>
        /// Makes the cleanup in Dispose run at most once.
        /// </summary>
        private bool isDisposed;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private NonGraphicalOperationParameter backgaugePosition;
        private NonGraphicalOperationParameter pressure;
        private NonGraphicalOperationParameter shearTimer;
        private NonGraphicalOperationParameter clampOpenPosition;
        private NonGraphicalOperationParameter blankWidth;
        private NonGraphicalOperationParameter batchStop;

        public NonGraphicalShearOperation()
        {
            // InitializeComponent must run first, because InitializeUI configures the editors and
            // table columns that it creates.
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();
            // Handlers are registered in the Load handler rather than here, so UnregisterUIEvents
            // is only a true inverse after the control has loaded.
            this.Load += new EventHandler(this.NonGraphicalShearOperation_Load);
        }

        private void InitializeInstanceVariables()
        {
            this.hasPressure = MachineManager.Instance.IsHydraulicWithPressure;

            this.isBlankWidthFocused = false;
            this.isShearTimerFocused = false;
            this.isPressureFocused = false;
            this.isClampOpenFocused = false;
            this.isBackgaugePositionFocused = false;
            this.isBatchStopFocused = false;
        }

        private void InitializeUI()
        {
            // Gives each editor the step parameter it represents. This is the parameterType value
            // passed back through ValueChanged.
            this.blankWidth.ParameterType = MachineStepParameterType.BlankWidth;
            this.shearTimer.ParameterType = MachineStepParameterType.ShearTimer;
            this.pressure.ParameterType = MachineStepParameterType.Pressure;
            this.clampOpenPosition.ParameterType = MachineStepParameterType.ClampOpenPosition;
            this.backgaugePosition.ParameterType = MachineStepParameterType.BackgaugePosition;
            this.batchStop.ParameterType = MachineStepParameterType.BatchStop;

            // On machines that are not hydraulic with pressure, the pressure editor is removed and
            // column 2 (160 px) is collapsed to zero. The control shrinks by the same 160 px, from
            // 1130 to 970.
            if (!MachineManager.Instance.IsHydraulicWithPressure)
            {
                this.tableLayoutPanel.Controls.Remove(this.pressure);
                this.tableLayoutPanel.ColumnStyles[2].Width = 0f;
                Width -= 160;
            }

            // The backgauge value is derived from the blank width in OnBlankWidthValueChanged, so
            // it is shown but cannot be edited.
            this.backgaugePosition.IsReadOnly = true;
        }

        /// <summary>
        /// Called once from the Load handler. Every subscription here has a matching removal in
        /// UnregisterUIEvents, and the two must be kept in step when editors are added or removed.
        /// </summary>
        private void RegisterUIEvents()
        {
            // Clicks on empty table space, outside any editor, go to the base class's
            // OnControlClicked.
            this.tableLayoutPanel.Click += new EventHandler(OnControlClicked);

            this.blankWidth.Enter += new EventHandler(blankWidth_Enter);
            this.blankWidth.Leave += new EventHandler(blankWidth_Leave);

            this.shearTimer.Enter += new EventHandler(shearTimer_Enter);
            this.shearTimer.Leave += new EventHandler(shearTimer_Leave);

            this.pressure.Enter += new EventHandler(pressure_Enter);
            this.pressure.Leave += new EventHandler(pressure_Leave);

            this.clampOpenPosition.Enter += new EventHandler(clampOpenPosition_Enter);
            this.clampOpenPosition.Leave += new EventHandler(clampOpenPosition_Leave);

            this.backgaugePosition.Enter += new EventHandler(backgaugePosition_Enter);
            this.backgaugePosition.Leave += new EventHandler(backgaugePosition_Leave);

            this.batchStop.Enter += new EventHandler(batchStop_Enter);
            this.batchStop.Leave += new EventHandler(batchStop_Leave);


            // All six editors share the same click handler. SenderIsFirstParameter lets the base
            // class tell the blank width editor apart from the others.
            this.blankWidth.ControlClicked += new EventHandler(OnParameterClicked);
            this.shearTimer.ControlClicked += new EventHandler(OnParameterClicked);
            this.pressure.ControlClicked += new EventHandler(OnParameterClicked);
            this.clampOpenPosition.ControlClicked += new EventHandler(OnParameterClicked);
            this.backgaugePosition.ControlClicked += new EventHandler(OnParameterClicked);
            this.batchStop.ControlClicked += new EventHandler(OnParameterClicked);
            // Only the batch stop editor's status change is forwarded to the container.
            this.batchStop.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);
            // Only the blank width editor's value changes are handled, because the backgauge
            // position is computed from it.
            this.blankWidth.ValueChanged += new ParameterValueDelegate(OnBlankWidthValueChanged);
        }

        private void InitializeOnLoad()
        {

        }

        private void TranslateUIText()
        {

        }

        /// <summary>
        /// The finalizer passes false, so CleanupControls and the components container are skipped
        /// and only the base disposal runs.
        /// </summary>
        ~NonGraphicalShearOperation()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Calls the base cleanup, hides the control, unhooks this control's handlers and then
        /// disposes each editor that raised them.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            UnregisterUIEvents();

            this.blankWidth.Dispose();
            this.shearTimer.Dispose();
            this.pressure.Dispose();
            this.clampOpenPosition.Dispose();
            this.backgaugePosition.Dispose();
            this.batchStop.Dispose();
        }

        protected override void UnregisterUIEvents()
        {
            // Removing a freshly created delegate works because delegates are equal when their
            // target and method match.
            this.tableLayoutPanel.Click -= new EventHandler(OnControlClicked);

            this.blankWidth.Enter -= new EventHandler(blankWidth_Enter);
            this.blankWidth.Leave -= new EventHandler(blankWidth_Leave);

            this.shearTimer.Enter -= new EventHandler(shearTimer_Enter);
            this.shearTimer.Leave -= new EventHandler(shearTimer_Leave);

            this.pressure.Enter -= new EventHandler(pressure_Enter);
            this.pressure.Leave -= new EventHandler(pressure_Leave);

            this.clampOpenPosition.Enter -= new EventHandler(clampOpenPosition_Enter);
            this.clampOpenPosition.Leave -= new EventHandler(clampOpenPosition_Leave);

            this.backgaugePosition.Enter -= new EventHandler(backgaugePosition_Enter);
            this.backgaugePosition.Leave -= new EventHandler(backgaugePosition_Leave);

            this.batchStop.Enter -= new EventHandler(batchStop_Enter);
            this.batchStop.Leave -= new EventHandler(batchStop_Leave);


            this.blankWidth.ControlClicked -= new EventHandler(OnParameterClicked);
            this.shearTimer.ControlClicked -= new EventHandler(OnParameterClicked);
            this.pressure.ControlClicked -= new EventHandler(OnParameterClicked);
            this.clampOpenPosition.ControlClicked -= new EventHandler(OnParameterClicked);
            this.backgaugePosition.ControlClicked -= new EventHandler(OnParameterClicked);
            this.batchStop.ControlClicked -= new EventHandler(OnParameterClicked);
            this.batchStop.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);
            this.blankWidth.ValueChanged -= new ParameterValueDelegate(OnBlankWidthValueChanged);
        }

        /// <summary>
        /// Focus starts on the blank width editor, the first column and the start of the
        /// AdvanceOrRetreat sequence.
        /// </summary>
        public override void SetFocus()
        {
            blankWidth.Focus();
        }

        void NonGraphicalShearOperation_Load(object sender, EventArgs e)
        {
            // Events are wired before the other load steps run, so handlers are active for
            // anything those steps change.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        void OnBlankWidthValueChanged(MachineStepParameterType parameterType, float newValue)
        {
            // Maps the new blank width to a backgauge position through the collection manager's
            // parameters and stores it on the operation. The editor then shows the operation's
            // CombinedBackgaugePosition, a separate property, rather than the raw computed value.
            float backgaugePosition = CollectionManager.Instance.Parameters.GetShearOffsetBlankWidthBackgaugePosition(newValue);
            this.operation.BackgaugePosition = backgaugePosition;
            this.backgaugePosition.Value = this.operation.CombinedBackgaugePosition;
        }

        /// <summary>
        /// This Enter/Leave pair and the ones below only maintain the focus flags that drive
        /// navigation and validation.
        /// </summary>
        void blankWidth_Enter(object sender, EventArgs e)
        {
            this.isBlankWidthFocused = true;
        }

        void blankWidth_Leave(object sender, EventArgs e)
        {
            this.isBlankWidthFocused = false;
        }

        void shearTimer_Enter(object sender, EventArgs e)
        {
            this.isShearTimerFocused = true;
        }

        void shearTimer_Leave(object sender, EventArgs e)
        {
            this.isShearTimerFocused = false;
        }

        void pressure_Enter(object sender, EventArgs e)
        {
            this.isPressureFocused = true;
        }

        void pressure_Leave(object sender, EventArgs e)
        {
            this.isPressureFocused = false;
        }

        void clampOpenPosition_Enter(object sender, EventArgs e)
        {
            this.isClampOpenFocused = true;
        }

        void clampOpenPosition_Leave(object sender, EventArgs e)
        {
            this.isClampOpenFocused = false;
        }

        void backgaugePosition_Enter(object sender, EventArgs e)
        {
            this.isBackgaugePositionFocused = true;
        }

        void backgaugePosition_Leave(object sender, EventArgs e)
        {
            this.isBackgaugePositionFocused = false;
        }

        void batchStop_Enter(object sender, EventArgs e)
        {
            this.isBatchStopFocused = true;
        }

        void batchStop_Leave(object sender, EventArgs e)
        {
            this.isBatchStopFocused = false;
        }

        /// <summary>
        /// Status text for the base class to display for this operation type.
        /// </summary>
        protected override string OperationStatus
        {
            get { return FormResource.OperationShearStatus; }
        }

        /// <summary>
        /// In manual mode, this attaches the click, status and value handlers; in automatic mode,
        /// it detaches them. Enter and Leave handlers stay attached either way, so the focus flags
        /// keep updating.
        /// </summary>
        protected override void ToggleEventSubscriptions()
        {
            if (!this.isInAutomaticMode)
            {
                this.tableLayoutPanel.Click += new EventHandler(OnControlClicked);
                this.blankWidth.ControlClicked += new EventHandler(OnParameterClicked);
                this.shearTimer.ControlClicked += new EventHandler(OnParameterClicked);
                this.pressure.ControlClicked += new EventHandler(OnParameterClicked);
                this.clampOpenPosition.ControlClicked += new EventHandler(OnParameterClicked);
                this.backgaugePosition.ControlClicked += new EventHandler(OnParameterClicked);
                this.batchStop.ControlClicked += new EventHandler(OnParameterClicked);
                this.batchStop.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);
                this.blankWidth.ValueChanged += new ParameterValueDelegate(OnBlankWidthValueChanged);
            }
            else
            {
                this.tableLayoutPanel.Click -= new EventHandler(OnControlClicked);
                this.blankWidth.ControlClicked -= new EventHandler(OnParameterClicked);
                this.shearTimer.ControlClicked -= new EventHandler(OnParameterClicked);
                this.pressure.ControlClicked -= new EventHandler(OnParameterClicked);
                this.clampOpenPosition.ControlClicked -= new EventHandler(OnParameterClicked);
                this.backgaugePosition.ControlClicked -= new EventHandler(OnParameterClicked);
                this.batchStop.ControlClicked -= new EventHandler(OnParameterClicked);
                this.batchStop.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);
                this.blankWidth.ValueChanged -= new ParameterValueDelegate(OnBlankWidthValueChanged);
            }
        }

        /// <summary>
        /// Pushes the container's current mode into every editor, pressure included even when its
        /// column has been removed.
        /// </summary>
        protected override void DistributeAutoModeStatusToParameters()
        {
            this.blankWidth.IsInAutomaticMode = this.isInAutomaticMode;
            this.shearTimer.IsInAutomaticMode = this.isInAutomaticMode;
            this.pressure.IsInAutomaticMode = this.isInAutomaticMode;
            this.clampOpenPosition.IsInAutomaticMode = this.isInAutomaticMode;
            this.backgaugePosition.IsInAutomaticMode = this.isInAutomaticMode;
            this.batchStop.IsInAutomaticMode = this.isInAutomaticMode;
        }

        /// <summary>
        /// Hands the container's current operation to all six editors, so each editor reads and
        /// writes the same step.
        /// </summary>
        protected override void DistributeOperationToParameters()
        {
            this.blankWidth.Operation = this.operation;
            this.shearTimer.Operation = this.operation;
            this.pressure.Operation = this.operation;
            this.clampOpenPosition.Operation = this.operation;
            this.backgaugePosition.Operation = this.operation;
            this.batchStop.Operation = this.operation;
        }

        /// <summary>
        /// Blank width is the first editor in the row.
        /// </summary>
        protected override bool SenderIsFirstParameter(object sender)
        {
            return (sender == this.blankWidth);
        }

        /// <summary>
        /// Forward order is blank width, shear timer, pressure (only when hasPressure), clamp open,
        /// batch stop, then Fire_Advance. The read-only backgauge editor is skipped, and from it,
        /// advance goes to batch stop. Backward order is batch stop, clamp open, pressure or shear
        /// timer, blank width, then Fire_Retreat. Because flags are checked top to bottom, the
        /// first set flag wins.
        /// </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                // Batch stop is the last editor, so advancing from it leaves this operation.
                if (this.isBatchStopFocused)
                {
                    Fire_Advance();
                    return;
                }

                else if (this.isBackgaugePositionFocused)
                {
                    this.batchStop.SelectParameter();
                    return;
                }

                else if (this.isClampOpenFocused)
                {
                    this.batchStop.SelectParameter();
                    return;
                }

                else if (this.isPressureFocused)
                {
                    this.clampOpenPosition.SelectParameter();
                    return;
                }

                else if (this.isShearTimerFocused)
                {
                    if (hasPressure)
                    {
                        this.pressure.SelectParameter();
                        return;
                    }
                    else
                    {
                        this.clampOpenPosition.SelectParameter();
                        return;
                    }
                }

                else
                {
                    // Reached when blank width is focused or when no flag is set.
                    this.shearTimer.SelectParameter();
                    return;
                }
            }
            else
            {
                if (this.isBlankWidthFocused)
                {
                    // Blank width is the first editor, so retreating from it leaves this
                    // operation.
                    Fire_Retreat();
                    return;
                }

                else if (this.isShearTimerFocused)
                {
                    this.blankWidth.SelectParameter();
                    return;
                }

                else if (this.isPressureFocused)
                {
                    this.shearTimer.SelectParameter();
                    return;
                }

                else if (this.isClampOpenFocused)
                {
                    // Mirrors the forward rule and skips the absent pressure editor.
                    if (hasPressure)
                    {
                        this.pressure.SelectParameter();
                        return;
                    }
                    else
                    {
                        this.shearTimer.SelectParameter();
                        return;
                    }
                }

                else if (this.isBackgaugePositionFocused)
                {
                    // From the backgauge editor, retreat goes to clamp open, the same target as
                    // retreating from batch stop.
                    this.clampOpenPosition.SelectParameter();
                    return;
                }

                else
                {
                    // Reached when batch stop is focused or when no flag is set.
                    this.clampOpenPosition.SelectParameter();
                    return;
                }
            }
        }

        /// <summary>
        /// Forces verification of the editor that currently has focus and returns its result. When
        /// no flag is set, it falls through to the batch stop editor.
        /// </summary>
        protected override bool ForceControlValidation()
        {
            if (this.isBlankWidthFocused)
            {
                return blankWidth.ForceVerify();
            }

            else if (this.isShearTimerFocused)
            {
                return shearTimer.ForceVerify();
            }

            else if (this.isPressureFocused)
            {
                return pressure.ForceVerify();
            }

            else if (this.isClampOpenFocused)
            {
                return clampOpenPosition.ForceVerify();
            }

            else if (this.isBackgaugePositionFocused)
            {
                return backgaugePosition.ForceVerify();
            }

            else
            {
                return batchStop.ForceVerify();
            }
        }

        /// <summary>
        /// When called from a thread other than the UI thread, the call is re-queued on the UI
        /// thread with BeginInvoke. This returns before any disposal has happened.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
            }

            else
            {
                if (!isDisposed)
                {
                    // Editors and components are released only on an explicit Dispose, not from
                    // the finalizer.
                    if (disposing)
                        CleanupControls();

                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }

                // Set on both the disposing and finalizer paths. base.Dispose still runs on every
                // UI-thread call, including repeated ones.
                isDisposed = true;

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds a single-row table with six fixed-width columns: blank width 200, shear timer
        /// 190, pressure 160, clamp open 190, backgauge 190 and batch stop 200. These sum to the
        /// control's 1130 px width, and tab indices follow the column order. The backgauge editor
        /// has TabStop off.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.batchStop = new NonGraphicalOperationParameter();
            this.clampOpenPosition = new NonGraphicalOperationParameter();
            this.blankWidth = new NonGraphicalOperationParameter();
            this.pressure = new NonGraphicalOperationParameter();
            this.shearTimer = new NonGraphicalOperationParameter();
            this.backgaugePosition = new NonGraphicalOperationParameter();
            this.tableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            this.tableLayoutPanel.Controls.Add(this.batchStop, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.clampOpenPosition, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.blankWidth, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pressure, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.shearTimer, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.backgaugePosition, 4, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Size = new Size(1130, 54);
            this.tableLayoutPanel.TabIndex = 0;
            this.batchStop.BackColor = Color.Transparent;
            this.batchStop.Dock = DockStyle.Fill;
            this.batchStop.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.batchStop.Location = new Point(930, 0);
            this.batchStop.Margin = new Padding(0);
            this.batchStop.MaximumSize = new Size(500, 54);
            this.batchStop.MinimumSize = new Size(100, 54);
            this.batchStop.Name = "batchStop";
            this.batchStop.Padding = new Padding(3, 0, 3, 0);
            this.batchStop.Size = new Size(200, 54);
            this.batchStop.TabIndex = 6;
            this.clampOpenPosition.BackColor = Color.Transparent;
            this.clampOpenPosition.Dock = DockStyle.Fill;
            this.clampOpenPosition.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.clampOpenPosition.Location = new Point(550, 0);
            this.clampOpenPosition.Margin = new Padding(0);
            this.clampOpenPosition.MaximumSize = new Size(500, 54);
            this.clampOpenPosition.MinimumSize = new Size(100, 54);
            this.clampOpenPosition.Name = "clampOpenPosition";
            this.clampOpenPosition.Padding = new Padding(3, 0, 3, 0);
            this.clampOpenPosition.Size = new Size(190, 54);
            this.clampOpenPosition.TabIndex = 3;
            this.blankWidth.BackColor = Color.Transparent;
            this.blankWidth.Dock = DockStyle.Fill;
            this.blankWidth.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.blankWidth.Location = new Point(0, 0);
            this.blankWidth.Margin = new Padding(0);
            this.blankWidth.MaximumSize = new Size(500, 54);
            this.blankWidth.MinimumSize = new Size(100, 54);
            this.blankWidth.Name = "blankWidth";
            this.blankWidth.Padding = new Padding(3, 0, 3, 0);
            this.blankWidth.Size = new Size(200, 54);
            this.blankWidth.TabIndex = 0;
            this.pressure.BackColor = Color.Transparent;
            this.pressure.Dock = DockStyle.Fill;
            this.pressure.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.pressure.Location = new Point(390, 0);
            this.pressure.Margin = new Padding(0);
            this.pressure.MaximumSize = new Size(500, 54);
            this.pressure.MinimumSize = new Size(100, 54);
            this.pressure.Name = "pressure";
            this.pressure.Padding = new Padding(3, 0, 3, 0);
            this.pressure.Size = new Size(160, 54);
            this.pressure.TabIndex = 2;
            this.shearTimer.BackColor = Color.Transparent;
            this.shearTimer.Dock = DockStyle.Fill;
            this.shearTimer.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.shearTimer.Location = new Point(200, 0);
            this.shearTimer.Margin = new Padding(0);
            this.shearTimer.MaximumSize = new Size(500, 54);
            this.shearTimer.MinimumSize = new Size(100, 54);
            this.shearTimer.Name = "shearTimer";
            this.shearTimer.Padding = new Padding(3, 0, 3, 0);
            this.shearTimer.Size = new Size(190, 54);
            this.shearTimer.TabIndex = 1;
            this.backgaugePosition.BackColor = Color.Transparent;
            this.backgaugePosition.Dock = DockStyle.Fill;
            this.backgaugePosition.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.backgaugePosition.Location = new Point(740, 0);
            this.backgaugePosition.Margin = new Padding(0);
            this.backgaugePosition.MaximumSize = new Size(500, 54);
            this.backgaugePosition.MinimumSize = new Size(100, 54);
            this.backgaugePosition.Name = "backgaugePosition";
            this.backgaugePosition.Padding = new Padding(3, 0, 3, 0);
            this.backgaugePosition.Size = new Size(190, 54);
            this.backgaugePosition.TabIndex = 4;
            this.backgaugePosition.TabStop = false;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.tableLayoutPanel);
            base.Margin = new Padding(0, 3, 0, 5);
            base.Name = "UCNonGraphicalShearOperation";
            base.Size = new Size(1130, 54);
            this.tableLayoutPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
