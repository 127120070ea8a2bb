/*
 * A WinForms status panel that shows read-only raw readings: four analog inputs, an encoder count,
 * a home position, a switch input and packet counts. The constructor creates an ExpandedIOManager.
 * On the Load event, this control's Update methods are handed to that manager as callbacks, and
 * each one writes a single value into its text box. After the callbacks are registered, the group
 * box and label captions are replaced with resource strings. Teardown runs through Dispose, which
 * moves to the UI thread if needed, cleans up once, clears the callbacks and disposes the manager.
 */
using System.Windows.Forms;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Sequencer;
using DRADEREX.Pathfinder.Utilities.Delegates;


namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal partial class ExpandedIOStatus : DRADEREXUserControlBase
    {
        #region - instance variables -
        /// <summary>
        /// Owned by this control: created in InitializeInstanceVariables and disposed in
        /// CleanupControls.
        /// </summary>
        private ExpandedIOManager manager;
        /// <summary>
        /// Keeps CleanupControls to a single run when both an explicit Dispose and the finalizer
        /// reach Dispose.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Starts true; the AreControlsEditable setter compares against it to detect real changes.
        /// </summary>
        private bool areControlsEditable;
        #endregion


        #region  -  initialization  -

        public ExpandedIOStatus()
        {
            InitializeComponent();
            // The manager must exist before Load fires, because RegisterUIEvents uses it without a
            // null check.
            InitializeInstanceVariables();
            InitializeUI();

            // Callback wiring, setup and caption translation are deferred until the control loads.
            Load += ExpandedIOStatus_Load;
        }// end of constructor


        private void InitializeInstanceVariables()
        {
            manager = new ExpandedIOManager(this);
            areControlsEditable = true;
        }//end of InitializeInstanceVariables


        private void InitializeUI()
        {
        }//end of InitializeUI
        
   
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            // Binding is positional: the first delegate goes to the manager's first slot, and so
            // on, so reordering these arguments would send readings to the wrong boxes.
            manager.SetADCDataCallbackDelegates(UpdateADCInput1, 
                                                UpdateADCInput2,
                                                UpdateADCInput3,
                                                UpdateADCInput4);

            // Argument order is bad, good, total, which differs from the display layout; each
            // position is tied to one text box.
            manager.SetCommDataCallbackDelegates(UpdateBadPacketTotal, 
                                                 UpdateGoodPacketTotal,
                                                 UpdateTotalPackets);

            // The switch input callback takes a string, while the other two take uint values.
            manager.SetEncoderDataCallbackDelegates(UpdateEncoderCount, 
                                                    UpdateHomePosition,
                                                    UpdateSwitchInput);
        }//end of RegisterUIEvents


        //called at the end of form load
        private void InitializeOnLoad()
        {
        }//end of InitializeOnLoad

        
        private void TranslateUIText()
        {
            mainGroupBox.Text = FormResource.ExpIO_Status;

            analogRawDataGroupBox.Text = FormResource.ExpIO_AnalogData;
            inputOneTextLabel.Text = FormResource.ExpIO_Input1;
            inputTwoTextLabel.Text = FormResource.ExpIO_Input2;
            inputThreeTextLabel.Text = FormResource.ExpIO_Input3;
            inputFourTextLabel.Text = FormResource.ExpIO_Input4;

            digitalRawDataGroupBox.Text = FormResource.ExpIO_DigitalData;
            encoderCountTextLabel.Text = FormResource.ExpIO_EncoderCount;
            homePositionTextLabel.Text = FormResource.ExpIO_HomePosition;
            switchInputTextLabel.Text = FormResource.ExpIO_SwitchInput;

            commStatsGroupBox.Text = FormResource.ExpIO_CommStats;
            goodPacketTextLabel.Text = FormResource.ExpIO_GoodPackets;
            badPacketTextLabel.Text = FormResource.ExpIO_BadPackets;
            totalPacketTextLabel.Text = FormResource.ExpIO_TotalPackets;
        }//end of TranslateUIText

        
        /// <summary>
        /// Dispose(false) still runs CleanupControls, but it skips disposing components.
        /// </summary>
        ~ExpandedIOStatus()
        {
            Dispose(false);
        }//end of Destructor

        #endregion


        #region  -  cleanup  -
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            UnregisterUIEvents();

            if (manager != null)
            {
                manager.Dispose();
            }
        }//end of CleanupControls


        protected override void UnregisterUIEvents()
        {
            // Undoes the callback registrations made in RegisterUIEvents.
            manager.ClearAllCallbackDelegates();
        }//end of UnregisterUIEvents

        #endregion


        #region  -  public methods  -
        public bool AreControlsEditable
        {
            get
            {
                return areControlsEditable;
            }
            set
            {
                // Assigning the current value again does nothing, so UpdateControlsEditable runs
                // only on a real change.
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    UpdateControlsEditable(areControlsEditable);
                }
            }
        }//end of AreControlsEditable


        private void UpdateControlsEditable(bool areControlsEditable)
        {
            // From a non-UI thread, this re-calls itself on the UI thread with Invoke and waits,
            // passing the flag boxed in an object array.
            if (InvokeRequired)
            {
                BoolDelegate del = UpdateControlsEditable;

                object[] args = { areControlsEditable };
                Invoke(del, args);
            }
        }//end of UpdateControlsEditable

        #endregion


        #region  -  event handlers  -
        private void ExpandedIOStatus_Load(object sender, System.EventArgs e)
        {
            // Callbacks are wired before the captions are translated; InitializeOnLoad sits
            // between the two steps.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }//end of ExpandedIOStatus_Load
        #endregion


        #region  -  miscellaneous methods -
        /// <summary>
        /// These Update methods set Text directly without checking InvokeRequired, so callers must
        /// already be on the UI thread. A uint prints as plain decimal, e.g. 1234 shows as "1234".
        /// </summary>
        public void UpdateGoodPacketTotal(uint val)
        {
            goodPacketTextBox.Text = val.ToString();
        }//end of UpdateGoodPacketTotal


        public void UpdateBadPacketTotal(uint val)
        {
            badPacketTextBox.Text = val.ToString();
        }//end of UpdateBadPacketTotal


        public void UpdateTotalPackets(uint val)
        {
            totalPacketTextBox.Text = val.ToString();
        }//end of UpdateTotalPackets


        public void UpdateADCInput1(uint val)
        {
            inputOneTextBox.Text = val.ToString();
        }//end of UpdateADCInput1


        public void UpdateADCInput2(uint val)
        {
            inputTwoTextBox.Text = val.ToString();
        }//end of UpdateADCInput2


        public void UpdateADCInput3(uint val)
        {
            inputThreeTextBox.Text = val.ToString();
        }//end of UpdateADCInput3


        public void UpdateADCInput4(uint val)
        {
            inputFourTextBox.Text = val.ToString();
        }//end of UpdateADCInput4


        public void UpdateEncoderCount(uint val)
        {
            encoderCountTextBox.Text = val.ToString();
        }//end of UpdateEncoderCount


        public void UpdateHomePosition(uint val)
        {
            homePositionTextBox.Text = val.ToString();
        }//end of UpdateHomePosition
        

        /// <summary>
        /// The text is shown exactly as given; a null value leaves the box empty.
        /// </summary>
        public void UpdateSwitchInput(string text)
        {
            switchInputTextBox.Text = text;
        }//end of UpdateSwitchInput

        #endregion


        #region  -  standard methods  -
        protected override void Dispose(bool disposing)
        {
            // Off the UI thread, BeginInvoke queues the same call and returns at once, so cleanup
            // happens later on the UI thread.
            if (InvokeRequired)
            {
                DisposeDelegate del = Dispose;

                object[] args = { disposing };
                BeginInvoke(del, args);
                return;
            }

            if (!isDisposed)
            {
                CleanupControls();

                // Components are disposed only on the explicit path (disposing true), never from
                // the finalizer.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            // Set even when cleanup was already done, so any later call skips straight to
            // base.Dispose.
            isDisposed = true;

            base.Dispose(disposing);
        }//end of Dispose

        #endregion

    }//end of class
}//end of namespace
