/*
 * Implements the main application window: it hosts one presenter-supplied view in a central panel,
 * shows a toolbar of command buttons and a bottom status strip, and turns every button click into
 * a ButtonClick event carrying a MainDialogButtonType value. State set through the public
 * properties is stored in backing fields and pushed to the controls only when it changes, and most
 * update helpers re-enter themselves on the UI thread through Invoke when called from another
 * thread. Construction builds the controls, loads every button image and applies the initial
 * state. The Load event then registers the click handlers, starts the job-list flashing timer and
 * the clock timer, and loads the translated texts. Transient status messages slide in on a panel
 * driven by a 30 ms timer and raise StatusMessageDisplayed once they have slid away again, while
 * disposal stops the timers and disposes the images loaded here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.CoreUserControls.Images.Brand;
using DRADEREX.Pathfinder.ViewPresenter;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;


namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    /// <summary>
    /// The presenter drives this form through IMainDialog, and DialogBase supplies the
    /// RegisterUIEvents, UnregisterUIEvents and CleanupControls hooks overridden below.
    /// </summary>
    internal class MainDialog : DialogBase, IMainDialog
    {
        #region Event Properties

        /// <summary>
        /// Raised by Fire_ButtonClick with the type of the button pressed; when no handler is
        /// attached, clicks are dropped.
        /// </summary>
        public event MainDialogButtonClickDelegate ButtonClick;

        /// <summary>
        /// Handlers receive the form's FormClosingEventArgs itself, so a handler can set Cancel to
        /// keep the window open.
        /// </summary>
        public event MainDialogFormClosingDelegate DialogClosing;

        /// <summary>
        /// Raised only after a status message has been fully lowered and its panel removed from the
        /// content panel, so a handler can safely show the next message.
        /// </summary>
        public event EmptyDelegate StatusMessageDisplayed;

        #endregion

        #region Class Constants

        /// <summary>
        /// TIMER_INTERVAL is both the status-animation tick in milliseconds and the amount added to
        /// heldSteadyTimeElapsed per tick. With these values the panel rises in 6 ticks (0 to 30 in
        /// steps of 5), is held about 2 s, then drops in 3 ticks (30 to 0 in steps of 10).
        /// </summary>
        private const int TIMER_INTERVAL = 30;
        private const int DISPLAY_MESSAGE_TIME = 2000;
        private const int RAISE_MESSAGE_INTERVAL = 5;
        private const int LOWER_MESSAGE_INTERVAL = 10;
        private const int STATUS_MESSAGE_HEIGHT = 30;

        #endregion

        #region Instance Variables

        // Images used by their respective toolstrip buttons
        private Image logoImage;
        
        // Form texts
        private string dialogTitle;
        /// <summary>
        /// Format string for the log-out button: argument 0 is a line break and argument 1 the user
        /// name. It stays empty until TranslateUIText runs on Load.
        /// </summary>
        private string logOutText;
        
        // Images used by sequence job button
        private Image validSequencingImage;
        private Image invalidSequencingImage;
        
        // Images used by the run automatic/run pause alternating button
        private Image runReadyImage;
        private Image runHaltImage;
        
        // Images used by the stamping button
        private Image stampingModeOnImage;
        private Image stampingModeOffImage;
        
        // Images used by the power button
        private Image powerModeOnImage;
        private Image powerModeOffImage;

        // Images used by the profile counter button
        private Image profileCounterOnImage;
        private Image profileCounterOffImage;

        // Image used by the job list toolstrip button
        private Image jobListImage;
        private Image flashingJobListImage;
        /// <summary>
        /// Current phase of the job-list flash; OnFlashTimerElapsed toggles it, and the flashing
        /// image is shown while it is true.
        /// </summary>
        private bool isFlashOn;
        /// <summary>
        /// Created in InitializeOnLoad, so it exists only after the Load event;
        /// IsFlashJobModeEnabled depends on that.
        /// </summary>
        private System.Timers.Timer flashingTimer;


        // Used to update controller time
        private StringDelegate updateSystemTimeLabelTextDelegate;
        /// <summary>
        /// Fires on a thread-pool thread, which is why its callback marshals the clock text onto
        /// the UI thread.
        /// </summary>
        private System.Threading.Timer updateSystemTimeTimer;

        // Status bar updates
        private Panel statusMessagePanel;
        private Label statusMessageLabel;

        // Scrolls the message down from the menu bar to display status information
        private System.Timers.Timer statusMessageTimer;
        /// <summary>
        /// True while the status panel is rising or being held; false makes the timer lower and
        /// then remove the panel.
        /// </summary>
        private bool shouldRaiseStatusMessage;
        /// <summary>
        /// -1 means the panel has not yet reached full height; from there it counts milliseconds
        /// held at full height.
        /// </summary>
        private int heldSteadyTimeElapsed;
        /// <summary>
        /// Guards Dispose so CleanupControls runs at most once.
        /// </summary>
        private bool isDisposed;

        // Backing fields of the public properties
        private bool showTitleBar;
        private bool showStampingMode;
        private bool allowStampingMode;
        private bool isInStampingMode;
        private bool showPowerMode;
        private bool allowPowerMode;
        private bool isInPowerMode;
        private bool isInProfileCountDownMode;
        private int currentProducedOrRemainingProfileCount;
        private bool isInAutomaticMode;
        private bool isFlashJobModeEnabled;
        private bool isValidForSequencing;
        private bool shouldDisableProfileCountSelection;
        /// <summary>
        /// Bit flags of MainDialogButtonType. Both start as All, and because the setters act only
        /// on a change, that initial value is never pushed to the buttons, which keep their
        /// designer state.
        /// </summary>
        private MainDialogButtonType visibleToolstripButtons;
        private MainDialogButtonType enabledToolstripButtons;

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before
        /// InitializeInstanceVariables binds the clock delegate to dateTimeLabel and InitializeUI
        /// assigns images. Event wiring is deferred to Load.
        /// </summary>
        public MainDialog()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            this.Load += MainDialog_Load;
        }

        #endregion

        #region Initialization Methods

        /// <summary>
        /// Sets the defaults that the property getters report before any setter is called, and
        /// creates the status-animation timer without starting it.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            isFlashOn = false;
            shouldRaiseStatusMessage = false;
            heldSteadyTimeElapsed = -1;

            dialogTitle = string.Empty;
            logOutText = string.Empty;

            showPowerMode = true;
            allowPowerMode = false;
            isInPowerMode = false;
            showStampingMode = true;
            allowStampingMode = false;
            isInStampingMode = false;
            isInProfileCountDownMode = true;
            currentProducedOrRemainingProfileCount = 0;
            isInAutomaticMode = false;
            isFlashJobModeEnabled = false;
            isValidForSequencing = true;
            shouldDisableProfileCountSelection = false;
            enabledToolstripButtons = MainDialogButtonType.All;
            visibleToolstripButtons = MainDialogButtonType.All;

            // Binds a StringDelegate directly to dateTimeLabel's Text setter, with
            // throwOnBindFailure true, so the clock callback can Invoke it with a formatted
            // string.
            updateSystemTimeLabelTextDelegate = (StringDelegate) Delegate.CreateDelegate(
                typeof (StringDelegate), dateTimeLabel, "set_Text", true);
            
            // Status Timer
            statusMessageTimer = new System.Timers.Timer(TIMER_INTERVAL);
            // With SynchronizingObject set to the form, Elapsed is marshaled to the UI thread, so
            // OnStatusMessageTimerElapsed may resize controls directly.
            statusMessageTimer.SynchronizingObject = this;
        }
        
        /// <summary>
        /// Loads every image the buttons need, applies the initial visibility and enabled state
        /// through the same helpers the properties use, and builds the status-message label and
        /// panel without attaching them.
        /// </summary>
        private void InitializeUI()
        {
            // Double buffering plus AllPaintingInWmPaint and UserPaint make the form paint through
            // an off-screen buffer, and ResizeRedraw repaints the whole client area on every
            // resize.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            logoImage = LogoBrand.GetBrandedImage(BrandImageType.ToolBarLogo);

            // Get images that will be used by the buttons programmatically
            validSequencingImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.Sequence);
            invalidSequencingImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.SequenceInvalid);
            runReadyImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.Run);
            runHaltImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.Pause);
            stampingModeOnImage = ImageFactory.GetImage(ImageFactory.ImageCategory.ModeButton,
                ImageFactory.PathfinderButtonImageType.StampModeOn);
            stampingModeOffImage = ImageFactory.GetImage(ImageFactory.ImageCategory.ModeButton,
                ImageFactory.PathfinderButtonImageType.StampModeOff);
            powerModeOnImage = ImageFactory.GetImage(ImageFactory.ImageCategory.ModeButton,
                ImageFactory.PathfinderButtonImageType.PowerModeOn);
            powerModeOffImage = ImageFactory.GetImage(ImageFactory.ImageCategory.ModeButton,
                ImageFactory.PathfinderButtonImageType.PowerModeOff);
            profileCounterOnImage = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ProfileCountBackground);
            profileCounterOffImage = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.EndOfJobProfileCountBackground);
            jobListImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.JobList);
            flashingJobListImage = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.JobListHighlighted);
            
            this.Icon = IconFactory.GetIcon(IconFactory.IconType.Default);
            // These three buttons get images kept in fields because they are swapped later:
            // sequence by validity, job list by flashing, run by automatic mode.
            sequenceToolStripButton.Image = validSequencingImage;
            viewJobListToolStripButton.Image = jobListImage;
            runAutomaticToolStripButton.Image = runReadyImage;
            toolsToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.Tools);
            openProfileToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.OpenProfile);
            runManualToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.Manual);
            saveProfileToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.SaveProfile);
            helpToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.GeneralButtonImageType.Help);
            newProfileToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.NewProfile);
            runOneStepToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.AutomaticStep);
            viewProfileConfirmationToolStripButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder,
                ImageFactory.PathfinderButtonImageType.PrintButton);
            
            stampingModeButton.Image = stampingModeOffImage;
            powerModeButton.Image = powerModeOffImage;
            // The resource text receives a line break as argument 0, giving a two-line label.
            profileCounterTextLabel.Text = string.Format(FormResource.ProfilesRemainingText, Environment.NewLine);
            profileCounterButton.Image = profileCounterOnImage;
            profileCounterButton.Text = "0";

            logOutButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.ModeButton, 
                ImageFactory.GeneralButtonImageType.LogOut);

            menuToolStrip.BackgroundImage = ImageFactory.GetImage(ImageFactory.PathfinderOtherImageType.Grip);
            // The status strip reuses the toolbar's grip image as its background, so both share
            // one Image instance.
            statusTableLayoutPanel.BackgroundImage = menuToolStrip.BackgroundImage;
            
            // Applies the backing-field defaults to the controls. dialogTitle is still empty at
            // this point, so a visible title bar gets an empty caption.
            SetTitleBarVisible(showTitleBar);
            SetControllerStatus(StatusMessageType.Offline, FormResource.Offline);
            SetStampingModeVisible(showStampingMode);
            SetStampingModeEnabled(allowStampingMode);
            SetPowerModeVisible(showPowerMode);
            SetPowerModeEnabled(allowPowerMode);

            // Prepare status panel for displaying 
            // status messages.
            statusMessageLabel = new Label();
            statusMessageLabel.Margin = new Padding(5);
            statusMessageLabel.Dock = DockStyle.Fill;
            statusMessageLabel.TextAlign = ContentAlignment.MiddleLeft;
            statusMessageLabel.Text = string.Empty;

            // Docked to the bottom of mainContentPanel only while a message is shown;
            // InitializeStatusMessagePanel adds it and the timer removes it.
            statusMessagePanel = new Panel();
            statusMessagePanel.Margin = new Padding(0);
            statusMessagePanel.Dock = DockStyle.Bottom;
            statusMessagePanel.Controls.Add(statusMessageLabel);
        }

        /// <summary>
        /// Called from MainDialog_Load. Every subscription here has a matching removal in
        /// UnregisterUIEvents, which keeps the two lists in step.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            FormClosing +=MainDialog_FormClosing;
            this.Resize += MainDialog_Resize;
            logOutButton.Click += logOutButton_Click;
            stampingModeButton.Click += stampingModeButton_Click;
            powerModeButton.Click += powerModeButton_Click;
            // The counter label and counter button share one handler, so clicking either reports
            // ProfileCounter.
            profileCounterTextLabel.Click += profileCounterButton_Click;
            profileCounterButton.Click +=profileCounterButton_Click; 

            newProfileToolStripButton.Click += newProfileToolStripButton_Click;
            openProfileToolStripButton.Click += profileLibraryToolStripButton_Click;
            saveProfileToolStripButton.Click += saveProfileToolStripButton_Click;
            sequenceToolStripButton.Click += sequenceToolStripButton_Click;
            viewJobListToolStripButton.Click += jobListToolStripButton_Click;
            viewProfileConfirmationToolStripButton.Click += printConfirmationToolStripButton_Click;
            toolsToolStripButton.Click += toolsToolStripButton_Click;

            runManualToolStripButton.Click += manualToolStripButton_Click;
            runAutomaticToolStripButton.Click += runToolStripButton_Click;
            runOneStepToolStripButton.Click += oneStepToolStripButton_Click;
            helpToolStripButton.Click += helpToolStripButton_Click;

            statusMessageTimer.Elapsed += OnStatusMessageTimerElapsed;
        }

        /// <summary>
        /// Runs on Load, after the window handle exists. The clock timer fires immediately (due
        /// time 0) and then every 10 000 ms, and the flashing timer ticks every 500 ms but stays
        /// stopped until flash mode is enabled.
        /// </summary>
        private void InitializeOnLoad()
        {
            HeaderToolstripLabel.Image = logoImage;
            
            // Create/initialize flashing timer
            flashingTimer = new System.Timers.Timer(500);
            flashingTimer.SynchronizingObject = this;
            flashingTimer.Elapsed += OnFlashTimerElapsed;

            // Update the time.
            updateSystemTimeTimer = new System.Threading.Timer(
                UpdateSystemTimeTimerCallback, null, 0, 10000);
        }

        /// <summary>
        /// Replaces designer texts with resource strings. dialogTitle and logOutText are only
        /// stored here and take effect the next time SetTitleBarVisible or SetLoggedInUserName
        /// runs.
        /// </summary>
        private void TranslateUIText()
        {
            dialogTitle = FormResource.Pathfinder;
            logOutText = FormResource.LogOutUserText;
            logOutButton.Text = FormResource.LogOutText;
            controllerStatusMessageLabel.Text = FormResource.Offline;
            dateTimeLabel.Text = string.Empty;
        }

        /// <summary>
        /// Routes finalization into the same Dispose path with disposing set to false.
        /// </summary>
        ~MainDialog()
        {
            Dispose(false);
        }

        /// <summary>
        /// Tears the form down: hides it, suspends layout, drops all handlers, stops and disposes
        /// the three timers, and then disposes the images loaded in InitializeUI.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            // Hiding the form first keeps the buttons from repainting while their images are being
            // disposed.
            this.Visible = false;

            this.SuspendLayout();
            menuToolStrip.SuspendLayout();

            UnregisterUIEvents();

            // flashing timer
            if (flashingTimer != null)
            {
                flashingTimer.Stop();
                flashingTimer.Enabled = false;
                flashingTimer.Dispose();
            }

            // Dispose the system time and status message timers
            if (updateSystemTimeTimer != null)
            {
                updateSystemTimeTimer.Dispose();
            }
            if (statusMessageTimer != null)
            {
                statusMessageTimer.Stop();
                statusMessageTimer.Dispose();
            }

            if (logoImage != null)
            {
                logoImage.Dispose();
            }

            // Destroy all regular button images
            sequenceToolStripButton.Image = null;
            // Field images are disposed directly. Buttons showing one of them are pointed at null
            // first or afterwards, and buttons whose images were assigned once are disposed
            // through their Image property.
            validSequencingImage.Dispose();
            invalidSequencingImage.Dispose();
            runReadyImage.Dispose();
            runHaltImage.Dispose();
            stampingModeOnImage.Dispose();
            stampingModeOffImage.Dispose();
            powerModeOnImage.Dispose();
            powerModeOffImage.Dispose();
            profileCounterOnImage.Dispose();
            profileCounterOffImage.Dispose();
            jobListImage.Dispose();
            flashingJobListImage.Dispose();
            this.Icon = null;
            viewJobListToolStripButton.Image = null;
            runAutomaticToolStripButton.Image = null;
            toolsToolStripButton.Image.Dispose();
            openProfileToolStripButton.Image.Dispose();
            runManualToolStripButton.Image.Dispose();
            saveProfileToolStripButton.Image.Dispose();
            helpToolStripButton.Image.Dispose();
            newProfileToolStripButton.Image.Dispose();
            runOneStepToolStripButton.Image.Dispose();
            viewProfileConfirmationToolStripButton.Image.Dispose();
            logOutButton.Image.Dispose();
            profileCounterButton.Image.Dispose();
        }

        protected override void UnregisterUIEvents()
        {
            FormClosing -= MainDialog_FormClosing;
            this.Resize -= MainDialog_Resize;
            logOutButton.Click -= logOutButton_Click;
            stampingModeButton.Click -= stampingModeButton_Click;
            powerModeButton.Click -= powerModeButton_Click;
            profileCounterTextLabel.Click -= profileCounterButton_Click;
            profileCounterButton.Click -= profileCounterButton_Click;
           

            newProfileToolStripButton.Click -= newProfileToolStripButton_Click;
            openProfileToolStripButton.Click -= profileLibraryToolStripButton_Click;
            saveProfileToolStripButton.Click -= saveProfileToolStripButton_Click;
            sequenceToolStripButton.Click -= sequenceToolStripButton_Click;
            viewJobListToolStripButton.Click -= jobListToolStripButton_Click;
            viewProfileConfirmationToolStripButton.Click -= printConfirmationToolStripButton_Click;
            toolsToolStripButton.Click -= toolsToolStripButton_Click;
            runManualToolStripButton.Click -= manualToolStripButton_Click;
            runAutomaticToolStripButton.Click -= runToolStripButton_Click;
            runOneStepToolStripButton.Click -= oneStepToolStripButton_Click;
            helpToolStripButton.Click -= helpToolStripButton_Click;

            statusMessageTimer.Elapsed -= OnStatusMessageTimerElapsed;
        }

        #endregion

        #region Public Field Properties

        /// <summary>
        /// Like most of the setters below, this one ignores a value equal to the current one and
        /// otherwise stores it before updating the controls; reading the property never touches the
        /// UI.
        /// </summary>
        public bool ShowTitleBar
        {
            get { return showTitleBar; }

            set
            {
                if (showTitleBar != value)
                {
                    showTitleBar = value;
                    SetTitleBarVisible(showTitleBar);
                }
            }
        }

        public bool ShowStampingMode
        {
            get { return showStampingMode; }

            set
            {
                if (showStampingMode != value)
                {
                    showStampingMode = value;
                    SetStampingModeVisible(showStampingMode);
                }
            }
        }

        public bool AllowStampingMode
        {
            get { return allowStampingMode; }

            set
            {
                if (allowStampingMode != value)
                {
                    allowStampingMode = value;
                    SetStampingModeEnabled(allowStampingMode);
                }
            }
        }

        /// <summary>
        /// Only swaps the stamping button image; whether the button is shown or clickable is set
        /// separately through ShowStampingMode and AllowStampingMode.
        /// </summary>
        public bool IsInStampingMode
        {
            get { return isInStampingMode; }

            set
            {
                if (value != isInStampingMode)
                {
                    isInStampingMode = value;
                    SetStampingModeActive(isInStampingMode);
                }
            }
        }

        public bool ShowPowerMode
        {
            get { return showPowerMode; }

            set
            {
                if (showPowerMode != value)
                {
                    showPowerMode = value;
                    SetPowerModeVisible(showPowerMode);
                }
            }
        }

        public bool AllowPowerMode
        {
            get { return allowPowerMode; }

            set
            {
                if (allowPowerMode != value)
                {
                    allowPowerMode = value;
                    SetPowerModeEnabled(allowPowerMode);
                }
            }
        }

        public bool IsInPowerMode
        {
            get { return isInPowerMode; }

            set
            {
                if (value != isInPowerMode)
                {
                    isInPowerMode = value;
                    SetPowerModeActive(isInPowerMode);
                }
            }
        }

        /// <summary>
        /// True shows the remaining-profiles label with the normal counter background, and false
        /// shows the completed-profiles label with the end-of-job background.
        /// </summary>
        public bool IsInProfileCountDownMode
        {
            get { return isInProfileCountDownMode; }

            set
            {
                if (value != isInProfileCountDownMode)
                {
                    isInProfileCountDownMode = value;
                    SetProfileCountDownMode(isInProfileCountDownMode);
                }
            }
        }

        /// <summary>
        /// Shown as plain ToString text on the counter button, for example 42 becomes "42".
        /// </summary>
        public int CurrentProducedOrRemainingProfileCount
        {
            get { return currentProducedOrRemainingProfileCount; }

            set
            {
                if (value != currentProducedOrRemainingProfileCount)
                {
                    currentProducedOrRemainingProfileCount = value;
                    SetCurrentProducedOrRemainingProfileCount(currentProducedOrRemainingProfileCount);
                }
            }
        }

        public bool IsInAutomaticMode
        {
            get { return isInAutomaticMode; }

            set
            {
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;
                    SetAutomaticMode(isInAutomaticMode);
                }
            }
        }

        /// <summary>
        /// Requires flashingTimer, which exists only after the form's Load event has run.
        /// </summary>
        public bool IsFlashJobModeEnabled
        {
            get { return isFlashJobModeEnabled; }

            set
            {
                if (isFlashJobModeEnabled != value)
                {
                    isFlashJobModeEnabled = value;
                    SetFlashJobModeEnabled(isFlashJobModeEnabled);
                }
            }
        }

        public bool IsValidForSequencing
        {
            get { return isValidForSequencing; }

            set
            {
                if (value != isValidForSequencing)
                {
                    isValidForSequencing = value;
                    SetValidForSequencing(isValidForSequencing);
                }
            }
        }

        /// <summary>
        /// Unlike the other setters this only stores the value; profileCounterButton_Click reads it
        /// on each click.
        /// </summary>
        public bool ShouldDisableProfileCountSelection
        {
            get { return shouldDisableProfileCountSelection; }

            set { shouldDisableProfileCountSelection = value; }
        }

        /// <summary>
        /// Visibility is updated without an InvokeRequired check, so this setter must run on the UI
        /// thread, unlike EnabledToolstripButtons.
        /// </summary>
        public MainDialogButtonType VisibleToolstripButtons
        {
            get
            {
                return visibleToolstripButtons;
            }
            set
            {
                if (value != visibleToolstripButtons)
                {
                    visibleToolstripButtons = value;
                    ShowToolstripButtons(visibleToolstripButtons);
                }
            }
        }

        public MainDialogButtonType EnabledToolstripButtons
        {
            get
            {
                return enabledToolstripButtons;
            }
            set
            {
                if (value != enabledToolstripButtons)
                {
                    enabledToolstripButtons = value;
                    EnableToolstripButtons(enabledToolstripButtons);
                }
            }
        }

        #endregion

        #region Public Interface Methods

        /// <summary>
        /// Re-enters itself on the UI thread when needed. Only a DRADEREXUserControlBase is added;
        /// any other IView is ignored. Views are added, never removed, so each call stacks another
        /// view into mainContentPanel.
        /// </summary>
        public void SetView(IView view)
        {
            if (this.InvokeRequired)
            {
                ViewDelegate d = SetView;
                this.Invoke(d, view);
                return;
            }

            this.SuspendLayout();

            DRADEREXUserControlBase viewControl = view as DRADEREXUserControlBase;

            if (null != viewControl)
            {
                // The control is hidden while it is given zero margin and Fill docking and is
                // added, then shown, so it appears once at its final size.
                viewControl.Visible = false;
                viewControl.Margin = new Padding(0, 0, 0, 0);
                viewControl.Dock = DockStyle.Fill;
                mainContentPanel.Controls.Add(viewControl);
                viewControl.Visible = true;
            }
            
            this.ResumeLayout();
        }

        /// <summary>
        /// Sets the current controller status message.
        /// </summary>
        public void SetControllerStatus(StatusMessageType statusType, string message)
        {
            // Any exception, including a null message reaching ToUpper, is caught and written to
            // the console rather than propagated.
            try
            {
                if (controllerStatusMessageLabel.InvokeRequired)
                {
                    // Skips marshaling when the form is already disposed, because Invoke cannot
                    // run on a destroyed form.
                    if (!IsDisposed)
                    {
                        StatusMessageDelegate d = SetControllerStatus;
                        this.Invoke(d, statusType, message);
                    }
                }
                else
                {
                    // A status type not listed in the switch changes the text but keeps the
                    // previous colours.
                    controllerStatusMessageLabel.Text = message.ToUpper();

                    switch (statusType)
                    {
                        case StatusMessageType.Attention:
                            controllerStatusMessageLabel.BackColor = Color.Yellow;
                            controllerStatusMessageLabel.ForeColor = Color.Black;
                            break;
                        case StatusMessageType.Error:
                            controllerStatusMessageLabel.BackColor = Color.Red;
                            controllerStatusMessageLabel.ForeColor = Color.Black;
                            break;
                        case StatusMessageType.Normal:
                            controllerStatusMessageLabel.BackColor = Color.White;
                            controllerStatusMessageLabel.ForeColor = Color.Black;
                            break;
                        case StatusMessageType.Ok:
                            controllerStatusMessageLabel.BackColor = Color.Blue;
                            controllerStatusMessageLabel.ForeColor = Color.White;
                            break;
                        case StatusMessageType.Ready:
                            controllerStatusMessageLabel.BackColor = Color.Green;
                            controllerStatusMessageLabel.ForeColor = Color.Black;
                            break;
                        case StatusMessageType.Offline:
                            controllerStatusMessageLabel.BackColor = Color.Black;
                            controllerStatusMessageLabel.ForeColor = Color.White;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("An exception was caught:{0}{1}", Environment.NewLine, exception.Message);
            }
        }

        /// <summary>
        /// Restarts the message animation: the text is set, the hold counter is reset to its -1
        /// sentinel, and the panel is re-attached at height 0 before the timer starts.
        /// StatusMessageDisplayed follows about 2.3 s later with the constants above.
        /// </summary>
        public void DisplayStatusMessage(string message)
        {
            SetStatusMessageText(message);
            shouldRaiseStatusMessage = true;
            heldSteadyTimeElapsed = -1;

            InitializeStatusMessagePanel();

            statusMessageTimer.Start();
        }
        /// <summary>
        /// After authorizing the user, the main dialog displays the name of the 
        /// authorized operator.
        /// </summary>
        public void SetLoggedInUserName(string userName)
        {
            // For example, with a resource format of "{0}{1}" and user "Ann", the button shows a
            // line break followed by Ann; before Load, logOutText is empty and the text becomes
            // empty.
            if (logOutButton.InvokeRequired)
            {
                StringDelegate d = SetLoggedInUserName;
                this.Invoke(d, userName);
            }
            else
            {
                logOutButton.Text = string.Format(logOutText, Environment.NewLine, userName);
            }
        }

        /// <summary>
        /// Disabling the whole form blocks input to every child control, including the toolbar.
        /// </summary>
        public void EnableApplication(bool isEnabled)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate d = EnableApplication;
                this.Invoke(d, isEnabled);
            }
            else
            {
                this.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// No thread check here; it is reached from IsInStampingMode and must be called on the UI
        /// thread.
        /// </summary>
        public void SetStampingModeActive(bool isActive)
        {
            if (isActive)
            {
                stampingModeButton.Image = stampingModeOnImage;
            }
            else
            {
                stampingModeButton.Image = stampingModeOffImage;
            }
        }

        public void SetPowerModeActive(bool isActive)
        {
            if (isActive)
            {
                powerModeButton.Image = powerModeOnImage;
            }
            else
            {
                powerModeButton.Image = powerModeOffImage;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Order: handlers are wired first, then timers that rely on a created handle are started,
        /// then translated texts replace the designer defaults.
        /// </summary>
        private void MainDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }
        
        private void MainDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogClosing != null)
            {
                DialogClosing(e);
            }
        }
        
        private void MainDialog_Resize(object sender, EventArgs e)
        {
        }
        
        private void stampingModeButton_Click(object sender, EventArgs e)
        {
            Fire_ButtonClick(MainDialogButtonType.StampingMode);
        }
        
        private void powerModeButton_Click(object sender, EventArgs e)
        {
            Fire_ButtonClick(MainDialogButtonType.PowerMode);
        }
        
        private void logOutButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.LogOut);
        }

        /// <summary>
        /// Clicks on the counter are silently ignored while ShouldDisableProfileCountSelection is
        /// true.
        /// </summary>
        private void profileCounterButton_Click(object sender, EventArgs e)
        {
            if (!shouldDisableProfileCountSelection)
            {
                Fire_ButtonClick(MainDialogButtonType.ProfileCounter);                
            }
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.Help);
        }

        private void oneStepToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.RunOneStep);
        }

        private void runToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.RunAutomatic);
        }

        private void manualToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.RunManual);
        }

        private void toolsToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.Tools);
        }

        private void printConfirmationToolStripButton_Click(object sender, EventArgs e)
        {
            Fire_ButtonClick(MainDialogButtonType.ViewProfileConfirmation);
        }

        private void jobListToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.ViewJobList);
        }        

        private void sequenceToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.SequenceProfile);
        }        
        
        private void saveProfileToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.SaveProfile);
        }
        
        private void profileLibraryToolStripButton_Click(object sender, EventArgs e)
        {
            Fire_ButtonClick(MainDialogButtonType.OpenProfile);
        }

        private void newProfileToolStripButton_Click(object sender, EventArgs e)
        {
			Fire_ButtonClick(MainDialogButtonType.NewProfile);
        }

        /// <summary>
        /// Runs on the UI thread every 30 ms. Raising: heights 5, 10 … 30; the tick that reaches 30
        /// sets the hold counter from -1 to 0, and later ticks add 30 until it reaches 2010 after
        /// 67 more ticks, which ends the raise. Lowering: 30, 20, 10, 0, then the timer stops.
        /// </summary>
        private void OnStatusMessageTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (shouldRaiseStatusMessage)
            {
                if (statusMessagePanel.Height < STATUS_MESSAGE_HEIGHT)
                {
                    statusMessagePanel.Height += RAISE_MESSAGE_INTERVAL;
                }

                if (statusMessagePanel.Height >= STATUS_MESSAGE_HEIGHT)
                {
                    // heldSteadyTimeElapsed is -1 when DisplayStatusMessage is called, so this 
                    // is equivalent to shouldRaiseStatusMessage => true => DisplayStatusMessage
                    // being called AND the panel to be at least STATUS_MESSAGE_HEIGHT tall (or
                    // in other words fully raised and thus fully displayed). Because of this,
                    // it indicates that the display time is to start.
                    if (-1 == heldSteadyTimeElapsed)
                    {
                        heldSteadyTimeElapsed = 0;
                    }
                    else
                    {
                        heldSteadyTimeElapsed += TIMER_INTERVAL;
                    }

                    // Clearing the flag does not stop the timer; the next ticks take the lowering
                    // branch.
                    if (heldSteadyTimeElapsed >= DISPLAY_MESSAGE_TIME)
                    {
                        shouldRaiseStatusMessage = false;
                    }
                }
            }
            else
            {
                if (statusMessagePanel.Height > 0)
                {
                    statusMessagePanel.Height -= LOWER_MESSAGE_INTERVAL;
                }

                // At height 0 the timer is stopped before the panel is removed and the event
                // raised, so no further tick can touch the detached panel.
                if (statusMessagePanel.Height <= 0)
                {
                    statusMessageTimer.Stop();
                    mainContentPanel.Controls.Remove(statusMessagePanel);
                    Fire_StatusMessageDisplayed();
                }
            }
        }

        #endregion

        #region Event Fire Methods

        /// <summary>
        /// Single route for all button clicks to the presenter, which tells the buttons apart by
        /// the MainDialogButtonType value.
        /// </summary>
        private void Fire_ButtonClick(MainDialogButtonType buttonType)
        {
            if (ButtonClick != null)
            {
                ButtonClick(buttonType);
            }
        }

        #endregion

        #region IView-related Methods

        /// <summary>
        /// Each toolbar button is visible exactly when its flag is set in the mask; None hides them
        /// all.
        /// </summary>
        private void ShowToolstripButtons(MainDialogButtonType buttons)
        {
            newProfileToolStripButton.Visible = ((buttons & MainDialogButtonType.NewProfile) != 0);
            openProfileToolStripButton.Visible = ((buttons & MainDialogButtonType.OpenProfile) != 0);
            saveProfileToolStripButton.Visible = ((buttons & MainDialogButtonType.SaveProfile) != 0);
            sequenceToolStripButton.Visible = ((buttons & MainDialogButtonType.SequenceProfile) != 0);
            viewJobListToolStripButton.Visible = ((buttons & MainDialogButtonType.ViewJobList) != 0);
            viewProfileConfirmationToolStripButton.Visible = ((buttons & MainDialogButtonType.ViewProfileConfirmation) != 0);
            toolsToolStripButton.Visible = ((buttons & MainDialogButtonType.Tools) != 0);
            runManualToolStripButton.Visible = ((buttons & MainDialogButtonType.RunManual) != 0);
            runAutomaticToolStripButton.Visible = ((buttons & MainDialogButtonType.RunAutomatic) != 0);
            runOneStepToolStripButton.Visible = ((buttons & MainDialogButtonType.RunOneStep) != 0);
            helpToolStripButton.Visible = ((buttons & MainDialogButtonType.Help) != 0);
            // The separator appears only when at least one button on each side of it is visible.
            // For example, Tools|Help alone hides it, while NewProfile|Help shows it.
            toolStripSeparator.Visible =
                    (((MainDialogButtonType.Tools & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.RunAutomatic & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.RunOneStep & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.RunManual & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.Help & buttons) != MainDialogButtonType.None)) &&
                    (((MainDialogButtonType.NewProfile & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.OpenProfile & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.SaveProfile & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.SequenceProfile & buttons) != MainDialogButtonType.None) ||
                    ((MainDialogButtonType.ViewJobList & buttons) != MainDialogButtonType.None) ||
                    ((buttons & MainDialogButtonType.ViewProfileConfirmation) != 0));
        }

        /// <summary>
        /// Same flag-to-button mapping as ShowToolstripButtons but for Enabled, and marshaled to
        /// the UI thread. The separator has no enabled state to manage.
        /// </summary>
        private void EnableToolstripButtons(MainDialogButtonType buttons)
        {
            if (this.InvokeRequired)
            {
                MainDialogButtonDelegate d = EnableToolstripButtons;
                this.Invoke(d, buttons);
            }
            else
            {
                newProfileToolStripButton.Enabled = ((buttons & MainDialogButtonType.NewProfile) != 0);
                openProfileToolStripButton.Enabled = ((buttons & MainDialogButtonType.OpenProfile) != 0);
                saveProfileToolStripButton.Enabled = ((buttons & MainDialogButtonType.SaveProfile) != 0);
                sequenceToolStripButton.Enabled = ((buttons & MainDialogButtonType.SequenceProfile) != 0);
                viewJobListToolStripButton.Enabled = ((buttons & MainDialogButtonType.ViewJobList) != 0);
                viewProfileConfirmationToolStripButton.Enabled = ((buttons & MainDialogButtonType.ViewProfileConfirmation) != 0);
                toolsToolStripButton.Enabled = ((buttons & MainDialogButtonType.Tools) != 0);
                runManualToolStripButton.Enabled = ((buttons & MainDialogButtonType.RunManual) != 0);
                runAutomaticToolStripButton.Enabled = ((buttons & MainDialogButtonType.RunAutomatic) != 0);
                runOneStepToolStripButton.Enabled = ((buttons & MainDialogButtonType.RunOneStep) != 0);
                helpToolStripButton.Enabled = ((buttons & MainDialogButtonType.Help) != 0);
            }
        }

        #endregion

        #region UI Update Methods

        /// <summary>
        /// Sets the visibility (both currently and for the duration 
        /// of the session) of the title bar.
        /// </summary>
        private void SetTitleBarVisible(bool isVisible)
        {
            // Shows or hides the caption and border and ties the DialogBase move and resize
            // permissions to the same flag, so a borderless window can be neither moved nor
            // resized.
            if (this.InvokeRequired)
            {
                BoolDelegate d = SetTitleBarVisible;
                this.Invoke(d, isVisible);
            }
            else
            {
                if (isVisible)
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    this.Text = dialogTitle;
                }
                else
                {
                    FormBorderStyle = FormBorderStyle.None;
                    this.Text = string.Empty;
                }

                this.AllowDialogToMove = isVisible;
                this.AllowDialogToResize = isVisible;
            }
        }

        private void SetStampingModeVisible(bool isVisible)
        {
            if (stampingModeButton.InvokeRequired)
            {
                BoolDelegate d = SetStampingModeVisible;
                this.Invoke(d, isVisible);
            }
            else
            {
                stampingModeButton.Visible = isVisible;
            }
        }

        private void SetStampingModeEnabled(bool isEnabled)
        {
            if (stampingModeButton.InvokeRequired)
            {
                BoolDelegate d = SetStampingModeEnabled;
                this.Invoke(d, isEnabled);
            }
            else
            {
                stampingModeButton.Enabled = isEnabled;
            }
        }

        private void SetPowerModeVisible(bool isVisible)
        {
            if (powerModeButton.InvokeRequired)
            {
                BoolDelegate d = SetPowerModeVisible;
                this.Invoke(d, isVisible);
            }
            else
            {
                powerModeButton.Visible = isVisible;
            }
        }

        private void SetPowerModeEnabled(bool isEnabled)
        {
            if (powerModeButton.InvokeRequired)
            {
                BoolDelegate d = SetPowerModeEnabled;
                this.Invoke(d, isEnabled);
            }
            else 
            {
                powerModeButton.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// The parameter shadows the backing field of the same name; only the argument is used.
        /// </summary>
        private void SetProfileCountDownMode(bool isInProfileCountDownMode)
        {
            if (profileCounterTextLabel.InvokeRequired)
            {
                BoolDelegate d = SetProfileCountDownMode;
                this.Invoke(d, isInProfileCountDownMode);
            }
            else
            {
                if (isInProfileCountDownMode)
                {
                    profileCounterTextLabel.Text = string.Format(FormResource.ProfilesRemainingText, Environment.NewLine);
                    profileCounterButton.Image = profileCounterOnImage;
                }
                else
                {
                    profileCounterTextLabel.Text = string.Format(FormResource.ProfilesCompletedText, Environment.NewLine);
                    profileCounterButton.Image = profileCounterOffImage;
                }
            }
        }

        private void SetCurrentProducedOrRemainingProfileCount(int currentProducedOrRemainingProfileCount)
        {
            if (profileCounterButton.InvokeRequired)
            {
                Int32Delegate d = SetCurrentProducedOrRemainingProfileCount;
                this.Invoke(d, currentProducedOrRemainingProfileCount);
            }
            else
            {
                profileCounterButton.Text = currentProducedOrRemainingProfileCount.ToString();                
            }
        }

        /// <summary>
        /// The run button shows the pause image while in automatic mode and the run image
        /// otherwise.
        /// </summary>
        private void SetAutomaticMode(bool isInAutomaticMode)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate d = SetAutomaticMode;
                this.Invoke(d, isInAutomaticMode);
            }
            else
            {
                runAutomaticToolStripButton.Image = (isInAutomaticMode) ? runHaltImage : runReadyImage;
            }
        }

        /// <summary>
        /// No Invoke is needed for the timer itself. Disabling resets the phase and restores the
        /// normal job-list image, so the button never stays on the highlighted image.
        /// </summary>
        private void SetFlashJobModeEnabled(bool isEnabled)
        {
            if (isEnabled)
            {
                flashingTimer.Enabled = true;
                flashingTimer.Start();
            }
            else
            {
                flashingTimer.Stop();
                flashingTimer.Enabled = false;
                isFlashOn = false;
                viewJobListToolStripButton.Image = jobListImage;
            }
        }
        
        /// <summary>
        /// Chooses the sequence button image: the normal one when sequencing is valid and the
        /// invalid variant otherwise.
        /// </summary>
        private void SetValidForSequencing(bool isValidForSequencing)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate d = SetValidForSequencing;
                this.Invoke(d, isValidForSequencing);
            }
            else
            {
                if (isValidForSequencing)
                {
                    sequenceToolStripButton.Image = validSequencingImage;
                }
                else
                {
                    sequenceToolStripButton.Image = invalidSequencingImage;
                }
            }
        }

        /// <summary>
        /// Called every 500 ms on the UI thread, giving a one-second flash cycle. The
        /// isFlashJobModeEnabled check makes a tick arriving just after flash mode was turned off
        /// restore the normal image.
        /// </summary>
        private void OnFlashTimerElapsed(object sender, ElapsedEventArgs e)
        {
            isFlashOn = !isFlashOn;

            if (isFlashJobModeEnabled && isFlashOn)
            {
                viewJobListToolStripButton.Image = flashingJobListImage;
            }
            else
            {
                viewJobListToolStripButton.Image = jobListImage;                
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The label is updated only when InvokeRequired is true,
        /// which from this thread it is once the handle exists, and errors such as invoking a
        /// disposed form are swallowed.
        /// </summary>
        private void UpdateSystemTimeTimerCallback(Object sender)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // The date and time are written on two lines separated by CR LF, each
                    // formatted by FormatFunctions.
                    this.Invoke(updateSystemTimeLabelTextDelegate, String.Format("{0}\r\n{1}", FormatFunctions.GetFormattedDate(DateTime.Now), FormatFunctions.GetFormattedTime(DateTime.Now)));
                }
            }
            catch
            {
                // Not interested in any exceptions that may occur
            }
        }

        /// <summary>
        /// Clears the label text before notifying listeners, so the next DisplayStatusMessage
        /// starts from an empty label.
        /// </summary>
        private void Fire_StatusMessageDisplayed()
        {
            SetStatusMessageText(string.Empty);

            if (StatusMessageDisplayed != null)
            {
                StatusMessageDisplayed();
            }
        }

        private void SetStatusMessageText(string message)
        {
            if (statusMessageLabel.InvokeRequired)
            {
                StringDelegate d = SetStatusMessageText;
                this.Invoke(d, message);
            }
            else
            {
                statusMessageLabel.Text = message;
            }
        }

        /// <summary>
        /// Resets the height to 0 before attaching, so the first timer tick starts growing the
        /// panel from nothing, and BringToFront draws it above the hosted view.
        /// </summary>
        private void InitializeStatusMessagePanel()
        {
            if (this.InvokeRequired)
            {
                EmptyDelegate d = InitializeStatusMessagePanel;
                this.Invoke(d);
            }
            else
            {
                statusMessagePanel.Height = 0;
                mainContentPanel.Controls.Add(statusMessagePanel);
                statusMessagePanel.BringToFront();
            }
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// A call from another thread is queued with BeginInvoke and returns at once, so disposal
        /// then happens later on the UI thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, disposing);
            }
            else
            {
                // CleanupControls runs at most once, even when Dispose is reached both explicitly
                // and from the finalizer.
                if (!isDisposed)
                {
                    CleanupControls();

                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }
                // The flag is set and the base Dispose is called on every UI-thread call,
                // including repeated ones.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// components is never assigned in InitializeComponent, so the components.Dispose branch in
        /// Dispose does not run.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel statusTableLayoutPanel;
        private DRADEREXImageButton profileCounterButton;
        private Label profileCounterTextLabel;
        private Button logOutButton;
        private Label dateTimeLabel;
        private DRADEREXImageButton48 stampingModeButton;
        private DRADEREXImageButton48 powerModeButton;
        private Label controllerStatusMessageLabel;
        private ToolStripContainer menuToolStripContainer;
        private ToolStrip menuToolStrip;
        private ToolStripButton newProfileToolStripButton;
        private ToolStripButton openProfileToolStripButton;
        private ToolStripButton saveProfileToolStripButton;
        private ToolStripButton sequenceToolStripButton;
        private ToolStripButton viewJobListToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripLabel HeaderToolstripLabel;
        private ToolStripButton toolsToolStripButton;
        private ToolStripButton runAutomaticToolStripButton;
        private ToolStripButton runManualToolStripButton;
        private ToolStripButton helpToolStripButton;
        private ToolStripLabel ManualOperationHelpLabel;
        private ToolStripButton runOneStepToolStripButton;
        private ToolStripButton viewProfileConfirmationToolStripButton;
        /// <summary>
        /// Hosts the views added by SetView and, while a message is shown, the sliding status
        /// panel.
        /// </summary>
        private Panel mainContentPanel;

        /// <summary>
        /// Builds the layout: a ToolStripContainer that fills the form, with the toolbar on top and
        /// mainContentPanel as its content, above a bottom status table. The table's columns are
        /// log out, date/time, controller status (the 100 % column that takes the spare width),
        /// counter label, counter button, power mode and stamping mode. The resource images set
        /// here are replaced in InitializeUI.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainDialog));
            menuToolStripContainer = new ToolStripContainer();
            mainContentPanel = new Panel();
            menuToolStrip = new ToolStrip();
            newProfileToolStripButton = new ToolStripButton();
            openProfileToolStripButton = new ToolStripButton();
            saveProfileToolStripButton = new ToolStripButton();
            viewProfileConfirmationToolStripButton = new ToolStripButton();
            sequenceToolStripButton = new ToolStripButton();
            viewJobListToolStripButton = new ToolStripButton();
            toolStripSeparator = new ToolStripSeparator();
            HeaderToolstripLabel = new ToolStripLabel();
            toolsToolStripButton = new ToolStripButton();
            runAutomaticToolStripButton = new ToolStripButton();
            runOneStepToolStripButton = new ToolStripButton();
            runManualToolStripButton = new ToolStripButton();
            helpToolStripButton = new ToolStripButton();
            ManualOperationHelpLabel = new ToolStripLabel();
            statusTableLayoutPanel = new TableLayoutPanel();
            profileCounterButton = new DRADEREXImageButton();
            profileCounterTextLabel = new Label();
            logOutButton = new Button();
            dateTimeLabel = new Label();
            stampingModeButton = new DRADEREXImageButton48();
            powerModeButton = new DRADEREXImageButton48();
            controllerStatusMessageLabel = new Label();
            menuToolStripContainer.ContentPanel.SuspendLayout();
            menuToolStripContainer.TopToolStripPanel.SuspendLayout();
            menuToolStripContainer.SuspendLayout();
            menuToolStrip.SuspendLayout();
            statusTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuToolStripContainer
            // 
            // 
            // menuToolStripContainer.BottomToolStripPanel
            // 
            menuToolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // menuToolStripContainer.ContentPanel
            // 
            menuToolStripContainer.ContentPanel.BackColor = Color.Transparent;
            menuToolStripContainer.ContentPanel.Controls.Add(this.mainContentPanel);
            menuToolStripContainer.ContentPanel.Margin = new Padding(0);
            menuToolStripContainer.ContentPanel.Size = new Size(1016, 604);
            menuToolStripContainer.Dock = DockStyle.Fill;
            menuToolStripContainer.LeftToolStripPanelVisible = false;
            menuToolStripContainer.Location = new Point(0, 0);
            menuToolStripContainer.Margin = new Padding(0);
            menuToolStripContainer.Name = "menuToolStripContainer";
            // 
            // menuToolStripContainer.RightToolStripPanel
            // 
            menuToolStripContainer.RightToolStripPanelVisible = false;
            menuToolStripContainer.Size = new Size(1016, 675);
            menuToolStripContainer.TabIndex = 3;
            menuToolStripContainer.Text = "toolStripContainer1";
            // 
            // menuToolStripContainer.TopToolStripPanel
            // 
            menuToolStripContainer.TopToolStripPanel.Controls.Add(this.menuToolStrip);
            // 
            // mainContentPanel
            // 
            mainContentPanel.Dock = DockStyle.Fill;
            mainContentPanel.Location = new Point(0, 0);
            mainContentPanel.Margin = new Padding(0);
            mainContentPanel.Name = "mainContentPanel";
            mainContentPanel.Size = new Size(1016, 604);
            mainContentPanel.TabIndex = 0;
            // 
            // menuToolStrip
            // 
            menuToolStrip.Dock = DockStyle.None;
            menuToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            menuToolStrip.ImageScalingSize = new Size(64, 64);
            menuToolStrip.Items.AddRange(new ToolStripItem[] {
            this.newProfileToolStripButton,
            this.openProfileToolStripButton,
            this.saveProfileToolStripButton,
            this.viewProfileConfirmationToolStripButton,
            this.sequenceToolStripButton,
            this.viewJobListToolStripButton,
            this.toolStripSeparator,
            this.HeaderToolstripLabel,
            this.toolsToolStripButton,
            this.runAutomaticToolStripButton,
            this.runOneStepToolStripButton,
            this.runManualToolStripButton,
            this.helpToolStripButton,
            this.ManualOperationHelpLabel});
            menuToolStrip.Location = new Point(0, 0);
            menuToolStrip.MinimumSize = new Size(0, 50);
            menuToolStrip.Name = "menuToolStrip";
            menuToolStrip.ShowItemToolTips = false;
            menuToolStrip.Size = new Size(1016, 71);
            menuToolStrip.Stretch = true;
            menuToolStrip.TabIndex = 1;
            // 
            // newProfileToolStripButton
            // 
            newProfileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newProfileToolStripButton.Image = ((Image)(resources.GetObject("newProfileToolStripButton.Image")));
            newProfileToolStripButton.Name = "newProfileToolStripButton";
            newProfileToolStripButton.Size = new Size(68, 68);
            // 
            // openProfileToolStripButton
            // 
            openProfileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openProfileToolStripButton.Image = ((Image)(resources.GetObject("openProfileToolStripButton.Image")));
            openProfileToolStripButton.Name = "openProfileToolStripButton";
            openProfileToolStripButton.Size = new Size(68, 68);
            // 
            // saveProfileToolStripButton
            // 
            saveProfileToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            saveProfileToolStripButton.Image = ((Image)(resources.GetObject("saveProfileToolStripButton.Image")));
            saveProfileToolStripButton.Name = "saveProfileToolStripButton";
            saveProfileToolStripButton.Size = new Size(68, 68);
            // 
            // viewProfileConfirmationToolStripButton
            // 
            viewProfileConfirmationToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            viewProfileConfirmationToolStripButton.Image = ((Image)(resources.GetObject("viewProfileConfirmationToolStripButton.Image")));
            viewProfileConfirmationToolStripButton.Name = "viewProfileConfirmationToolStripButton";
            viewProfileConfirmationToolStripButton.Size = new Size(68, 68);
            // 
            // sequenceToolStripButton
            // 
            sequenceToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sequenceToolStripButton.Image = ((Image)(resources.GetObject("sequenceToolStripButton.Image")));
            sequenceToolStripButton.Name = "sequenceToolStripButton";
            sequenceToolStripButton.Size = new Size(68, 68);
            // 
            // viewJobListToolStripButton
            // 
            viewJobListToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            viewJobListToolStripButton.Image = ((Image)(resources.GetObject("viewJobListToolStripButton.Image")));
            viewJobListToolStripButton.Name = "viewJobListToolStripButton";
            viewJobListToolStripButton.Size = new Size(68, 68);
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new Size(6, 71);
            // 
            // HeaderToolstripLabel
            // 
            HeaderToolstripLabel.Alignment = ToolStripItemAlignment.Right;
            HeaderToolstripLabel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            HeaderToolstripLabel.ImageScaling = ToolStripItemImageScaling.None;
            HeaderToolstripLabel.Margin = new Padding(0, 0, 5, 0);
            HeaderToolstripLabel.Name = "HeaderToolstripLabel";
            HeaderToolstripLabel.Size = new Size(0, 71);
            // 
            // toolsToolStripButton
            // 
            toolsToolStripButton.BackgroundImageLayout = ImageLayout.None;
            toolsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolsToolStripButton.Image = ((Image)(resources.GetObject("toolsToolStripButton.Image")));
            toolsToolStripButton.Margin = new Padding(0);
            toolsToolStripButton.Name = "toolsToolStripButton";
            toolsToolStripButton.Size = new Size(68, 71);
            // 
            // runAutomaticToolStripButton
            // 
            runAutomaticToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            runAutomaticToolStripButton.Image = ((Image)(resources.GetObject("runAutomaticToolStripButton.Image")));
            runAutomaticToolStripButton.Name = "runAutomaticToolStripButton";
            runAutomaticToolStripButton.Size = new Size(68, 68);
            // 
            // runOneStepToolStripButton
            // 
            runOneStepToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            runOneStepToolStripButton.Image = ((Image)(resources.GetObject("runOneStepToolStripButton.Image")));
            runOneStepToolStripButton.Name = "runOneStepToolStripButton";
            runOneStepToolStripButton.Size = new Size(68, 68);
            // 
            // runManualToolStripButton
            // 
            runManualToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            runManualToolStripButton.Image = ((Image)(resources.GetObject("runManualToolStripButton.Image")));
            runManualToolStripButton.Name = "runManualToolStripButton";
            runManualToolStripButton.Size = new Size(68, 68);
            // 
            // helpToolStripButton
            // 
            helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            helpToolStripButton.Image = ((Image)(resources.GetObject("helpToolStripButton.Image")));
            helpToolStripButton.Name = "helpToolStripButton";
            helpToolStripButton.Size = new Size(68, 68);
            // 
            // ManualOperationHelpLabel
            // 
            ManualOperationHelpLabel.Name = "ManualOperationHelpLabel";
            ManualOperationHelpLabel.Size = new Size(0, 68);
            // 
            // statusTableLayoutPanel
            // 
            statusTableLayoutPanel.AutoSize = true;
            statusTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            statusTableLayoutPanel.ColumnCount = 7;
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            statusTableLayoutPanel.Controls.Add(this.profileCounterButton, 4, 0);
            statusTableLayoutPanel.Controls.Add(this.profileCounterTextLabel, 3, 0);
            statusTableLayoutPanel.Controls.Add(this.logOutButton, 0, 0);
            statusTableLayoutPanel.Controls.Add(this.dateTimeLabel, 1, 0);
            statusTableLayoutPanel.Controls.Add(this.stampingModeButton, 6, 0);
            statusTableLayoutPanel.Controls.Add(this.powerModeButton, 5, 0);
            statusTableLayoutPanel.Controls.Add(this.controllerStatusMessageLabel, 2, 0);
            statusTableLayoutPanel.Dock = DockStyle.Bottom;
            statusTableLayoutPanel.Location = new Point(0, 675);
            statusTableLayoutPanel.Margin = new Padding(0);
            statusTableLayoutPanel.Name = "statusTableLayoutPanel";
            statusTableLayoutPanel.Padding = new Padding(0, 1, 0, 3);
            statusTableLayoutPanel.RowCount = 1;
            statusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            statusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            statusTableLayoutPanel.Size = new Size(1016, 58);
            statusTableLayoutPanel.TabIndex = 2;
            // 
            // profileCounterButton
            // 
            profileCounterButton.BackColor = Color.Transparent;
            profileCounterButton.BackgroundImageLayout = ImageLayout.Stretch;
            profileCounterButton.Dock = DockStyle.Fill;
            profileCounterButton.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            profileCounterButton.FlatAppearance.BorderSize = 0;
            profileCounterButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            profileCounterButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            profileCounterButton.FlatStyle = FlatStyle.Flat;
            profileCounterButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            profileCounterButton.ForeColor = Color.White;
            profileCounterButton.Location = new Point(847, 4);
            profileCounterButton.Margin = new Padding(0, 3, 3, 3);
            profileCounterButton.MinimumSize = new Size(64, 0);
            profileCounterButton.Name = "profileCounterButton";
            profileCounterButton.Size = new Size(64, 48);
            profileCounterButton.TabIndex = 7;
            profileCounterButton.TabStop = false;
            profileCounterButton.Text = "0";
            profileCounterButton.UseVisualStyleBackColor = false;
            // 
            // profileCounterTextLabel
            // 
            profileCounterTextLabel.AutoSize = true;
            profileCounterTextLabel.BackColor = Color.Transparent;
            profileCounterTextLabel.Dock = DockStyle.Fill;
            profileCounterTextLabel.Location = new Point(712, 1);
            profileCounterTextLabel.Margin = new Padding(0);
            profileCounterTextLabel.Name = "profileCounterTextLabel";
            profileCounterTextLabel.Padding = new Padding(5, 0, 0, 0);
            profileCounterTextLabel.Size = new Size(135, 54);
            profileCounterTextLabel.TabIndex = 8;
            profileCounterTextLabel.Text = "Profile Counter:";
            profileCounterTextLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // logOutButton
            // 
            logOutButton.AutoSize = true;
            logOutButton.BackColor = Color.Transparent;
            logOutButton.Dock = DockStyle.Fill;
            logOutButton.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            logOutButton.FlatAppearance.BorderSize = 0;
            logOutButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            logOutButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            logOutButton.FlatStyle = FlatStyle.Flat;
            logOutButton.Location = new Point(3, 1);
            logOutButton.Margin = new Padding(3, 0, 0, 0);
            logOutButton.Name = "logOutButton";
            logOutButton.Size = new Size(96, 54);
            logOutButton.TabIndex = 0;
            logOutButton.TabStop = false;
            logOutButton.Text = "Log Out";
            logOutButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            logOutButton.UseVisualStyleBackColor = false;
            // 
            // dateTimeLabel
            // 
            dateTimeLabel.AutoSize = true;
            dateTimeLabel.BackColor = Color.Transparent;
            dateTimeLabel.Dock = DockStyle.Fill;
            dateTimeLabel.Location = new Point(99, 1);
            dateTimeLabel.Margin = new Padding(0);
            dateTimeLabel.Name = "dateTimeLabel";
            dateTimeLabel.Size = new Size(93, 54);
            dateTimeLabel.TabIndex = 3;
            dateTimeLabel.Text = "Date / Time";
            dateTimeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // stampingModeButton
            // 
            stampingModeButton.BackColor = Color.Transparent;
            stampingModeButton.BackgroundImageLayout = ImageLayout.Stretch;
            stampingModeButton.Dock = DockStyle.Fill;
            stampingModeButton.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            stampingModeButton.FlatAppearance.BorderSize = 0;
            stampingModeButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            stampingModeButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            stampingModeButton.FlatStyle = FlatStyle.Flat;
            stampingModeButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            stampingModeButton.ForeColor = SystemColors.ControlText;
            stampingModeButton.Location = new Point(965, 4);
            stampingModeButton.Margin = new Padding(0, 3, 3, 3);
            stampingModeButton.MaximumSize = new Size(48, 48);
            stampingModeButton.MinimumSize = new Size(48, 48);
            stampingModeButton.Name = "stampingModeButton";
            stampingModeButton.Size = new Size(48, 48);
            stampingModeButton.TabIndex = 5;
            stampingModeButton.TabStop = false;
            stampingModeButton.Text = " ";
            stampingModeButton.UseVisualStyleBackColor = false;
            // 
            // powerModeButton
            // 
            powerModeButton.BackColor = Color.Transparent;
            powerModeButton.BackgroundImageLayout = ImageLayout.Stretch;
            powerModeButton.Dock = DockStyle.Fill;
            powerModeButton.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            powerModeButton.FlatAppearance.BorderSize = 0;
            powerModeButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            powerModeButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            powerModeButton.FlatStyle = FlatStyle.Flat;
            powerModeButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            powerModeButton.ForeColor = SystemColors.ControlText;
            powerModeButton.Location = new Point(914, 4);
            powerModeButton.Margin = new Padding(0, 3, 3, 3);
            powerModeButton.MaximumSize = new Size(48, 48);
            powerModeButton.MinimumSize = new Size(48, 48);
            powerModeButton.Name = "powerModeButton";
            powerModeButton.Size = new Size(48, 48);
            powerModeButton.TabIndex = 6;
            powerModeButton.TabStop = false;
            powerModeButton.Text = " ";
            powerModeButton.UseVisualStyleBackColor = false;
            // 
            // controllerStatusMessageLabel
            // 
            controllerStatusMessageLabel.BorderStyle = BorderStyle.Fixed3D;
            controllerStatusMessageLabel.Dock = DockStyle.Fill;
            controllerStatusMessageLabel.FlatStyle = FlatStyle.Flat;
            controllerStatusMessageLabel.ImageAlign = ContentAlignment.MiddleLeft;
            controllerStatusMessageLabel.Location = new Point(192, 1);
            controllerStatusMessageLabel.Margin = new Padding(0);
            controllerStatusMessageLabel.Name = "controllerStatusMessageLabel";
            controllerStatusMessageLabel.Size = new Size(520, 54);
            controllerStatusMessageLabel.TabIndex = 4;
            controllerStatusMessageLabel.Text = "OFFLINE";
            controllerStatusMessageLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MainDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1016, 733);
            this.Controls.Add(menuToolStripContainer);
            this.Controls.Add(statusTableLayoutPanel);
            this.Name = "MainDialog";
            this.Text = "Pathfinder";
            WindowState = FormWindowState.Maximized;
            menuToolStripContainer.ContentPanel.ResumeLayout(false);
            menuToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            menuToolStripContainer.TopToolStripPanel.PerformLayout();
            menuToolStripContainer.ResumeLayout(false);
            menuToolStripContainer.PerformLayout();
            menuToolStrip.ResumeLayout(false);
            menuToolStrip.PerformLayout();
            statusTableLayoutPanel.ResumeLayout(false);
            statusTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region IMainDialog Members

        /// <summary>
        /// Forwards subscriptions on the interface event to the form's own Shown event, so
        /// presenters can subscribe through IMainDialog.
        /// </summary>
        event EventHandler IMainDialog.Shown
        {
            add
            {
                Shown += value;
            }
            remove
            {
                Shown -= value;
            }
        }

        /// <summary>
        /// Explicit interface implementation that just brings this form to the front through
        /// Form.Activate.
        /// </summary>
        void IMainDialog.Activate()
        {
            this.Activate();
        }

        #endregion

        #region IView Members

        /// <summary>
        /// Returns whether the form accepted input focus, as reported by Control.Focus.
        /// </summary>
        bool IView.Focus()
        {
            return this.Focus();
        }

        #endregion
    }
}
