/*
 * A WinForms user control that edits one IMaterialDetail through a combo box and six numeric edit
 * controls, writing each accepted value straight back to that object. The owner assigns
 * MaterialDetail and then calls LoadTextBoxValues to fill the controls. The Load event wires the
 * edit controls' events, sets the first focus and replaces the label texts with resource strings.
 * Enter and Leave handlers keep one focus flag per edit, and ProcessCmdKey with AdvanceOrRetreat
 * reads these flags to move Tab, Enter and Shift+Tab through the edits in a fixed order, only
 * after the current edit passes ForceVerify. Disposal hides the control, unhooks the events and
 * disposes the edits on the first call, and moves to the UI thread first when it is called from
 * another thread.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

using DRADEREX.Pathfinder.CoreUserControls;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    /// <summary>
    /// Derives from DRADEREXUserControlBase and overrides its RegisterUIEvents, UnregisterUIEvents
    /// and CleanupControls hooks; the RegisterUIEvents and CleanupControls overrides call the base
    /// version before doing their own work.
    /// </summary>
    internal class MaterialDefinition : DRADEREXUserControlBase
    {
        #region Private Data Members (in alphabetical order)

        /// <summary>
        /// The object being edited; it stays null until the MaterialDetail setter runs.
        /// LoadTextBoxValues and every ValueUpdated handler dereference it without a check, so it
        /// must be assigned before values are loaded or any edit reports a change.
        /// </summary>
        private IMaterialDetail materialDetail;

        /// <summary>
        /// One flag per numeric edit, set true by that edit's Enter handler and false by its Leave
        /// handler. AdvanceOrRetreat tests them in a fixed order to decide which edit a Tab, Enter
        /// or Shift+Tab press starts from.
        /// </summary>
        private bool            isMaterialFocus;
        private bool            isClampClosedFocus;
        private bool            isClampPressureBendFocus;
        private bool            isClampPressureHemFocus;
        private bool            isOverbendFocus;
        private bool            isRadiusFocus;
        #endregion

        #region Constructor, Initialization, Registration, and Destructor (in calling order)

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Constructor for the class - initializes all UI and variable data members.
        /// Establishes the implicit event handlers.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public MaterialDefinition()
        {
            // The designer-built child controls must exist first, because every later step and the
            // Load handler reference them.
            InitializeComponent();

            // Resets the edited object and the focus flags to their empty states; InitializeUI has
            // an empty body.
            InitializeInstanceVariables();
            InitializeUI();

            // Event wiring, first focus and label translation are deferred to the Load event,
            // which the UserControl raises before it first becomes visible, instead of running at
            // construction.
            this.Load += new EventHandler(MaterialDefinition_Load);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initialization for instance variables data members.
        /// </summary>
        /// <seealso>Class MaterialDefinition</seealso>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void InitializeInstanceVariables()
        {
            // No object is attached at construction; the owner supplies one through
            // MaterialDetail.
            materialDetail = null;

            // Starts with no edit marked as focused; the Enter handlers record the real state once
            // focus arrives.
            isMaterialFocus = false;
            isClampClosedFocus = false;
            isClampPressureBendFocus = false;
            isClampPressureHemFocus = false;
            isOverbendFocus = false;
            isRadiusFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initialization for UI data members.
        /// </summary>
        /// <seealso>Class MaterialDefinition</seealso>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void InitializeUI()
        {
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Registration for all UI events.
        /// </summary>
        /// <seealso cref="UnregisterUIEvents"/>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        protected override void RegisterUIEvents()
        {
            // Lets the base class hook its own events before this class adds its handlers.
            base.RegisterUIEvents();

            // The ValueUpdated handlers copy each accepted value into materialDetail; the four
            // float edits pass a float and the two pressure edits pass an Int32.
            fpEditMaterialThickness.ValueUpdated += new FloatDelegate(fpEditMaterialThickness_ValueUpdated);
            fpEditClampClosedPosition.ValueUpdated += new FloatDelegate(fpEditClampClosedPosition_ValueUpdated);
            intEditClampPressureBend.ValueUpdated += new Int32Delegate(intEditClampPressureBend_ValueUpdated);
            intEditClampPressureHem.ValueUpdated += new Int32Delegate(intEditClampPressureHem_ValueUpdated);
            fpEditOverbendAngle.ValueUpdated += new FloatDelegate(fpEditOverbendAngle_ValueUpdated);
            fpEditRadiusAdjustment.ValueUpdated += new FloatDelegate(fpEditRadiusAdjustment_ValueUpdated);

            // All six edits send range failures to the same OnLimitsExceeded message path, and
            // their handlers differ only in which edit gets focus back.
            fpEditMaterialThickness.LimitsExceeded += new StringStringStringDelegate(fpEditMaterialThickness_LimitsExceeded);
            fpEditClampClosedPosition.LimitsExceeded += new StringStringStringDelegate(fpEditClampClosedPosition_LimitsExceeded);
            intEditClampPressureBend.LimitsExceeded += new StringStringStringDelegate(intEditClampPressureBend_LimitsExceeded);
            intEditClampPressureHem.LimitsExceeded += new StringStringStringDelegate(intEditClampPressureHem_LimitsExceeded);
            fpEditOverbendAngle.LimitsExceeded += new StringStringStringDelegate(fpEditOverbendAngle_LimitsExceeded);
            fpEditRadiusAdjustment.LimitsExceeded += new StringStringStringDelegate(fpEditRadiusAdjustment_LimitsExceeded);

            // These Enter/Leave pairs keep the focus flags read by AdvanceOrRetreat; an edit
            // without this pair could never be the starting point of a keyboard move.
            fpEditMaterialThickness.Enter += new EventHandler(fpEditMaterialThickness_Enter);
            fpEditMaterialThickness.Leave += new EventHandler(fpEditMaterialThickness_Leave);

            fpEditClampClosedPosition.Enter += new EventHandler(fpEditClampClosedPosition_Enter);
            fpEditClampClosedPosition.Leave += new EventHandler(fpEditClampClosedPosition_Leave);

            intEditClampPressureBend.Enter += new EventHandler(intEditClampPressureBend_Enter);
            intEditClampPressureBend.Leave += new EventHandler(intEditClampPressureBend_Leave);

            intEditClampPressureHem.Enter += new EventHandler(intEditClampPressureHem_Enter);
            intEditClampPressureHem.Leave += new EventHandler(intEditClampPressureHem_Leave);

            fpEditOverbendAngle.Enter += new EventHandler(fpEditOverbendAngle_Enter);
            fpEditOverbendAngle.Leave += new EventHandler(fpEditOverbendAngle_Leave);

            fpEditRadiusAdjustment.Enter += new EventHandler(fpEditRadiusAdjustment_Enter);
            fpEditRadiusAdjustment.Leave += new EventHandler(fpEditRadiusAdjustment_Leave);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles any set required when the form loads.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void InitializeOnLoad()
        {
            // The first focus goes to the thickness edit when the owner has left it enabled, and
            // otherwise to the clamp closed position edit, which follows it in the tab sequence.
            // EnableThicknessTextBox therefore has to be called before Load for this choice to
            // take it into account.
            if (fpEditMaterialThickness.Enabled)
            {
                // Focus gives the edit keyboard focus and Select activates it; every focus move in
                // this class uses this same pair of calls.
                fpEditMaterialThickness.Focus();
                fpEditMaterialThickness.Select();
            }
            else
            {
                // Fallback when thickness is disabled; the Enter handler sets isClampClosedFocus,
                // so the keyboard moves work from here.
                fpEditClampClosedPosition.Focus();
                fpEditClampClosedPosition.Select();
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Translate the text of the user interface elements.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void TranslateUIText()
        {
            // Overwrites the designer's fixed label texts, so what appears on screen comes from
            // FormResource and not from the strings in InitializeComponent.
            materialTypeTextLabel.Text = FormResource.MaterialType;
            thicknessTextLabel.Text = FormResource.MaterialThickness;
            clampClosedTextLabel.Text = FormResource.ClampClosedPosition;
            pressureBendTextLabel.Text = FormResource.PressureBends;
            pressureHemTextLabel.Text = FormResource.PressureHems;
            overbendTextLabel.Text = FormResource.AdditionalOverbend;
            radiusAdjustmentTextLabel.Text = FormResource.RadiusAdjustment;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Destructor.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        ~MaterialDefinition()
        {
            // Runs the finalizer path with disposing false: CleanupControls still runs if the
            // control was not already disposed, but the components container is left alone.
            Dispose(false);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Used by destructor/Dispose to check for validity prior to cleanup.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        protected override void CleanupControls()
        {
            // Base cleanup runs before this class hides itself and releases its edits.
            base.CleanupControls();

            // Hides the control before its edits are released, so they are off screen during the
            // teardown that follows.
            Visible = false;

            // Handlers are removed before the edits are disposed. Each -= builds a new delegate,
            // which still removes the registered handler because delegates compare equal by target
            // and method.
            UnregisterUIEvents();

            // Each edit is checked for null separately. Only the six numeric edits are disposed by
            // this method; the combo box, labels and table panel are not touched here.
            if (fpEditClampClosedPosition != null)
            {
                fpEditClampClosedPosition.Dispose();
            }

            if (fpEditMaterialThickness != null)
            {
                fpEditMaterialThickness.Dispose();
            }

            if (fpEditOverbendAngle != null)
            {
                fpEditOverbendAngle.Dispose();
            }

            if (fpEditRadiusAdjustment != null)
            {
                fpEditRadiusAdjustment.Dispose();
            }

            if (intEditClampPressureBend != null)
            {
                intEditClampPressureBend.Dispose();
            }

            if (intEditClampPressureHem != null)
            {
                intEditClampPressureHem.Dispose();
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Unregistration for all UI events.
        /// </summary>
        /// <seealso cref="RegisterUIEvents"/>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        protected override void UnregisterUIEvents()
        {
            // Mirrors RegisterUIEvents one handler at a time. A handler added there but not
            // removed here would leave that edit holding a reference back to this control after
            // cleanup.
            fpEditMaterialThickness.ValueUpdated -= new FloatDelegate(fpEditMaterialThickness_ValueUpdated);
            fpEditClampClosedPosition.ValueUpdated -= new FloatDelegate(fpEditClampClosedPosition_ValueUpdated);
            intEditClampPressureBend.ValueUpdated -= new Int32Delegate(intEditClampPressureBend_ValueUpdated);
            intEditClampPressureHem.ValueUpdated -= new Int32Delegate(intEditClampPressureHem_ValueUpdated);
            fpEditOverbendAngle.ValueUpdated -= new FloatDelegate(fpEditOverbendAngle_ValueUpdated);
            fpEditRadiusAdjustment.ValueUpdated -= new FloatDelegate(fpEditRadiusAdjustment_ValueUpdated);

            // Removes the range-failure handlers, matching the LimitsExceeded registrations.
            fpEditMaterialThickness.LimitsExceeded -= new StringStringStringDelegate(fpEditMaterialThickness_LimitsExceeded);
            fpEditClampClosedPosition.LimitsExceeded -= new StringStringStringDelegate(fpEditClampClosedPosition_LimitsExceeded);
            intEditClampPressureBend.LimitsExceeded -= new StringStringStringDelegate(intEditClampPressureBend_LimitsExceeded);
            intEditClampPressureHem.LimitsExceeded -= new StringStringStringDelegate(intEditClampPressureHem_LimitsExceeded);
            fpEditOverbendAngle.LimitsExceeded -= new StringStringStringDelegate(fpEditOverbendAngle_LimitsExceeded);
            fpEditRadiusAdjustment.LimitsExceeded -= new StringStringStringDelegate(fpEditRadiusAdjustment_LimitsExceeded);

            // Removes the focus-tracking pairs; after this the flags no longer change.
            fpEditMaterialThickness.Enter -= new EventHandler(fpEditMaterialThickness_Enter);
            fpEditMaterialThickness.Leave -= new EventHandler(fpEditMaterialThickness_Leave);

            fpEditClampClosedPosition.Enter -= new EventHandler(fpEditClampClosedPosition_Enter);
            fpEditClampClosedPosition.Leave -= new EventHandler(fpEditClampClosedPosition_Leave);

            intEditClampPressureBend.Enter -= new EventHandler(intEditClampPressureBend_Enter);
            intEditClampPressureBend.Leave -= new EventHandler(intEditClampPressureBend_Leave);

            intEditClampPressureHem.Enter -= new EventHandler(intEditClampPressureHem_Enter);
            intEditClampPressureHem.Leave -= new EventHandler(intEditClampPressureHem_Leave);

            fpEditOverbendAngle.Enter -= new EventHandler(fpEditOverbendAngle_Enter);
            fpEditOverbendAngle.Leave -= new EventHandler(fpEditOverbendAngle_Leave);

            fpEditRadiusAdjustment.Enter -= new EventHandler(fpEditRadiusAdjustment_Enter);
            fpEditRadiusAdjustment.Leave -= new EventHandler(fpEditRadiusAdjustment_Leave);
        }

        #endregion

        #region Properties and Public Methods (in alphabetical order)

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles the filling of the UI control values from the item properties.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public void LoadTextBoxValues()
        {
            // Requires MaterialDetail to be set, since a null object throws here. The material
            // type is shown by setting the combo box Text to its ToString form, and no item list
            // is filled.
            materialTypeComboBox.Text = materialDetail.MaterialType.ToString();
            // Each edit receives its stored value and the display format to render it with. The
            // radius adjustment edit uses the same thickness format as the thickness edit.
            fpEditMaterialThickness.InitData(materialDetail.Thickness, NumericTextDisplayFormats.ThicknessFormat, false);
            fpEditClampClosedPosition.InitData(materialDetail.ClampClosingDistance, NumericTextDisplayFormats.ClampPositionFormat, false);
            // The pressure edits take Int32, so the stored pressures go through Convert.ToInt32.
            // For a fractional floating value, this rounds to the nearest integer and sends halves
            // to the even neighbour: 12.5 becomes 12 and 13.5 becomes 14.
            intEditClampPressureBend.InitData(Convert.ToInt32(materialDetail.NormalBendPressure), NumericTextDisplayFormats.ClampPressure, false);
            intEditClampPressureHem.InitData(Convert.ToInt32(materialDetail.CloseHemPressure), NumericTextDisplayFormats.ClampPressure, false);
            fpEditOverbendAngle.InitData(materialDetail.OverbendAngle, NumericTextDisplayFormats.OverbendAngleFormat, false);
            fpEditRadiusAdjustment.InitData(materialDetail.RadiusAdjustmentPosition, NumericTextDisplayFormats.ThicknessFormat, false);

            // Applied after the values are loaded, so both pressure edits end with zero
            // pass-through turned off, the same as the designer setting.
            intEditClampPressureBend.AllowZeroPassThrough = false;
            intEditClampPressureHem.AllowZeroPassThrough = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Sets the enable state for the thickness control.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public void EnableThicknessTextBox(bool bVal)
        {
            // Should be called before Load so InitializeOnLoad can skip a disabled thickness edit.
            // While the edit is disabled, Shift+Tab from the clamp closed position edit also stops
            // moving back into it.
            fpEditMaterialThickness.Enabled = bVal;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Sets the enable state for the type control.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public void EnableMaterialComboBox(bool bVal)
        {
            // The designer creates the combo box disabled, so it stays disabled unless the owner
            // passes true.
            materialTypeComboBox.Enabled = bVal;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Sets the MaterialDetail to be edited in this user control.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        public IMaterialDetail MaterialDetail
        {
            // Returns the same reference the setter stored.
            get { return materialDetail; }
            // Stores the reference without a null check and does not refresh the controls; the
            // owner must call LoadTextBoxValues afterwards. Later edits change this same object.
            set { materialDetail = value; }
        }

        #endregion

        #region Event Implementation (in order of layout position)

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle the Load event for the UserControl.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void MaterialDefinition_Load(object sender, EventArgs e)
        {
            // Events are hooked before focus is set, so the Enter handler of the first focused
            // edit is already attached and records its flag. Without this order, no flag would be
            // set and the first Tab would do nothing.
            RegisterUIEvents();
            InitializeOnLoad();
            // Translation runs last; it only changes label texts and does not depend on focus or
            // events.
            TranslateUIText();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditRadiusAdjustment_ValueUpdated(float newValue)
        {
            // Writes the accepted radius adjustment straight into the edited object.
            materialDetail.RadiusAdjustmentPosition = newValue;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditOverbendAngle_ValueUpdated(float newValue)
        {
            // Writes the accepted overbend angle straight into the edited object.
            materialDetail.OverbendAngle = newValue;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="value">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureHem_ValueUpdated(Int32 value)
        {
            // Assigns the Int32 from the hem pressure edit directly to the stored hem pressure.
            materialDetail.CloseHemPressure = value;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="value">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureBend_ValueUpdated(Int32 value)
        {
            // Assigns the Int32 from the bend pressure edit directly to the stored bend pressure.
            materialDetail.NormalBendPressure = value;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditClampClosedPosition_ValueUpdated(float newValue)
        {
            // Writes the accepted clamp closed position into the edited object. A later thickness
            // change overwrites it.
            materialDetail.ClampClosingDistance = newValue;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Input for Value Updated Parameters.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditMaterialThickness_ValueUpdated(float newValue)
        {
            // A new thickness also overwrites the clamp closing distance and the radius adjustment
            // with the same number. For example, entering 1.5 sets all three to 1.5 and discards
            // any values typed earlier in those two edits.
            materialDetail.Thickness = newValue;
            materialDetail.ClampClosingDistance = newValue;
            materialDetail.RadiusAdjustmentPosition = newValue;
            // The object is written first, then the two dependent edits are re-initialised with
            // their own display formats, so the screen shows the copied value.
            fpEditClampClosedPosition.InitData(newValue, NumericTextDisplayFormats.ClampPositionFormat, false);
            fpEditRadiusAdjustment.InitData(newValue, NumericTextDisplayFormats.ThicknessFormat, false);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditRadiusAdjustment_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Shows the shared out-of-range dialog, then returns focus to the radius edit so the
            // user corrects the value there.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            // Refocusing after the dialog makes its Enter handler set isRadiusFocus again, so
            // keyboard moves restart from this edit.
            fpEditRadiusAdjustment.Focus();
            fpEditRadiusAdjustment.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditOverbendAngle_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Same out-of-range pattern for the overbend angle edit.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            fpEditOverbendAngle.Focus();
            fpEditOverbendAngle.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureHem_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Same out-of-range pattern for the hem pressure edit.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            intEditClampPressureHem.Focus();
            intEditClampPressureHem.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureBend_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Same out-of-range pattern for the bend pressure edit.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            intEditClampPressureBend.Focus();
            intEditClampPressureBend.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditClampClosedPosition_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Same out-of-range pattern for the clamp closed position edit.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            fpEditClampClosedPosition.Focus();
            fpEditClampClosedPosition.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceed failure.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditMaterialThickness_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // Same out-of-range pattern for the thickness edit.
            OnLimitsExceeded(currentValue, minValue, maxValue);

            fpEditMaterialThickness.Focus();
            fpEditMaterialThickness.Select();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Radius Adjustment field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditRadiusAdjustment_Leave(object sender, EventArgs e)
        {
            // Clears the flag so a later key press is not counted as starting from this edit.
            isRadiusFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Radius Adjustment field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditRadiusAdjustment_Enter(object sender, EventArgs e)
        {
            // Marks the radius edit as the starting point for the next keyboard move; only the
            // backward branch of AdvanceOrRetreat can start here.
            isRadiusFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Overbend Angle field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditOverbendAngle_Leave(object sender, EventArgs e)
        {
            // Clears the overbend flag when focus leaves.
            isOverbendFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Overbend Angle field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditOverbendAngle_Enter(object sender, EventArgs e)
        {
            // Marks the overbend edit as the starting point for both forward and backward moves.
            isOverbendFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Hem Clamp field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureHem_Leave(object sender, EventArgs e)
        {
            // Clears the hem pressure flag when focus leaves.
            isClampPressureHemFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Hem Clamp field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureHem_Enter(object sender, EventArgs e)
        {
            // Marks the hem pressure edit as the starting point for keyboard moves.
            isClampPressureHemFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Bend Clamp field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureBend_Leave(object sender, EventArgs e)
        {
            // Clears the bend pressure flag when focus leaves.
            isClampPressureBendFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Bend Clamp field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void intEditClampPressureBend_Enter(object sender, EventArgs e)
        {
            // Marks the bend pressure edit as the starting point for keyboard moves.
            isClampPressureBendFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Clamp Closed Position field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditClampClosedPosition_Leave(object sender, EventArgs e)
        {
            // Clears the clamp closed flag when focus leaves.
            isClampClosedFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Clamp Close Position field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditClampClosedPosition_Enter(object sender, EventArgs e)
        {
            // Marks the clamp closed edit as the starting point for keyboard moves.
            isClampClosedFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Material Thickness field left event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditMaterialThickness_Leave(object sender, EventArgs e)
        {
            // Clears the thickness flag when focus leaves.
            isMaterialFocus = false;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handle Material Thickness field enter event.
        /// </summary>
        /// <param name="sender">Object invoking the event.</param>
        /// <param name="e">Event arguments.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void fpEditMaterialThickness_Enter(object sender, EventArgs e)
        {
            // Marks the thickness edit as the starting point; only the forward branch of
            // AdvanceOrRetreat can start here.
            isMaterialFocus = true;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ProcessCmdKey override event
        /// </summary>
        /// <param name="msg">message</param>
        /// <param name="keyData">The key data.</param>
        /// <returns></returns>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 0x104 are the Windows WM_KEYDOWN and WM_SYSKEYDOWN messages, so only
            // key-down messages are intercepted and key releases pass through.
            if ((msg.Msg == 0x100) || (msg.Msg == 0x104))
            {                                
                // Keys.LButton (1) ORed with Keys.Back (8) gives 9, which is the value of
                // Keys.Tab, so this test matches Shift+Tab and moves backward.
                if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
                {
                    AdvanceOrRetreat(false);
                    // Returning true marks the key as handled, so WinForms runs neither its own
                    // tab navigation nor passes the key to the focused edit, even when
                    // AdvanceOrRetreat moved nothing.
                    return true;
                }
                else if ((keyData == Keys.Tab) || (keyData == Keys.Return))
                {
                    // Tab and Enter both move forward.
                    AdvanceOrRetreat(true);
                    // Handled for the same reason as Shift+Tab, so the default navigation does not
                    // take a second step.
                    return true;
                }
            }            
            // Any other key keeps its normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Advances or Retreats the tabbing
        /// </summary>
        /// <param name="isAdvance">if set to <c>true</c> [is advance].</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void AdvanceOrRetreat(bool isAdvance)
        {
            // The forward order is thickness, clamp closed position, bend pressure, hem pressure,
            // overbend angle, then radius adjustment.
            if(isAdvance)
            {
                // Because && short-circuits, ForceVerify runs only on the edit whose flag is set.
                // With isClampPressureBendFocus true, the first two tests fail on their flags, and
                // a true result from intEditClampPressureBend.ForceVerify sends focus to the hem
                // edit. A false result leaves focus where it is.
                if (isMaterialFocus && fpEditMaterialThickness.ForceVerify())
                {
                    fpEditClampClosedPosition.Focus();
                    fpEditClampClosedPosition.Select();
                }
                else if (isClampClosedFocus && fpEditClampClosedPosition.ForceVerify())
                {
                    intEditClampPressureBend.Focus();
                    intEditClampPressureBend.Select();
                }
                else if (isClampPressureBendFocus && intEditClampPressureBend.ForceVerify())
                {
                    intEditClampPressureHem.Focus();
                    intEditClampPressureHem.Select();
                }
                else if (isClampPressureHemFocus && intEditClampPressureHem.ForceVerify())
                {
                    fpEditOverbendAngle.Focus();
                    fpEditOverbendAngle.Select();
                }
                else if (isOverbendFocus && fpEditOverbendAngle.ForceVerify())
                {
                    // The radius edit has no forward branch, so Tab or Enter there is consumed and
                    // focus stays put.
                    fpEditRadiusAdjustment.Focus();
                    fpEditRadiusAdjustment.Select();
                }
            }
            else
            {
                // The backward order is the reverse of the forward one, under the same rule: the
                // focused edit's ForceVerify must return true before focus moves.
                if (isRadiusFocus && fpEditRadiusAdjustment.ForceVerify())
                {
                    fpEditOverbendAngle.Focus();
                    fpEditOverbendAngle.Select();
                }
                else if (isOverbendFocus && fpEditOverbendAngle.ForceVerify())
                {
                    intEditClampPressureHem.Focus();
                    intEditClampPressureHem.Select();
                }
                else if (isClampPressureHemFocus && intEditClampPressureHem.ForceVerify())
                {
                    intEditClampPressureBend.Focus();
                    intEditClampPressureBend.Select();
                }
                else if (isClampPressureBendFocus && intEditClampPressureBend.ForceVerify())
                {
                    fpEditClampClosedPosition.Focus();
                    fpEditClampClosedPosition.Select();
                }
                else if (isClampClosedFocus && fpEditMaterialThickness.Enabled && fpEditClampClosedPosition.ForceVerify())
                {
                    fpEditMaterialThickness.Focus();
                    fpEditMaterialThickness.Select();
                }
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Handles Limits Exceeded Event.
        /// </summary>
        /// <param name="currentValue">The current value.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            // The arguments fill the resource's placeholders in order: {0} is the current value,
            // {1} a line break, {2} the minimum and {3} the maximum.
            string message = String.Format(MessageResource.ValueOutOfRange, currentValue, Environment.NewLine, minValue, maxValue);

            // All six edits share this one dialog path; each caller moves focus back to its own
            // edit after this call returns.
            MessageDialogPresenter.ShowOKMessageDialog(message);
        }

        #endregion

        #region Windows Form Designer

        /// <summary>
        /// Designer-owned container; it is disposed only when Dispose runs with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Two 50% columns hold the labels on the left and the editors on the right, across seven
        /// rows of 14.28571% each (100/7). The panel fills the control inside its 10-pixel padding,
        /// so 480×600 becomes 460×580. Since 580/7 ≈ 82.9, the label rows get 82 pixels each and
        /// the last row gets the remaining 88.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        /// <summary>
        /// The designer texts of the seven labels are replaced on Load by TranslateUIText.
        /// </summary>
        private System.Windows.Forms.Label materialTypeTextLabel;
        private System.Windows.Forms.Label thicknessTextLabel;
        private System.Windows.Forms.Label clampClosedTextLabel;
        private System.Windows.Forms.Label pressureBendTextLabel;
        private System.Windows.Forms.Label pressureHemTextLabel;
        private System.Windows.Forms.Label overbendTextLabel;
        private System.Windows.Forms.Label radiusAdjustmentTextLabel;
        /// <summary>
        /// Created disabled by the designer; EnableMaterialComboBox turns it on.
        /// </summary>
        private System.Windows.Forms.ComboBox materialTypeComboBox;
        /// <summary>
        /// The four float edits are designed with negatives disallowed and lower and upper limits
        /// of negative and positive infinity.
        /// </summary>
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpEditMaterialThickness;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpEditClampClosedPosition;
        /// <summary>
        /// The two integer pressure edits are designed with negatives disallowed and both limits
        /// set to 0.
        /// </summary>
        private CoreUserControls.EditControls.DRADEREXIntegerEditControl intEditClampPressureBend;
        private CoreUserControls.EditControls.DRADEREXIntegerEditControl intEditClampPressureHem;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpEditOverbendAngle;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpEditRadiusAdjustment;

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            // We wait here if the form is repainting from a Forced recovery.
            if (this.InvokeRequired)
            {
                // When called off the UI thread, Dispose queues itself on the control's thread
                // with BeginInvoke and returns at once. Cleanup and base.Dispose then run later on
                // that thread, not before this call returns.
                DisposeDelegate del = new DisposeDelegate(Dispose);
                BeginInvoke(del, new object[] { disposing });
            }
            else
            {
                // The flag limits CleanupControls and the components disposal to the first call
                // that reaches this point; later calls skip both.
                if (!this.isDisposed)
                {
                    CleanupControls();

                    // components is released only on the explicit Dispose path, not from the
                    // finalizer.
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }
                // The flag is set on every call that reaches this point, and base.Dispose also
                // runs on repeated calls.
                this.isDisposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Starts false and is set by the first Dispose call that runs on the UI thread.
        /// </summary>
        private bool isDisposed = false;

        ///////////////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Required method for designer support.
        /// </summary>
        /// <seealso>Class MaterialDefinition</seealso>
        ///////////////////////////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.materialTypeTextLabel = new System.Windows.Forms.Label();
            this.thicknessTextLabel = new System.Windows.Forms.Label();
            this.clampClosedTextLabel = new System.Windows.Forms.Label();
            this.pressureBendTextLabel = new System.Windows.Forms.Label();
            this.pressureHemTextLabel = new System.Windows.Forms.Label();
            this.overbendTextLabel = new System.Windows.Forms.Label();
            this.radiusAdjustmentTextLabel = new System.Windows.Forms.Label();
            this.materialTypeComboBox = new System.Windows.Forms.ComboBox();
            this.fpEditMaterialThickness = new CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.fpEditClampClosedPosition = new CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.intEditClampPressureBend = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.intEditClampPressureHem = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.fpEditOverbendAngle = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.fpEditRadiusAdjustment = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Controls.Add(this.materialTypeTextLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.thicknessTextLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.clampClosedTextLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.pressureBendTextLabel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.pressureHemTextLabel, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.overbendTextLabel, 0, 5);
            this.mainTableLayoutPanel.Controls.Add(this.radiusAdjustmentTextLabel, 0, 6);
            this.mainTableLayoutPanel.Controls.Add(this.materialTypeComboBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.fpEditMaterialThickness, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.fpEditClampClosedPosition, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.intEditClampPressureBend, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.intEditClampPressureHem, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.fpEditOverbendAngle, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.fpEditRadiusAdjustment, 1, 6);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(460, 580);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // materialTypeTextLabel
            // 
            this.materialTypeTextLabel.AutoSize = true;
            this.materialTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTypeTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.materialTypeTextLabel.Location = new System.Drawing.Point(3, 0);
            this.materialTypeTextLabel.Name = "materialTypeTextLabel";
            this.materialTypeTextLabel.Size = new System.Drawing.Size(224, 82);
            this.materialTypeTextLabel.TabIndex = 0;
            this.materialTypeTextLabel.Text = "Material Type";
            this.materialTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // thicknessTextLabel
            // 
            this.thicknessTextLabel.AutoSize = true;
            this.thicknessTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.thicknessTextLabel.Location = new System.Drawing.Point(3, 82);
            this.thicknessTextLabel.Name = "thicknessTextLabel";
            this.thicknessTextLabel.Size = new System.Drawing.Size(224, 82);
            this.thicknessTextLabel.TabIndex = 1;
            this.thicknessTextLabel.Text = "Material Thickness";
            this.thicknessTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clampClosedTextLabel
            // 
            this.clampClosedTextLabel.AutoSize = true;
            this.clampClosedTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.clampClosedTextLabel.Location = new System.Drawing.Point(3, 164);
            this.clampClosedTextLabel.Name = "clampClosedTextLabel";
            this.clampClosedTextLabel.Size = new System.Drawing.Size(224, 82);
            this.clampClosedTextLabel.TabIndex = 2;
            this.clampClosedTextLabel.Text = "Clamp Closed Position";
            this.clampClosedTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pressureBendTextLabel
            // 
            this.pressureBendTextLabel.AutoSize = true;
            this.pressureBendTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureBendTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureBendTextLabel.Location = new System.Drawing.Point(3, 246);
            this.pressureBendTextLabel.Name = "pressureBendTextLabel";
            this.pressureBendTextLabel.Size = new System.Drawing.Size(224, 82);
            this.pressureBendTextLabel.TabIndex = 3;
            this.pressureBendTextLabel.Text = "Clamp Pressure - Bends";
            this.pressureBendTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pressureHemTextLabel
            // 
            this.pressureHemTextLabel.AutoSize = true;
            this.pressureHemTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureHemTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pressureHemTextLabel.Location = new System.Drawing.Point(3, 328);
            this.pressureHemTextLabel.Name = "pressureHemTextLabel";
            this.pressureHemTextLabel.Size = new System.Drawing.Size(224, 82);
            this.pressureHemTextLabel.TabIndex = 4;
            this.pressureHemTextLabel.Text = "Clamp Pressure - Hems";
            this.pressureHemTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // overbendTextLabel
            // 
            this.overbendTextLabel.AutoSize = true;
            this.overbendTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.overbendTextLabel.Location = new System.Drawing.Point(3, 410);
            this.overbendTextLabel.Name = "overbendTextLabel";
            this.overbendTextLabel.Size = new System.Drawing.Size(224, 82);
            this.overbendTextLabel.TabIndex = 5;
            this.overbendTextLabel.Text = "Additional Overbend Angle";
            this.overbendTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radiusAdjustmentTextLabel
            // 
            this.radiusAdjustmentTextLabel.AutoSize = true;
            this.radiusAdjustmentTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiusAdjustmentTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radiusAdjustmentTextLabel.Location = new System.Drawing.Point(3, 492);
            this.radiusAdjustmentTextLabel.Name = "radiusAdjustmentTextLabel";
            this.radiusAdjustmentTextLabel.Size = new System.Drawing.Size(224, 88);
            this.radiusAdjustmentTextLabel.TabIndex = 6;
            this.radiusAdjustmentTextLabel.Text = "Radius Adjustment";
            this.radiusAdjustmentTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // materialTypeComboBox
            // 
            this.materialTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialTypeComboBox.Enabled = false;
            this.materialTypeComboBox.FormattingEnabled = true;
            this.materialTypeComboBox.Location = new System.Drawing.Point(240, 30);
            this.materialTypeComboBox.Margin = new System.Windows.Forms.Padding(10);
            this.materialTypeComboBox.Name = "materialTypeComboBox";
            this.materialTypeComboBox.Size = new System.Drawing.Size(210, 27);
            this.materialTypeComboBox.TabIndex = 0;
            // 
            // fpEditMaterialThickness
            // 
            this.fpEditMaterialThickness.AllowNegative = false;
            this.fpEditMaterialThickness.AllowZeroPassThrough = false;
            this.fpEditMaterialThickness.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fpEditMaterialThickness.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpEditMaterialThickness.InitialValue = 0;
            this.fpEditMaterialThickness.Location = new System.Drawing.Point(240, 105);
            this.fpEditMaterialThickness.LowerLimit = float.NegativeInfinity;
            this.fpEditMaterialThickness.Margin = new System.Windows.Forms.Padding(10);
            this.fpEditMaterialThickness.Name = "fpEditMaterialThickness";
            this.fpEditMaterialThickness.Size = new System.Drawing.Size(152, 35);
            this.fpEditMaterialThickness.TabIndex = 0;
            this.fpEditMaterialThickness.UpperLimit = float.PositiveInfinity;
            this.fpEditMaterialThickness.ValueChanged = false;
            // 
            // fpEditClampClosedPosition
            // 
            this.fpEditClampClosedPosition.AllowNegative = false;
            this.fpEditClampClosedPosition.AllowZeroPassThrough = false;
            this.fpEditClampClosedPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fpEditClampClosedPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpEditClampClosedPosition.InitialValue = 0;
            this.fpEditClampClosedPosition.Location = new System.Drawing.Point(240, 187);
            this.fpEditClampClosedPosition.LowerLimit = float.NegativeInfinity;
            this.fpEditClampClosedPosition.Margin = new System.Windows.Forms.Padding(10);
            this.fpEditClampClosedPosition.Name = "fpEditClampClosedPosition";
            this.fpEditClampClosedPosition.Size = new System.Drawing.Size(152, 35);
            this.fpEditClampClosedPosition.TabIndex = 1;
            this.fpEditClampClosedPosition.UpperLimit = float.PositiveInfinity;
            this.fpEditClampClosedPosition.ValueChanged = false;
            // 
            // intEditClampPressureBend
            // 
            this.intEditClampPressureBend.AllowNegative = false;
            this.intEditClampPressureBend.AllowZeroPassThrough = false;
            this.intEditClampPressureBend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.intEditClampPressureBend.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.intEditClampPressureBend.InitialValue = 0;
            this.intEditClampPressureBend.Location = new System.Drawing.Point(240, 269);
            this.intEditClampPressureBend.LowerLimit = 0;
            this.intEditClampPressureBend.Margin = new System.Windows.Forms.Padding(10);
            this.intEditClampPressureBend.Name = "intEditClampPressureBend";
            this.intEditClampPressureBend.Size = new System.Drawing.Size(152, 35);
            this.intEditClampPressureBend.TabIndex = 2;
            this.intEditClampPressureBend.UpperLimit = 0;
            this.intEditClampPressureBend.ValueChanged = false;
            // 
            // intEditClampPressureHem
            // 
            this.intEditClampPressureHem.AllowNegative = false;
            this.intEditClampPressureHem.AllowZeroPassThrough = false;
            this.intEditClampPressureHem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.intEditClampPressureHem.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.intEditClampPressureHem.InitialValue = 0;
            this.intEditClampPressureHem.Location = new System.Drawing.Point(240, 351);
            this.intEditClampPressureHem.LowerLimit = 0;
            this.intEditClampPressureHem.Margin = new System.Windows.Forms.Padding(10);
            this.intEditClampPressureHem.Name = "intEditClampPressureHem";
            this.intEditClampPressureHem.Size = new System.Drawing.Size(152, 35);
            this.intEditClampPressureHem.TabIndex = 3;
            this.intEditClampPressureHem.UpperLimit = 0;
            this.intEditClampPressureHem.ValueChanged = false;
            // 
            // fpEditOverbendAngle
            // 
            this.fpEditOverbendAngle.AllowNegative = false;
            this.fpEditOverbendAngle.AllowZeroPassThrough = false;
            this.fpEditOverbendAngle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fpEditOverbendAngle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpEditOverbendAngle.InitialValue = 0;
            this.fpEditOverbendAngle.Location = new System.Drawing.Point(240, 433);
            this.fpEditOverbendAngle.LowerLimit = float.NegativeInfinity;
            this.fpEditOverbendAngle.Margin = new System.Windows.Forms.Padding(10);
            this.fpEditOverbendAngle.Name = "fpEditOverbendAngle";
            this.fpEditOverbendAngle.Size = new System.Drawing.Size(152, 35);
            this.fpEditOverbendAngle.TabIndex = 4;
            this.fpEditOverbendAngle.UpperLimit = float.PositiveInfinity;
            this.fpEditOverbendAngle.ValueChanged = false;
            // 
            // fpEditRadiusAdjustment
            // 
            this.fpEditRadiusAdjustment.AllowNegative = false;
            this.fpEditRadiusAdjustment.AllowZeroPassThrough = false;
            this.fpEditRadiusAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.fpEditRadiusAdjustment.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpEditRadiusAdjustment.InitialValue = 0;
            this.fpEditRadiusAdjustment.Location = new System.Drawing.Point(240, 518);
            this.fpEditRadiusAdjustment.LowerLimit = float.NegativeInfinity;
            this.fpEditRadiusAdjustment.Margin = new System.Windows.Forms.Padding(10);
            this.fpEditRadiusAdjustment.Name = "fpEditRadiusAdjustment";
            this.fpEditRadiusAdjustment.Size = new System.Drawing.Size(152, 35);
            this.fpEditRadiusAdjustment.TabIndex = 5;
            this.fpEditRadiusAdjustment.UpperLimit = float.PositiveInfinity;
            this.fpEditRadiusAdjustment.ValueChanged = false;
            // 
            // MaterialDefinition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "MaterialDefinition";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(480, 600);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
