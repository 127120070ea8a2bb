/*
 * Shows one normal bend step as a single row of seven parameter editors: backgauge position,
 * bending angle, pressure, clamp open position, overbend angle, clamp closed position and batch
 * stop. Construction builds the layout, gives each editor its parameter type, and removes the
 * pressure column when the machine reports no pressure. Event hookup waits until Load. Each
 * editor's Enter and Leave set a focus flag, and keyboard navigation and forced validation read
 * those flags to pick the next editor or the one to verify. The overrides pass the current
 * operation and automatic-mode state to all editors, and Dispose moves itself onto the UI thread
 * when needed.
 */
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using System;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{    
    internal partial class NonGraphicalNormalBendOperation : NonGraphicalOperationContainer
    {
        #region Instance Variables
    
        /// <summary>
        /// Read once, at construction. It decides whether the pressure column is shown and whether
        /// navigation steps through pressure or skips over it.
        /// </summary>
        private bool hasPressure;
        /// <summary>
        /// Each flag is set true by its editor's Enter and false by its Leave. AdvanceOrRetreat and
        /// ForceControlValidation test the flags in a fixed order, so if more than one were true,
        /// the first one tested would win.
        /// </summary>
        private bool isBackgaugePositionFocused, isBendAngleFocused, isPressureFocused, isClampOpenFocused, isOverbendFocused, isClampClosedFocused, isBatchStopFocused;
        /// <summary>
        /// Set by Dispose so that CleanupControls and components.Dispose run at most once.
        /// </summary>
        private bool isDisposed;
        #endregion

        #region Constructor
        public NonGraphicalNormalBendOperation()
        {
            // InitializeComponent must come first, because InitializeUI uses the designer
            // controls. InitializeInstanceVariables must run before InitializeUI, because it sets
            // hasPressure, which InitializeUI reads.
            InitializeComponent();
            InitializeInstanceVariables();

            InitializeUI();

            // Handlers are not attached here. They are attached in the Load handler, once the
            // control is loaded.
            Load += new EventHandler(NonGraphicalNormalBendOperation_Load);
        }

        private void InitializeInstanceVariables()
        {
            // Comes from the machine singleton, so the value depends on the machine configuration
            // active when the control is constructed.
            hasPressure = MachineManager.Instance.IsHydraulicWithPressure;

            isBackgaugePositionFocused = false;
            isBendAngleFocused = false;
            isPressureFocused = false;
            isClampOpenFocused = false;
            isOverbendFocused = false;
            isClampClosedFocused = false;
            isBatchStopFocused = false;
        }
        private void InitializeUI()
        {
            // Tells each editor which machine step parameter it edits. This type drives what the
            // editor shows and checks.
            backgaugePosition.ParameterType = MachineStepParameterType.BackgaugePosition;
            bendingAngle.ParameterType = MachineStepParameterType.BendingAngle;
	        pressure.ParameterType = MachineStepParameterType.Pressure;
            clampOpenPosition.ParameterType = MachineStepParameterType.ClampOpenPosition;
            overbendAngle.ParameterType = MachineStepParameterType.OverbendAngle;
            clampClosedPosition.ParameterType = MachineStepParameterType.BendClampClosePosition;
            batchStop.ParameterType = MachineStepParameterType.BatchStop;

            // Without pressure, the editor is taken out of the table and column 2 (160 px in the
            // designer) is collapsed. The control also shrinks by the same 160 px, so 1280 becomes
            // 1120. The pressure field still exists, and the other methods keep setting and
            // subscribing it.
            if (!hasPressure)
            {
                tableLayoutPanel.Controls.Remove(pressure);
                tableLayoutPanel.ColumnStyles[2].Width = 0.0f;
                Width -= 160;
            }
        }

        /// <summary>
        /// Called from the Load handler. Enter and Leave feed the focus flags. LimitsExceeded is
        /// hooked on six editors, with none for batch stop. The click and status handlers are the
        /// same ones that ToggleEventSubscriptions adds and removes.
        /// </summary>
        private void RegisterUIEvents()
        {
            tableLayoutPanel.Click += new EventHandler(OnControlClicked);
            backgaugePosition.Enter += new EventHandler(backgaugePosition_Enter);
            backgaugePosition.Leave += new EventHandler(backgaugePosition_Leave);
            bendingAngle.Enter += new EventHandler(bendingAngle_Enter);
            bendingAngle.Leave += new EventHandler(bendingAngle_Leave);
            pressure.Enter += new EventHandler(pressure_Enter);
            pressure.Leave += new EventHandler(pressure_Leave);
            clampOpenPosition.Enter += new EventHandler(clampOpenPosition_Enter);
            clampOpenPosition.Leave += new EventHandler(clampOpenPosition_Leave);
            overbendAngle.Enter += new EventHandler(overbendAngle_Enter);
            overbendAngle.Leave += new EventHandler(overbendAngle_Leave);
            clampClosedPosition.Enter += new EventHandler(clampClosedPosition_Enter);
            clampClosedPosition.Leave += new EventHandler(clampClosedPosition_Leave);
            batchStop.Enter += new EventHandler(batchStop_Enter);
            batchStop.Leave += new EventHandler(batchStop_Leave);

            backgaugePosition.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            bendingAngle.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            pressure.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            clampOpenPosition.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            overbendAngle.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            clampClosedPosition.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);

            backgaugePosition.ControlClicked += new EventHandler(OnParameterClicked);
            bendingAngle.ControlClicked += new EventHandler(OnParameterClicked);
            pressure.ControlClicked += new EventHandler(OnParameterClicked);
            clampOpenPosition.ControlClicked += new EventHandler(OnParameterClicked);
            overbendAngle.ControlClicked += new EventHandler(OnParameterClicked);
            clampClosedPosition.ControlClicked += new EventHandler(OnParameterClicked);
            batchStop.ControlClicked += new EventHandler(OnParameterClicked);
            batchStop.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);
        }

        /// <summary>
        /// Empty hooks, called after RegisterUIEvents during Load.
        /// </summary>
        private void InitializeOnLoad()
        {}

        private void TranslateUIText()
        {
        }
        #endregion

        #region Destructor
        /// <summary>
        /// The finalizer passes false, so neither CleanupControls nor components.Dispose runs on
        /// this path.
        /// </summary>
        ~NonGraphicalNormalBendOperation()
        {
            Dispose(false);
        }
        #endregion

        #region Event Subscription

        /// <summary>
        /// Runs only from Dispose(true). It hides the control, detaches every handler, and then
        /// disposes each of the seven editors.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

	        Visible = false;

            UnregisterUIEvents();

            backgaugePosition.Dispose();
            bendingAngle.Dispose();
            pressure.Dispose();
            clampOpenPosition.Dispose();
            overbendAngle.Dispose();
            clampClosedPosition.Dispose();
            batchStop.Dispose();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method. Removing a handler that is not attached has no effect.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            tableLayoutPanel.Click -= new EventHandler(OnControlClicked);
            backgaugePosition.Enter -= new EventHandler(backgaugePosition_Enter);
            backgaugePosition.Leave -= new EventHandler(backgaugePosition_Leave);
            bendingAngle.Enter -= new EventHandler(bendingAngle_Enter);
            bendingAngle.Leave -= new EventHandler(bendingAngle_Leave);
            pressure.Enter -= new EventHandler(pressure_Enter);
            pressure.Leave -= new EventHandler(pressure_Leave);
            clampOpenPosition.Enter -= new EventHandler(clampOpenPosition_Enter);
            clampOpenPosition.Leave -= new EventHandler(clampOpenPosition_Leave);
            overbendAngle.Enter -= new EventHandler(overbendAngle_Enter);
            overbendAngle.Leave -= new EventHandler(overbendAngle_Leave);
            clampClosedPosition.Enter -= new EventHandler(clampClosedPosition_Enter);
            clampClosedPosition.Leave -= new EventHandler(clampClosedPosition_Leave);
            batchStop.Enter -= new EventHandler(batchStop_Enter);
            batchStop.Leave -= new EventHandler(batchStop_Leave);

            backgaugePosition.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            bendingAngle.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            pressure.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            clampOpenPosition.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            overbendAngle.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            clampClosedPosition.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);

            backgaugePosition.ControlClicked -= new EventHandler(OnParameterClicked);
            bendingAngle.ControlClicked -= new EventHandler(OnParameterClicked);
            pressure.ControlClicked -= new EventHandler(OnParameterClicked);
            clampOpenPosition.ControlClicked -= new EventHandler(OnParameterClicked);
            overbendAngle.ControlClicked -= new EventHandler(OnParameterClicked);
            clampClosedPosition.ControlClicked -= new EventHandler(OnParameterClicked);
            batchStop.ControlClicked -= new EventHandler(OnParameterClicked);
            batchStop.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);
        }
        #endregion

		#region Event Handlers
        /// <summary>
        /// Subscribes the handlers first, then runs the two hook methods.
        /// </summary>
        void NonGraphicalNormalBendOperation_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

		/// <summary>
		/// The Enter/Leave pairs below only keep the focus flags current. They have no other side
		/// effects.
		/// </summary>
		private void backgaugePosition_Enter(object sender, EventArgs e)
		{
			isBackgaugePositionFocused = true;
		}

		private void backgaugePosition_Leave(object sender, EventArgs e)
		{
			isBackgaugePositionFocused = false;
		}

		private void bendingAngle_Enter(object sender, EventArgs e)
		{
			isBendAngleFocused = true;
		}

		private void bendingAngle_Leave(object sender, EventArgs e)
		{
			isBendAngleFocused  = false;
		}

		private void pressure_Enter(object sender, EventArgs e)
		{
			isPressureFocused = true;
		}

		private void pressure_Leave(object sender, EventArgs e)
		{
			isPressureFocused  = false;
		}

		private void clampOpenPosition_Enter(object sender, EventArgs e)
		{
			isClampOpenFocused = true;
		}

		private void clampOpenPosition_Leave(object sender, EventArgs e)
		{
			isClampOpenFocused  = false;
		}

		private void overbendAngle_Enter(object sender, EventArgs e)
		{
			isOverbendFocused = true;
		}

		private void overbendAngle_Leave(object sender, EventArgs e)
		{
			isOverbendFocused  = false;
		}

		private void clampClosedPosition_Enter(object sender, EventArgs e)
		{
			isClampClosedFocused = true;
		}

		private void clampClosedPosition_Leave(object sender, EventArgs e)
		{
			isClampClosedFocused  = false;
		}

		private void batchStop_Enter(object sender, EventArgs e)
		{
			isBatchStopFocused = true;
		}

		private void batchStop_Leave(object sender, EventArgs e)
		{
			isBatchStopFocused = false;
		}

		/// <summary>
		/// Passes an editor's limit violation (current, minimum, maximum, as strings) up to the
		/// container's listeners unchanged.
		/// </summary>
		void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
		{
			Fire_LimitsExceeded(currentValue, minValue, maxValue);
		}
        
        /// <summary>
        /// Focuses the backgauge editor, which is the first in navigation order, matching
        /// SenderIsFirstParameter.
        /// </summary>
        public override void SetFocus()
        {
            backgaugePosition.Focus();
        }
		#endregion

		#region Overridable properties/methods		
        protected override string OperationStatus
        {
            get
            {
                // The status text comes from the form resources, so it follows the resource
                // culture.
                return FormResource.OperationBendStatus;
            }
        }

        /// <summary>
        /// In manual mode the click and status handlers are attached. In automatic mode they are
        /// removed, so clicks on the row and on the editors are ignored while automatic. Enter,
        /// Leave and LimitsExceeded stay attached in both modes.
        /// </summary>
        protected override void ToggleEventSubscriptions()
        {
            if (!isInAutomaticMode)
            {
                tableLayoutPanel.Click += OnControlClicked;
                backgaugePosition.ControlClicked += OnParameterClicked;
                bendingAngle.ControlClicked += OnParameterClicked;
                pressure.ControlClicked += OnParameterClicked;
                clampOpenPosition.ControlClicked += OnParameterClicked;
                overbendAngle.ControlClicked += OnParameterClicked;
                clampClosedPosition.ControlClicked += OnParameterClicked;
                batchStop.ControlClicked += OnParameterClicked;
                batchStop.OperationStatusChanged += OnOperationStatusChanged;
            }
            else
            {
                tableLayoutPanel.Click -= OnControlClicked;
                backgaugePosition.ControlClicked -= OnParameterClicked;
                bendingAngle.ControlClicked -= OnParameterClicked;
                pressure.ControlClicked -= OnParameterClicked;
                clampOpenPosition.ControlClicked -= OnParameterClicked;
                overbendAngle.ControlClicked -= OnParameterClicked;
                clampClosedPosition.ControlClicked -= OnParameterClicked;
                batchStop.ControlClicked -= OnParameterClicked;
                batchStop.OperationStatusChanged -= OnOperationStatusChanged;
            }
        }

        protected override void DistributeAutoModeStatusToParameters()               
        {
            // Copies the container's mode to every editor, including pressure when it is hidden.
            backgaugePosition.IsInAutomaticMode = isInAutomaticMode;
            bendingAngle.IsInAutomaticMode = isInAutomaticMode;
            pressure.IsInAutomaticMode = isInAutomaticMode;
            clampOpenPosition.IsInAutomaticMode = isInAutomaticMode;
            overbendAngle.IsInAutomaticMode = isInAutomaticMode;
            clampClosedPosition.IsInAutomaticMode = isInAutomaticMode;
            batchStop.IsInAutomaticMode = isInAutomaticMode;
        }

        protected override void DistributeOperationToParameters()
        {
            // All seven editors share the same operation object.
            backgaugePosition.Operation = operation;
            bendingAngle.Operation = operation;
            pressure.Operation = operation;
            clampOpenPosition.Operation = operation;
            overbendAngle.Operation = operation;
            clampClosedPosition.Operation = operation;
            batchStop.Operation = operation;
        }

        protected override bool SenderIsFirstParameter(object sender)
        {
            // Compares by reference with the backgauge editor, which is first in the row.
            return sender == backgaugePosition;
        }

        /// <summary>
        /// The forward order is backgauge, bending angle, pressure, clamp open, overbend, clamp
        /// closed, batch stop, and then Fire_Advance leaves the row. Retreat goes the other way and
        /// ends in Fire_Retreat. When no flag is set, advance selects bending angle and retreat
        /// selects clamp closed.
        /// </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                // The flags are checked from the last editor back to the first, so the else branch
                // covers both the backgauge-focused case and the no-focus case.
                if (isBatchStopFocused)
                    Fire_Advance();

                else if (isClampClosedFocused)
                    batchStop.SelectParameter();

                else if (isOverbendFocused)
                    clampClosedPosition.SelectParameter();

                else if (isClampOpenFocused)
                    overbendAngle.SelectParameter();

                else if (isPressureFocused)
                    clampOpenPosition.SelectParameter();

                else if (isBendAngleFocused)
                {
                    // Without pressure the pressure editor is skipped. For example, advancing from
                    // bending angle goes straight to clamp open.
                    if (hasPressure)
                        pressure.SelectParameter();

                    else
                        clampOpenPosition.SelectParameter();
                }

                else
                    bendingAngle.SelectParameter();
            }
            else
            {
                // The flags are checked from the first editor forward, so the else branch covers
                // batch stop focused and no focus alike.
                if (isBackgaugePositionFocused)
                    Fire_Retreat();

                else if (isBendAngleFocused)
                    backgaugePosition.SelectParameter();

                else if (isPressureFocused)
                    bendingAngle.SelectParameter();

                else if (isClampOpenFocused)
                {
                    // Mirrors the advance skip: with no pressure, retreating from clamp open lands
                    // on bending angle.
                    if (hasPressure)
                        pressure.SelectParameter();

                    else
                        bendingAngle.SelectParameter();
                }

                else if (isOverbendFocused)
                    clampOpenPosition.SelectParameter();

                else if (isClampClosedFocused)
                    overbendAngle.SelectParameter();

                else
                    clampClosedPosition.SelectParameter();
            }
        }

        /// <summary>
        /// Verifies only the focused editor and returns its result. When no flag is set, batch stop
        /// is verified.
        /// </summary>
        protected override bool ForceControlValidation()
        {
            if (isBackgaugePositionFocused)
                return backgaugePosition.ForceVerify();
            else if (isBendAngleFocused)
                return bendingAngle.ForceVerify();
            else if (isPressureFocused)
                return pressure.ForceVerify();
            else if (isClampOpenFocused)
                return clampOpenPosition.ForceVerify();
            else if (isOverbendFocused)
                return overbendAngle.ForceVerify();
            else if (isClampClosedFocused)
                return clampClosedPosition.ForceVerify();
            else
                return batchStop.ForceVerify();
        }
        #endregion

        /// <summary>
        /// On a non-UI thread with disposing true, the call is posted back through BeginInvoke and
        /// this call does nothing more. The posted call then reaches the else branch on the UI
        /// thread. isDisposed prevents repeated cleanup, but base.Dispose still runs on every call
        /// that reaches the else branch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && InvokeRequired)
                BeginInvoke(new DisposeDelegate(Dispose), disposing);

            else
            {
                if (!isDisposed)
                {
                    if (disposing)
                        CleanupControls();

                    // components is initialized to null in the designer part, so this check
                    // protects that call.
                    if (disposing && components != null)
                        components.Dispose();
                }
                isDisposed = true;
                base.Dispose(disposing);
            }
        }
    }
}
