/*
 * Keeps three integer counters (zoom, horizontal pan, vertical pan) that the image buttons step or
 * clear, and after each click raises PanAndZoomRatingChanged with a zoom factor derived from the
 * zoom counter, both pan counters and a rotation angle. Rotation clicks leave the counters alone
 * and pass +5 or -5 as the angle, while every other click passes 0. Click handlers are attached in
 * the Load handler rather than the constructor. AllowRotateAndAlign shows or hides the rotation
 * row, switching to the UI thread when needed, and Dispose(true) runs CleanupControls once to
 * unhook handlers and dispose the button images and buttons.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    internal partial class PanAndZoom : DRADEREXUserControlBase
    {
        public event PanAndZoomDelegate PanAndZoomRatingChanged;

        /// <summary>
        /// Turns zoomRating into a multiplier in steps of 1/16: -4 gives (16-4)/16 = 0.75, 0 gives
        /// 1.0, and +8 gives (16+8)/16 = 1.5. Because zoomOutButton_Click stops the rating at -15,
        /// the smallest factor is 1/16 = 0.0625; zoom-in has no upper limit, so the factor grows
        /// without bound.
        /// </summary>
        private void Fire_PanAndZoomRatingChanged(int orientationAngle)
        {
            // With no subscriber nothing is raised, but counter changes made by the caller still
            // stand and are included in the next event.
            if (PanAndZoomRatingChanged == null)
            {
                return;
            }

            float zoomFactor = 0.0F;

            if (zoomRating < 0)
            {
                zoomFactor = ((16.0f - Math.Abs(zoomRating)) / 16.0f);
            }
            else if (zoomRating == 0)
            {
                zoomFactor = 1.0F;
            }
            else
            {
                zoomFactor = ((16.0f + zoomRating) / 16.0f);
            }

            // The pan values are passed as raw click counts, not pixels.
            PanAndZoomRatingChanged(zoomFactor, leftRightRating, upDownRating, orientationAngle);
        }

        /// <summary>
        /// Both rotate buttons sit in row 3 of buttonTableLayoutPanel, so the row height is set to
        /// 0 as well as hiding the buttons; otherwise an empty 50-pixel row would remain. Called
        /// from a non-UI thread, it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void UpdateRotateAndAlign(bool showRotateAndAlign)
        {
            if (InvokeRequired)
            {
                BoolDelegate delegater = UpdateRotateAndAlign;
                Invoke(delegater, new object[] { showRotateAndAlign });
            }
            else
            {
                this.rotateCCWButton.Visible = showRotateAndAlign;
                this.rotateCWButton.Visible = showRotateAndAlign;
                if (showRotateAndAlign)
                {
                    // 50 matches the height the designer gives the other button rows.
                    this.buttonTableLayoutPanel.RowStyles[3].Height = 50;
                }
                else
                {
                    this.buttonTableLayoutPanel.RowStyles[3].Height = 0;
                }
            }
        }

        #region private member variables

        /// <summary>
        /// Count of net zoom clicks; never goes below -15 through the zoom-out button.
        /// </summary>
        private int zoomRating;
        /// <summary>
        /// Positive means net clicks to the right.
        /// </summary>
        private int leftRightRating;
        /// <summary>
        /// Positive means net clicks down, since downButton increments and upButton decrements.
        /// </summary>
        private int upDownRating;
        /// <summary>
        /// Set after the first Dispose call so CleanupControls and components.Dispose run at most
        /// once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Starts true to match the designer layout, where the rotate buttons are visible and row 3
        /// is 50 high, so the first assignment of true changes nothing.
        /// </summary>
        private bool allowRotateAndAlign;

        #endregion private member variables

        #region constructors and cleanup

        public PanAndZoom()
        {
            // Must run first: InitializeUI assigns images to buttons that InitializeComponent
            // creates.
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            this.Load += PanAndZoom_Load;
        }

        /// <summary>
        /// Passes false, so CleanupControls and components.Dispose are skipped and only
        /// base.Dispose(false) runs.
        /// </summary>
        ~PanAndZoom()
        {
            Dispose(false);
        }

        private void InitializeInstanceVariables()
        {
            this.zoomRating = 0;
            this.leftRightRating = 0;
            this.upDownRating = 0;
            this.allowRotateAndAlign = true;
        }

        /// <summary>
        /// Loads each button's image from ImageFactory, replacing the null images the designer
        /// sets; CleanupControls disposes these same images.
        /// </summary>
        private void InitializeUI()
        {
            this.DoubleBuffered = true;

            ResizeRedraw = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            this.zoomOutButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.ZoomOut);
            this.zoomInButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.ZoomIn);
            this.resetButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.Center);
            this.upButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.MoveUp);
            this.downButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.MoveDown);
            this.leftButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.MoveLeft);
            this.rightButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.MoveRight);
            this.rotateCWButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.RotateCW);
            this.rotateCCWButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralImages, ImageFactory.GeneralButtonImageType.RotateCCW);
        }

        /// <summary>
        /// Called from PanAndZoom_Load; UnregisterUIEvents detaches exactly this set of handlers.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.zoomOutButton.Click += zoomOutButton_Click;
            this.zoomInButton.Click += zoomInButton_Click;
            this.resetButton.Click += resetButton_Click;

            this.upButton.Click += upButton_Click;
            this.downButton.Click += downButton_Click;
            this.leftButton.Click += leftButton_Click;
            this.rightButton.Click += rightButton_Click;

            this.rotateCWButton.Click += OnRotateProfileClockwise;
            this.rotateCCWButton.Click += OnRotateProfileCounterclockwise;
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// Hides the control and detaches click handlers before disposing anything, then disposes
        /// each button's image before the button itself.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            SuspendLayout();

            UnregisterUIEvents();

            if (this.zoomOutButton.Image != null) { this.zoomOutButton.Image.Dispose(); }
            if (this.zoomInButton.Image != null) { this.zoomInButton.Image.Dispose(); }
            if (this.resetButton.Image != null) { this.resetButton.Image.Dispose(); }
            if (this.upButton.Image != null) { this.upButton.Image.Dispose(); }
            if (this.downButton.Image != null) { this.downButton.Image.Dispose(); }
            if (this.leftButton.Image != null) { this.leftButton.Image.Dispose(); }
            if (this.rightButton.Image != null) { this.rightButton.Image.Dispose(); }
            if (this.rotateCCWButton.Image != null) { this.rotateCCWButton.Image.Dispose(); }
            if (this.rotateCWButton.Image != null) { this.rotateCWButton.Image.Dispose(); }

            if (this.zoomOutButton != null) { this.zoomOutButton.Dispose(); }
            if (this.zoomInButton != null) { this.zoomInButton.Dispose(); }
            if (this.resetButton != null) { this.resetButton.Dispose(); }

            if (this.upButton != null) { this.upButton.Dispose(); }
            if (this.downButton != null) { this.downButton.Dispose(); }
            if (this.leftButton != null) { this.leftButton.Dispose(); }
            if (this.rightButton != null) { this.rightButton.Dispose(); }
            if (this.rotateCWButton != null) { this.rotateCWButton.Dispose(); }
            if (this.rotateCCWButton != null) { this.rotateCCWButton.Dispose(); }
        }

        protected override void UnregisterUIEvents()
        {
            this.zoomOutButton.Click -= zoomOutButton_Click;
            this.zoomInButton.Click -= zoomInButton_Click;
            this.resetButton.Click -= resetButton_Click;

            this.upButton.Click -= upButton_Click;
            this.downButton.Click -= downButton_Click;
            this.leftButton.Click -= leftButton_Click;
            this.rightButton.Click -= rightButton_Click;

            this.rotateCWButton.Click -= OnRotateProfileClockwise;
            this.rotateCCWButton.Click -= OnRotateProfileCounterclockwise;
        }

        /// <summary>
        /// base.Dispose runs on every call, while the local cleanup is guarded by isDisposed;
        /// managed cleanup happens only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    CleanupControls();
                }

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }

            this.isDisposed = true;

            base.Dispose(disposing);
        }
        #endregion constructors and cleanup

        #region methods

        /// <summary>
        /// The setter acts only on a real change, so repeated assignments of the same value do not
        /// touch the layout.
        /// </summary>
        public bool AllowRotateAndAlign
        {
            get { return this.allowRotateAndAlign; }
            set
            {
                if (value != this.allowRotateAndAlign)
                {
                    this.allowRotateAndAlign = value;
                    UpdateRotateAndAlign(this.allowRotateAndAlign);
                }
            }
        }

        /// <summary>
        /// Clears all three counters and raises the event even if they were already zero, so
        /// subscribers can restore the default view.
        /// </summary>
        public void Reset()
        {
            this.zoomRating = 0;
            this.upDownRating = 0;
            this.leftRightRating = 0;

            Fire_PanAndZoomRatingChanged(0);
        }
        #endregion methods

        #region event handlers

        /// <summary>
        /// Handlers are attached here, so buttons respond only after the control has loaded.
        /// </summary>
        private void PanAndZoom_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void rightButton_Click(object sender, EventArgs e)
        {
            this.leftRightRating += 1;
            Fire_PanAndZoomRatingChanged(0);
        }

        private void leftButton_Click(object sender, EventArgs e)
        {
            this.leftRightRating -= 1;
            Fire_PanAndZoomRatingChanged(0);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            this.upDownRating += 1;
            Fire_PanAndZoomRatingChanged(0);
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            this.upDownRating -= 1;
            Fire_PanAndZoomRatingChanged(0);
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            this.zoomRating = 0;
            this.upDownRating = 0;
            this.leftRightRating = 0;
            Fire_PanAndZoomRatingChanged(0);
        }

        /// <summary>
        /// No upper bound: each click adds 1/16 to the factor, so 16 clicks give 2.0.
        /// </summary>
        private void zoomInButton_Click(object sender, EventArgs e)
        {
            this.zoomRating += 1;
            Fire_PanAndZoomRatingChanged(0);
        }

        /// <summary>
        /// -(16 - 1) is -15; at -15 the rating stays put, the factor stays 1/16, and the event is
        /// still raised with unchanged values.
        /// </summary>
        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            if (-(16 - 1) < this.zoomRating)
            {
                this.zoomRating -= 1;
            }

            Fire_PanAndZoomRatingChanged(0);
        }

        /// <summary>
        /// The angle is not accumulated here: each counterclockwise click sends +5 and each
        /// clockwise click sends -5, with the current zoom and pan values.
        /// </summary>
        private void OnRotateProfileCounterclockwise(object sender, EventArgs e)
        {
            Fire_PanAndZoomRatingChanged(5);
        }

        private void OnRotateProfileClockwise(object sender, EventArgs e)
        {
            Fire_PanAndZoomRatingChanged(-5);
        }

        #endregion event handlers
    }
}
