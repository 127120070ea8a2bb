/*
 * Shows a 192-pixel picture with a caption for the profile manipulation held in
 * ProfileManipulation, or a blank panel for None. The six pictures are fetched once in
 * InitializeUI and kept in fields, so changing the value only swaps image references and label
 * text. Assigning a different value calls SetProfileManipulationDisplay. That method hops to the
 * control's thread with Invoke when it is called from another thread. Cleanup detaches the shown
 * picture, disposes the picture box and all six cached images, and Dispose itself is also
 * marshalled, with BeginInvoke.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    internal partial class ProfileManipulationDisplay : DRADEREXUserControlBase
    {
        #region Instance Variables

        /// <summary>
        /// Set on every UI-thread pass through Dispose; the cleanup runs only while it is still
        /// false and disposing is true.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// The setter compares against this field, so assigning the current value again does not
        /// refresh the display.
        /// </summary>
        private ProfileManipulationDisplayType profileManipulation;
        /// <summary>
        /// The six image fields are owned by this control: they are shown in activityPictureBox by
        /// reference and disposed in CleanupControls.
        /// </summary>
        private System.Drawing.Image paintedSideUp;
        private System.Drawing.Image paintedSideDown;
        private System.Drawing.Image clampedImage;
        private System.Drawing.Image flipImage;
        private System.Drawing.Image rotateImage;
        private System.Drawing.Image turnImage;

        #endregion

        #region Constructors and Destructors

        public ProfileManipulationDisplay()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();
            Load += ProfileManipulationDisplay_Load;
        }

        #endregion

        #region Private Methods

        private void InitializeInstanceVariables()
        {
            // None matches the blank label and null image set in InitializeUI, so the first
            // assignment of None changes nothing on screen.
            profileManipulation = ProfileManipulationDisplayType.None;
        }

        private void InitializeUI()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // Replaces the designer's placeholder caption, so the panel starts blank like the None
            // case.
            activityLabel.Text = String.Empty;
            activityPictureBox.Image = null;
            // All six images are loaded up front, so a change of manipulation never loads an image
            // and only reassigns a reference.
            paintedSideDown = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.PaintedSideDown);
            paintedSideUp = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.PaintedSideUp);
            clampedImage = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.Clamped);
            flipImage = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.Flip);
            rotateImage = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.Rotate);
            turnImage = ImageFactory.GetImage(ImageFactory.ImageCategory.PathfinderToolbarButton,
                                                       ImageFactory.PathfinderButtonImageType.Turn);
        }

        /// <summary>
        /// There are no UI events to attach, but Load still calls this method in its usual order.
        /// </summary>
        protected override void RegisterUIEvents()
        {
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        #endregion

        #region IDispose

        ~ProfileManipulationDisplay()
        {
            // With false, Dispose skips CleanupControls and components; it only sets isDisposed
            // and calls base.Dispose.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();
            UnregisterUIEvents();

            // The picture box's Image is cleared before the box is disposed, because that image is
            // one of the cached fields disposed separately below.
            if (activityPictureBox != null)
            {
                activityPictureBox.Image = null;
                activityPictureBox.Dispose();
            }
            if (paintedSideDown != null)
            {
                paintedSideDown.Dispose();
            }
            if (paintedSideUp != null)
            {
                paintedSideUp.Dispose();
            }
            if (clampedImage != null)
            {
                clampedImage.Dispose();
            }
            if (flipImage != null)
            {
                flipImage.Dispose();
            }
            if (rotateImage != null)
            {
                rotateImage.Dispose();
            }
            if (turnImage != null)
            {
                turnImage.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
        }

        #endregion

        #region Public Accessors

        public ProfileManipulationDisplayType ProfileManipulation
        {
            get { return profileManipulation;}
            // For example, setting Flip while the value is None stores Flip and redraws; setting
            // Flip a second time returns without redrawing.
            set
            {
                if (value != profileManipulation)
                {
                    profileManipulation = value;
                    SetProfileManipulationDisplay(profileManipulation);
                }
            }
        }
        #endregion

        /// <summary>
        /// Initial settings for this UI
        /// </summary>
        private void ProfileManipulationDisplay_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void SetProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation)
        {
            // From a non-UI thread, Invoke runs this same method on the control's thread and
            // blocks the caller until the label and image are updated.
            if (InvokeRequired)
            {
                ProfileManipulationDisplayDelegate d = SetProfileManipulationDisplay;
                Invoke(d, new object[] {profileManipulation});
            }
            else
            {
                // Each listed value sets a FormResource caption and its matching cached image, and
                // None clears both.
                switch (profileManipulation)
                {                    
                    case ProfileManipulationDisplayType.PaintedSideDown:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityPaintedSideDown;
                        activityPictureBox.Image = paintedSideDown;
                        break;
                    case ProfileManipulationDisplayType.PaintedSideUp:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityPaintedSideUp;
                        activityPictureBox.Image = paintedSideUp;
                        break;
                    
                    case ProfileManipulationDisplayType.Clamped:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityClamped;
                        activityPictureBox.Image = clampedImage;
                        break;
                    case ProfileManipulationDisplayType.Flip:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityFlipProfile;
                        activityPictureBox.Image = flipImage;
                        break;
                    case ProfileManipulationDisplayType.Rotate:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityRotateProfile;
                        activityPictureBox.Image = rotateImage;
                        break;
                    case ProfileManipulationDisplayType.Turn:
                        activityLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.ActivityTurnProfile;
                        activityPictureBox.Image = turnImage;
                        break;

                    case ProfileManipulationDisplayType.None:
                        activityLabel.Text = String.Empty;
                        activityPictureBox.Image = null;
                        break;
                    // Values not listed above leave the previous caption and image in place.
                    default:
                        break;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // From another thread, disposal is queued with BeginInvoke and this call returns at
            // once, so isDisposed and base.Dispose run later, on the control's thread.
            if (InvokeRequired)
            {
                DisposeDelegate d = Dispose;
                BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                // Controls, images and components are released only when disposing is true, and
                // only on the first such call.
                if (isDisposed == false && disposing)
                {
                    CleanupControls();

                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
