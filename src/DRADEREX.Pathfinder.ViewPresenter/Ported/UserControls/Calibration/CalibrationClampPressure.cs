using System;
using System.Windows.Forms;

using EvraTra.Common;

using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    internal partial class CalibrationClampPressure : CalibrationBase
    {        
        #region Data Members
           
        // Flag indicating if our dispose routine has been called
        private bool isDisposed;

        #endregion        

        #region Constructor

        public CalibrationClampPressure(bool allowEncoderReference) : base(allowEncoderReference)
        {
            // Required for the WinForm Desginer support
            InitializeComponent();

            // Initialize all of the instance variables
            InitializeInstanceVariables();

            // Initialize the UI
            InitializeUI();

            Load += new EventHandler(CalibrationClampPressure_Load);
        }

        private void InitializeInstanceVariables()
        {
            // None to do
        }

        private void InitializeUI()
        {
            // The language support images for the jog buttons
            leftButton.Image  = ImageFactory.GetImage(ImageFactory.ImageLibrary.JogButtonsLibrary, ImageFactory.ImageCategory.JogSlideControl, "JogClampUp");
            rightButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.JogButtonsLibrary, ImageFactory.ImageCategory.JogSlideControl, "JogClampDn");

            // Use the clamp pressure format with a lower limit of zero
            FloatingPointFormat newFormat = NumericTextDisplayFormats.ConvertToFloatingPointFormat(NumericTextDisplayFormats.ClampPressure);
            newFormat.LowerLimit = 0.0f;
            MeasurementFormat = newFormat;

            MeasurementAxis   = MachineAxisType.ClampRamPressure;

            // For IMPACT, hide the buttons (core machine does not have this ability)
            if (MachineType.Impact == GeneralInformation.Instance.CurrentMachineType)
            {
                leftButton.Visible  = false;
                rightButton.Visible = false;
            }
        }

        protected override void RegisterUIEvents()
        {
            // Parent this code
            base.RegisterUIEvents();
        }

        private void TranslateUIText()
        {
            // Language support for the concatenated strings from the resource string tables
            calibrationGroupBox.Text = String.Format(FormResource.CalibrateAxis, 
                FormResource.ClampingBeamPressure);

            instructionLabel.Text = String.Format(MessageResource.CalibrateClampingBeamPressure,
                Environment.NewLine);
        }

        #endregion 

        #region Disposable

        ~CalibrationClampPressure()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            // Parent the call
            base.CleanupControls();

            // Remove the user control from sight
            Visible = false;

            // Unregister for all the ui events
            UnregisterUIEvents();

            // Cleanup the image
            if (null != leftButton.Image)
            {
                leftButton.Image.Dispose();
            }

            // Cleanup the graphic
            if (null != leftButton)
            {
                leftButton.Dispose();
            }

            // Cleanup the image
            if (null != rightButton.Image)
            {
                rightButton.Image.Dispose();
            }

            // Cleanup the graphic
            if (null != rightButton)
            {
                rightButton.Dispose();
            }            
        }

        protected override void UnregisterUIEvents()
        {
            // Parent the call
            base.UnregisterUIEvents();
        }

        #endregion

        #region Event Handlers

        private void CalibrationClampPressure_Load(object sender, EventArgs e)
        {
            // Update the UI all of the UI text as necessary
            TranslateUIText();
        }

        // Called when our left button is pressed
        protected override void StartLeftActivity()
        {
            // Make it so
            Fire_JogStateChanged(JogState.JogClampUp);
        }

        // Called when our right button is pressed
        protected override void StartRightActivity()
        {
            // Make it so
            Fire_JogStateChanged(JogState.JogClampDown);
        }

        #endregion

        #region General Disposed - Must follow this supplied template ONLY !!

        /// <summary>
        /// Dispose with the parameter value of true when disposing explicitly, this also disposes of managed data.  The finalizer
        /// calls dispose with the parameter value of false, this indicates to not dispose of managed data.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This routine could be called from a thread other than the GUI...must check this out and if a different
            // thread is involved, use the Invoke method to call to a delegate version of this routine
            if (InvokeRequired)
            {
                // Use the delegate (cast through a generic delegate to invoke
                BeginInvoke((Utilities.Delegates.DisposeDelegate)this.Dispose, new object[] { disposing });
                return;
            }
            // Only dispose once !!
            else if (!this.isDisposed)
            {
                // Dispose of all managed objects 
                if (disposing)
                {
                    // Child controls and images are managed and only released when disposing explicitly
                    this.CleanupControls();
                    // Dispose of non-null objects only
                    if (null != this.components)
                    {
                        this.components.Dispose();
                    }
                }
            }

            // Very important to only allow dispose to be called once 
            this.isDisposed = true;

            // Always pass this on
            base.Dispose(disposing);
        }
        #endregion
    }
}
