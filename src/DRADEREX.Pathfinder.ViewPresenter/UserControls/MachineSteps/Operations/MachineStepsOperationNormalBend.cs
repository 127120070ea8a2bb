/*
 * Shows one bend step of a machine program as a panel: a summary row that is always visible and a
 * details area with checkboxes and numeric editors that appears only while the step is selected.
 * Values flow both ways. The base class pushes values in through the Update* overrides, which move
 * to the UI thread first, and edits flow back out: an editor's ValueUpdated handler stores the
 * value in the base property and then raises Fire_ValueChanged. The event handlers are attached
 * only when the control loads, together with the layout trimming and text translation. Five focus
 * flags, kept by the editors' Enter and Leave handlers, tell ForceControlValidation which editor
 * to verify and tell AdvanceOrRetreat where to move focus next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.CoreUserControls.Images;


namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{

    #region Class MachineStepsOperationNormalBend -----------------------------------------------
    /// <summary>
    /// Summary description for MachineStepsOperationNormalBend.
    /// </summary>
    /// 
    
    // ********************************************************************************************
    //  Class MachineStepsOperationNormalBend
    // ********************************************************************************************
    internal class MachineStepsOperationNormalBend : MachineStepsOperationBase
    {        
        #region Constructors and destructor --------------------------------------------------------------- 

        /// <summary>
        /// Constructor.
        /// </summary>
        // ****************************************************************************
        //  Constructor.
        // ****************************************************************************
        public MachineStepsOperationNormalBend() : base()
        {     
            // Initialize the UI elements
            InitializeComponent();

            // Initialize all of the instance variables
            InitializeInstanceVariables();

            // Initialize the graphical user interface.
            InitializeUI();

            // Add a one time only handler for load.
            this.Load += new System.EventHandler(MachineStepsOperationNormalBend_Load);           
        }
        #endregion Constructors and destructor -----------------------------------------------------------
        

        #region Private methods




        // ****************************************************************************
        // InitializeInstanceVariables.
        // ****************************************************************************
        private void InitializeInstanceVariables()
        {
            // The focus flags start false, so ForceControlValidation returns true and
            // AdvanceOrRetreat falls into its wrap-around branches until an editor receives focus.
            isOverbendFocus         = false;
            isBackgaugeOffsetFocus  = false;
            isClampClosedFocus      = false;
            isClampPressureFocus    = false;
            isClampOpenFocus        = false;            
        }


        // ****************************************************************************
        // InitializeUI.
        // ****************************************************************************
        private void InitializeUI()
        {
            // Take this opportunity to set the typical control properties.
            stepPictureBox.Image               = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderButton, ImageFactory.PathfinderButtonImageType.BendIcon48x48_d);
            
            // The step number text stays empty until InitializeOnLoad writes the formatted number.
            // The colours set here are only starting values; UpdateColors replaces the step-number
            // colour later.
            stepNumberButton.Text              = string.Empty;
            stepNumberButton.BackColor         = stepNumberColor;
            this.BackColor                     = UnselectedStepColor;
            
            // Set the picture box images
            checkmark                          = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralButton, ImageFactory.GeneralButtonImageType.Checkmark32f);                        
            // The enabled checkbox starts with the checkmark, while the batch-stop checkbox keeps
            // the null image set by the designer. UpdateEnabled and UpdateBatchStop switch between
            // the shared checkmark and null, so both checkboxes show the same Image instance.
            enabledCheckbox.Image              = this.checkmark;                            
        }

        // ****************************************************************************
        // RegisterUIEvents.
        // ****************************************************************************
        protected override void RegisterUIEvents()
        {
            // Register for Main Controls Clicked events
            mainTableLayoutPanel.Click       += new System.EventHandler(OnClick);            
            // Clicks on the summary panels, their labels and the step icon all raise
            // Fire_OperationClick through OnClick. This makes the whole summary area act as one
            // click target.
            summaryTableLayoutPanel.Click    += new System.EventHandler(OnClick);

            // Each handler added in this method has a matching removal in UnregisterUIEvents. A
            // new subscription added here needs a matching removal there, or CleanupControls
            // leaves the handler attached.
            positionLabel.Click              += new System.EventHandler(OnClick);
            positionTextLabel.Click          += new System.EventHandler(OnClick);            
            angleLabel.Click                 += new System.EventHandler(OnClick);
            angleTextLabel.Click             += new System.EventHandler(OnClick);
            stepPictureBox.Click             += new System.EventHandler(OnClick);
                        
            // Add handlers for make operation current
            stepNumberButton.Click              += new System.EventHandler(OnMakeOperationCurrentClick);

            // Add handlers for textbox clicks
            overbendLabel.Click                 += new System.EventHandler(OnOverbendClick);
            overbendAngleFPEdit.Click           += new System.EventHandler(OnOverbendClick);

            // Add handlers for textbox clicks
            backgaugeOffsetLabel.Click          += new System.EventHandler(OnBackgaugeOffsetClick);
            backgaugeOffsetFPEdit.Click         += new System.EventHandler(OnBackgaugeOffsetClick);

            // Add handlers for textbox clicks
            clampOpenLabel.Click                += new System.EventHandler(OnClampOpenPositionClick);
            clampOpenFPEdit.Click               += new System.EventHandler(OnClampOpenPositionClick);

           // Add handlers for textbox clicks
            clampClosedLabel.Click              += new System.EventHandler(OnClampClosedPositionClick);
            clampClosedFPEdit.Click             += new System.EventHandler(OnClampClosedPositionClick);

            // Add handlers for textbox clicks
            pressureLabel.Click                 += new System.EventHandler(OnPressureClick);
            pressureIntEdit.Click               += new System.EventHandler(OnPressureClick);

            // The read-only labels move the focus to the nearest editable value.
            backgaugePositionLabel.Click           += new System.EventHandler(OnBackgaugeOffsetClick);            
            bendAngleLabel.Click                   += new System.EventHandler(OnOverbendClick);
                          
            // Register for values edited events
            overbendAngleFPEdit.Enter              += new System.EventHandler(overbendAngleFPEdit_Enter);
            overbendAngleFPEdit.Leave              += new System.EventHandler(overbendAngleFPEdit_Leave);
            
            backgaugeOffsetFPEdit.Enter            += new System.EventHandler(backgaugeOffsetFPEdit_Enter);
            backgaugeOffsetFPEdit.Leave            += new System.EventHandler(backgaugeOffsetFPEdit_Leave);

            clampOpenFPEdit.Enter                  += new System.EventHandler(clampOpenFPEdit_Enter);
            clampOpenFPEdit.Leave                  += new System.EventHandler(clampOpenFPEdit_Leave);

            clampClosedFPEdit.Enter                += new System.EventHandler(clampClosedFPEdit_Enter);
            clampClosedFPEdit.Leave                += new System.EventHandler(clampClosedFPEdit_Leave);

            pressureIntEdit.Enter                  += new System.EventHandler(pressureIntEdit_Enter);
            pressureIntEdit.Leave                  += new System.EventHandler(pressureIntEdit_Leave);

            // Register to be informed of (range) value changes.
            overbendAngleFPEdit.ValueUpdated       += new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(overbendAngleFPEdit_ValueUpdated);
            overbendAngleFPEdit.LimitsExceeded     += new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(overbendAngleFPEdit_LimitsExceeded);

            backgaugeOffsetFPEdit.ValueUpdated     += new FloatDelegate(backgaugeOffsetFPEdit_ValueUpdated);
            backgaugeOffsetFPEdit.LimitsExceeded   += new StringStringStringDelegate(backgaugeOffsetFPEdit_LimitsExceeded);

            clampClosedFPEdit.ValueUpdated         += new FloatDelegate(clampClosedFPEdit_ValueUpdated);
            clampClosedFPEdit.LimitsExceeded       += new StringStringStringDelegate(clampClosedFPEdit_LimitsExceeded);

            pressureIntEdit.ValueUpdated           += new Int32Delegate(pressureIntEdit_ValueUpdated);
            pressureIntEdit.LimitsExceeded         += new StringStringStringDelegate(pressureIntEdit_LimitsExceeded);

            clampOpenFPEdit.ValueUpdated           += new FloatDelegate(clampOpenFPEdit_ValueUpdated);  
            clampOpenFPEdit.LimitsExceeded         += new StringStringStringDelegate(clampOpenFPEdit_LimitsExceeded);

            // The label and the checkbox image share one toggle handler, so a click on either
            // flips the flag once.
            batchStopLabel.Click                   += new System.EventHandler(OnBatchStopClick);
            batchStopCheckbox.Click                += new EventHandler(OnBatchStopClick);

            enabledLabel.Click                     += new System.EventHandler(OnEnabledClick);            
            enabledCheckbox.Click                  += new EventHandler(OnEnabledClick);

        }
        #endregion Private methods        

    
        #region Load-time initialization
               

        // ****************************************************************************
        // InitializeOnLoad.
        // ****************************************************************************
        void InitializeOnLoad()
        {            
            // These flags are read once, when the control loads, so they must be set before it is
            // first shown. Hiding the pressure row here matches both the 35-unit reduction in
            // GetDesiredHeight and the pressure skip in AdvanceOrRetreat.
            if (false == IsPressureAllowed)
            {                
                pressureLabel.Visible    = false;
                pressureIntEdit.Visible   = false;

                // Row 3 of the numeric table holds the pressure label and editor. Setting its
                // height to zero removes the empty gap that hiding the two controls would
                // otherwise leave.
                numericTableLayoutPanel.RowStyles[3].Height = 0;
            }            

            // Each checkbox is hidden on its own, but the checkbox row keeps its height unless
            // both are hidden, as the next check shows.
            if (false == IsBatchStopAllowed)
            {                
                batchStopLabel.Visible     = false;
                batchStopCheckbox.Visible  = false;
            }

            if (false == IsEnableAllowed)
            {                
                enabledLabel.Visible        = false;
                enabledCheckbox.Visible     = false;
            }

            // Row 0 of the details table is the 36-unit absolute row that holds the checkboxes. It
            // is collapsed only when both checkboxes are hidden, which matches the 36-unit
            // subtraction in GetDesiredHeight.
            if ((false == IsBatchStopAllowed) && (false == IsEnableAllowed))
            {
                // Squash the total height of the display
                detailsTableLayoutPanel.RowStyles[0].Height = 0; 
            }
                        
            // The "00" format pads to at least two digits: a step number of 7 shows "07", 12 shows
            // "12" and 123 shows "123".
            if (StepNumber > 0)
            {
                stepNumberButton.Text = StepNumber.ToString("00");
            }
            else
            {
                // A zero or negative step number shows "??" instead of a number.
                stepNumberButton.Text = "??";
            }
        }


        // ****************************************************************************
        // TranslateUIText.
        // ****************************************************************************
        private void TranslateUIText()
        {
            // Texts set in the designer are replaced here by the resource strings. This runs last
            // in the Load handler, so it overrides any earlier text on these labels.
            positionTextLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Position;
            angleTextLabel.Text    = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Bend;

            enabledLabel.Text      = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Enabled;
            batchStopLabel.Text    = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BatchStop;

            overbendLabel.Text          = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.OverbendAngle;
            backgaugeOffsetLabel.Text   = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BackgaugeOffset;
            clampClosedLabel.Text       = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ClampClosedPosition;
            pressureLabel.Text          = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Pressure;
            clampOpenLabel.Text         = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ClampOpenPosition;
            backgaugePositionLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BackgaugePosition;
            bendAngleLabel.Text         = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.BendAngle;
        }
        #endregion Load-time initialization


        // ****************************************************************************
        // Destructor.
        // ****************************************************************************
        ~MachineStepsOperationNormalBend()
        {                                   
            // Passing false means the finalizer path skips CleanupControls and the components
            // disposal. It only marks the object disposed and calls the base Dispose.
            Dispose(false);
        }

        #region Cleanup ---------------------------------------------------------------------
        // ****************************************************************************
        // CleanupControls.
        // ****************************************************************************
        protected override void CleanupControls()
        {                    
            // Dispose of the base class' controls.
            base.CleanupControls();

            // ...then hide the display
            this.Visible = false;
            // The control is hidden and its layout suspended before the controls are torn down.
            // This way removing images and disposing editors does not trigger repaints or
            // relayouts.
            this.SuspendLayout();

            // Remove the events
            UnregisterUIEvents();

            // Dispose of the image objects 
            enabledCheckbox.Image    = null;
            // Both checkboxes are cleared before the shared checkmark is disposed, so neither
            // control is left holding an image that has already been disposed.
            batchStopCheckbox.Image  = null;

            // The checkmark field is shared by both checkboxes and is disposed only here, once.
            if (null != this.checkmark)
            {
                this.checkmark.Dispose();
            }

            // Whatever image the step picture box holds at this point is disposed, including the
            // one loaded in InitializeUI.
            if (null != stepPictureBox.Image)
            {
                stepPictureBox.Image.Dispose();
            }

            // Dispose of the edit controls.
            backgaugePositionFPEdit.Dispose();
            // The editors are disposed one by one after their handlers were removed in
            // UnregisterUIEvents.
            backgaugeOffsetFPEdit.Dispose();
            bendAngleFPEdit.Dispose();
            overbendAngleFPEdit.Dispose();
            clampOpenFPEdit.Dispose();
            clampClosedFPEdit.Dispose();
            pressureIntEdit.Dispose();
        }


        // ****************************************************************************
        // UnregisterUIEvents.
        // ****************************************************************************
        protected override void UnregisterUIEvents()
        {
            // Each -= creates a new delegate instance. Removal still works because delegates are
            // compared by target object and method, not by instance.
            mainTableLayoutPanel.Click           -= new System.EventHandler(OnClick);
            summaryTableLayoutPanel.Click        -= new System.EventHandler(OnClick);

            positionLabel.Click                  -= new System.EventHandler(OnClick);
            positionTextLabel.Click              -= new System.EventHandler(OnClick);                                    
            angleLabel.Click                     -= new System.EventHandler(OnClick);
            angleTextLabel.Click                 -= new System.EventHandler(OnClick);
            stepPictureBox.Click                 -= new System.EventHandler(OnClick);

            // This removal mirrors the registration of the step-number button, which raises
            // Fire_MakeOperationCurrentClick instead of the plain operation click.
            stepNumberButton.Click               -= new System.EventHandler(OnMakeOperationCurrentClick);

            // Remove handlers for textbox clicks
            overbendLabel.Click                 -= new System.EventHandler(OnOverbendClick);
            overbendAngleFPEdit.Click           -= new System.EventHandler(OnOverbendClick);            

            // Remove handlers for textbox clicks
            backgaugeOffsetLabel.Click          -= new System.EventHandler(OnBackgaugeOffsetClick);
            backgaugeOffsetFPEdit.Click         -= new System.EventHandler(OnBackgaugeOffsetClick);

            // Remove handlers for textbox clicks
            clampOpenLabel.Click                -= new System.EventHandler(OnClampOpenPositionClick);
            clampOpenFPEdit.Click               -= new System.EventHandler(OnClampOpenPositionClick);

            // Remove handlers for textbox clicks
            clampClosedLabel.Click              -= new System.EventHandler(OnClampClosedPositionClick);
            clampClosedFPEdit.Click             -= new System.EventHandler(OnClampClosedPositionClick);

            // Remove handlers for textbox clicks
            pressureLabel.Click -= new System.EventHandler(OnPressureClick);
            pressureIntEdit.Click               -= new System.EventHandler(OnPressureClick);

            // Remove handlers for the read-only labels
            backgaugePositionLabel.Click        -= new System.EventHandler(OnBackgaugeOffsetClick);            
            bendAngleLabel.Click                -= new System.EventHandler(OnOverbendClick);
                                    
            // Unregister from values edited events
            overbendAngleFPEdit.Enter           -= new System.EventHandler(overbendAngleFPEdit_Enter);
            overbendAngleFPEdit.Leave           -= new System.EventHandler(overbendAngleFPEdit_Leave);
            
            backgaugeOffsetFPEdit.Enter         -= new System.EventHandler(backgaugeOffsetFPEdit_Enter);
            backgaugeOffsetFPEdit.Leave         -= new System.EventHandler(backgaugeOffsetFPEdit_Leave);

            clampOpenFPEdit.Enter               -= new System.EventHandler(clampOpenFPEdit_Enter);
            clampOpenFPEdit.Leave               -= new System.EventHandler(clampOpenFPEdit_Leave);

            clampClosedFPEdit.Enter             -= new System.EventHandler(clampClosedFPEdit_Enter);
            clampClosedFPEdit.Leave             -= new System.EventHandler(clampClosedFPEdit_Leave);

            pressureIntEdit.Enter               -= new System.EventHandler(pressureIntEdit_Enter);
            pressureIntEdit.Leave               -= new System.EventHandler(pressureIntEdit_Leave);

            // Stop being informed of (range) value changes.
            overbendAngleFPEdit.ValueUpdated    -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(overbendAngleFPEdit_ValueUpdated);
            overbendAngleFPEdit.LimitsExceeded  -= new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(overbendAngleFPEdit_LimitsExceeded);

            backgaugeOffsetFPEdit.ValueUpdated  -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(backgaugeOffsetFPEdit_ValueUpdated);
            backgaugeOffsetFPEdit.LimitsExceeded -= new StringStringStringDelegate(backgaugeOffsetFPEdit_LimitsExceeded);

            clampClosedFPEdit.ValueUpdated      -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(clampClosedFPEdit_ValueUpdated);
            clampClosedFPEdit.LimitsExceeded    -= new StringStringStringDelegate(clampClosedFPEdit_LimitsExceeded);

            pressureIntEdit.ValueUpdated        -= new DRADEREX.Pathfinder.Utilities.Delegates.Int32Delegate(pressureIntEdit_ValueUpdated);
            pressureIntEdit.LimitsExceeded      -= new StringStringStringDelegate(pressureIntEdit_LimitsExceeded);

            clampOpenFPEdit.ValueUpdated        -= new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(clampOpenFPEdit_ValueUpdated);
            clampOpenFPEdit.LimitsExceeded      -= new StringStringStringDelegate(clampOpenFPEdit_LimitsExceeded);

            batchStopLabel.Click                -= new System.EventHandler(OnBatchStopClick);
            batchStopCheckbox.Click             -= new EventHandler(OnBatchStopClick);

            enabledLabel.Click                  -= new System.EventHandler(OnEnabledClick);            
            enabledCheckbox.Click               -= new EventHandler(OnEnabledClick);

        
        }
        #endregion Cleanup -------------------------------------------


        #region UI Event Handlers -------------------------------------------

        // ****************************************************************************
        // Event Handler: Load (for one time only setup)
        // ****************************************************************************
        private void MachineStepsOperationNormalBend_Load(object sender, EventArgs e)
        {
            // Enable events
            RegisterUIEvents();

            // Initialize the operation based on the current values
            InitializeOnLoad();
            
            // Translate strings.
            TranslateUIText();

        } 

        // ****************************************************************************
        // Event handler for limits exceeded.
        // ****************************************************************************
        private void clampOpenFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // A rejected value is passed to the base event with the text entered and both limits
            // as strings. The editor is then focused again so the user can correct it in place.
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);   

            clampOpenFPEdit.Focus();
        }

        // ****************************************************************************
        // Event handler for value changed to a valid, in range value.
        // ****************************************************************************
        private void clampOpenFPEdit_ValueUpdated(float newValue)
        {            
            // The value is stored in the base property first, and the event then reports the
            // property as read back, not newValue. If the property changes the value on
            // assignment, listeners see the stored result.
            this.ClampOpenPosition = newValue;
            // This event is raised after each accepted edit, including edits started by the user
            // through the clamp-open editor.
            this.Fire_ValueChanged(OperationPropertyType.ClampOpenPosition, this.ClampOpenPosition); 
        }

        // ****************************************************************************
        // Event handler for limits exceeded.
        // ****************************************************************************
        private void pressureIntEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);
                        
            pressureIntEdit.Focus();
        }

        // ****************************************************************************
        // Event handler for value changed to a valid, in range value.
        // ****************************************************************************
        private void pressureIntEdit_ValueUpdated(Int32 value)
        {
            // The integer pressure is stored and reported the same way as the float values,
            // through the ClampPressure property.
            this.ClampPressure = value;
            this.Fire_ValueChanged(OperationPropertyType.ClampPressure, this.ClampPressure);
        }


        // ****************************************************************************
        // Event handler for limits exceeded.
        // ****************************************************************************
        private void clampClosedFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);

            clampClosedFPEdit.Focus();
        }

        // ****************************************************************************
        // Event handler for value changed to a valid, in range value.
        // ****************************************************************************
        private void clampClosedFPEdit_ValueUpdated(float newValue)
        {            
            this.ClampClosedPosition = newValue;
            this.Fire_ValueChanged(OperationPropertyType.ClampClosedPosition, this.ClampClosedPosition);
        }


        // ****************************************************************************
        // Event handler for limits exceeded.
        // ****************************************************************************
        private void backgaugeOffsetFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);

            backgaugeOffsetFPEdit.Focus();
        }

        // ****************************************************************************
        // Event handler for value changed to a valid, in range value.
        // ****************************************************************************
        private void backgaugeOffsetFPEdit_ValueUpdated(float newValue)
        {
            this.BackgaugeOffset = newValue;
            this.Fire_ValueChanged(OperationPropertyType.BackgaugeOffset, this.BackgaugeOffset);
        }

        // ****************************************************************************
        // Event handler for limits exceeded.
        // ****************************************************************************
        private void overbendAngleFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);

            overbendAngleFPEdit.Focus();
        }

        // ****************************************************************************
        // Event handler for value changed to a valid, in range value.
        // ****************************************************************************
        private void overbendAngleFPEdit_ValueUpdated(float newValue)
        {
            this.OverbendAngle = newValue;
            this.Fire_ValueChanged(OperationPropertyType.OverbendAngle, this.OverbendAngle);
        }
               
        // ****************************************************************************
        // Event Handler for Batch Stop Click
        // ****************************************************************************
        private void OnBatchStopClick(object sender, EventArgs e)
        {
            // The flag is flipped and reported as a number. For example, a false flag becomes true
            // and Fire_ValueChanged receives 1. The checkmark itself changes only when
            // UpdateBatchStop runs.
            this.IsBatchStop = !IsBatchStop;
            // Boolean states are sent through the numeric value-changed event as 1 for true and 0
            // for false.
            this.Fire_ValueChanged(OperationPropertyType.BatchStop, IsBatchStop ? 1 : 0);
        }

        // ****************************************************************************
        // Event Handler for Enabled Click
        // ****************************************************************************
        private void OnEnabledClick(object sender, EventArgs e)
        {           
            // A click is ignored while this operation is the current one, so the enabled state of
            // the current step cannot be toggled from here.
            if (false == this.IsCurrent)
            {
                this.IsEnabled = !IsEnabled;
                this.Fire_ValueChanged(OperationPropertyType.Enabled, IsEnabled ? 1 : 0);
            }
        }
                                                                          
        // ****************************************************************************
        // Event Handler: Class Clicked
        // ****************************************************************************
        private void OnClick(object sender, EventArgs e)
        {
            // This handler is shared by every summary element; the sender is not passed on to the
            // event.
            Fire_OperationClick();
        }
        #endregion UI Event Handlers -------------------------------------------

        #region Custom Event handlers  -------------------------------------------

        // ****************************************************************************
        // Event Handler: Step Clicked
        // ****************************************************************************
        private void OnMakeOperationCurrentClick(object sender, EventArgs e)
        {
            // Only the step-number button reaches this handler, which lets a click on the number
            // be told apart from a click on the rest of the summary.
            Fire_MakeOperationCurrentClick();
        }        
                                
        // ****************************************************************************
        // Event Handler: Pressure label clicked.
        // ****************************************************************************
        private void OnPressureClick(object sender, EventArgs e)
        {
            // Focusing the editor also raises its Enter event, so the matching focus flag is set
            // as a side effect of the label click.
            pressureIntEdit.Focus();
        }

        // ****************************************************************************
        // Event Handler: ClampClosedPosition label clicked.
        // ****************************************************************************
        private void OnClampClosedPositionClick(object sender, EventArgs e)
        {
            clampClosedFPEdit.Focus();
        }

        // ****************************************************************************
        // Event Handler: ClampOpenPosition label clicked.
        // ****************************************************************************
        private void OnClampOpenPositionClick(object sender, EventArgs e)
        {            
            clampOpenFPEdit.Focus();
        }

        // ****************************************************************************
        // Event Handler: Backgauge Offset label clicked.
        // ****************************************************************************
        private void OnBackgaugeOffsetClick(object sender, EventArgs e)
        {            
            backgaugeOffsetFPEdit.Focus();
        }

        // ****************************************************************************
        // Event Handler: Overbend label clicked.
        // ****************************************************************************
        private void OnOverbendClick(object sender, EventArgs e)
        {
            overbendAngleFPEdit.Focus();
        }

       
        // ****************************************************************************
        // Event Handler: Clamp closed edit lost focus.
        // ****************************************************************************
        private void clampClosedFPEdit_Leave(object sender, EventArgs e)
        {
            // Clearing the flag on Leave stops ForceControlValidation from verifying an editor
            // that no longer has focus.
            isClampClosedFocus = false;
        }        


        // ****************************************************************************
        // Event Handler: Clamp closed edit got focus.
        // ****************************************************************************
        private void clampClosedFPEdit_Enter(object sender, EventArgs e)
        {
            // This flag puts the clamp-closed editor into the validation chain and sets which
            // editor AdvanceOrRetreat moves to next.
            isClampClosedFocus = true;            
        }

        
        // ****************************************************************************
        // Event Handler: Pressure edit lost focus.
        // ****************************************************************************
        private void pressureIntEdit_Leave(object sender, EventArgs e)
        {            
            isClampPressureFocus = false;
        }

              
        // ****************************************************************************
        // Event Handler: Pressure edit got focus.
        // ****************************************************************************
        private void pressureIntEdit_Enter(object sender, EventArgs e)
        {
            isClampPressureFocus = true;
        }

                
        // ****************************************************************************
        // Event Handler: Clamp open edit lost focus.
        // ****************************************************************************
        private void clampOpenFPEdit_Leave(object sender, EventArgs e)
        {
            isClampOpenFocus = false;
        }


        // ****************************************************************************
        // Event Handler: Clamp open edit got focus.
        // ****************************************************************************
        private void clampOpenFPEdit_Enter(object sender, EventArgs e)
        {
            isClampOpenFocus = true;
        }


        // ****************************************************************************
        // Event Handler: Backgauge offset edit lost focus.
        // ****************************************************************************
        private void backgaugeOffsetFPEdit_Leave(object sender, EventArgs e)
        {
            isBackgaugeOffsetFocus = false;
        }


        // ****************************************************************************
        // Event Handler: Backgauge offset edit got focus.
        // ****************************************************************************
        private void backgaugeOffsetFPEdit_Enter(object sender, EventArgs e)
        {
            isBackgaugeOffsetFocus = true;
        }

        
        // ****************************************************************************
        // Event Handler: Overbend edit lost focus.
        // ****************************************************************************
        private void overbendAngleFPEdit_Leave(object sender, EventArgs e)
        {
            isOverbendFocus = false;
        }


        // ****************************************************************************
        // Event Handler: Overbend edit got focus.
        // ****************************************************************************
        private void overbendAngleFPEdit_Enter(object sender, EventArgs e)
        {
            isOverbendFocus = true;
        }


        // ****************************************************************************
        // ForceControlValidation.
        // ****************************************************************************
        protected override bool ForceControlValidation()
        {
            // The flags are checked in a fixed order and only the first one that is set is
            // verified. The result is whatever that editor's ForceVerify returns.
            if (isOverbendFocus)
            {
                return overbendAngleFPEdit.ForceVerify();
            }
            else if (isBackgaugeOffsetFocus)
            {
                return backgaugeOffsetFPEdit.ForceVerify();
            }
            else if (isClampClosedFocus)
            {
                return clampClosedFPEdit.ForceVerify();
            }
            else if (isClampPressureFocus)
            {
                return pressureIntEdit.ForceVerify();
            }
            else if (isClampOpenFocus)
            {
                return clampOpenFPEdit.ForceVerify();
            }

            // When no tracked editor has focus there is nothing pending to verify, so validation
            // passes.
            return true;
        }

        // ****************************************************************************
        // AdvanceOrRetreat
        // ****************************************************************************
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            // Moving forward follows the table order: overbend, backgauge offset, clamp closed,
            // pressure, clamp open, and back to overbend. For example, with focus on clamp closed
            // and pressure hidden, the next field is clamp open.
            if (isAdvance)
            {
                if (isClampOpenFocus)
                {
                    overbendAngleFPEdit.Focus();
                }
                else if (isClampPressureFocus)
                {
                    clampOpenFPEdit.Focus();
                }
                else if (isClampClosedFocus)
                {
                    // Pressure is skipped when it is not allowed, because its row was hidden in
                    // InitializeOnLoad.
                    if (IsPressureAllowed) 
                    {
                        pressureIntEdit.Focus();
                    }
                    else
                    {
                        clampOpenFPEdit.Focus();
                    }
                }
                else if (isBackgaugeOffsetFocus)
                {
                    clampClosedFPEdit.Focus();
                }
                else if (isOverbendFocus)
                {
                    backgaugeOffsetFPEdit.Focus();
                }
                else
                {
                    // Loop around to the top
                    overbendAngleFPEdit.Focus();                    
                }
            }
            else
            {
                // Moving back follows the same cycle in reverse. From overbend it wraps to clamp
                // open, and with no tracked focus it starts at clamp open as well.
                if (isOverbendFocus)
                {
                    clampOpenFPEdit.Focus();
                }
                else if (isBackgaugeOffsetFocus)
                {
                    overbendAngleFPEdit.Focus();
                }
                else if (isClampClosedFocus)
                {
                    backgaugeOffsetFPEdit.Focus();
                }
                else if (isClampPressureFocus)
                {
                    clampClosedFPEdit.Focus();
                }
                else if (isClampOpenFocus)
                {
                    // In reverse, a hidden pressure field sends focus from clamp open straight to
                    // clamp closed.
                    if (IsPressureAllowed)
                    {
                        pressureIntEdit.Focus();
                    }
                    else
                    {
                        clampClosedFPEdit.Focus();
                    }
                }
                else
                {
                    // Loop around to the bottom
                    clampOpenFPEdit.Focus();
                }
            }
        }

        // ****************************************************************************
        // GetDesiredHeight.
        // ****************************************************************************
        protected override int GetDesiredHeight()
        {
            // The base height equals the designer size of 345. Worked example: with pressure
            // hidden and both checkboxes hidden, the result is 345 - 35 - 36 = 274.
            int result = 345;
            if (false == IsPressureAllowed)
            {
                // This applies when InitializeOnLoad hides the pressure row.
                result -= 35;
            }

            if ((false == IsBatchStopAllowed) && (false == IsEnableAllowed))
            {
                // The 36 equals the absolute height of the checkbox row, and the condition matches
                // the one that collapses that row in InitializeOnLoad.
                result -= 36;
            }

            return result;
        }

        // ****************************************************************************
        // UpdateSelection
        // ****************************************************************************
        protected override void UpdateSelection(bool isSelected)
        {
            // Must get on the correct thread.
            if (this.InvokeRequired)
            {
                // Called from another thread, the method re-invokes itself through Invoke on the
                // control's thread. Invoke waits, so the update has finished when the outer call
                // returns.
                DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(this.UpdateSelection);

                // Notify the form control ...
                object[] objects = { isSelected };
                // The argument array must match the BoolDelegate signature, a single bool.
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. First locate the summary table panel...
            this.summaryTableLayoutPanel.BackColor = (true == isSelected) ? GetSelectedColor() : GetUnselectedColor();
            // Selection changes only the summary colours; the step-number colour is refreshed in
            // UpdateColors.
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();

            // ...then show the details.
            this.detailsTableLayoutPanel.Visible = isSelected;
           
            // Always call the base class last to do the remaining UI and housekeeping.
            base.UpdateSelection(isSelected);

            // If we just became selected, initialize things                       
            if (true == isSelected)
            {
                // Focus moves to the first editor only after the details are visible and the base
                // class has finished. A newly selected step therefore starts editing at the
                // overbend angle and sets its focus flag.
                overbendAngleFPEdit.Focus();
            }
        }


        // ****************************************************************************
        // UpdateColors.
        // ****************************************************************************
        protected override void UpdateColors()
        {
            // Must get on the correct thread.
            if (this.InvokeRequired)
            {
                // A null argument array suits the parameterless EmptyDelegate.
                DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(this.UpdateColors);
                object[] objects = null;
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. First locate the summary table panel...
            this.summaryTableLayoutPanel.BackColor = (true == IsSelected) ? GetSelectedColor() : GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();
            // This assignment is the one difference from the colour update done in
            // UpdateSelection.
            stepNumberButton.BackColor             = GetStepNumberColor();            
        }


        // ****************************************************************************
        // UpdateBackgaugePosition.
        // ****************************************************************************
        protected override void UpdateBackgaugePosition(float backgaugePosition)
        {
            // Must get on the correct thread.
            if (backgaugePositionFPEdit.InvokeRequired)
            {
                // The check is made on the child editor but the invoke goes through this control.
                // The call then re-enters this method on the UI thread.
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateBackgaugePosition);

                // Notify the form control ...
                object[] objects = { backgaugePosition };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. 
            if (-1 == backgaugePosition)
            {
                // A value of -1 is shown as 0; every Update* method in this class does the same
                // replacement before displaying a value.
                backgaugePosition = 0;
            }

            // The summary label and the read-only editor are filled from the same value and
            // format, so both show the same backgauge position.
            positionLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString( backgaugePosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugePositionFormat, true );
            // InitData fills the editor from outside; ValueUpdated fires for accepted edits, as
            // its registration comment says.
            backgaugePositionFPEdit.InitData(backgaugePosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugePositionFormat, true);
        }

        // ****************************************************************************
        // UpdateBackgaugeOffset.
        // ****************************************************************************
        protected override void UpdateBackgaugeOffset(float backgaugeOffset)
        {
            // Must get on the correct thread.
            if (backgaugeOffsetFPEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateBackgaugeOffset);

                // Notify the form control ...
                object[] objects = { backgaugeOffset };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. 
            if (-1 == backgaugeOffset)
            {
                backgaugeOffset = 0;
            }
                        
            // Unlike the position update, the offset appears only in the details editor and not in
            // the summary row.
            backgaugeOffsetFPEdit.InitData(backgaugeOffset, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugeOffsetFormat, false);
        }


        // ****************************************************************************
        // UpdateBendAngle.
        // ****************************************************************************
        protected override void UpdateBendAngle(float bendAngle)
        {
            // Must get on the correct thread.
            if (bendAngleFPEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateBendAngle);

                // Notify the form control ...
                object[] objects = { bendAngle };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates.
            if (-1 == bendAngle)
            {
                // The bend angle gets the same -1 to 0 replacement before it is shown in both
                // places.
                bendAngle = 0;
            }
                        
            angleLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString( bendAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, true );

            // The bend angle appears in the summary as angleLabel and in the details editor,
            // filled with the same format.
            bendAngleFPEdit.InitData(bendAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, true);
        }


        // ****************************************************************************
        // UpdateOverbendAngle.
        // ****************************************************************************
        protected override void UpdateOverbendAngle(float overbendAngle)
        {
            // Must get on the correct thread.
            if (overbendAngleFPEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateOverbendAngle);

                // Notify the form control ...
                object[] objects = { overbendAngle };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates.            
            if (-1 == overbendAngle)
            {
                overbendAngle = 0;
            }            
            
            // The overbend value goes only to its editor, with the overbend format.
            overbendAngleFPEdit.InitData(overbendAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.OverbendAngleFormat, false);
        }


        // ****************************************************************************
        // UpdateClampClosedPosition.
        // ****************************************************************************
        protected override void UpdateClampClosedPosition(float clampClosedPosition)
        {
            // Must get on the correct thread.
            if (clampClosedFPEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateClampClosedPosition);

                // Notify the form control ...
                object[] objects = { clampClosedPosition };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates.             
            if (-1 == clampClosedPosition)
            {
                clampClosedPosition = 0;
            }                        

            // The clamp closed and clamp open editors use the same ClampPositionFormat.
            clampClosedFPEdit.InitData(clampClosedPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, false);
        }


        // ****************************************************************************
        // UpdateClampOpenPosition.
        // ****************************************************************************
        protected override void UpdateClampOpenPosition(float clampOpenPosition)
        {
            // Must get on the correct thread.
            if (clampOpenFPEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(this.UpdateClampOpenPosition);

                // Notify the form control ...
                object[] objects = { clampOpenPosition };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates.
            if (-1 == clampOpenPosition)
            {
                clampOpenPosition = 0;
            }
            
            clampOpenFPEdit.InitData(clampOpenPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, false);
        }

        // ****************************************************************************
        // UpdateClampPressure.
        // ****************************************************************************
        protected override void UpdateClampPressure(int clampPressure)
        {
            // Must get on the correct thread.
            if (pressureIntEdit.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.Int32Delegate D = new DRADEREX.Pathfinder.Utilities.Delegates.Int32Delegate(this.UpdateClampPressure);

                // Notify the form control ...
                object[] objects = { clampPressure };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. 
            if (-1 == clampPressure)
            {
                // The pressure value gets the same -1 to 0 replacement as the float values,
                // applied to an int.
                clampPressure = 0;
            }                        
            // The integer editor uses the ClampPressure display format.
            pressureIntEdit.InitData(clampPressure, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPressure, false);
        }

        // ****************************************************************************
        // UpdateBatchStop.
        // ****************************************************************************
        protected override void UpdateBatchStop(bool isSelected)
        {
            // Must get on the correct thread.
            if (batchStopCheckbox.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(this.UpdateBatchStop);

                // Notify the form control ...
                object[] objects = { isSelected };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. 
            if (isSelected)
            {  
                // Showing or clearing the shared checkmark is how the checkbox shows its state; no
                // separate checked flag is kept in this control.
                batchStopCheckbox.Image = this.checkmark;                
            }
            else
            {
                batchStopCheckbox.Image = null; 
            }

            // These three assignments repeat UpdateColors, so the colours are refreshed each time
            // the batch-stop state is updated.
            this.summaryTableLayoutPanel.BackColor = (true == IsSelected) ? GetSelectedColor() : GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();
            stepNumberButton.BackColor             = GetStepNumberColor();                    
        }

        // ****************************************************************************
        // UpdateEnabled.
        // ****************************************************************************
        protected override void UpdateEnabled(bool isSelected)
        {
            // Must get on the correct thread.
            if (enabledCheckbox.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate D = new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(this.UpdateEnabled);

                // Notify the form control ...
                object[] objects = { isSelected };
                this.Invoke(D, objects);
                return;
            }

            // Do the UI updates. 
            if (isSelected)
            {
                // The enabled checkbox uses the same shared checkmark image as the batch-stop
                // checkbox.
                enabledCheckbox.Image = this.checkmark;
            }
            else
            {
                enabledCheckbox.Image = null;
            }

            this.summaryTableLayoutPanel.BackColor = (true == IsSelected) ? GetSelectedColor() : GetUnselectedColor();
            this.summaryTableLayoutPanel.ForeColor = GetTextColor();
            stepNumberButton.BackColor             = GetStepNumberColor();                  
        }

        // ****************************************************************************
        // Event handler for Dispose.
        // ****************************************************************************
        protected override void Dispose(bool disposing)
        {
            // The guard runs the managed cleanup at most once. A second Dispose(true) skips
            // CleanupControls but still reaches the base Dispose.
            if (!isDisposed)
            {
                if (disposing)
                {
                    // CleanupControls runs only on the disposing path, because it touches other
                    // managed objects that may already be finalized when called from the
                    // finalizer.
                    CleanupControls();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            // The flag is set on both paths, so after the finalizer has run, a later Dispose(true)
            // would skip the cleanup.
            isDisposed = true;
            // The base Dispose is called on every call, outside the guard.
            base.Dispose(disposing);
        }


        #endregion Custom Event handlers -------------------------


        #region Auto generated design ---------------------------------------------------------------------

        // The below is generated by the form designer
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>        
        
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.summaryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.angleLabel = new System.Windows.Forms.Label();
            this.positionLabel = new System.Windows.Forms.Label();
            this.angleTextLabel = new System.Windows.Forms.Label();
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
            this.backgaugePositionFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampOpenFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampClosedFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.backgaugeOffsetFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.overbendAngleFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.bendAngleLabel = new System.Windows.Forms.Label();
            this.backgaugePositionLabel = new System.Windows.Forms.Label();
            this.pressureLabel = new System.Windows.Forms.Label();
            this.clampClosedLabel = new System.Windows.Forms.Label();
            this.clampOpenLabel = new System.Windows.Forms.Label();
            this.backgaugeOffsetLabel = new System.Windows.Forms.Label();
            this.overbendLabel = new System.Windows.Forms.Label();
            this.bendAngleFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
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
            this.summaryTableLayoutPanel.Controls.Add(this.angleLabel, 2, 1);
            this.summaryTableLayoutPanel.Controls.Add(this.positionLabel, 1, 1);
            this.summaryTableLayoutPanel.Controls.Add(this.angleTextLabel, 2, 0);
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
            this.summaryTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
            this.summaryTableLayoutPanel.TabIndex = 0;
            // 
            // angleLabel
            // 
            this.angleLabel.AutoSize = true;
            this.angleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.angleLabel.Location = new System.Drawing.Point(136, 29);
            this.angleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(103, 29);
            this.angleLabel.TabIndex = 5;
            this.angleLabel.Text = "??";
            this.angleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // angleTextLabel
            // 
            this.angleTextLabel.AutoSize = true;
            this.angleTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.angleTextLabel.Location = new System.Drawing.Point(136, 0);
            this.angleTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.angleTextLabel.Name = "angleTextLabel";
            this.angleTextLabel.Size = new System.Drawing.Size(103, 29);
            this.angleTextLabel.TabIndex = 3;
            this.angleTextLabel.Text = "Bend";
            this.angleTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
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
            this.stepNumberButton.TabIndex = 6;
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
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionFPEdit, 1, 5);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenFPEdit, 1, 4);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedFPEdit, 1, 2);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetFPEdit, 1, 1);
            this.numericTableLayoutPanel.Controls.Add(this.overbendAngleFPEdit, 1, 0);
            this.numericTableLayoutPanel.Controls.Add(this.bendAngleLabel, 0, 6);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionLabel, 0, 5);
            this.numericTableLayoutPanel.Controls.Add(this.pressureLabel, 0, 3);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedLabel, 0, 2);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenLabel, 0, 4);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetLabel, 0, 1);
            this.numericTableLayoutPanel.Controls.Add(this.overbendLabel, 0, 0);
            this.numericTableLayoutPanel.Controls.Add(this.bendAngleFPEdit, 1, 6);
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
            this.numericTableLayoutPanel.Size = new System.Drawing.Size(289, 245);
            this.numericTableLayoutPanel.TabIndex = 1;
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
            // overbendAngleFPEdit
            // 
            this.overbendAngleFPEdit.AllowNegative = false;
            this.overbendAngleFPEdit.AllowZeroPassThrough = false;
            this.overbendAngleFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendAngleFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.overbendAngleFPEdit.InitialValue = 0F;
            this.overbendAngleFPEdit.Location = new System.Drawing.Point(189, 0);
            this.overbendAngleFPEdit.LowerLimit = float.NegativeInfinity;
            this.overbendAngleFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.overbendAngleFPEdit.Name = "overbendAngleFPEdit";
            this.overbendAngleFPEdit.Size = new System.Drawing.Size(100, 34);
            this.overbendAngleFPEdit.TabIndex = 8;
            this.overbendAngleFPEdit.UpperLimit = float.PositiveInfinity;
            this.overbendAngleFPEdit.ValueChanged = false;
            // 
            // bendAngleLabel
            // 
            this.bendAngleLabel.AutoSize = true;
            this.bendAngleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendAngleLabel.Location = new System.Drawing.Point(3, 204);
            this.bendAngleLabel.Name = "bendAngleLabel";
            this.bendAngleLabel.Size = new System.Drawing.Size(183, 41);
            this.bendAngleLabel.TabIndex = 6;
            this.bendAngleLabel.Text = "Bend Angle";
            this.bendAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // overbendLabel
            // 
            this.overbendLabel.AutoSize = true;
            this.overbendLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendLabel.Location = new System.Drawing.Point(3, 0);
            this.overbendLabel.Name = "overbendLabel";
            this.overbendLabel.Size = new System.Drawing.Size(183, 34);
            this.overbendLabel.TabIndex = 0;
            this.overbendLabel.Text = "Overbend Angle";
            this.overbendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bendAngleFPEdit
            // 
            this.bendAngleFPEdit.AllowNegative = false;
            this.bendAngleFPEdit.AllowZeroPassThrough = false;
            this.bendAngleFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendAngleFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.bendAngleFPEdit.InitialValue = 0F;
            this.bendAngleFPEdit.Location = new System.Drawing.Point(189, 204);
            this.bendAngleFPEdit.LowerLimit = float.NegativeInfinity;
            this.bendAngleFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.bendAngleFPEdit.Name = "bendAngleFPEdit";
            this.bendAngleFPEdit.Size = new System.Drawing.Size(100, 41);
            this.bendAngleFPEdit.TabIndex = 7;
            this.bendAngleFPEdit.UpperLimit = float.PositiveInfinity;
            this.bendAngleFPEdit.ValueChanged = false;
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
            // MachineStepsOperationNormalBend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(300, 58);
            this.Name = "MachineStepsOperationNormalBend";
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
        #endregion ----------------------------------------------


        #region Instance variables
        /// <summary>
        /// Five focus flags, one per editable field, are set on Enter and cleared on Leave.
        /// ForceControlValidation and AdvanceOrRetreat read them to find the active field.
        /// </summary>
        private bool isOverbendFocus;
        private bool isBackgaugeOffsetFocus;
        private bool isClampClosedFocus;
        private bool isClampPressureFocus;
        private bool isClampOpenFocus;
        /// <summary>
        /// The checkmark is one Image shared by both checkboxes and owned by this control; only
        /// CleanupControls disposes it.
        /// </summary>
        private Image checkmark;
        /// <summary>
        /// This flag stops Dispose from running CleanupControls more than once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// The components container is disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel summaryTableLayoutPanel;
        private Label angleLabel;
        private Label positionLabel;
        private Label angleTextLabel;
        private CoreUserControls.DRADEREXPictureBox48 stepPictureBox;
        private Label positionTextLabel;
        private TableLayoutPanel detailsTableLayoutPanel;
        private TableLayoutPanel checkboxTableLayoutPanel;
        private Label enabledLabel;
        private CoreUserControls.DRADEREXPictureBox32 enabledCheckbox;
        private CoreUserControls.DRADEREXPictureBox32 batchStopCheckbox;
        private Label batchStopLabel;
        private TableLayoutPanel numericTableLayoutPanel;
        /// <summary>
        /// This editor and bendAngleFPEdit are filled only through InitData and have no handlers
        /// attached in RegisterUIEvents.
        /// </summary>
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugePositionFPEdit;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampOpenFPEdit;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampClosedFPEdit;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugeOffsetFPEdit;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl overbendAngleFPEdit;
        private Label bendAngleLabel;
        private Label backgaugePositionLabel;
        private Label pressureLabel;
        private Label clampClosedLabel;
        private Label clampOpenLabel;
        private Label backgaugeOffsetLabel;
        private Label overbendLabel;
        private CoreUserControls.EditControls.DRADEREXFloatingPointEditControl bendAngleFPEdit;
        /// <summary>
        /// Pressure is the only integer editor, so its events use Int32Delegate instead of
        /// FloatDelegate.
        /// </summary>
        private CoreUserControls.EditControls.DRADEREXIntegerEditControl pressureIntEdit;
        /// <summary>
        /// The step-number button shows the step number and raises the make-current click instead
        /// of the general operation click.
        /// </summary>
        private CoreUserControls.DRADEREXGenericButton stepNumberButton;
        #endregion Instance variables


    }
    #endregion Class MachineStepsOperationNormalBend ---------------------------------------------
}
