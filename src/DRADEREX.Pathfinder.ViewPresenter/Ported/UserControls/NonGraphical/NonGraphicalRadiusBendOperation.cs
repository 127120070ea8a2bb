/*
 * Shows a radius bend operation as one row of ten parameter editors in a table layout, and keeps
 * the editors and the shared operation model in step. The constructor builds the editors, reads
 * whether the machine is hydraulic with pressure, and drops the pressure column when it is not;
 * event wiring waits until Load. Enter and Leave handlers keep one flag per editor, and
 * AdvanceOrRetreat and ForceControlValidation read those flags to move the selection or to
 * validate the focused editor. Radius, arc and quality changes feed UpdateRadiusStepsAndAngles,
 * which writes a sub-step count and per-step angle to two read-only editors and to the operation.
 * Switching automatic mode adds or removes some subscriptions, and disposal runs on the UI thread
 * and detaches handlers before the editors are disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Utilities.Math;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    /// <summary>
    /// Represents the non-graphical interpretation of the radius bend operation
    /// as found on the Program tab
    /// </summary>
    internal class NonGraphicalRadiusBendOperation : NonGraphicalOperationContainer
    {
        #region Private Fields

        /// <summary>
        /// Read once from MachineManager when the instance is built. It decides whether moving
        /// forward from arc, or back from clamp open, passes through the pressure editor.
        /// </summary>
        private bool hasPressure;
        /// <summary>
        /// Each focus flag is set by its editor's Enter handler and cleared by its Leave handler.
        /// AdvanceOrRetreat and ForceControlValidation test the flags in a fixed order, so if more
        /// than one were true, the first one each method checks would win.
        /// </summary>
        private bool isBackgaugeFocused;
        private bool isRadiusFocused;
        private bool isArcFocused;
        private bool isPressureFocused;
        private bool isClampOpenFocused;
        private bool isOverbendFocused;
        private bool isQualityFocused;
        private bool isNumberOfStepsFocused;
        private bool isBendAngleFocused;
        private bool isBatchStopFocused;
        /// <summary>
        /// Guards the disposing branch of Dispose so that CleanupControls and components disposal
        /// run at most once.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public NonGraphicalRadiusBendOperation()
        {
            // Must run first, because both following calls and the Load handler use the editor
            // fields that it creates.
            InitializeComponent();
            InitializeInstanceVariables();
            // Assigns parameter types and may remove the pressure column. This needs the editors
            // from InitializeComponent, and it checks the machine the same way
            // InitializeInstanceVariables does.
            InitializeUI();

            // Subscribe to this control's events
            Load += new EventHandler(NonGraphicalRadiusBendOperation_Load);
        }

        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// Finalizer
        /// </summary>
        ~NonGraphicalRadiusBendOperation()
        {
            // The false argument skips CleanupControls and components disposal, but it still marks
            // the instance disposed and calls the base Dispose.
            Dispose(false);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Cleans up the user controls
        /// </summary>
        protected override void CleanupControls()
        {
            // Hides the control before detaching handlers and disposing the children, so the row
            // is no longer shown while it is being torn down.
            base.CleanupControls();
            Visible = false;

            // Removes every subscription that RegisterUIEvents added, before the editors are
            // disposed.
            UnregisterUIEvents();

            //
            // Dispose user controls
            //
            backgaugePosition.Dispose();
            radius.Dispose();
            arc.Dispose();
            // Disposed explicitly even on machines without pressure. In that case InitializeUI
            // took the editor out of the panel, so the panel no longer holds it as a child.
            pressure.Dispose();
            clampOpenPosition.Dispose();
            overbendAngle.Dispose();
            quality.Dispose();
            numberOfSteps.Dispose();
            bendingAngle.Dispose();
            batchStop.Dispose();
        }

        /// <summary>
        /// Unregisters UI events
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            //
            // Unsubscription from pane's events
            //
            tableLayoutPanel.Click -= new EventHandler(OnControlClicked);

            // Each removal passes a new delegate instance. It still matches the one added earlier,
            // because delegate equality compares the target and the method.
            backgaugePosition.Enter -= new EventHandler(backgaugePosition_Enter);
            backgaugePosition.Leave -= new EventHandler(backgaugePosition_Leave);

            radius.Enter -= new EventHandler(radius_Enter);
            radius.Leave -= new EventHandler(radius_Leave);

            arc.Enter -= new EventHandler(arc_Enter);
            arc.Leave -= new EventHandler(arc_Leave);

            pressure.Enter -= new EventHandler(pressure_Enter);
            pressure.Leave -= new EventHandler(pressure_Leave);

            clampOpenPosition.Enter -= new EventHandler(clampOpenPosition_Enter);
            clampOpenPosition.Leave -= new EventHandler(clampOpenPosition_Leave);

            overbendAngle.Enter -= new EventHandler(overbendAngle_Enter);
            overbendAngle.Leave -= new EventHandler(overbendAngle_Leave);

            quality.Enter -= new EventHandler(quality_Enter);
            quality.Leave -= new EventHandler(quality_Leave);

            numberOfSteps.Enter -= new EventHandler(numberOfSteps_Enter);
            numberOfSteps.Leave -= new EventHandler(numberOfSteps_Leave);

            bendingAngle.Enter -= new EventHandler(bendingAngle_Enter);
            bendingAngle.Leave -= new EventHandler(bendingAngle_Leave);

            batchStop.Enter -= new EventHandler(batchStop_Enter);
            batchStop.Leave -= new EventHandler(batchStop_Leave);

            // Only seven editors raise limit warnings here. Quality, number of steps and batch
            // stop were never subscribed in RegisterUIEvents either.
            backgaugePosition.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            radius.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            arc.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            pressure.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            clampOpenPosition.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            overbendAngle.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);
            bendingAngle.LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);

            backgaugePosition.ControlClicked -= new EventHandler(OnParameterClicked);
            radius.ControlClicked -= new EventHandler(OnParameterClicked);
            arc.ControlClicked -= new EventHandler(OnParameterClicked);
            pressure.ControlClicked -= new EventHandler(OnParameterClicked);
            clampOpenPosition.ControlClicked -= new EventHandler(OnParameterClicked);
            overbendAngle.ControlClicked -= new EventHandler(OnParameterClicked);
            quality.ControlClicked -= new EventHandler(OnParameterClicked);
            numberOfSteps.ControlClicked -= new EventHandler(OnParameterClicked);
            bendingAngle.ControlClicked -= new EventHandler(OnParameterClicked);
            batchStop.ControlClicked -= new EventHandler(OnParameterClicked);

            // Batch stop is the only editor whose status change is forwarded to the base
            // OnOperationStatusChanged.
            batchStop.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);

            // Unsubscribe to parameter value event changes, so that we can compute the radius steps/angle
            radius.ValueChanged -= OnRadiusArcValueChanged;
            // These detach the handlers that drive UpdateRadiusStepsAndAngles, so no recalculation
            // touches the operation after cleanup.
            arc.ValueChanged -= OnRadiusArcValueChanged;
            quality.QualityChanged -= OnQualityChanged;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the focus to the radius parameter
        /// </summary>
        public override void SetFocus()
        {
            // Focus starts on radius rather than on backgauge, which sits in column 0. This
            // matches SenderIsFirstParameter treating radius as the first parameter.
            radius.Focus();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the loading of the user control
        /// </summary>
        private void NonGraphicalRadiusBendOperation_Load(object sender, EventArgs e)
        {
            // Events are wired on Load rather than in the constructor. Enter, Leave, limit and
            // value handlers therefore react only once the control has been loaded.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        #region Delegates

        /// <summary>
        /// Occurs when a parameter value has changed
        /// </summary>
        /// <param name="parameterType"></param>
        /// <param name="newValue"></param>
        private void OnRadiusArcValueChanged(MachineStepParameterType parameterType, float newValue)
        {
            // The changed value comes from the event argument, and the other value is read from
            // the operation. For example, an arc change to 45 with operation.Radius at 100
            // recomputes with radius 100 and arc 45. If the parameter type is neither Arc nor
            // Radius, both values stay 0, so the update zeroes the results.
            float newArc = 0;
            float newRadius = 0;
            if (parameterType == MachineStepParameterType.Arc)
            {
                newArc = newValue;
                newRadius = operation.Radius;
            }
            else if (parameterType == MachineStepParameterType.Radius)
            {
                newArc = operation.Arc;
                newRadius = newValue;
            }
            // The quality held by the operation sets the step length used in the calculation.
            Quality quality = operation.Quality;
            UpdateRadiusStepsAndAngles(newRadius, newArc, quality);
        }

        /// <summary>
        /// Occurs when the quality value has changed
        /// </summary>
        /// <param name="newQuality"></param>
        private void OnQualityChanged(Quality newQuality)
        {
            // Radius and arc come from the operation, and only the quality comes from the event.
            // So the step length, and therefore the step count and angle, follow the new quality.
            float newRadius = operation.Radius;
            float newArc = operation.Arc;
            UpdateRadiusStepsAndAngles(newRadius, newArc, newQuality);
        }

        #endregion

        #region Controls

        #region BackgaugePosition

        /// <summary>
        /// All Enter and Leave handlers below follow the same pattern. Enter sets the editor's flag
        /// and Leave clears it, so a flag is true only while its editor holds focus.
        /// </summary>
        private void backgaugePosition_Enter(object sender, EventArgs e)
        {
            isBackgaugeFocused = true;
        }

        private void backgaugePosition_Leave(object sender, EventArgs e)
        {
            isBackgaugeFocused = false;
        }

        #endregion

        #region Radius

        private void radius_Enter(object sender, EventArgs e)
        {
            isRadiusFocused = true;
        }

        private void radius_Leave(object sender, EventArgs e)
        {
            isRadiusFocused = false;
        }

        #endregion

        #region Arc

        private void arc_Enter(object sender, EventArgs e)
        {
            isArcFocused = true;
        }

        private void arc_Leave(object sender, EventArgs e)
        {
            isArcFocused = false;
        }

        #endregion

        #region Pressure

        /// <summary>
        /// On machines without pressure, this editor has been removed from the panel in
        /// InitializeUI.
        /// </summary>
        private void pressure_Enter(object sender, EventArgs e)
        {
            isPressureFocused = true;
        }

        private void pressure_Leave(object sender, EventArgs e)
        {
            isPressureFocused = false;
        }

        #endregion

        #region ClampOpenPosition

        private void clampOpenPosition_Enter(object sender, EventArgs e)
        {
            isClampOpenFocused = true;
        }

        private void clampOpenPosition_Leave(object sender, EventArgs e)
        {
            isClampOpenFocused = false;
        }

        #endregion

        #region OverbendAngle

        private void overbendAngle_Enter(object sender, EventArgs e)
        {
            isOverbendFocused = true;
        }

        private void overbendAngle_Leave(object sender, EventArgs e)
        {
            isOverbendFocused = false;
        }

        #endregion

        #region Quality

        private void quality_Enter(object sender, EventArgs e)
        {
            isQualityFocused = true;
        }

        private void quality_Leave(object sender, EventArgs e)
        {
            isQualityFocused = false;
        }

        #endregion

        #region NumberOfSteps

        /// <summary>
        /// Number of steps and bending angle are read-only and have TabStop off, but they can still
        /// be entered. Their flags let navigation and validation handle that case.
        /// </summary>
        private void numberOfSteps_Enter(object sender, EventArgs e)
        {
            isNumberOfStepsFocused = true;
        }

        private void numberOfSteps_Leave(object sender, EventArgs e)
        {
            isNumberOfStepsFocused = false;
        }

        #endregion

        #region BendingAngle

        private void bendingAngle_Enter(object sender, EventArgs e)
        {
            isBendAngleFocused = true;
        }

        private void bendingAngle_Leave(object sender, EventArgs e)
        {
            isBendAngleFocused = false;
        }

        #endregion

        #region BatchStop

        private void batchStop_Enter(object sender, EventArgs e)
        {
            isBatchStopFocused = true;
        }

        private void batchStop_Leave(object sender, EventArgs e)
        {
            isBatchStopFocused = false;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Handles the parameter limits exceeded event
        /// </summary>
        private void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Passes the editor's current, minimum and maximum strings unchanged to the base
            // Fire_LimitsExceeded.
            Fire_LimitsExceeded(currentValue, minValue, maxValue);
        }

        #endregion

        #endregion

        #endregion

        #region Protected Properties

        /// <summary>
        /// Returns this operation's status
        /// </summary>
        protected override string OperationStatus
        {
            get
            {
                // Gives the base class the localized status text for a radius operation.
                return FormResource.OperationRadiusStatus;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Toggles subscription to events
        /// </summary>
        protected override void ToggleEventSubscriptions()
        {
            // If in automatic mode, we don't need this control at all,
            // so remove all event subscriptions and disable the control
            if (!isInAutomaticMode)
            {
                // In manual mode this adds the click, status and value-change subscriptions, and
                // in automatic mode it removes them. Enter, Leave and LimitsExceeded subscriptions
                // are not touched here. These handlers are the same ones RegisterUIEvents adds on
                // Load.
                tableLayoutPanel.Click += new EventHandler(OnControlClicked);

                backgaugePosition.ControlClicked += new EventHandler(OnParameterClicked);
                radius.ControlClicked += new EventHandler(OnParameterClicked);
                arc.ControlClicked += new EventHandler(OnParameterClicked);
                pressure.ControlClicked += new EventHandler(OnParameterClicked);
                clampOpenPosition.ControlClicked += new EventHandler(OnParameterClicked);
                overbendAngle.ControlClicked += new EventHandler(OnParameterClicked);
                quality.ControlClicked += new EventHandler(OnParameterClicked);
                numberOfSteps.ControlClicked += new EventHandler(OnParameterClicked);
                bendingAngle.ControlClicked += new EventHandler(OnParameterClicked);
                batchStop.ControlClicked += new EventHandler(OnParameterClicked);

                batchStop.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);

                // Subscribe to parameter value event changes, so that we can compute the radius steps/angle
                radius.ValueChanged += OnRadiusArcValueChanged;
                arc.ValueChanged += OnRadiusArcValueChanged;
                quality.QualityChanged += OnQualityChanged;
            }
            else
            {
                // With these removed in automatic mode, radius, arc and quality changes no longer
                // recompute the step count and angle.
                tableLayoutPanel.Click -= new EventHandler(OnControlClicked);

                backgaugePosition.ControlClicked -= new EventHandler(OnParameterClicked);
                radius.ControlClicked -= new EventHandler(OnParameterClicked);
                arc.ControlClicked -= new EventHandler(OnParameterClicked);
                pressure.ControlClicked -= new EventHandler(OnParameterClicked);
                clampOpenPosition.ControlClicked -= new EventHandler(OnParameterClicked);
                overbendAngle.ControlClicked -= new EventHandler(OnParameterClicked);
                quality.ControlClicked -= new EventHandler(OnParameterClicked);
                numberOfSteps.ControlClicked -= new EventHandler(OnParameterClicked);
                bendingAngle.ControlClicked -= new EventHandler(OnParameterClicked);
                batchStop.ControlClicked -= new EventHandler(OnParameterClicked);

                batchStop.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);

                // Unsubscribe to parameter value event changes, so that we can compute the radius steps/angle
                radius.ValueChanged -= OnRadiusArcValueChanged;
                arc.ValueChanged -= OnRadiusArcValueChanged;
                quality.QualityChanged -= OnQualityChanged;
            }
        }

        /// <summary>
        /// Distributes auto mode status to children controls
        /// </summary>
        protected override void DistributeAutoModeStatusToParameters()
        {
            // Copies the base class's automatic-mode flag into every editor, including the two
            // read-only ones.
            backgaugePosition.IsInAutomaticMode = isInAutomaticMode;
            radius.IsInAutomaticMode = isInAutomaticMode;
            arc.IsInAutomaticMode = isInAutomaticMode;
            pressure.IsInAutomaticMode = isInAutomaticMode;
            clampOpenPosition.IsInAutomaticMode = isInAutomaticMode;
            overbendAngle.IsInAutomaticMode = isInAutomaticMode;
            quality.IsInAutomaticMode = isInAutomaticMode;
            numberOfSteps.IsInAutomaticMode = isInAutomaticMode;
            bendingAngle.IsInAutomaticMode = isInAutomaticMode;
            batchStop.IsInAutomaticMode = isInAutomaticMode;
        }

        /// <summary>
        /// Distributes the operation reference to the UC's parameters
        /// </summary>
        protected override void DistributeOperationToParameters()
        {
            // Every editor gets the same operation reference. OnRadiusArcValueChanged,
            // OnQualityChanged and UpdateRadiusStepsAndAngles read and write that same object.
            backgaugePosition.Operation = operation;
            radius.Operation = operation;
            arc.Operation = operation;
            pressure.Operation = operation;
            clampOpenPosition.Operation = operation;
            overbendAngle.Operation = operation;
            quality.Operation = operation;
            numberOfSteps.Operation = operation;
            bendingAngle.Operation = operation;
            batchStop.Operation = operation;
        }

        /// <summary>
        /// Determines if sender is the first parameter of this control
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        protected override bool SenderIsFirstParameter(object sender)
        {
            // Radius counts as the first parameter, even though backgauge sits before it in column
            // 0.
            return sender == radius;
        }

        /// <summary>
        /// Advances or retreats a step
        /// </summary>
        /// <param name="isAdvance"></param>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            // Advancing follows the column order backgauge, radius, arc, pressure (only with
            // pressure), clamp open, overbend, quality, batch stop. Quality, number of steps and
            // bending angle all jump to batch stop, which passes over the read-only computed
            // editors. If no flag is set, for example when focus is outside every editor, the
            // final else selects radius.
            if (isAdvance)
            {
                // Check if the batchstop panel is selected
                if (isBatchStopFocused)
                {
                    // Advance to the next operation
                    Fire_Advance();
                }
                // Check if the bendAngle panel is selected
                else if (isBendAngleFocused)
                {
                    batchStop.SelectParameter();
                }
                // Check if the numberOfSteps panel is selected
                else if (isNumberOfStepsFocused)
                {
                    batchStop.SelectParameter();
                }
                // Check if the quality panel is selected
                else if (isQualityFocused)
                {
                    batchStop.SelectParameter();
                }
                // Check if the overBend panel is selected
                else if (isOverbendFocused)
                {
                    quality.SelectParameter();
                }
                // Check if the clamp open panel is selected
                else if (isClampOpenFocused)
                {
                    overbendAngle.SelectParameter();
                }
                // Check if the pressure panel is selected
                else if (isPressureFocused)
                {
                    clampOpenPosition.SelectParameter();
                }
                // Check if the arc panel is selected
                else if (isArcFocused)
                {
                    // Check if the machine is hydraulic
                    if (hasPressure)
                    {
                        // Example: with pressure, advancing from arc selects pressure. Without
                        // pressure, the removed editor is skipped and clamp open is selected.
                        pressure.SelectParameter();
                    }
                    else
                    {
                        clampOpenPosition.SelectParameter();
                    }
                }
                // Check if the radius panel is selected
                else if (isRadiusFocused)
                {
                    arc.SelectParameter();
                }
                // Otherwise the backgauge is selected
                else
                {
                    // This branch is taken both when backgauge is focused and when no flag is set.
                    radius.SelectParameter();
                }
            }
            else
            {
                // Check if the backgauge panel is selected
                if (isBackgaugeFocused)
                {
                    // Retreat to the previous operation
                    Fire_Retreat();
                }
                // Check if the radius panel is selected
                else if (isRadiusFocused)
                {
                    // Retreating mirrors the advance order. Batch stop, bending angle and number
                    // of steps all go back to quality, and retreating from backgauge leaves this
                    // operation through Fire_Retreat.
                    backgaugePosition.SelectParameter();
                }
                    // Check if the arc panel is selected
                else if (isArcFocused)
                {
                    radius.SelectParameter();
                }
                    // Check if the pressure panel is selected
                else if (isPressureFocused)
                {
                    arc.SelectParameter();
                }
                    // Check if the clampOpenPosition panel is selected
                else if (isClampOpenFocused)
                {
                    // Check if the machine is hydraulic
                    if (hasPressure)
                    {
                        // Without pressure, retreating from clamp open goes straight to arc, the
                        // same pressure skip used when advancing.
                        pressure.SelectParameter();
                    }
                    else
                    {
                        arc.SelectParameter();
                    }
                }
                    // Check if the overbendAngle panel is selected
                else if (isOverbendFocused)
                {
                    clampOpenPosition.SelectParameter();
                }
                    // Check if the quality panel is selected
                else if (isQualityFocused)
                {
                    overbendAngle.SelectParameter();
                }
                    // Check if the numberOfSteps panel is selected
                else if (isNumberOfStepsFocused)
                {
                    quality.SelectParameter();
                }
                    // Check if the bendAngle panel is selected
                else if (isBendAngleFocused)
                {
                    quality.SelectParameter();
                }
                    // Otherwise the batchstop panel is selected
                else
                {
                    // This else also runs when no flag is set, so a retreat with nothing focused
                    // selects quality.
                    quality.SelectParameter();
                }
            }
        }

        /// <summary>
        /// Forces the validation of the current control which is selected
        /// </summary>
        /// <returns></returns>
        protected override bool ForceControlValidation()
        {
            // Validates only the editor whose flag is checked first, in column order. If no flag
            // is set, batch stop is validated by default, and its result becomes this method's
            // result.
            if (isBackgaugeFocused)
            {
                return backgaugePosition.ForceVerify();
            }
            if (isRadiusFocused)
            {
                return radius.ForceVerify();
            }
            if (isArcFocused)
            {
                return arc.ForceVerify();
            }
            if (isPressureFocused)
            {
                return pressure.ForceVerify();
            }
            if (isClampOpenFocused)
            {
                return clampOpenPosition.ForceVerify();
            }
            if (isOverbendFocused)
            {
                return overbendAngle.ForceVerify();
            }
            if (isQualityFocused)
            {
                return quality.ForceVerify();
            }
            if (isNumberOfStepsFocused)
            {
                return numberOfSteps.ForceVerify();
            }
            if (isBendAngleFocused)
            {
                return bendingAngle.ForceVerify();
            }
            return batchStop.ForceVerify();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Updates radius steps, angles, and other related values
        /// </summary>
        private void UpdateRadiusStepsAndAngles(float radius, float arc, Quality quality)
        {
            // Get the step length
            float radiusStepLength = CollectionManager.Instance.Parameters.GetRadiusStepLength(quality);

            // Any zero among radius, arc or the quality's step length skips the calculation. Both
            // computed editors and the model's sub-step count and bending angle are then set to 0.
            if (radius == 0 || arc == 0 || radiusStepLength == 0)
            {
                numberOfSteps.Value = 0;
                bendingAngle.Value = 0;

                // Update model
                operation.NumberOfSubSteps = 0;
                operation.BendingAngle = 0;
            }
            else
            {
                // The math routine returns the step count and fills the step length and per-step
                // angle through the ref arguments. Only the count and the angle are used below.
                int stepCount = 0;
                float computedRadiusStepLength = 0;
                float computedRadiusStepLengthAngle = 0;

                // Perform calculations
                stepCount = MathFunctions.CalculateRadiusStepLengthAngleAndSteps(radius, arc, radiusStepLength,
                                                                                 ref computedRadiusStepLength,
                                                                                 ref computedRadiusStepLengthAngle);

                // Update UI
                numberOfSteps.Value = stepCount;
                // The UI and the operation receive the same two results, so the read-only editors
                // always show what the model holds.
                bendingAngle.Value = computedRadiusStepLengthAngle;

                // Update model
                operation.NumberOfSubSteps = stepCount;
                operation.BendingAngle = computedRadiusStepLengthAngle;
            }
        }

        #region Disposers

        /// <summary>
        /// Releases the resources used by the NonGraphicalRadiusBendOperation
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check if the current calling thread is the same thread that created the control
            if (InvokeRequired)
            {
                // Created an instance of the DisposeDelegate
                DisposeDelegate mD = Dispose;

                // Execute this delegate asynchronously
                BeginInvoke(mD, new object[] {disposing});
            }
            else
            {
                // Ensure no re-entrancy when disposing ourselves
                if (!isDisposed)
                {
                    // Disposing off the UI thread is queued with BeginInvoke and returns at once.
                    // The actual teardown happens later on the creating thread, re-entering this
                    // method with the same disposing flag.
                    if (disposing)
                    {
                        //
                        // Additional, UI level, clean up here
                        //
                        CleanupControls();

                        // Null-checked because the designer code here never assigns components.
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                // Set outside the guard, so a second call skips the cleanup but still reaches
                // base.Dispose.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Reads the machine type and starts with every focus flag cleared. Until an editor is
        /// entered, navigation therefore takes the default branches.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            // Uses the same MachineManager check as InitializeUI, so the navigation skip and the
            // removed column agree.
            hasPressure = MachineManager.Instance.IsHydraulicWithPressure;
            isBackgaugeFocused = false;
            isRadiusFocused = false;
            isArcFocused = false;
            isPressureFocused = false;
            isClampOpenFocused = false;
            isOverbendFocused = false;
            isQualityFocused = false;
            isNumberOfStepsFocused = false;
            isBendAngleFocused = false;
            isBatchStopFocused = false;
        }

        /// <summary>
        /// Initializes the UI (visually configured settings)
        /// </summary>
        private void InitializeUI()
        {
            // Set the parameter names
            backgaugePosition.ParameterType = MachineStepParameterType.BackgaugePosition;
            // The type tells each editor which operation value it shows. Next, for a machine
            // without pressure, the pressure editor leaves the panel, arc's column grows from 160
            // to 190, column 3 drops from 190 to 0, and the control narrows by 160. That is 190
            // removed minus 30 added, taking the width from 1660 to 1500.
            radius.ParameterType = MachineStepParameterType.Radius;
            arc.ParameterType = MachineStepParameterType.Arc;
            pressure.ParameterType = MachineStepParameterType.Pressure;
            clampOpenPosition.ParameterType = MachineStepParameterType.ClampOpenPosition;
            overbendAngle.ParameterType = MachineStepParameterType.OverbendAngle;
            quality.ParameterType = MachineStepParameterType.Quality;
            numberOfSteps.ParameterType = MachineStepParameterType.NumberOfSteps;
            bendingAngle.ParameterType = MachineStepParameterType.RadiusBendingAngle;
            batchStop.ParameterType = MachineStepParameterType.BatchStop;

            // Check if the machine is servo electric
            if (!MachineManager.Instance.IsHydraulicWithPressure)
            {
                // Remove the pressure parameter
                tableLayoutPanel.Controls.Remove(pressure);

                // Widen arc
                tableLayoutPanel.ColumnStyles[2].Width = 190;
                // Hide column 
                tableLayoutPanel.ColumnStyles[3].Width = 0;

                // Set the new overall Width
                Width -= 160;
            }
            // Make the computed values read-only
            numberOfSteps.IsReadOnly = true;
            // Number of steps and bending angle are only ever written by
            // UpdateRadiusStepsAndAngles, never typed in.
            bendingAngle.IsReadOnly = true;
        }

        /// <summary>
        /// Registers UI events
        /// </summary>
        private void RegisterUIEvents()
        {
            //
            // Subscription to pane's events
            //
            tableLayoutPanel.Click += new EventHandler(OnControlClicked);

            // Called from the Load handler. UnregisterUIEvents removes exactly this set of
            // subscriptions.
            backgaugePosition.Enter += new EventHandler(backgaugePosition_Enter);
            backgaugePosition.Leave += new EventHandler(backgaugePosition_Leave);

            radius.Enter += new EventHandler(radius_Enter);
            radius.Leave += new EventHandler(radius_Leave);

            arc.Enter += new EventHandler(arc_Enter);
            arc.Leave += new EventHandler(arc_Leave);

            pressure.Enter += new EventHandler(pressure_Enter);
            pressure.Leave += new EventHandler(pressure_Leave);

            clampOpenPosition.Enter += new EventHandler(clampOpenPosition_Enter);
            clampOpenPosition.Leave += new EventHandler(clampOpenPosition_Leave);

            overbendAngle.Enter += new EventHandler(overbendAngle_Enter);
            overbendAngle.Leave += new EventHandler(overbendAngle_Leave);

            quality.Enter += new EventHandler(quality_Enter);
            quality.Leave += new EventHandler(quality_Leave);

            numberOfSteps.Enter += new EventHandler(numberOfSteps_Enter);
            numberOfSteps.Leave += new EventHandler(numberOfSteps_Leave);

            bendingAngle.Enter += new EventHandler(bendingAngle_Enter);
            bendingAngle.Leave += new EventHandler(bendingAngle_Leave);

            batchStop.Enter += new EventHandler(batchStop_Enter);
            batchStop.Leave += new EventHandler(batchStop_Leave);

            // Limit warnings from these seven editors all funnel into OnLimitsExceeded.
            backgaugePosition.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            radius.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            arc.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            pressure.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            clampOpenPosition.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            overbendAngle.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);
            bendingAngle.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);

            // Clicks on any editor, and on the panel itself, go to the base class's click
            // handlers.
            backgaugePosition.ControlClicked += new EventHandler(OnParameterClicked);
            radius.ControlClicked += new EventHandler(OnParameterClicked);
            arc.ControlClicked += new EventHandler(OnParameterClicked);
            pressure.ControlClicked += new EventHandler(OnParameterClicked);
            clampOpenPosition.ControlClicked += new EventHandler(OnParameterClicked);
            overbendAngle.ControlClicked += new EventHandler(OnParameterClicked);
            quality.ControlClicked += new EventHandler(OnParameterClicked);
            numberOfSteps.ControlClicked += new EventHandler(OnParameterClicked);
            bendingAngle.ControlClicked += new EventHandler(OnParameterClicked);
            batchStop.ControlClicked += new EventHandler(OnParameterClicked);

            batchStop.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);

            // Subscribe to parameter value event changes, so that we can compute the radius steps/angle
            radius.ValueChanged += OnRadiusArcValueChanged;
            // Radius and arc share one handler, which tells them apart by the parameter type
            // passed with the event.
            arc.ValueChanged += OnRadiusArcValueChanged;
            quality.QualityChanged += OnQualityChanged;
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        #endregion

        #endregion

        #region Component Designer generated code

        private IContainer components;
        /// <summary>
        /// Ten fixed-width columns of 200, 190, 160, 190, 190, 200, 150, 130, 150 and 100 sum to
        /// 1660, the control's width. They hold, in order, backgauge, radius, arc, pressure, clamp
        /// open, overbend, quality, number of steps, bending angle and batch stop.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private NonGraphicalOperationParameter radius;
        private NonGraphicalOperationParameter clampOpenPosition;
        private NonGraphicalOperationParameter pressure;
        private NonGraphicalOperationParameter quality;
        /// <summary>
        /// Arc sits in column 2, which InitializeUI widens from 160 to 190 when the pressure column
        /// is hidden.
        /// </summary>
        private NonGraphicalOperationParameter arc;
        private NonGraphicalOperationParameter overbendAngle;
        private NonGraphicalOperationParameter backgaugePosition;
        private NonGraphicalOperationParameter batchStop;
        private NonGraphicalOperationParameter bendingAngle;
        /// <summary>
        /// Together with bendingAngle, this editor has TabStop off and is made read-only in
        /// InitializeUI.
        /// </summary>
        private NonGraphicalOperationParameter numberOfSteps;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            batchStop = new NonGraphicalOperationParameter();
            bendingAngle = new NonGraphicalOperationParameter();
            numberOfSteps = new NonGraphicalOperationParameter();
            overbendAngle = new NonGraphicalOperationParameter();
            backgaugePosition = new NonGraphicalOperationParameter();
            clampOpenPosition = new NonGraphicalOperationParameter();
            pressure = new NonGraphicalOperationParameter();
            quality = new NonGraphicalOperationParameter();
            arc = new NonGraphicalOperationParameter();
            radius = new NonGraphicalOperationParameter();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // tableLayoutPanel
            //
            tableLayoutPanel.ColumnCount = 10;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel.Controls.Add(batchStop, 9, 0);
            tableLayoutPanel.Controls.Add(bendingAngle, 8, 0);
            tableLayoutPanel.Controls.Add(numberOfSteps, 7, 0);
            tableLayoutPanel.Controls.Add(overbendAngle, 5, 0);
            tableLayoutPanel.Controls.Add(backgaugePosition, 0, 0);
            tableLayoutPanel.Controls.Add(clampOpenPosition, 4, 0);
            tableLayoutPanel.Controls.Add(pressure, 3, 0);
            tableLayoutPanel.Controls.Add(quality, 6, 0);
            tableLayoutPanel.Controls.Add(arc, 2, 0);
            tableLayoutPanel.Controls.Add(radius, 1, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel.Size = new Size(1660, 54);
            tableLayoutPanel.TabIndex = 0;
            //
            // batchStop
            //
            batchStop.BackColor = Color.Transparent;
            batchStop.Dock = DockStyle.Fill;
            batchStop.Font = new Font("Arial", 12F, FontStyle.Bold);
            batchStop.Location = new Point(1560, 0);
            batchStop.Margin = new Padding(0);
            batchStop.MaximumSize = new Size(500, 54);
            batchStop.MinimumSize = new Size(100, 54);
            batchStop.Name = "batchStop";
            batchStop.Padding = new Padding(3, 0, 3, 0);
            batchStop.Size = new Size(100, 54);
            batchStop.TabIndex = 9;
            //
            // bendingAngle
            //
            bendingAngle.BackColor = Color.Transparent;
            bendingAngle.Dock = DockStyle.Fill;
            bendingAngle.Font = new Font("Arial", 12F, FontStyle.Bold);
            bendingAngle.Location = new Point(1410, 0);
            bendingAngle.Margin = new Padding(0);
            bendingAngle.MaximumSize = new Size(500, 54);
            bendingAngle.MinimumSize = new Size(100, 54);
            bendingAngle.Name = "bendingAngle";
            bendingAngle.Padding = new Padding(3, 0, 3, 0);
            bendingAngle.Size = new Size(150, 54);
            bendingAngle.TabIndex = 8;
            bendingAngle.TabStop = false;
            //
            // numberOfSteps
            //
            numberOfSteps.BackColor = Color.Transparent;
            numberOfSteps.Dock = DockStyle.Fill;
            numberOfSteps.Font = new Font("Arial", 12F, FontStyle.Bold);
            numberOfSteps.Location = new Point(1280, 0);
            numberOfSteps.Margin = new Padding(0);
            numberOfSteps.MaximumSize = new Size(500, 54);
            numberOfSteps.MinimumSize = new Size(100, 54);
            numberOfSteps.Name = "numberOfSteps";
            numberOfSteps.Padding = new Padding(3, 0, 3, 0);
            numberOfSteps.Size = new Size(130, 54);
            numberOfSteps.TabIndex = 7;
            numberOfSteps.TabStop = false;
            //
            // overbendAngle
            //
            overbendAngle.BackColor = Color.Transparent;
            overbendAngle.Dock = DockStyle.Fill;
            overbendAngle.Font = new Font("Arial", 12F, FontStyle.Bold);
            overbendAngle.Location = new Point(930, 0);
            overbendAngle.Margin = new Padding(0);
            overbendAngle.MaximumSize = new Size(500, 54);
            overbendAngle.MinimumSize = new Size(100, 54);
            overbendAngle.Name = "overbendAngle";
            overbendAngle.Padding = new Padding(3, 0, 3, 0);
            overbendAngle.Size = new Size(200, 54);
            overbendAngle.TabIndex = 5;
            //
            // backgaugePosition
            //
            backgaugePosition.BackColor = Color.Transparent;
            backgaugePosition.Dock = DockStyle.Fill;
            backgaugePosition.Font = new Font("Arial", 12F, FontStyle.Bold);
            backgaugePosition.Location = new Point(0, 0);
            backgaugePosition.Margin = new Padding(0);
            backgaugePosition.MaximumSize = new Size(500, 54);
            backgaugePosition.MinimumSize = new Size(100, 54);
            backgaugePosition.Name = "backgaugePosition";
            backgaugePosition.Padding = new Padding(3, 0, 3, 0);
            backgaugePosition.Size = new Size(200, 54);
            backgaugePosition.TabIndex = 0;
            //
            // clampOpenPosition
            //
            clampOpenPosition.BackColor = Color.Transparent;
            clampOpenPosition.Dock = DockStyle.Fill;
            clampOpenPosition.Font = new Font("Arial", 12F, FontStyle.Bold);
            clampOpenPosition.Location = new Point(740, 0);
            clampOpenPosition.Margin = new Padding(0);
            clampOpenPosition.MaximumSize = new Size(500, 54);
            clampOpenPosition.MinimumSize = new Size(100, 54);
            clampOpenPosition.Name = "clampOpenPosition";
            clampOpenPosition.Padding = new Padding(3, 0, 3, 0);
            clampOpenPosition.Size = new Size(190, 54);
            clampOpenPosition.TabIndex = 4;
            //
            // pressure
            //
            pressure.BackColor = Color.Transparent;
            pressure.Dock = DockStyle.Fill;
            pressure.Font = new Font("Arial", 12F, FontStyle.Bold);
            pressure.Location = new Point(550, 0);
            pressure.Margin = new Padding(0);
            pressure.MaximumSize = new Size(500, 54);
            pressure.MinimumSize = new Size(100, 54);
            pressure.Name = "pressure";
            pressure.Padding = new Padding(3, 0, 3, 0);
            pressure.Size = new Size(190, 54);
            pressure.TabIndex = 3;
            //
            // quality
            //
            quality.BackColor = Color.Transparent;
            quality.Dock = DockStyle.Fill;
            quality.Font = new Font("Arial", 12F, FontStyle.Bold);
            quality.Location = new Point(1130, 0);
            quality.Margin = new Padding(0);
            quality.MaximumSize = new Size(500, 54);
            quality.MinimumSize = new Size(100, 54);
            quality.Name = "quality";
            quality.Padding = new Padding(3, 0, 3, 0);
            quality.Size = new Size(150, 54);
            quality.TabIndex = 6;
            //
            // arc
            //
            arc.BackColor = Color.Transparent;
            arc.Dock = DockStyle.Fill;
            arc.Font = new Font("Arial", 12F, FontStyle.Bold);
            arc.Location = new Point(390, 0);
            arc.Margin = new Padding(0);
            arc.MaximumSize = new Size(500, 54);
            arc.MinimumSize = new Size(100, 54);
            arc.Name = "arc";
            arc.Padding = new Padding(3, 0, 3, 0);
            arc.Size = new Size(160, 54);
            arc.TabIndex = 2;
            //
            // radius
            //
            radius.BackColor = Color.Transparent;
            radius.Dock = DockStyle.Fill;
            radius.Font = new Font("Arial", 12F, FontStyle.Bold);
            radius.Location = new Point(200, 0);
            radius.Margin = new Padding(0);
            radius.MaximumSize = new Size(500, 54);
            radius.MinimumSize = new Size(100, 54);
            radius.Name = "radius";
            radius.Padding = new Padding(3, 0, 3, 0);
            radius.Size = new Size(190, 54);
            radius.TabIndex = 1;
            //
            // NonGraphicalRadiusBendOperation
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(tableLayoutPanel);
            Margin = new Padding(0, 3, 0, 5);
            Name = "UCNonGraphicalRadiusBendOperation";
            Size = new Size(1660, 54);
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
