using System;
using System.Linq;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    /// <summary>
    /// This dialog is used to query the user for the current radius 
    /// bend on the current coil and pass.
    /// </summary>
    
    #region Class RadiusStepMessageDialog Definition

        internal partial class RadiusStepMessageDialog : MessageDialogBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor for a RadiusStepMessageDialog object.
        /// </summary>
        public RadiusStepMessageDialog()
        {
            InitializeComponent();

            InitializeInstanceVariables();

            InitializeUI();

            this.Load += new System.EventHandler(RadiusStepMessageDialog_Load);
        }

        #endregion // Constructors

        #region Event Handlers

        /// <summary>
        /// This method handles the Load event of the 
        /// RadiusStepMessageDialog control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void RadiusStepMessageDialog_Load(object sender, System.EventArgs e)
        {
            this.RegisterUIEvents();

            this.InitializeOnLoad();

            this.TranslateUIText();
        }

        /// <summary>
        /// This method handles the Click event of the 
        /// decrementButton control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void OnDecrementCounter(object sender, System.EventArgs e)
        {
            if (this.RadiusStep > 1)
            {
                this.RadiusStep -= 1;
            }
        }

        /// <summary>
        /// This method handles the Click event of the 
        /// incrementButton control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void OnIncrementCounter(object sender, System.EventArgs e)
        {
            if (this.RadiusStep < this.MaxStepNumber)
            {
                this.RadiusStep += 1;
            }
        }

        /// <summary>
        /// This method handles the Click event of the 
        /// okButton control.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Force a validate since sometimes
            // when the operator just press OK
            // the verification doesn't happen.

            counterIntEdit.ForceVerify();
            
            if (isValidStepNumber)
            {
                 DialogResult = DialogResult.OK;
            }
            else
            {
                isValidStepNumber = true;
            }
        }
        
        /// <summary>
        /// Event handler for the LimitsExceeded
        /// event of the counterIntEdit control.
        /// </summary>
        /// <param name="value">string, warning message to display</param>
        /// <param name="lowerLimit">string</param>
        /// <param name="upperLimit">string</param>
        private void OnCounterLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            string limitExceededMessage = string.Format(MessageResource.ValueOutOfRange, 
                                                        value,  
                                                        Environment.NewLine,
                                                        lowerLimit,
                                                        upperLimit);            
            MessageDialogPresenter.ShowOKMessageDialog(limitExceededMessage);

            this.isValidStepNumber = false;
        }

        /// <summary>
        /// Event handler for the ValueUpdated event of the 
        /// counterIntEdit control.
        /// </summary>
        /// <param name="newRadiusStep">int</param>
        private void OnCounterUpdated(int newRadiusStep)
        {
            this.RadiusStep = newRadiusStep;
        }

        #endregion // Event Handlers

        #region Methods

        /// <summary>
        /// This method is used to initialize the instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.isValidStepNumber = true;
            this.radiusStep         = -1;
            this.maxStepNumber      = -1;
        }
        
        /// <summary>
        /// This method is used to initialize the UI.
        /// </summary>
        private void InitializeUI()
        {
        }

        /// <summary>
        /// This method is used to register UI Event Handlers.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            incrementButton.Click           += new EventHandler(OnIncrementCounter);
            decrementButton.Click           += new EventHandler(OnDecrementCounter);
            okButton.Click                  += new EventHandler(okButton_Click);

            counterIntEdit.ValueUpdated     += new Int32Delegate (OnCounterUpdated);
            counterIntEdit.LimitsExceeded   += new StringStringStringDelegate (OnCounterLimitsExceeded);
        }

        /// <summary>
        /// This method is used to initialize the GUI once fully loaded.
        /// </summary>
        private void InitializeOnLoad()
        {
            this.counterIntEdit.Focus();
            this.counterIntEdit.Select();
        }

        /// <summary>
        /// This method is used to translate all UI strings in this UI.
        /// </summary>
        private void TranslateUIText()
        {
            this.Text                   = " ";
            this.messageLabel.Text      = MessageResource.RadiusBendCurrentStep;

            this.okButton.Text = FormResource.OK;
            this.minTextLabel.Text        = FormResource.Min;
            this.maxTextLabel.Text        = FormResource.Max;
        }

        #endregion // Methods

        #region Cleanup

        /// <summary>
        /// Destructor for the RadiusStepMessageDialog control.
        /// </summary>
        ~RadiusStepMessageDialog()
        {
            Dispose(false);
        }

        /// <summary>
        /// This method is used by the Dispose method to cleanup
        /// any user controls and controls that are children of 
        /// other controls.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;

            UnregisterUIEvents();

            incrementButton.Dispose();
            decrementButton.Dispose();
            okButton.Dispose();            
        }

        /// <summary>
        /// This method is used by the Dispose method to unregister
        /// all UI events.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            incrementButton.Click -= new EventHandler(OnIncrementCounter);
            decrementButton.Click -= new EventHandler(OnDecrementCounter);
            okButton.Click        -= new EventHandler(okButton_Click);

            counterIntEdit.ValueUpdated   -= new Int32Delegate (OnCounterUpdated);
            counterIntEdit.LimitsExceeded -= new StringStringStringDelegate (OnCounterLimitsExceeded);
        }

        #endregion // Cleanup

        #region Support Methods

        /// <summary>
        /// This method is used to update the message text box with text.
        /// </summary>
        /// <param name="message">string</param>
        protected override void UpdateMessageText(string message)
        {
            // This method is overridden in this class so that the 
            // text passed in is not used; the dialog keeps its own
            // radius bend message.
        }
        
        /// <summary>
        /// This method is used set the radius step number.
        /// </summary>
        /// <param name="stepNumber">int</param>
        private void SetRadiusStep(int stepNumber)
        {
            if (counterIntEdit.InvokeRequired)
            {
                this.Invoke(new Int32Delegate (this.SetRadiusStep), 
                                                     stepNumber);
            }
            else
            {
                counterIntEdit.InitData(stepNumber, radiusStepsFormat, false);
            }
        }

        /// <summary>
        /// This method is used set the maximum step number.
        /// </summary>
        /// <param name="maxStepNumber">int</param>
        private void SetMaxStepNumber(int maxStepNumber)
        {
            if (maxLabel.InvokeRequired)
            {
                this.Invoke(new Int32Delegate(this.SetMaxStepNumber),
                                                   maxStepNumber);
            }
            else
            {
                maxLabel.Text        = maxStepNumber.ToString() ;
                radiusStepsFormat    = new IntegerFormat(1,
                                               maxStepNumber,
                                               3,
                                               DRADEREX.Pathfinder.Utilities.Formatting.Enums.MeasurementType.Display,
                                               DRADEREX.Pathfinder.Utilities.Formatting.Enums.DisplayFormat.Integer);

                counterIntEdit.InitData(this.radiusStep, radiusStepsFormat, false);
            }                                       
        }

        #endregion Support Methods

        #region Properties

        /// <summary>
        /// This method is used to get and set the radius step number.
        /// </summary>
        public int RadiusStep
        {
            get
            {
                return this.radiusStep;
            }

            set
            {
                if (value != this.radiusStep)
                {
                    this.radiusStep = value;

                    this.SetRadiusStep(this.radiusStep);
                }
            }
        }

        /// <summary>
        /// This method is used to get and set the maximum step number.
        /// </summary>
        public int MaxStepNumber
        {
            get
            {
                return this.maxStepNumber;
            }

            set
            {
                if (value != this.maxStepNumber)
                {
                    this.maxStepNumber = value;

                    this.SetMaxStepNumber(this.maxStepNumber);
                }
            }
        }

        #endregion // Properties
 
        #region Data Members

        private IntegerFormat radiusStepsFormat = new IntegerFormat (1, 
                                                                      100, 
                                                                      3,
                                      DRADEREX.Pathfinder.Utilities.Formatting.Enums.MeasurementType.Display, 
                           DRADEREX.Pathfinder.Utilities.Formatting.Enums.DisplayFormat.Integer );

        /// <summary>
        /// Local flag that is used to indicate whether or not the
        /// user is attempting to set a radius step within the range
        /// of steps for the recipe.
        /// </summary>
        private bool     isValidStepNumber;

        /// <summary>
        /// This value is used to maintain the current radius step
        /// being bent.
        /// </summary>
        private int radiusStep;

        /// <summary>
        /// This value is used to maintain the maximum radius step.
        /// </summary>
        private int maxStepNumber;

        /// <summary>
        /// Flags the dialog as disposed.
        /// </summary>
        private bool isDisposed;

        #endregion // Data Members
    }

    #endregion // Class RadiusStepMessageDialog Definition 
}
