using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DO = DRADEREX.Pathfinder.Data.DataObjects;
using EvraTra.Common;
using RES = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource;
using MSG = DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    /// <summary>
    /// Calibration control for the radius adjustment position
    /// </summary>
    internal partial class CalibrationRadiusAdjustment : CalibrationBase
    {
        #region Instance Attributes and Property Procedures

        private bool isDisposed;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CalibrationRadiusAdjustment class.
        /// </summary>
        public CalibrationRadiusAdjustment(bool allowEncoderReference)
            : base(allowEncoderReference)
        {
            // Construct the control
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            this.Load += new EventHandler(CalibrationRadiusAdjustment_Load);
        }

        /// <summary>
        /// Initializes instance variables
        /// </summary>
        private void InitializeInstanceVariables()
        {
        }

        /// <summary>
        /// Initializes the UI
        /// </summary>
        private void InitializeUI()
        {
            leftButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.GenericLibrary, ImageFactory.ImageCategory.Gui14, "RadiusAdjustIn");

            rightButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.GenericLibrary, ImageFactory.ImageCategory.Gui14, "RadiusAdjustOut");

            this.MeasurementFormat = NumericTextDisplayFormats.ThicknessFormat;

            this.MeasurementAxis = MachineAxisType.AxisZ;
        }
        #endregion

        #region Register UI Events

        /// <summary>
        /// Registers the UI event handlers.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
        }

        #endregion

        #region Form Initialization Methods

        /// <summary>
        /// Sets resource file translations.
        /// </summary>
        private void TranslateUIText()
        {
            calibrationGroupBox.Text = string.Format(RES.CalibrateAxis, RES.RadiusAdjustmentPosition);
            instructionLabel.Text = string.Format(MSG.CalibrateRadiusAdjustment, Environment.NewLine);
        }

        #endregion

        #region Cleanup Methods

        /// <summary>
        /// Finalizer
        /// </summary>
        ~CalibrationRadiusAdjustment()
        {
            // dispose of unmanaged code
            Dispose(false);
        }

        /// <summary>
        /// Disposes the controls placed on the UserControl
        /// </summary>
        protected override void CleanupControls()
        {
            // base first.
            base.CleanupControls();

            this.Visible = false;

            this.UnregisterUIEvents();

            if (this.leftButton.Image != null)
            {
                this.leftButton.Image.Dispose();
            }

            if (this.leftButton != null)
            {
                this.leftButton.Dispose();
            }

            if (this.rightButton.Image != null)
            {
                this.rightButton.Image.Dispose();
            }

            if (this.rightButton != null)
            {
                this.rightButton.Dispose();
            }
        }

        /// <summary>
        /// Cleans up UI event handler events.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            base.UnregisterUIEvents();
        }

        #endregion

        #region Registered UI Event Handlers

        /// <summary>
        /// Event that occurs when the UC is loading
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Arguments for Event</param>
        private void CalibrationRadiusAdjustment_Load(object sender, EventArgs e)
        {
            // Initialize the on load initialize state
            TranslateUIText();
        }

        #endregion

        #region CalibrationBase Overrides

        /// <summary>
        /// Starts the left activity.
        /// </summary>
        protected override void StartLeftActivity()
        {
            Fire_JogStateChanged(JogState.JogRadiusFront);
        }

        /// <summary>
        /// Starts the right activity.
        /// </summary>
        protected override void StartRightActivity()
        {
            Fire_JogStateChanged(JogState.JogRadiusRear);
        }
        #endregion

        #region form do-nothing implementations

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }

            if (!isDisposed)
            {
                if (disposing) CleanupControls();
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            this.isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
