/*
 * Builds a touch panel of press-and-hold picture-box buttons that turns mouse presses into jog and
 * reference commands and raises them as events for a listener to act on. The constructor sets
 * defaults and fixed images. The Load handler then wires events, adds or hides the optional rows
 * and the reference column according to the configuration properties, and translates the captions,
 * so those properties must be set before Load. Each jog button reports a direction on MouseDown
 * and a halt on MouseUp, and the reference buttons also switch a reference-mode flag. The limits
 * and speed choices live in private-set properties whose change handlers repaint and raise events,
 * a 500 ms timer blinks whichever button FlashingJogButton names, and Dispose unhooks handlers and
 * frees the created boxes, images and timer.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.CoreUserControls.Images;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;

    /// <summary>
    /// Derives from DRADEREXUserControlBase and overrides its RegisterUIEvents, UnregisterUIEvents
    /// and CleanupControls hooks; the Dispose override routes teardown through CleanupControls.
    /// </summary>
    internal class JogAndReference : DRADEREXUserControlBase
    {
        #region Constructors

        /// <summary>
        /// Order matters: InitializeComponent must create the designer controls before InitializeUI
        /// sets their images and colours, and InitializeInstanceVariables must create the timer
        /// before RegisterUIEvents subscribes to it at Load.
        /// </summary>
        public JogAndReference()
        {
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();
            // Feature-dependent layout is deferred to Load, so flags set between construction and
            // display still shape the panel.
            this.Load += this.JogAndReference_Load;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Optional buttons created by SetShear, SetRadius, SetClampRotate and SetThirdColumn only
        /// when their feature flag is set; otherwise they stay null, which is why cleanup and
        /// unregistering test each one for null.
        /// </summary>
        private DRADEREXPictureBox64 jogShearHomePictureBox;
        private DRADEREXPictureBox64 jogShearForwardPictureBox;
        private DRADEREXPictureBox64 jogRadiusInPictureBox;
        private DRADEREXPictureBox64 jogRadiusOutPictureBox;
        private DRADEREXPictureBox64 jogClampClockwisePictureBox;
        private DRADEREXPictureBox64 jogClampCounterClockwisePictureBox;
        private DRADEREXPictureBox64 referenceBendingBeamPictureBox;
        private DRADEREXPictureBox64 referenceBackgaugePictureBox;
        /// <summary>
        /// Scaled accept image loaded once in InitializeUI and shown in limitsEnabledPictureBox
        /// while limits are enabled; the same instance is reassigned on every toggle rather than
        /// reloaded, and CleanupControls disposes it last.
        /// </summary>
        private Image checkmark;
        /// <summary>
        /// Blink timer; SetFlashingJogButton stops it on every change of the flashing button and
        /// starts it only for a value other than None.
        /// </summary>
        private System.Timers.Timer flashingTimer;

        /// <summary>
        /// Current blink phase, true while the flashing button is painted LimeGreen. Reset to false
        /// on each change of the flashing button so the first tick afterwards turns the colour on.
        /// </summary>
        private bool isFlashed;
        /// <summary>
        /// Guards Dispose so CleanupControls and the components container are released at most
        /// once, even if Dispose is called again.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Configuration flags behind plain properties. The layout flags are read when the control
        /// loads, so changing them after Load does not rebuild the grid.
        /// </summary>
        private bool isShearEnabled;
        private bool isRadiusEnabled;
        private bool isClampRotateEnabled;
        private bool hasTwoSpeedBeam;
        private bool areLimitsChangeable;
        private bool shouldReferenceClampingBeam;
        private bool shouldReferenceBendingBeam;
        private bool shouldReferenceBackgauge;
        /// <summary>
        /// Starts true, matching the checkmark InitializeUI puts in limitsEnabledPictureBox.
        /// </summary>
        private bool areLimitsEnabled;
        /// <summary>
        /// Starts true, matching the SteelBlue highlight InitializeUI gives slowButton.
        /// </summary>
        private bool isInSlowSpeed;

        /// <summary>
        /// Starts at the enum default None, so nothing blinks until the property is assigned.
        /// </summary>
        private FlashingButtonType flashingJogButton;

        #endregion

        #region Events

        /// <summary>
        /// Raised with the new state after the checkmark has been updated.
        /// </summary>
        public event BoolDelegate LimitsEnabledChanged;
        /// <summary>
        /// The argument is true for slow speed and false for fast.
        /// </summary>
        public event BoolDelegate JogSpeedChanged;
        /// <summary>
        /// Raised with a direction on each jog-button press and with JogHalt on each release.
        /// </summary>
        public event JogStateChangedDelegate JogStateChanged;
        /// <summary>
        /// true when a reference button is pressed, or the clamp-down jog when
        /// ShouldReferenceClampingBeam is set; false on release of a reference button, or of any
        /// jog button while that flag is set.
        /// </summary>
        public event BoolDelegate ReferenceModeActiveChanged;
        /// <summary>
        /// Raised after ReferenceModeActiveChanged: with the axis to reference on press and
        /// ReferenceHalt on release.
        /// </summary>
        public event ReferenceStateChangedDelegate ReferenceStateChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Defaults: every optional feature off, limits enabled and slow speed selected.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.isShearEnabled = false;
            this.isRadiusEnabled = false;
            this.isClampRotateEnabled = false;
            this.hasTwoSpeedBeam = false;
            this.areLimitsChangeable = false;
            this.shouldReferenceClampingBeam = false;
            this.shouldReferenceBendingBeam = false;
            this.shouldReferenceBackgauge = false;
            this.areLimitsEnabled = true;
            this.isInSlowSpeed = true;
            // 500 ms per tick gives a one-second blink cycle, green for one tick and transparent
            // for the next. With SynchronizingObject set to this control, Elapsed is marshalled
            // onto the UI thread, so the handler can change BackColor without its own Invoke.
            this.flashingTimer = new System.Timers.Timer(500) { SynchronizingObject = this };
            this.isFlashed = false;
        }

        /// <summary>
        /// Turns on double buffering and full user painting to reduce flicker, then loads the six
        /// fixed jog images into the designer picture boxes with transparent backgrounds.
        /// </summary>
        private void InitializeUI()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

            this.jogClampUpPictureBox.BackColor = Color.Transparent;
            this.jogClampUpPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogClampUpImage);

            this.jogClampDownPictureBox.BackColor = Color.Transparent;
            this.jogClampDownPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogClampDownImage);

            this.jogBendUpPictureBox.BackColor = Color.Transparent;
            this.jogBendUpPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogBendUpImage);

            this.jogBendDownPictureBox.BackColor = Color.Transparent;
            this.jogBendDownPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogBendDownImage);

            this.jogBackgaugeFrontPictureBox.BackColor = Color.Transparent;
            this.jogBackgaugeFrontPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogBackgaugeFrontImage);

            this.jogBackgaugeRearPictureBox.BackColor = Color.Transparent;
            this.jogBackgaugeRearPictureBox.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.PathfinderButtonImageType.JogBackgaugeRearImage);

            this.checkmark = ImageFactory.GetImage(
                ImageFactory.ImageCategory.PathfinderButton,
                ImageFactory.GeneralButtonImageType.AcceptScaledImage);
            // Shown because areLimitsEnabled starts true; SetLimitsEnabled later swaps between
            // this image and null.
            this.limitsEnabledPictureBox.Image = this.checkmark;

            // Selected-speed styling; SetSelectedSpeed applies the same SteelBlue/White pair to
            // whichever button is active.
            this.slowButton.BackColor = Color.SteelBlue;
            this.slowButton.ForeColor = Color.White;
        }

        /// <summary>
        /// Hooks only the fixed controls. Clicking either the limits label or its box toggles
        /// limits, and each fixed jog box fires a direction on MouseDown and OnJogHalt on MouseUp.
        /// The optional boxes get their handlers where they are created, and UnregisterUIEvents
        /// must mirror every subscription made here.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.limitsEnabledLabel.Click += this.OnLimitsEnabledClick;
            this.limitsEnabledPictureBox.Click += this.OnLimitsEnabledClick;
            this.slowButton.Click += this.OnSlowButtonClick;
            this.fastButton.Click += this.OnFastButtonClick;

            this.jogClampDownPictureBox.MouseDown += this.OnClampingBeamDown;
            this.jogClampUpPictureBox.MouseDown += this.OnClampingBeamUp;
            this.jogBendDownPictureBox.MouseDown += this.OnBendingBeamDown;
            this.jogBendUpPictureBox.MouseDown += this.OnBendingBeamUp;
            this.jogBackgaugeFrontPictureBox.MouseDown += this.OnBackgaugeFront;
            this.jogBackgaugeRearPictureBox.MouseDown += this.OnBackgaugeRear;

            // Every jog box shares OnJogHalt for MouseUp, so releasing any of them sends JogHalt,
            // whichever direction was pressed.
            this.jogClampDownPictureBox.MouseUp += this.OnJogHalt;
            this.jogClampUpPictureBox.MouseUp += this.OnJogHalt;
            this.jogBendDownPictureBox.MouseUp += this.OnJogHalt;
            this.jogBendUpPictureBox.MouseUp += this.OnJogHalt;
            this.jogBackgaugeFrontPictureBox.MouseUp += this.OnJogHalt;
            this.jogBackgaugeRearPictureBox.MouseUp += this.OnJogHalt;

            this.flashingTimer.Elapsed += this.OnFlashingTimerElapsed;
        }

        /// <summary>
        /// Applies the configuration flags to the layout once, from the Load handler.
        /// SetLimitsChangeable must run before SetSpeedsChangeable, because the latter reads
        /// areLimitsChangeable to decide whether row 12 becomes the bottom margin.
        /// </summary>
        private void InitializeOnLoad()
        {
            this.SetThirdColumn();
            this.SetLimitsChangeable(this.areLimitsChangeable);
            this.SetSpeedsChangeable(this.hasTwoSpeedBeam);
            this.SetClampRotate(this.isClampRotateEnabled);
            this.SetShear(this.isShearEnabled);
            this.SetRadius(this.isRadiusEnabled);
        }

        /// <summary>
        /// Replaces the designer's fixed SLOW, FAST and Limits Enabled captions with resource
        /// strings.
        /// </summary>
        private void TranslateUIText()
        {
            this.slowButton.Text = FormResource.SlowUpper;
            this.fastButton.Text = FormResource.FastUpper;
            this.limitsEnabledLabel.Text = FormResource.LimitsEnabled;
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Finalizer path: Dispose(false) still runs CleanupControls but skips the components
        /// container.
        /// </summary>
        ~JogAndReference()
        {
            this.Dispose(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Layout flag read only by InitializeOnLoad; set it before Load for it to add or hide its
        /// row.
        /// </summary>
        public bool IsShearEnabled
        {
            get { return this.isShearEnabled; }
            set { this.isShearEnabled = value; }
        }

        public bool IsRadiusEnabled
        {
            get { return this.isRadiusEnabled; }
            set { this.isRadiusEnabled = value; }
        }

        public bool IsClampRotateEnabled
        {
            get { return this.isClampRotateEnabled; }
            set { this.isClampRotateEnabled = value; }
        }

        public bool HasTwoSpeedBeam
        {
            get { return this.hasTwoSpeedBeam; }
            set { this.hasTwoSpeedBeam = value; }
        }

        public bool AreLimitsChangeable
        {
            get { return this.areLimitsChangeable; }
            set { this.areLimitsChangeable = value; }
        }

        /// <summary>
        /// Unlike the layout flags, this one is read on every clamp-down press and every jog
        /// release, so a change takes effect at once.
        /// </summary>
        public bool ShouldReferenceClampingBeam
        {
            get { return this.shouldReferenceClampingBeam; }
            set { this.shouldReferenceClampingBeam = value; }
        }

        public bool ShouldReferenceBendingBeam
        {
            get { return this.shouldReferenceBendingBeam; }
            set { this.shouldReferenceBendingBeam = value; }
        }

        public bool ShouldReferenceBackgauge
        {
            get { return this.shouldReferenceBackgauge; }
            set { this.shouldReferenceBackgauge = value; }
        }

        /// <summary>
        /// Callers can only read it; OnLimitsEnabledClick is the only writer. Because of the
        /// equality check, a toggle always repaints and raises LimitsEnabledChanged, while
        /// assigning the current value does neither.
        /// </summary>
        public bool AreLimitsEnabled
        {
            get { return this.areLimitsEnabled; }
            private set
            {
                if (value != this.areLimitsEnabled)
                {
                    this.areLimitsEnabled = value;
                    this.SetLimitsEnabled(this.areLimitsEnabled);
                }
            }
        }

        /// <summary>
        /// Changed only by the slow and fast buttons. Pressing the button that is already selected
        /// does nothing: no recolouring and no JogSpeedChanged.
        /// </summary>
        public bool IsInSlowSpeed
        {
            get { return this.isInSlowSpeed; }
            private set
            {
                if (value != this.isInSlowSpeed)
                {
                    this.isInSlowSpeed = value;
                    this.SetSelectedSpeed(this.isInSlowSpeed);
                }
            }
        }

        /// <summary>
        /// Assigning the current value is ignored, so an active blink is not restarted. Example:
        /// setting LowerClamp stops the timer, clears all highlight colours, then starts blinking
        /// jogClampDownPictureBox; SetFlashingJogButton marshals to the UI thread when needed.
        /// </summary>
        public FlashingButtonType FlashingJogButton
        {
            get { return this.flashingJogButton; }
            set
            {
                if (value != this.flashingJogButton)
                {
                    this.flashingJogButton = value;
                    this.SetFlashingJogButton(this.flashingJogButton);
                }
            }
        }

        #endregion

        #region Event handlers
        
        /// <summary>
        /// Event registration comes before InitializeOnLoad, and text translation runs last.
        /// </summary>
        private void JogAndReference_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        /// <summary>
        /// Shared by the label and the box. Example: true becomes false, the checkmark is cleared
        /// and LimitsEnabledChanged(false) is raised.
        /// </summary>
        private void OnLimitsEnabledClick(object sender, EventArgs e)
        {
            this.AreLimitsEnabled = !this.areLimitsEnabled;
        }

        private void OnFastButtonClick(object sender, EventArgs e)
        {
            this.IsInSlowSpeed = false;
        }

        private void OnSlowButtonClick(object sender, EventArgs e)
        {
            this.IsInSlowSpeed = true;
        }
        
        /// <summary>
        /// JogHalt is raised first. Then, if clamp-beam referencing is configured, reference mode
        /// is reported inactive, undoing the true raised by OnClampingBeamDown.
        /// </summary>
        private void OnJogHalt(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogHalt);
            if (this.shouldReferenceClampingBeam)
            {
                this.Fire_ReferenceModeActiveChanged(false);
            }
        }

        /// <summary>
        /// When ShouldReferenceClampingBeam is set, clamp-down doubles as a reference trigger.
        /// Reference mode is reported active before the JogClampDown command, the reverse of the
        /// order used in OnJogHalt.
        /// </summary>
        private void OnClampingBeamDown(object sender, MouseEventArgs e)
        {
            if (this.shouldReferenceClampingBeam)
            {
                this.Fire_ReferenceModeActiveChanged(true);
            }

            this.Fire_JogStateChanged(JogState.JogClampDown);
        }

        private void OnClampingBeamUp(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogClampUp);
        }

        private void OnBendingBeamDown(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogBendingBeamDown);
        }

        private void OnBendingBeamUp(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogBendingBeamUp);
        }

        private void OnBackgaugeFront(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogBackgaugeFront);
        }

        private void OnBackgaugeRear(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogBackgaugeRear);
        }

        /// <summary>
        /// Handlers for the optional jog boxes. Each is attached only when its box is created,
        /// sends one JogState, and relies on OnJogHalt for the release.
        /// </summary>
        private void OnShearHome(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogShearHome);
        }

        private void OnShearForward(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogShearForward);
        }

        private void OnRadiusFront(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogRadiusFront);
        }

        private void OnRadiusRear(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogRadiusRear);
        }

        private void OnRotateClampClockwise(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogClampCW);
        }

        private void OnRotateClampCounterClockwise(object sender, MouseEventArgs e)
        {
            this.Fire_JogStateChanged(JogState.JogClampCCW);
        }

        /// <summary>
        /// MouseUp for both reference boxes: reference mode is reported off before ReferenceHalt is
        /// sent.
        /// </summary>
        private void OnReferenceHalt(object sender, MouseEventArgs e)
        {
            this.Fire_ReferenceModeActiveChanged(false);
            this.Fire_ReferenceStateChanged(ReferenceState.ReferenceHalt);
        }

        /// <summary>
        /// Reference presses report reference mode on first and then the axis to reference, so a
        /// listener sees the mode change before the command.
        /// </summary>
        private void OnReferenceBendingBeam(object sender, MouseEventArgs e)
        {
            this.Fire_ReferenceModeActiveChanged(true);
            this.Fire_ReferenceStateChanged(ReferenceState.ReferenceBendingBeam);
        }

        private void OnReferenceBackgauge(object sender, MouseEventArgs e)
        {
            this.Fire_ReferenceModeActiveChanged(true);
            this.Fire_ReferenceStateChanged(ReferenceState.ReferenceBackgauge);
        }

        /// <summary>
        /// Each tick flips the phase and repaints only the button named by flashingJogButton; None
        /// matches no case. Example: with RaiseClamp, jogClampUpPictureBox alternates between
        /// LimeGreen and Transparent every 500 ms. Bend-up, the backgauge jogs and the optional jog
        /// boxes have no case here, so they never blink.
        /// </summary>
        private void OnFlashingTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.isFlashed = !this.isFlashed;
            Color flashingColor = this.isFlashed
                                      ? Color.LimeGreen
                                      : Color.Transparent;
            
            switch (this.flashingJogButton)
            {
                case FlashingButtonType.RaiseClamp:
                    this.jogClampUpPictureBox.BackColor = flashingColor;
                    break;

                case FlashingButtonType.LowerClamp:
                    this.jogClampDownPictureBox.BackColor = flashingColor;
                    break;

                case FlashingButtonType.LowerBendingBeam:
                    this.jogBendDownPictureBox.BackColor = flashingColor;
                    break;

                case FlashingButtonType.ReferenceBackgauge:
                    this.referenceBackgaugePictureBox.BackColor = flashingColor;
                    break;

                case FlashingButtonType.ReferenceBendingBeam:
                    this.referenceBendingBeamPictureBox.BackColor = flashingColor;
                    break;
            }
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Decides whether the grid keeps its right-hand reference column. When called off the UI
        /// thread, InvokeRequired/Invoke re-enters this method on the UI thread; every Set method
        /// below uses the same pattern.
        /// </summary>
        private void SetThirdColumn()
        {
            if (this.InvokeRequired)
            {
                EmptyDelegate invokedMethod = this.SetThirdColumn;
                this.Invoke(invokedMethod, null);
            }
            else
            {
                // With no reference buttons, the spans of the slow/fast and limits panels drop
                // from 7 to 5, columns 5 and 6 are zeroed and ColumnCount falls to 5. That leaves
                // columns 0-4 (25%, 64 px, 25%, 64 px, 25%), with the jog buttons still centred in
                // columns 1 and 3.
                if (!this.shouldReferenceBackgauge 
                    && !this.shouldReferenceBendingBeam)
                {
                    this.mainTableLayoutPanel.SetColumnSpan(this.slowFastTableLayoutPanel, 5);
                    this.mainTableLayoutPanel.SetColumnSpan(this.limitsTableLayoutPanel, 5);

                    this.mainTableLayoutPanel.ColumnStyles[5].Width = 0;
                    this.mainTableLayoutPanel.ColumnStyles[6].Width = 0;
                    this.mainTableLayoutPanel.ColumnCount = 5;
                }
                else
                {
                    // Reference buttons go in column 5, level with the jog row for the same axis:
                    // backgauge on row 11 beside the backgauge jogs, bending beam on row 3 beside
                    // the bend jogs.
                    if (this.shouldReferenceBackgauge)
                    {
                        this.referenceBackgaugePictureBox = new DRADEREXPictureBox64 { Margin = new Padding(0), Dock = DockStyle.Fill };
                        this.referenceBackgaugePictureBox.MouseDown += this.OnReferenceBackgauge;
                        this.referenceBackgaugePictureBox.MouseUp += this.OnReferenceHalt;
                        this.referenceBackgaugePictureBox.Image = ImageFactory.GetImage(
                            ImageFactory.ImageCategory.PathfinderButton,
                            ImageFactory.PathfinderButtonImageType.ReferenceBackgaugeImage);

                        this.mainTableLayoutPanel.Controls.Add(this.referenceBackgaugePictureBox, 5, 11);
                    }

                    if (this.shouldReferenceBendingBeam)
                    {
                        this.referenceBendingBeamPictureBox = new DRADEREXPictureBox64 { Margin = new Padding(0), Dock = DockStyle.Fill };
                        this.referenceBendingBeamPictureBox.MouseDown += this.OnReferenceBendingBeam;
                        this.referenceBendingBeamPictureBox.MouseUp += this.OnReferenceHalt;
                        this.referenceBendingBeamPictureBox.Image = ImageFactory.GetImage(
                            ImageFactory.ImageCategory.PathfinderButton,
                            ImageFactory.PathfinderButtonImageType.ReferenceBendingBeamImage);

                        this.mainTableLayoutPanel.Controls.Add(this.referenceBendingBeamPictureBox, 5, 3);
                    }
                }
            }
        }

        /// <summary>
        /// When limits are not changeable, the limits panel is removed and row 14, a 10% spacer,
        /// becomes a 15% bottom margin. Rows 15 and 16 are zeroed and RowCount drops from 17 to 15.
        /// A true value changes nothing, because the designer layout already shows the panel.
        /// </summary>
        private void SetLimitsChangeable(bool areLimitsChangeable)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetLimitsChangeable;
                this.Invoke(invokedMethod, new object[] { areLimitsChangeable });
            }
            else
            {
                if (!areLimitsChangeable)
                {
                    this.mainTableLayoutPanel.Controls.Remove(this.limitsTableLayoutPanel);

                    this.mainTableLayoutPanel.RowStyles[14].Height = 15;
                    this.mainTableLayoutPanel.RowStyles[15].Height = 0;
                    this.mainTableLayoutPanel.RowStyles[16].Height = 0;
                    this.mainTableLayoutPanel.RowCount = 15;
                }
            }
        }

        /// <summary>
        /// Hides the slow/fast row by removing its panel and zeroing rows 13 (48 px) and 14. If
        /// limits are also hidden, row 14 had just become the 15% margin, so row 12 takes that role
        /// and RowCount becomes 13. Example: both flags false leaves rows 0-12, ending at 15%; with
        /// only speeds hidden, rows 15 (limits) and 16 (15% margin) remain.
        /// </summary>
        private void SetSpeedsChangeable(bool areSpeedsChangeable)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetSpeedsChangeable;
                this.Invoke(invokedMethod, new object[] { areSpeedsChangeable });
            }
            else
            {
                if (!areSpeedsChangeable)
                {
                    this.mainTableLayoutPanel.Controls.Remove(this.slowFastTableLayoutPanel);

                    this.mainTableLayoutPanel.RowStyles[13].Height = 0;
                    this.mainTableLayoutPanel.RowStyles[14].Height = 0;

                    if (!this.areLimitsChangeable)
                    {
                        this.mainTableLayoutPanel.RowStyles[12].Height = 15;
                        this.mainTableLayoutPanel.RowCount = 13;
                    }
                }
            }
        }

        /// <summary>
        /// With clamp rotation on, counter-clockwise goes in column 1 and clockwise in column 3 of
        /// row 9, matching the left/right placement of the fixed jog pairs. With it off, row 9 and
        /// its spacer row 10 collapse to zero height while RowCount stays the same, so the row
        /// indices used elsewhere stay valid.
        /// </summary>
        private void SetClampRotate(bool isClampRotateEnabled)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetClampRotate;
                this.Invoke(invokedMethod, new object[] { isClampRotateEnabled });
            }
            else
            {
                if (isClampRotateEnabled)
                {
                    this.jogClampCounterClockwisePictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogClampCounterClockwisePictureBox.MouseDown += this.OnRotateClampCounterClockwise;
                    this.jogClampCounterClockwisePictureBox.MouseUp += this.OnJogHalt;
                    this.jogClampCounterClockwisePictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.ClampCounterClockwiseImage);

                    this.jogClampClockwisePictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogClampClockwisePictureBox.MouseDown += this.OnRotateClampClockwise;
                    this.jogClampClockwisePictureBox.MouseUp += this.OnJogHalt;
                    this.jogClampClockwisePictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.ClampClockwiseImage);

                    this.mainTableLayoutPanel.Controls.Add(this.jogClampCounterClockwisePictureBox, 1, 9);
                    this.mainTableLayoutPanel.Controls.Add(this.jogClampClockwisePictureBox, 3, 9);
                }
                else
                {
                    this.mainTableLayoutPanel.RowStyles[9].Height = 0;
                    this.mainTableLayoutPanel.RowStyles[10].Height = 0;
                }
            }
        }

        /// <summary>
        /// Same pattern for the shear pair on rows 7 and 8: forward in column 1, home in column 3.
        /// </summary>
        private void SetShear(bool isShearEnabled)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetShear;
                this.Invoke(invokedMethod, new object[] { isShearEnabled });
            }
            else
            {
                if (isShearEnabled)
                {
                    this.jogShearForwardPictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogShearForwardPictureBox.MouseDown += this.OnShearForward;
                    this.jogShearForwardPictureBox.MouseUp += this.OnJogHalt;
                    this.jogShearForwardPictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.JogShearForwardImage);

                    this.jogShearHomePictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogShearHomePictureBox.MouseDown += this.OnShearHome;
                    this.jogShearHomePictureBox.MouseUp += this.OnJogHalt;
                    this.jogShearHomePictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.JogShearHomeImage);

                    this.mainTableLayoutPanel.Controls.Add(this.jogShearForwardPictureBox, 1, 7);
                    this.mainTableLayoutPanel.Controls.Add(this.jogShearHomePictureBox, 3, 7);
                }
                else
                {
                    this.mainTableLayoutPanel.RowStyles[7].Height = 0;
                    this.mainTableLayoutPanel.RowStyles[8].Height = 0;
                }
            }
        }

        /// <summary>
        /// Same pattern for the radius pair on rows 5 and 6: the In box (JogRadiusFront) in column
        /// 1 and the Out box (JogRadiusRear) in column 3.
        /// </summary>
        private void SetRadius(bool isRadiusEnabled)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetRadius;
                this.Invoke(invokedMethod, new object[] { isRadiusEnabled });
            }
            else
            {
                if (isRadiusEnabled)
                {
                    this.jogRadiusInPictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogRadiusInPictureBox.MouseDown += this.OnRadiusFront;
                    this.jogRadiusInPictureBox.MouseUp += this.OnJogHalt;
                    this.jogRadiusInPictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.JogRadiusFrontImage);

                    this.jogRadiusOutPictureBox = new DRADEREXPictureBox64 { BackColor = Color.Transparent, Margin = new Padding(0), Dock = DockStyle.Fill };
                    this.jogRadiusOutPictureBox.MouseDown += this.OnRadiusRear;
                    this.jogRadiusOutPictureBox.MouseUp += this.OnJogHalt;
                    this.jogRadiusOutPictureBox.Image = ImageFactory.GetImage(
                        ImageFactory.ImageCategory.PathfinderButton,
                        ImageFactory.PathfinderButtonImageType.JogRadiusRearImage);

                    this.mainTableLayoutPanel.Controls.Add(this.jogRadiusInPictureBox, 1, 5);
                    this.mainTableLayoutPanel.Controls.Add(this.jogRadiusOutPictureBox, 3, 5);
                }
                else
                {
                    this.mainTableLayoutPanel.RowStyles[5].Height = 0;
                    this.mainTableLayoutPanel.RowStyles[6].Height = 0;
                }
            }
        }

        /// <summary>
        /// Runs from the AreLimitsEnabled setter after the field is updated. The thread test asks
        /// the picture box, while the marshalling goes through this control. On the UI thread the
        /// checkmark is shown or cleared, then LimitsEnabledChanged is raised with the new state.
        /// </summary>
        private void SetLimitsEnabled(bool areLimitsEnabled)
        {
            if (this.limitsEnabledPictureBox.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetLimitsEnabled;
                this.Invoke(invokedMethod, new object[] { areLimitsEnabled });
            }
            else
            {
                this.limitsEnabledPictureBox.Image = areLimitsEnabled
                                                         ? this.checkmark
                                                         : null;
                this.Fire_LimitsEnabledChanged(areLimitsEnabled);
            }
        }

        /// <summary>
        /// Colours the selected button SteelBlue with White text and the other in the system
        /// Control colour with Black text, then raises JogSpeedChanged. Example: false makes
        /// fastButton blue and raises JogSpeedChanged(false).
        /// </summary>
        private void SetSelectedSpeed(bool isInSlowSpeed)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate invokedMethod = this.SetSelectedSpeed;
                this.Invoke(invokedMethod, new object[] { isInSlowSpeed });
            }
            else
            {
               this.slowButton.BackColor = isInSlowSpeed ? Color.SteelBlue : SystemColors.Control;
               this.slowButton.ForeColor = isInSlowSpeed ? Color.White : Color.Black;
               
               this.fastButton.BackColor = isInSlowSpeed ? SystemColors.Control : Color.SteelBlue;
               this.fastButton.ForeColor = isInSlowSpeed ? Color.Black : Color.White;

               this.Fire_JogSpeedChanged(isInSlowSpeed);
            }
        }

        /// <summary>
        /// Clears any current blink before starting a new one. The timer stops, each button that
        /// OnFlashingTimerElapsed can colour returns to Transparent (the reference boxes only if
        /// they exist), and the phase resets so the next tick turns the new button green. None
        /// leaves the timer stopped.
        /// </summary>
        private void SetFlashingJogButton(FlashingButtonType flashingJogButton)
        {
            if (this.InvokeRequired)
            {
                FlashingJogButtonDelegate invokedMethod = this.SetFlashingJogButton;
                this.Invoke(invokedMethod, new object[] { flashingJogButton });
            }
            else
            {
                this.flashingTimer.Stop();
                this.jogClampUpPictureBox.BackColor = Color.Transparent;
                this.jogClampDownPictureBox.BackColor = Color.Transparent;
                this.jogBendDownPictureBox.BackColor = Color.Transparent;

                if (this.referenceBackgaugePictureBox != null)
                {
                    this.referenceBackgaugePictureBox.BackColor = Color.Transparent;
                }

                if (this.referenceBendingBeamPictureBox != null)
                {
                    this.referenceBendingBeamPictureBox.BackColor = Color.Transparent;
                }

                this.isFlashed = false;
                if (flashingJogButton != FlashingButtonType.None)
                {
                    this.flashingTimer.Start();
                }
            }
        }

        /// <summary>
        /// Each Fire_ helper raises its event only when it has subscribers, so the control works
        /// with no listener attached.
        /// </summary>
        private void Fire_LimitsEnabledChanged(bool areLimitsEnabled)
        {
            if (this.LimitsEnabledChanged != null)
            {
                this.LimitsEnabledChanged(areLimitsEnabled);
            }
        }

        private void Fire_JogSpeedChanged(bool isInSlowSpeed)
        {
            if (this.JogSpeedChanged != null)
            {
                this.JogSpeedChanged(isInSlowSpeed);
            }
        }

        private void Fire_JogStateChanged(JogState newJogState)
        {
            if (this.JogStateChanged != null)
            {
                this.JogStateChanged(newJogState);
            }
        }

        private void Fire_ReferenceModeActiveChanged(bool isReferenceModeActive)
        {
            if (this.ReferenceModeActiveChanged != null)
            {
                this.ReferenceModeActiveChanged(isReferenceModeActive);
            }
        }

        private void Fire_ReferenceStateChanged(ReferenceState newState)
        {
            if (this.ReferenceStateChanged != null)
            {
                this.ReferenceStateChanged(newState);
            }
        }

        /// <summary>
        /// Cleanup runs once, guarded by isDisposed, and the components container is disposed only
        /// on explicit disposal, not from the finalizer. isDisposed is set and base.Dispose is
        /// called on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                this.CleanupControls();
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Tears down in order. The control is hidden and layout suspended so the disposals do not
        /// trigger relayouts. Handlers are unhooked while the controls still exist, the timer is
        /// stopped so no further ticks arrive, and images are disposed before their picture boxes.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;
            this.SuspendLayout();

            // Unregister all events
            this.UnregisterUIEvents();

            if (this.flashingTimer != null)
            {
                this.flashingTimer.Stop();
                this.flashingTimer.Dispose();
            }

            // Optional boxes are null when their feature was off, hence the checks; each box's
            // image is disposed before the box itself.
            if (this.jogShearHomePictureBox != null)
            {
                if (this.jogShearHomePictureBox.Image != null)
                {
                    this.jogShearHomePictureBox.Image.Dispose();
                }

                this.jogShearHomePictureBox.Dispose();
            }

            if (this.jogShearForwardPictureBox != null)
            {
                if (this.jogShearForwardPictureBox.Image != null)
                {
                    this.jogShearForwardPictureBox.Image.Dispose();
                }

                this.jogShearForwardPictureBox.Dispose();
            }

            if (this.jogRadiusInPictureBox != null)
            {
                if (this.jogRadiusInPictureBox.Image != null)
                {
                    this.jogRadiusInPictureBox.Image.Dispose();
                }

                this.jogRadiusInPictureBox.Dispose();
            }

            if (this.jogRadiusOutPictureBox != null)
            {
                if (this.jogRadiusOutPictureBox.Image != null)
                {
                    this.jogRadiusOutPictureBox.Image.Dispose();
                }

                this.jogRadiusOutPictureBox.Dispose();
            }

            if (this.jogClampClockwisePictureBox != null)
            {
                if (this.jogClampClockwisePictureBox.Image != null)
                {
                    this.jogClampClockwisePictureBox.Image.Dispose();
                }

                this.jogClampClockwisePictureBox.Dispose();
            }

            if (this.jogClampCounterClockwisePictureBox != null)
            {
                if (this.jogClampCounterClockwisePictureBox.Image != null)
                {
                    this.jogClampCounterClockwisePictureBox.Image.Dispose();
                }

                this.jogClampCounterClockwisePictureBox.Dispose();
            }

            if (this.referenceBendingBeamPictureBox != null)
            {
                if (this.referenceBendingBeamPictureBox.Image != null)
                {
                    this.referenceBendingBeamPictureBox.Image.Dispose();
                }

                this.referenceBendingBeamPictureBox.Dispose();
            }

            if (this.referenceBackgaugePictureBox != null)
            {
                if (this.referenceBackgaugePictureBox.Image != null)
                {
                    this.referenceBackgaugePictureBox.Image.Dispose();
                }

                this.referenceBackgaugePictureBox.Dispose();
            }

            // The six designer boxes always exist, so only their images are checked for null.
            if (this.jogClampUpPictureBox.Image != null)
            {
                this.jogClampUpPictureBox.Image.Dispose();
            }

            if (this.jogClampDownPictureBox.Image != null)
            {
                this.jogClampDownPictureBox.Image.Dispose();
            }

            if (this.jogBendUpPictureBox.Image != null)
            {
                this.jogBendUpPictureBox.Image.Dispose();
            }

            if (this.jogBendDownPictureBox.Image != null)
            {
                this.jogBendDownPictureBox.Image.Dispose();
            }

            if (this.jogBackgaugeFrontPictureBox.Image != null)
            {
                this.jogBackgaugeFrontPictureBox.Image.Dispose();
            }

            if (this.jogBackgaugeRearPictureBox.Image != null)
            {
                this.jogBackgaugeRearPictureBox.Image.Dispose();
            }

            this.jogClampDownPictureBox.Dispose();
            this.jogClampUpPictureBox.Dispose();

            this.jogBendUpPictureBox.Dispose();
            this.jogBendDownPictureBox.Dispose();
            
            this.jogBackgaugeFrontPictureBox.Dispose();
            this.jogBackgaugeRearPictureBox.Dispose();

            this.fastButton.Dispose();
            this.slowButton.Dispose();

            // Clearing Image first detaches the shared checkmark from the box. checkmark is then
            // disposed through its own field, which also covers the case where limits were
            // disabled and the box showed no image.
            this.limitsEnabledPictureBox.Image = null;
            this.limitsEnabledPictureBox.Dispose();
            this.checkmark.Dispose();
        }

        /// <summary>
        /// Mirror of RegisterUIEvents plus the handlers attached in the Set methods; the optional
        /// boxes are tested for null because they exist only for enabled features.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.limitsEnabledLabel.Click -= this.OnLimitsEnabledClick;
            this.limitsEnabledPictureBox.Click -= this.OnLimitsEnabledClick;
            this.slowButton.Click -= this.OnSlowButtonClick;
            this.fastButton.Click -= this.OnFastButtonClick;

            this.jogClampDownPictureBox.MouseDown -= this.OnClampingBeamDown;
            this.jogClampUpPictureBox.MouseDown -= this.OnClampingBeamUp;
            this.jogBendDownPictureBox.MouseDown -= this.OnBendingBeamDown;
            this.jogBendUpPictureBox.MouseDown -= this.OnBendingBeamUp;
            this.jogBackgaugeFrontPictureBox.MouseDown -= this.OnBackgaugeFront;
            this.jogBackgaugeRearPictureBox.MouseDown -= this.OnBackgaugeRear;

            this.jogClampDownPictureBox.MouseUp -= this.OnJogHalt;
            this.jogClampUpPictureBox.MouseUp -= this.OnJogHalt;
            this.jogBendDownPictureBox.MouseUp -= this.OnJogHalt;
            this.jogBendUpPictureBox.MouseUp -= this.OnJogHalt;
            this.jogBackgaugeFrontPictureBox.MouseUp -= this.OnJogHalt;
            this.jogBackgaugeRearPictureBox.MouseUp -= this.OnJogHalt;

            this.flashingTimer.Elapsed -= this.OnFlashingTimerElapsed;

            if (this.jogClampCounterClockwisePictureBox != null)
            {
                this.jogClampCounterClockwisePictureBox.MouseDown -= this.OnRotateClampCounterClockwise;
                this.jogClampCounterClockwisePictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.jogClampClockwisePictureBox != null)
            {
                this.jogClampClockwisePictureBox.MouseDown -= this.OnRotateClampClockwise;
                this.jogClampClockwisePictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.jogShearForwardPictureBox != null)
            {
                this.jogShearForwardPictureBox.MouseDown -= this.OnShearForward;
                this.jogShearForwardPictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.jogShearHomePictureBox != null)
            {
                this.jogShearHomePictureBox.MouseDown -= this.OnShearHome;
                this.jogShearHomePictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.jogRadiusInPictureBox != null)
            {
                this.jogRadiusInPictureBox.MouseDown -= this.OnRadiusFront;
                this.jogRadiusInPictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.jogRadiusOutPictureBox != null)
            {
                this.jogRadiusOutPictureBox.MouseDown -= this.OnRadiusRear;
                this.jogRadiusOutPictureBox.MouseUp -= this.OnJogHalt;
            }

            if (this.referenceBackgaugePictureBox != null)
            {
                this.referenceBackgaugePictureBox.MouseDown -= this.OnReferenceBackgauge;
                this.referenceBackgaugePictureBox.MouseUp -= this.OnReferenceHalt;
            }

            if (this.referenceBendingBeamPictureBox != null)
            {
                this.referenceBendingBeamPictureBox.MouseDown -= this.OnReferenceBendingBeam;
                this.referenceBendingBeamPictureBox.MouseUp -= this.OnReferenceHalt;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jogBackgaugeRearPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.jogBackgaugeFrontPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.jogBendUpPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.jogBendDownPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.jogClampUpPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.jogClampDownPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64();
            this.slowFastTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fastButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.slowButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.limitsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.limitsEnabledPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.limitsEnabledLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jogBackgaugeRearPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBackgaugeFrontPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBendUpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBendDownPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogClampUpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogClampDownPictureBox)).BeginInit();
            this.slowFastTableLayoutPanel.SuspendLayout();
            this.limitsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitsEnabledPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 7;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.Controls.Add(this.jogBackgaugeRearPictureBox, 3, 11);
            this.mainTableLayoutPanel.Controls.Add(this.jogBackgaugeFrontPictureBox, 1, 11);
            this.mainTableLayoutPanel.Controls.Add(this.jogBendUpPictureBox, 3, 3);
            this.mainTableLayoutPanel.Controls.Add(this.jogBendDownPictureBox, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.jogClampUpPictureBox, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.jogClampDownPictureBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.slowFastTableLayoutPanel, 0, 13);
            this.mainTableLayoutPanel.Controls.Add(this.limitsTableLayoutPanel, 0, 15);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 17;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(300, 550);
            this.mainTableLayoutPanel.TabIndex = 5;
            // 
            // jogBackgaugeRearPictureBox
            // 
            this.jogBackgaugeRearPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogBackgaugeRearPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogBackgaugeRearPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogBackgaugeRearPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogBackgaugeRearPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogBackgaugeRearPictureBox.Image = null;
            this.jogBackgaugeRearPictureBox.Location = new System.Drawing.Point(118, 372);
            this.jogBackgaugeRearPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogBackgaugeRearPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogBackgaugeRearPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogBackgaugeRearPictureBox.Name = "jogBackgaugeRearPictureBox";
            this.jogBackgaugeRearPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogBackgaugeRearPictureBox.TabIndex = 5;
            this.jogBackgaugeRearPictureBox.TabStop = false;
            // 
            // jogBackgaugeFrontPictureBox
            // 
            this.jogBackgaugeFrontPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogBackgaugeFrontPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogBackgaugeFrontPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogBackgaugeFrontPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogBackgaugeFrontPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogBackgaugeFrontPictureBox.Image = null;
            this.jogBackgaugeFrontPictureBox.Location = new System.Drawing.Point(27, 372);
            this.jogBackgaugeFrontPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogBackgaugeFrontPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogBackgaugeFrontPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogBackgaugeFrontPictureBox.Name = "jogBackgaugeFrontPictureBox";
            this.jogBackgaugeFrontPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogBackgaugeFrontPictureBox.TabIndex = 4;
            this.jogBackgaugeFrontPictureBox.TabStop = false;
            // 
            // jogBendUpPictureBox
            // 
            this.jogBendUpPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogBendUpPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogBendUpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogBendUpPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogBendUpPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogBendUpPictureBox.Image = null;
            this.jogBendUpPictureBox.Location = new System.Drawing.Point(118, 84);
            this.jogBendUpPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogBendUpPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogBendUpPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogBendUpPictureBox.Name = "jogBendUpPictureBox";
            this.jogBendUpPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogBendUpPictureBox.TabIndex = 3;
            this.jogBendUpPictureBox.TabStop = false;
            // 
            // jogBendDownPictureBox
            // 
            this.jogBendDownPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogBendDownPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogBendDownPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogBendDownPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogBendDownPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogBendDownPictureBox.Image = null;
            this.jogBendDownPictureBox.Location = new System.Drawing.Point(27, 84);
            this.jogBendDownPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogBendDownPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogBendDownPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogBendDownPictureBox.Name = "jogBendDownPictureBox";
            this.jogBendDownPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogBendDownPictureBox.TabIndex = 2;
            this.jogBendDownPictureBox.TabStop = false;
            // 
            // jogClampUpPictureBox
            // 
            this.jogClampUpPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogClampUpPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogClampUpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogClampUpPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogClampUpPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogClampUpPictureBox.Image = null;
            this.jogClampUpPictureBox.Location = new System.Drawing.Point(118, 12);
            this.jogClampUpPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogClampUpPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogClampUpPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogClampUpPictureBox.Name = "jogClampUpPictureBox";
            this.jogClampUpPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogClampUpPictureBox.TabIndex = 1;
            this.jogClampUpPictureBox.TabStop = false;
            // 
            // jogClampDownPictureBox
            // 
            this.jogClampDownPictureBox.BackColor = System.Drawing.Color.Black;
            this.jogClampDownPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jogClampDownPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jogClampDownPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogClampDownPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.jogClampDownPictureBox.Image = null;
            this.jogClampDownPictureBox.Location = new System.Drawing.Point(27, 12);
            this.jogClampDownPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.jogClampDownPictureBox.MaximumSize = new System.Drawing.Size(64, 64);
            this.jogClampDownPictureBox.MinimumSize = new System.Drawing.Size(64, 64);
            this.jogClampDownPictureBox.Name = "jogClampDownPictureBox";
            this.jogClampDownPictureBox.Size = new System.Drawing.Size(64, 64);
            this.jogClampDownPictureBox.TabIndex = 0;
            this.jogClampDownPictureBox.TabStop = false;
            // 
            // slowFastTableLayoutPanel
            // 
            this.slowFastTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.SetColumnSpan(this.slowFastTableLayoutPanel, 7);
            this.slowFastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.slowFastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.slowFastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.slowFastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.slowFastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.slowFastTableLayoutPanel.Controls.Add(this.fastButton, 3, 0);
            this.slowFastTableLayoutPanel.Controls.Add(this.slowButton, 1, 0);
            this.slowFastTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slowFastTableLayoutPanel.Location = new System.Drawing.Point(0, 444);
            this.slowFastTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.slowFastTableLayoutPanel.Name = "slowFastTableLayoutPanel";
            this.slowFastTableLayoutPanel.RowCount = 1;
            this.slowFastTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.slowFastTableLayoutPanel.Size = new System.Drawing.Size(300, 48);
            this.slowFastTableLayoutPanel.TabIndex = 6;
            // 
            // fastButton
            // 
            this.fastButton.BackColor = System.Drawing.SystemColors.Control;
            this.fastButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fastButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fastButton.Location = new System.Drawing.Point(166, 0);
            this.fastButton.Margin = new System.Windows.Forms.Padding(0);
            this.fastButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.fastButton.Name = "fastButton";
            this.fastButton.Size = new System.Drawing.Size(100, 48);
            this.fastButton.TabIndex = 1;
            this.fastButton.Text = "FAST";
            this.fastButton.UseVisualStyleBackColor = false;
            // 
            // slowButton
            // 
            this.slowButton.BackColor = System.Drawing.SystemColors.Control;
            this.slowButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slowButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.slowButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.slowButton.Location = new System.Drawing.Point(33, 0);
            this.slowButton.Margin = new System.Windows.Forms.Padding(0);
            this.slowButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.slowButton.Name = "slowButton";
            this.slowButton.Size = new System.Drawing.Size(100, 48);
            this.slowButton.TabIndex = 0;
            this.slowButton.Text = "SLOW";
            this.slowButton.UseVisualStyleBackColor = false;
            // 
            // limitsTableLayoutPanel
            // 
            this.limitsTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.SetColumnSpan(this.limitsTableLayoutPanel, 7);
            this.limitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.limitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.limitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.limitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.limitsTableLayoutPanel.Controls.Add(this.limitsEnabledPictureBox, 2, 0);
            this.limitsTableLayoutPanel.Controls.Add(this.limitsEnabledLabel, 1, 0);
            this.limitsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitsTableLayoutPanel.Location = new System.Drawing.Point(0, 500);
            this.limitsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.limitsTableLayoutPanel.Name = "limitsTableLayoutPanel";
            this.limitsTableLayoutPanel.RowCount = 1;
            this.limitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.limitsTableLayoutPanel.Size = new System.Drawing.Size(300, 32);
            this.limitsTableLayoutPanel.TabIndex = 7;
            // 
            // limitsEnabledPictureBox
            // 
            this.limitsEnabledPictureBox.BackColor = System.Drawing.Color.White;
            this.limitsEnabledPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.limitsEnabledPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitsEnabledPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitsEnabledPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.limitsEnabledPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.limitsEnabledPictureBox.Image = null;
            this.limitsEnabledPictureBox.Location = new System.Drawing.Point(199, 0);
            this.limitsEnabledPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.limitsEnabledPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.limitsEnabledPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.limitsEnabledPictureBox.Name = "limitsEnabledPictureBox";
            this.limitsEnabledPictureBox.Size = new System.Drawing.Size(32, 32);
            this.limitsEnabledPictureBox.TabIndex = 0;
            this.limitsEnabledPictureBox.TabStop = false;
            // 
            // limitsEnabledLabel
            // 
            this.limitsEnabledLabel.AutoSize = true;
            this.limitsEnabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitsEnabledLabel.Location = new System.Drawing.Point(72, 0);
            this.limitsEnabledLabel.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.limitsEnabledLabel.Name = "limitsEnabledLabel";
            this.limitsEnabledLabel.Size = new System.Drawing.Size(122, 32);
            this.limitsEnabledLabel.TabIndex = 1;
            this.limitsEnabledLabel.Text = "Limits Enabled";
            this.limitsEnabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // JogAndReference
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "JogAndReference";
            this.Size = new System.Drawing.Size(300, 550);
            this.mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jogBackgaugeRearPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBackgaugeFrontPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBendUpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogBendDownPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogClampUpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jogClampDownPictureBox)).EndInit();
            this.slowFastTableLayoutPanel.ResumeLayout(false);
            this.limitsTableLayoutPanel.ResumeLayout(false);
            this.limitsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitsEnabledPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Main grid of 7 columns (25%, 64 px, 25%, 64 px, 25%, 64 px, 25%) and 17 rows. After a
        /// 15% top margin, percentage spacers alternate with 64 px button rows, followed by a 48 px
        /// speed row, a 32 px limits row and a 15% margin. The Set methods address rows and columns
        /// by index, so reordering these styles would misplace what they add or hide.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogBackgaugeFrontPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogBendUpPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogBendDownPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogClampUpPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogClampDownPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox64 jogBackgaugeRearPictureBox;
        private System.Windows.Forms.TableLayoutPanel slowFastTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton fastButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton slowButton;
        private System.Windows.Forms.TableLayoutPanel limitsTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 limitsEnabledPictureBox;
        private System.Windows.Forms.Label limitsEnabledLabel;
        #endregion

        /// <summary>
        /// Which button blinks; None stops blinking, and each other value maps to one picture box
        /// in OnFlashingTimerElapsed.
        /// </summary>
        public enum FlashingButtonType
        {
            None,
            RaiseClamp,
            LowerClamp,
            LowerBendingBeam,
            ReferenceBendingBeam,
            ReferenceBackgauge
        }

        /// <summary>
        /// Matches SetFlashingJogButton's signature so the method can be passed to Invoke when the
        /// property is set off the UI thread.
        /// </summary>
        private delegate void FlashingJogButtonDelegate(FlashingButtonType buttonToFlash);
    }
}
