/*
 * Provides the shared base for the controls that show one machine operation step, holding its
 * flags and process values and raising events for the parent list. Each value property stores the
 * new value and, only when it differs from the old one, calls a matching virtual Update hook that
 * subclasses override to refresh their display. Construction runs designer setup, then default
 * values, then painting styles, writing fields directly so no hook fires early. Tab, Shift+Tab and
 * Enter are intercepted, validated through a virtual check, and turned into advance or retreat
 * requests. Helper methods derive background, text and step-number colors from the current,
 * selected, batch-stop, enabled and in-batch flags.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.Sequencer;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    /// <summary>
    /// This is the base class for all Operation classes in MachineSteps (selected and unselected).
    /// </summary>
    internal class MachineStepsOperationBase : DRADEREXUserControlBase
    {
        #region Events

        /// <summary>
        /// Advance and Retreat carry no data and are raised only through Fire_Advance and
        /// Fire_Retreat, so subclasses decide when navigation is requested.
        /// </summary>
        public event EmptyDelegate Advance;
        public event EmptyDelegate Retreat;
        /// <summary>
        /// Both click events pass this control as their argument, letting one handler serve every
        /// operation row.
        /// </summary>
        public event MachineStepsOperationClickDelegate OperationClick;
        public event MachineStepsOperationClickDelegate MakeOperationCurrentClick;
        /// <summary>
        /// Arguments arrive as value, lower limit and upper limit, in the order Fire_LimitsExceeded
        /// passes them.
        /// </summary>
        public event StringStringStringDelegate LimitsExceeded;
        /// <summary>
        /// Reports which operation property changed together with its new value as a float,
        /// whatever the property's own type.
        /// </summary>
        public event OperationPropertyValueChangedDelegate ValueChanged;

        #endregion Events

        #region Instance Variables

        /// <summary>
        /// Protected so subclasses can paint the step number with it; it starts as CurrentStepColor
        /// and nothing in this class reassigns it later.
        /// </summary>
        protected Color stepNumberColor;

        /// <summary>
        /// These permission flags start true and are only stored here; no logic in this class reads
        /// them.
        /// </summary>
        private bool isBatchStopAllowed;
        private bool isEnableAllowed;
        private bool isPressureAllowed;

        /// <summary>
        /// A stepNumber of -1 marks it as not yet assigned, while sequenceStepNumber keeps the
        /// default 0 because initialization never sets it.
        /// </summary>
        private int stepNumber;
        private int sequenceStepNumber;

        /// <summary>
        /// isCurrent starts false while isSelected and isInCurrentBatch start true, so a new
        /// control counts as selected and inside the current batch.
        /// </summary>
        private bool isCurrent;
        private bool isSelected;
        private bool isInCurrentBatch;

        /// <summary>
        /// Every process value starts at -1 as an unset marker; because the setters compare before
        /// calling their hook, assigning -1 to a fresh control triggers no update.
        /// </summary>
        private float bendAngle;
        private float overbendAngle;
        private float backgaugePosition;
        private float backgaugeOffset;
        private float hemOffset;
        private float blankWidth;
        private float clampClosedPosition;
        private float clampOpenPosition;
        private int clampPressure;
        private int shearTimer;
        private float radius;
        private float arc;

        /// <summary>
        /// UnsetQuality plays the same role as the -1 markers for the numeric values.
        /// </summary>
        private Quality quality;

        private int numberOfSteps;
        private int currentStep;

        private bool isBatchStop;
        private bool isEnabled;

        #endregion Instance Variables

        #region Constructor and Initialization

        /// <summary>
        /// Fields are written directly rather than through the properties, so no virtual Update
        /// hook runs before a subclass constructor body has executed.
        /// </summary>
        public MachineStepsOperationBase()
            : base()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
        }

        private void InitializeInstanceVariables()
        {
            isBatchStopAllowed = true;
            isEnableAllowed = true;
            isPressureAllowed = true;

            stepNumber = -1;

            isSelected = true;
            isInCurrentBatch = true;

            // The static color fields are initialized before any instance exists, so this copies
            // the SteelBlue current-step color.
            stepNumberColor = CurrentStepColor;

            bendAngle = -1;
            overbendAngle = -1;
            backgaugePosition = -1;
            backgaugeOffset = -1;
            hemOffset = -1;
            blankWidth = -1;
            clampOpenPosition = -1;
            clampClosedPosition = -1;
            clampPressure = -1;
            shearTimer = -1;
            radius = -1;
            arc = -1;

            numberOfSteps = -1;
            currentStep = -1;

            quality = Quality.UnsetQuality;

            isBatchStop = false;
            isEnabled = true;
        }

        private void InitializeUI()
        {
            // Double buffering combined with user painting inside WM_PAINT avoids flicker, and
            // ResizeRedraw repaints the whole surface whenever the size changes.
            DoubleBuffered = true;
            ResizeRedraw = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // The control itself is not a tab target; Tab movement between rows is handled in
            // ProcessCmdKey instead.
            TabStop = false;
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void RegisterUIEvents()
        {
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        #endregion Constructor and Initialization

        #region Public Methods

        #region Static Values

        /// <summary>
        /// These colors are static and not readonly, so assigning one changes the palette used by
        /// every operation control.
        /// </summary>
        protected static Color UnselectedStepColor = Color.White;
        protected static Color SelectedStepColor = Color.Gray;
        protected static Color CurrentStepColor = Color.SteelBlue;
        protected static Color BatchStopStepColor = Color.Red;
        protected static Color DisabledStepColor = Color.Black;
        protected static Color HighlightedStepFontColor = Color.White;

        #endregion Static Values

        #region Properties

        public bool IsBatchStopAllowed
        {
            get { return isBatchStopAllowed; }
            set { isBatchStopAllowed = value; }
        }

        public bool IsEnableAllowed
        {
            get { return isEnableAllowed; }
            set { isEnableAllowed = value; }
        }

        public bool IsPressureAllowed
        {
            get { return isPressureAllowed; }
            set { isPressureAllowed = value; }
        }

        public int StepNumber
        {
            get { return stepNumber; }
            set { stepNumber = value; }
        }

        public int SequenceStepNumber
        {
            get { return sequenceStepNumber; }
            set { sequenceStepNumber = value; }
        }

        /// <summary>
        /// Only a real change calls UpdateColors; the base version does nothing, so the subclass is
        /// responsible for repainting.
        /// </summary>
        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                if (value != isCurrent)
                {
                    isCurrent = value;
                    UpdateColors();
                }
            }
        }

        /// <summary>
        /// A change resizes the row through UpdateSelection, switching between the expanded and
        /// collapsed heights.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value != isSelected)
                {
                    isSelected = value;
                    UpdateSelection(isSelected);
                }
            }
        }

        public bool IsInCurrentBatch
        {
            get { return isInCurrentBatch; }
            set
            {
                if (value != isInCurrentBatch)
                {
                    isInCurrentBatch = value;
                    UpdateColors();
                }
            }
        }

        /// <summary>
        /// Each value setter compares exactly before calling its hook; for floats a NaN never
        /// equals itself, so assigning NaN calls the hook every time.
        /// </summary>
        public float BendAngle
        {
            get { return bendAngle; }
            set
            {
                if (value != bendAngle)
                {
                    bendAngle = value;
                    UpdateBendAngle(bendAngle);
                }
            }
        }

        public float OverbendAngle
        {
            get { return overbendAngle; }
            set
            {
                if (value != overbendAngle)
                {
                    overbendAngle = value;
                    UpdateOverbendAngle(overbendAngle);
                }
            }
        }

        public float BackgaugePosition
        {
            get { return backgaugePosition; }
            set
            {
                if (value != backgaugePosition)
                {
                    backgaugePosition = value;
                    UpdateBackgaugePosition(backgaugePosition);
                }
            }
        }

        public float BackgaugeOffset
        {
            get { return backgaugeOffset; }
            set
            {
                if (value != backgaugeOffset)
                {
                    backgaugeOffset = value;
                    UpdateBackgaugeOffset(backgaugeOffset);
                }
            }
        }

        public float HemOffset
        {
            get { return hemOffset; }
            set
            {
                if (value != hemOffset)
                {
                    hemOffset = value;
                    UpdateHemOffset(hemOffset);
                }
            }
        }

        public float BlankWidth
        {
            get { return blankWidth; }
            set
            {
                if (value != blankWidth)
                {
                    blankWidth = value;
                    UpdateBlankWidth(blankWidth);
                }
            }
        }

        public float ClampClosedPosition
        {
            get { return clampClosedPosition; }
            set
            {
                if (value != clampClosedPosition)
                {
                    clampClosedPosition = value;
                    UpdateClampClosedPosition(clampClosedPosition);
                }
            }
        }

        public float ClampOpenPosition
        {
            get { return clampOpenPosition; }
            set
            {
                if (value != clampOpenPosition)
                {
                    clampOpenPosition = value;
                    UpdateClampOpenPosition(clampOpenPosition);
                }
            }
        }

        public int ClampPressure
        {
            get { return clampPressure; }
            set
            {
                if (value != clampPressure)
                {
                    clampPressure = value;
                    UpdateClampPressure(clampPressure);
                }
            }
        }

        public int ShearTimer
        {
            get { return shearTimer; }
            set
            {
                if (value != shearTimer)
                {
                    shearTimer = value;
                    UpdateShearTimer(shearTimer);
                }
            }
        }

        public float Radius
        {
            get { return radius; }
            set
            {
                if (value != radius)
                {
                    radius = value;
                    UpdateRadius(radius);
                }
            }
        }

        public float Arc
        {
            get { return arc; }
            set
            {
                if (value != arc)
                {
                    arc = value;
                    UpdateArc(arc);
                }
            }
        }

        /// <summary>
        /// Unlike the other hooks, UpdateQuality receives no argument, so overrides read the value
        /// back through the Quality property.
        /// </summary>
        public Quality Quality
        {
            get { return quality; }
            set
            {
                if (value != quality)
                {
                    quality = value;
                    UpdateQuality();
                }
            }
        }

        public int NumberOfSteps
        {
            get { return numberOfSteps; }
            set
            {
                if (value != numberOfSteps)
                {
                    numberOfSteps = value;
                    UpdateNumberOfSteps(numberOfSteps);
                }
            }
        }

        public int CurrentStep
        {
            get { return currentStep; }
            set
            {
                if (value != currentStep)
                {
                    currentStep = value;
                    UpdateCurrentStep(currentStep);
                }
            }
        }

        /// <summary>
        /// Only UpdateBatchStop is called here, not UpdateColors, so colors that depend on
        /// isBatchStop change only if the override refreshes them.
        /// </summary>
        public bool IsBatchStop
        {
            get { return isBatchStop; }
            set
            {
                if (value != isBatchStop)
                {
                    isBatchStop = value;
                    UpdateBatchStop(isBatchStop);
                }
            }
        }

        /// <summary>
        /// As with IsBatchStop, the color helpers read isEnabled, but a repaint depends on the
        /// UpdateEnabled override.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    UpdateEnabled(isEnabled);
                }
            }
        }
        #endregion Properties

        #region Overridden Methods
        /// <summary>
        /// Intercepts Tab, Shift+Tab and Enter before normal focus handling so navigation moves
        /// between operation rows instead of between child controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only messages with code 256 or 260 are examined; every other message goes straight
            // to the base handler.
            if ((msg.Msg == 256) || (msg.Msg == 260))
            {
                switch (keyData)
                {
                    // Shift+Tab requests a retreat only when validation succeeds, and returns true
                    // either way so the key never reaches default focus handling.
                    case Keys.Shift | Keys.Tab:
                        if (ForceControlValidation())
                        {
                            AdvanceOrRetreat(false);
                        }
                        return true;
                    // Tab and Enter both request an advance; with the base ForceControlValidation
                    // returning false, the key is swallowed and nothing moves.
                    case Keys.Tab:
                    case Keys.Enter:
                        if (ForceControlValidation())
                        {
                            AdvanceOrRetreat(true);
                        }
                        return true;
                }
            }

            // Any other key combination keeps its normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Overridden Methods

        #region Un/Overridable Protected Abstract Methods
        /// <summary>
        /// Subclasses return true when their edited value is acceptable; the base returns false,
        /// which blocks all keyboard navigation.
        /// </summary>
        protected virtual bool ForceControlValidation()
        {
            return false;
        }

        /// <summary>
        /// Receives true for Tab or Enter and false for Shift+Tab.
        /// </summary>
        protected virtual void AdvanceOrRetreat(bool isAdvance)
        {
        }

        /// <summary>
        /// Width stays 358 in both states; a selected row takes GetDesiredHeight (100 unless
        /// overridden), giving 358×100, while an unselected row collapses to 358×64, both above the
        /// designer MinimumSize of 150×40.
        /// </summary>
        protected virtual void UpdateSelection(bool isSelected)
        {
            if (isSelected)
            {
                Height = GetDesiredHeight();
                Width = 358;
            }
            else
            {
                Height = 64;
                Width = 358;
            }
        }

        protected virtual void UpdateColors()
        {
        }

        protected virtual int GetDesiredHeight()
        {
            return 100;
        }

        /// <summary>
        /// Text turns white whenever the row has a colored background; it is black only for a row
        /// that is not current, not selected, enabled and in the current batch.
        /// </summary>
        protected virtual Color GetTextColor()
        {
            if (isCurrent || isSelected || !isEnabled || !isInCurrentBatch)
                return HighlightedStepFontColor;

            return Color.Black;
        }

        /// <summary>
        /// Current wins over every other flag, showing red when it is also a batch stop and
        /// SteelBlue otherwise; a non-current row is white only if enabled and in the batch, else
        /// black, e.g. a disabled non-current row is black with white text.
        /// </summary>
        protected virtual Color GetUnselectedColor()
        {
            if (isCurrent)
            {
                if (isBatchStop)
                    return BatchStopStepColor;
                return CurrentStepColor;
            }

            if (isInCurrentBatch && isEnabled)
                return UnselectedStepColor;
            return DisabledStepColor;
        }

        /// <summary>
        /// Follows the same order as GetUnselectedColor but uses gray for an ordinary enabled,
        /// in-batch row.
        /// </summary>
        protected virtual Color GetSelectedColor()
        {
            if (isCurrent)
            {
                if (isBatchStop)
                    return BatchStopStepColor;
                return CurrentStepColor;
            }
            if (isInCurrentBatch && isEnabled)
                return SelectedStepColor;
            return DisabledStepColor;
        }

        /// <summary>
        /// Here disabled or out-of-batch takes precedence over batch stop, so a disabled batch-stop
        /// step gets black, not red, regardless of isCurrent.
        /// </summary>
        protected virtual Color GetStepNumberColor()
        {
            if ((!isEnabled) || (!isInCurrentBatch))
                return DisabledStepColor;

            if (isBatchStop)
                return BatchStopStepColor;

            return CurrentStepColor;
        }
        #endregion Un/Overridable Protected Abstract Methods

        #region Un/Overridable Protected Virtual Methods

        /// <summary>
        /// Each Update hook is reached only from its property setter and only when the value
        /// actually changed; the base versions do nothing.
        /// </summary>
        protected virtual void UpdateBackgaugePosition(float backgaugePosition)
        {
        }

        protected virtual void UpdateBackgaugeOffset(float backgaugeOffset)
        {
        }

        protected virtual void UpdateHemOffset(float hemOffset)
        {
        }

        protected virtual void UpdateBlankWidth(float blankWidth)
        {
        }

        protected virtual void UpdateBendAngle(float bendAngle)
        {
        }

        protected virtual void UpdateOverbendAngle(float overbendAngle)
        {
        }

        protected virtual void UpdateClampClosedPosition(float clampClosedPosition)
        {
        }

        protected virtual void UpdateClampOpenPosition(float clampOpenPosition)
        {
        }

        protected virtual void UpdateClampPressure(int clampPressure)
        {
        }

        protected virtual void UpdateShearTimer(int shearTimer)
        {
        }

        protected virtual void UpdateRadius(float radius)
        {
        }

        protected virtual void UpdateArc(float arc)
        {
        }

        protected virtual void UpdateQuality()
        {
        }

        protected virtual void UpdateNumberOfSteps(int numberOfSteps)
        {
        }

        protected virtual void UpdateCurrentStep(int currentStep)
        {
        }

        protected virtual void UpdateBatchStop(bool isBatchStop)
        {
        }

        protected virtual void UpdateEnabled(bool isEnabled)
        {
        }
        #endregion Un/Overridable Protected Virtual Methods

        #region Fire Event Methods

        /// <summary>
        /// Each Fire method raises its event only when a handler is attached, so subclasses can
        /// call them without checking for subscribers.
        /// </summary>
        protected void Fire_OperationClick()
        {
            if (OperationClick != null)
                OperationClick(this);
        }

        protected void Fire_MakeOperationCurrentClick()
        {
            if (MakeOperationCurrentClick != null)
                MakeOperationCurrentClick(this);
        }

        protected void Fire_Advance()
        {
            if (Advance != null)
                Advance();
        }

        protected void Fire_Retreat()
        {
            if (Retreat != null)
                Retreat();
        }

        protected void Fire_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            if (LimitsExceeded != null)
                LimitsExceeded(value, lowerLimit, upperLimit);
        }

        /// <summary>
        /// Subclasses pass the property type so one ValueChanged handler can tell which setting was
        /// edited.
        /// </summary>
        protected void Fire_ValueChanged(OperationPropertyType propertyType, float newValue)
        {
            if (ValueChanged != null)
                ValueChanged(propertyType, newValue);
        }

        #endregion Fire Event Methods

        #endregion Public Methods

        #region Designer-Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization, and the base always gets to release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// Required design-time support. Do not modify the contents of this method with
        /// the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MachineStepsOperationBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(150, 40);
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(150, 40);
            this.ResumeLayout(false);

        }
        #endregion Designer-Generated Code
    }
}
