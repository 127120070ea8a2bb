/*
 * Shows one float parameter as a label with its ID and name beside an edit control, and keeps the
 * parameter and the control in step. BindParameter copies the parameter's limits and display
 * settings into a shared format object and loads the current value read-only. SetReadOnly later
 * reloads that value and format in the requested mode, first moving to the UI thread if needed.
 * Edits flow back into the parameter through the control's ValueUpdated event, while focus and
 * limit events are passed on to the base class. Dispose runs cleanup once on the UI thread,
 * unhooking the events before the edit control is disposed.
 */
using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    internal partial class FloatingPointParameterDisplay : ParameterDisplayBase
    {
        #region Fields
        private ValueParameter<float> parameter_;
        /// <summary>
        /// Filled in BindParameter and reused by every SetReadOnly call, so a change of mode keeps
        /// the same limits, units and fractional digits.
        /// </summary>
        private FloatingPointFormat fpf_ = new FloatingPointFormat(0);
        private bool isDisposed;
        #endregion // Fields

        public FloatingPointParameterDisplay()
        {
            InitializeComponent();
            // These three handlers are attached once here, and UnregisterUIEvents removes the same
            // three.
            this.fpEditControl.ValueUpdated += new FloatDelegate(this.fpEditControl_ValueUpdated);
            this.fpEditControl.Enter += new EventHandler(this.fpEditControl_Enter);
            this.fpEditControl.LimitsExceeded += new StringStringStringDelegate(this.fpEditControl_LimitsExceeded);
        }

        public void BindParameter(ValueParameter<float> parameter)
        {
            this.parameter_ = parameter;
            this.supportsKeyboard_ = true;

            //Binding to textLabel
            this.textLabel.Text = String.Format("{0}   {1}", this.parameter_.ID, this.parameter_.Name);

            //Setting fpf_
            fpf_.UpperLimit = this.parameter_.UpperLimit;
            fpf_.LowerLimit = this.parameter_.LowerLimit;
            fpf_.Units = this.parameter_.MeasurementType;
            fpf_.MaxCharLength = this.parameter_.MaxCharacterLength;
            fpf_.FractionalDigits = this.parameter_.FractionalDigits;
            fpf_.Format = this.parameter_.DisplayFormat;

            // The final true makes the control start read-only; it becomes editable only when
            // SetReadOnly(false) runs after binding.
            this.fpEditControl.InitData(parameter_.CurrentValue, fpf_, true);
        }

        protected override void SetReadOnly(bool isReadOnly)
        {
            if (this.fpEditControl.InvokeRequired)
            {
                BoolDelegate d = new BoolDelegate(this.SetReadOnly);
                // Invoke waits until the UI thread has rerun this method, so the new mode is in
                // place before the caller continues.
                this.Invoke(d, new object[] { isReadOnly });
            }
            else if (this.parameter_ != null)
            {
                // This is skipped before BindParameter, since there is no value to load yet.
                this.fpEditControl.InitData(this.parameter_.CurrentValue, this.fpf_, isReadOnly);
            }
        }

        protected override bool ForceControlValidation()
        {
            return this.fpEditControl.ForceVerify();
        }

        private void fpEditControl_Enter(object sender, EventArgs e)
        {
            // BindParameter must have run first, because parameter_ is read here without a null
            // check.
            this.Fire_ShowHelpMessage(String.Format("{0}\r\n\n{1}", this.parameter_.Name, this.parameter_.Description));
        }

        private void DescriptionLabel_Click(object sender, EventArgs e)
        {
            this.fpEditControl.Focus();
        }

        /// <summary>
        /// Each value the control reports is written straight into the bound parameter.
        /// </summary>
        private void fpEditControl_ValueUpdated(float newValue)
        {
            this.parameter_.CurrentValue = newValue;
        }

        private void fpEditControl_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            this.Fire_LimitsExceeded(currentValue, minValue, maxValue);
        }

        ~FloatingPointParameterDisplay()
        {
            // Passing false means the components container is left alone, while CleanupControls
            // still runs.
            this.Dispose(false);
        }

        protected override void CleanupControls()
        {
            this.Visible = false;
            this.UnregisterUIEvents();

            if (this.fpEditControl != null)
            {
                this.fpEditControl.Dispose();
            }

            base.CleanupControls();
        }

        protected override void UnregisterUIEvents()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            this.fpEditControl.ValueUpdated -= new FloatDelegate(this.fpEditControl_ValueUpdated);
            this.fpEditControl.Enter -= new EventHandler(this.fpEditControl_Enter);
            this.fpEditControl.LimitsExceeded -= new StringStringStringDelegate(this.fpEditControl_LimitsExceeded);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(this.Dispose);
                // BeginInvoke queues the call and returns at once, so disposal finishes later on
                // the UI thread.
                this.BeginInvoke(d, new object[] { disposing });
                return;
            }

            // This guard keeps CleanupControls from running twice when both Dispose and the
            // finalizer reach this point.
            if (!this.isDisposed)
            {
                this.CleanupControls();

                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            this.isDisposed = true;

            // isDisposed is set and base.Dispose is called on every pass, even when cleanup was
            // skipped.
            base.Dispose(disposing);
        }
    }
}
