/*
 * Shows one integer parameter as a label with its ID and name beside an integer edit control, and
 * keeps the parameter and the control in step. BindParameter copies the parameter's limits, units,
 * length and display format into a shared format object (there are no fractional digits), then
 * loads the current value read-only. SetReadOnly reloads that value and format in the requested
 * mode on the UI thread. Accepted edits are written back through ValueUpdated, and focus and limit
 * events go to the base class. Dispose cleans up once on the UI thread, unhooking events before
 * the edit control is disposed.
 */
using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    internal partial class IntParameterDisplay : ParameterDisplayBase
    {
        #region Fields
        private ValueParameter<int> parameter_;
        /// <summary>
        /// Filled in BindParameter and reused by SetReadOnly, so later changes of mode keep the
        /// same limits and display settings.
        /// </summary>
        private IntegerFormat inf_ = new IntegerFormat(0, 0, 0);
        private bool isDisposed;
        #endregion // Fields

        public IntParameterDisplay()
        {
            InitializeComponent();
            // The handlers are attached here after InitializeComponent has created the control,
            // and UnregisterUIEvents detaches them.
            this.intEditControl.ValueUpdated += new Int32Delegate(this.intEditControl_ValueUpdated);
            this.intEditControl.Enter += new EventHandler(this.intEditControl_Enter);
            this.intEditControl.LimitsExceeded += new StringStringStringDelegate(this.intEditControl_LimitsExceeded);
        }

        public void BindParameter(ValueParameter<int> parameter)
        {
            this.parameter_ = parameter;
            this.supportsKeyboard_ = true;

            //Binding to textLabel
            this.textLabel.Text = String.Format("{0}   {1}", this.parameter_.ID, this.parameter_.Name);

            //Setting inf_
            inf_.UpperLimit = this.parameter_.UpperLimit;
            inf_.LowerLimit = this.parameter_.LowerLimit;
            inf_.Units = this.parameter_.MeasurementType;
            inf_.MaxCharLength = this.parameter_.MaxCharacterLength;
            inf_.Format = this.parameter_.DisplayFormat;

            // The control starts read-only here until SetReadOnly(false) is called.
            this.intEditControl.InitData(parameter_.CurrentValue, inf_, true);
        }

        protected override void SetReadOnly(bool isReadOnly)
        {
            if (this.intEditControl.InvokeRequired)
            {
                BoolDelegate d = new BoolDelegate(this.SetReadOnly);
                // Invoke blocks until the UI thread has reapplied the mode.
                this.Invoke(d, new object[] { isReadOnly });
            }
            else if (this.parameter_ != null)
            {
                // This does nothing until a parameter has been bound.
                this.intEditControl.InitData(this.parameter_.CurrentValue, this.inf_, isReadOnly);
            }
        }

        protected override bool ForceControlValidation()
        {
            return this.intEditControl.ForceVerify();
        }

        private void intEditControl_Enter(object sender, EventArgs e)
        {
            // This needs a bound parameter, because parameter_ is dereferenced without a check.
            this.Fire_ShowHelpMessage(String.Format("{0}\r\n\n{1}", this.parameter_.Name, this.parameter_.Description));
        }

        private void DescriptionLabel_Click(object sender, EventArgs e)
        {
            this.intEditControl.Focus();
        }

        private void intEditControl_ValueUpdated(int value)
        {
            this.parameter_.CurrentValue = value;
        }

        private void intEditControl_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            this.Fire_LimitsExceeded(currentValue, minValue, maxValue);
        }

        ~IntParameterDisplay()
        {
            // The finalizer passes false, so only CleanupControls runs and the components
            // container is not touched.
            this.Dispose(false);
        }

        protected override void CleanupControls()
        {
            // Base cleanup runs here, before this control is hidden and its edit control is
            // disposed.
            base.CleanupControls();
            this.Visible = false;
            this.UnregisterUIEvents();

            if (intEditControl != null)
            {
                this.intEditControl.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            // Removal matches the earlier handlers because delegate equality compares target and
            // method.
            this.intEditControl.ValueUpdated -= new Int32Delegate(this.intEditControl_ValueUpdated);
            this.intEditControl.Enter -= new EventHandler(this.intEditControl_Enter);
            this.intEditControl.LimitsExceeded -= new StringStringStringDelegate(this.intEditControl_LimitsExceeded);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(this.Dispose);
                // Off the UI thread, disposal is queued without waiting, and this call returns at
                // once.
                this.BeginInvoke(d, new object[] { disposing });
                return;
            }

            // This guard makes repeated Dispose calls skip cleanup; isDisposed is still set and
            // base.Dispose is still called each time.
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

            base.Dispose(disposing);
        }
    }
}
