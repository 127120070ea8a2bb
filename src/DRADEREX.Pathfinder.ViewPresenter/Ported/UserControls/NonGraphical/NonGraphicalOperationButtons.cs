/*
 * Shows eight image buttons and turns their clicks into events. Seven buttons raise AddOperation
 * with a matching OperationType, and the trash button raises Delete. The buttons sit in the odd
 * rows and columns of a 7x7 table, with 48-pixel cells between percent-sized spacers, so they form
 * a 3x3 grid with one empty cell at the bottom middle. The constructor loads the images, and the
 * Load event then hooks the click handlers and applies shear visibility. IsInAutomaticMode
 * disables every button while remembering the delete button's state, and disposal unhooks handlers
 * and frees the images and buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Sequencer;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using EvraTra.Common;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical {
    internal partial class NonGraphicalOperationButtons : DRADEREXUserControlBase {
        // =================================================================================
        // Event handling
        // =================================================================================
        // Public Event handlers
        #region Public Event handlers
        public event OperationDelegate AddOperation;
        /// <summary>
        /// Raised with no arguments for the delete button only; that click never produces an
        /// operation type.
        /// </summary>
        public event EmptyDelegate Delete;        
        #endregion

        // =================================================================================
        // Constructor
        // =================================================================================
        #region Constructor
        public NonGraphicalOperationButtons() {
            // Must come first, because the later steps set images on the buttons this call creates
            // and would fail on null fields otherwise.
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            // Click handlers are not hooked here; RegisterUIEvents runs from the Load handler, so
            // clicks are only forwarded once the control has loaded.
            this.Load += new EventHandler(UCNonGraphicalOperationButtons_Load);
        }
        #endregion

        // =================================================================================
        // Initialize Code
        // =================================================================================
        #region Private Initialization Code
        private void InitializeInstanceVariables() {
            // Shear starts hidden; InitializeOnLoad applies this value at Load unless
            // IsShearEnabled was set beforehand.
            isShearEnabled = false;
            isInAutomaticMode = false;
            // Overwritten every time automatic mode is entered; it is read only when leaving that
            // mode.
            deleteEnabledPreAutoMode = true;
        }

        /// <summary>
        /// Each button gets the white 48x48 variant of its icon, drawn on the black background set
        /// in the designer; the turn button uses the flip-rotate image to match
        /// OperationType.FlipAndRotate.
        /// </summary>
        private void InitializeUI() {
            // Set the Images of the buttons
            bendButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "BendWhite_48");
            hemButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "HemWhite_48");
            radiusButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "RadiusWhite_48");
            flipButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "FlipWhite_48");
            rotateButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "RotateWhite_48");
            turnButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "FlipRotateWhite_48");
            shearButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "ShearWhite_48");
            deleteButton.Image = ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.MainImageLibrary, EvraTra.Common.ImageFactory.ImageCategory.B48X48, "Trash_White_48");
        }

        /// <summary>
        /// All eight buttons share one handler, which tells them apart by comparing the sender with
        /// each field.
        /// </summary>
        protected override void RegisterUIEvents() {
            base.RegisterUIEvents();
            // Register for the click events of all the buttons
            shearButton.Click += new EventHandler(HandleButtonClick);
            deleteButton.Click += new EventHandler(HandleButtonClick);
            turnButton.Click += new EventHandler(HandleButtonClick);
            rotateButton.Click += new EventHandler(HandleButtonClick);
            flipButton.Click += new EventHandler(HandleButtonClick);
            radiusButton.Click += new EventHandler(HandleButtonClick);
            hemButton.Click += new EventHandler(HandleButtonClick);
            bendButton.Click += new EventHandler(HandleButtonClick);
        }

        /// <summary>
        /// Reapplies the stored shear flag at Load; the IsShearEnabled setter also updates
        /// visibility directly, so either order of setting and loading gives the same result.
        /// </summary>
        private void InitializeOnLoad() {
            // Show the button corresponding to shear if inline bending is disabled.
            shearButton.Visible = isShearEnabled;
        }

        private void TranslateUIText() {
        }

        #endregion

        // =================================================================================
        // Destructors, cleanup
        // =================================================================================
        #region Dispose/Destructor Code
        ~NonGraphicalOperationButtons() {
            // The finalizer path passes false, so Dispose skips CleanupControls and the components
            // container and only marks the control disposed and calls the base.
            Dispose(false);
        }

        /// <summary>
        /// Runs only from Dispose(true) and only once, guarded by isDisposed. It hides the control
        /// and unhooks clicks first, then disposes each button's image, then the buttons
        /// themselves.
        /// </summary>
        protected override void CleanupControls() {
            base.CleanupControls();
            // Hiding before the images are disposed keeps the buttons from painting with images
            // that are about to be released.
            Visible = false;
            UnregisterUIEvents();
            // Release all resources used by the user control
            if ((shearButton.Image != null)) {
                shearButton.Image.Dispose();
            }

            if ((deleteButton.Image != null)) {
                deleteButton.Image.Dispose();
            }

            if ((turnButton.Image != null)) {
                turnButton.Image.Dispose();
            }

            if ((rotateButton.Image != null)) {
                rotateButton.Image.Dispose();
            }

            if ((flipButton.Image != null)) {
                flipButton.Image.Dispose();
            }

            if ((radiusButton.Image != null)) {
                radiusButton.Image.Dispose();
            }

            if ((hemButton.Image != null)) {
                hemButton.Image.Dispose();
            }

            if ((bendButton.Image != null)) {
                bendButton.Image.Dispose();
            }

            shearButton.Dispose();
            deleteButton.Dispose();
            turnButton.Dispose();
            rotateButton.Dispose();
            flipButton.Dispose();
            radiusButton.Dispose();
            hemButton.Dispose();
            bendButton.Dispose();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when they share
        /// the same target and method.
        /// </summary>
        protected override void UnregisterUIEvents() {
            // UnRegister all the events as we are being cleaned up.
            shearButton.Click -= new EventHandler(HandleButtonClick);
            deleteButton.Click -= new EventHandler(HandleButtonClick);
            turnButton.Click -= new EventHandler(HandleButtonClick);
            rotateButton.Click -= new EventHandler(HandleButtonClick);
            flipButton.Click -= new EventHandler(HandleButtonClick);
            radiusButton.Click -= new EventHandler(HandleButtonClick);
            hemButton.Click -= new EventHandler(HandleButtonClick);
            bendButton.Click -= new EventHandler(HandleButtonClick);
        }
        #endregion

        // =================================================================================
        // Event Handlers
        // =================================================================================
        #region Event handlers

        private void UCNonGraphicalOperationButtons_Load(object sender, EventArgs e) {
            // Register for UI events
            RegisterUIEvents();

            // Initialize the UI depending on this installation.
            InitializeOnLoad();

            // Translate the User Control
            TranslateUIText();
        }
        #endregion

        // =================================================================================
        // Properties
        // =================================================================================
        #region Properties
        public bool IsShearEnabled {
            get {
                return isShearEnabled;
            }
            // Visibility changes immediately, so this property can be set before or after the
            // control loads.
            set {
                // Determine whether the shear button will be shown.
                isShearEnabled = value;
                if ((shearButton != null)) {
                    shearButton.Visible = isShearEnabled;
                }
            }
        }

        public bool IsInAutomaticMode {
            get {
                return isInAutomaticMode;
            }
            // Setting the same value again is ignored, so a second true cannot overwrite the saved
            // delete state with the disabled one. For example, with delete disabled, entering the
            // mode saves false and disables everything. Leaving enables all eight buttons and then
            // sets delete back to false.
            set {
                // disables/Enables all the buttons in this control.
                if (value != isInAutomaticMode) {
                    isInAutomaticMode = value;
                    if (isInAutomaticMode) {
                        deleteEnabledPreAutoMode = deleteButton.Enabled;
                    }

                    // The cast holds because the table contains only the eight image buttons added
                    // in InitializeComponent.
                    foreach (DRADEREXImageButton48 button in mainTableLayoutPanel.Controls) {
                        button.Enabled = !isInAutomaticMode;
                    }

                    if (!isInAutomaticMode) {
                        deleteButton.Enabled = deleteEnabledPreAutoMode;
                    }

                }
            }
        }

        /// <summary>
        /// Writes straight to the button, so a value set during automatic mode is replaced by the
        /// saved one when the mode is left.
        /// </summary>
        public bool IsDeleteEnabled {
            set {
                deleteButton.Enabled = value;
            }
            get {
                return deleteButton.Enabled;
            }
        }
        #endregion

        /// <summary>
        /// Maps the clicked button to an event. Delete returns right after raising Delete. If
        /// Delete has no subscribers, the click falls into the AddOperation chain, which has no
        /// branch for the delete button, so nothing is raised.
        /// </summary>
        private void HandleButtonClick(object sender, EventArgs e) {
            // Determine which button was clicked and raise the appropriate event
            DRADEREXImageButton48 button = (sender as DRADEREXImageButton48);

            if ((button != null)) {
                // Delete button has no operation, it is merely a click event
                if ((button == deleteButton) && (Delete != null)) {
                    Delete();
                    return;
                }

                // Nothing is raised when AddOperation has no subscribers; each remaining button
                // maps to exactly one OperationType.
                if (AddOperation != null) {
                    if (button == bendButton) {
                        AddOperation(OperationType.NormalBend);
                    }
                    else if (button == hemButton) {
                        AddOperation(OperationType.CloseHem);
                    }
                    else if (button == radiusButton) {
                        AddOperation(OperationType.RadiusBend);
                    }
                    else if (button == flipButton) {
                        AddOperation(OperationType.Flip);
                    }
                    else if (button == rotateButton) {
                        AddOperation(OperationType.Rotate);
                    }
                    else if (button == turnButton) {
                        AddOperation(OperationType.FlipAndRotate);
                    }
                    else if (button == shearButton) {
                        AddOperation(OperationType.Shear);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) {
            // When called with true from a thread other than the control's, the call is queued
            // back onto the control's thread with BeginInvoke and returns at once, so the cleanup
            // happens later.
            if (disposing && InvokeRequired) {
                // Call dispose from the control's message thread. Needed because this is a user control and may be 
                // getting disposed from a message thread (not sure when) which is different from this user control's 
                // message thread.
                BeginInvoke(new DisposeDelegate(Dispose), disposing);
            }
            else {
                // isDisposed keeps CleanupControls and components disposal from running twice, but
                // base.Dispose is still called on every pass.
                if (!isDisposed && disposing) {
                    CleanupControls();
                    if (disposing && (components != null)) {
                        components.Dispose();
                    }
                }
                // Set even when disposing is false, so a finalizer pass also blocks any later
                // cleanup.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }
    }
}
