/*
 * Shows one list parameter as a label beside a drop-down list, and keeps the parameter's selected
 * index in step with the list. BindParameter must run before the control is used, because the
 * handlers read the stored parameter. The list starts disabled until SetReadOnly enables it.
 * Entering the control or the list raises help and edit-entered events, and Dispose cleans up
 * once, on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
	internal partial class ListParameterDisplay : ParameterDisplayBase
	{
		private ListParameterBase parameter_;
        private bool isDisposed = false;

		public ListParameterDisplay()
		{
			InitializeComponent();
		}

		public void BindParameter(ListParameterBase parameter)
		{
            parameter_ = parameter;
            supportsKeyboard_ = false;
            allowLeaveFocus_ = true;

			textLabel.Text = string.Format("{0}   {1}", parameter_.ID, parameter.Name);
			valueComboBox.Items.AddRange(parameter_.ValidValues);
			// The first selection is made before the change handler is attached, so binding does
			// not write the index back into the parameter.
			valueComboBox.SelectedIndex = parameter_.CurrentSelectedIndex;
            valueComboBox.SelectedIndexChanged += new EventHandler(ValueList_SelectedIndexChanged);
			valueComboBox.Enter += new EventHandler(ValueList_Enter);
			// Stays disabled until SetReadOnly(false) enables it.
			valueComboBox.Enabled = false;
            
		}

		protected override void SetReadOnly(bool isReadOnly)
		{
			// From a non-UI thread the call is replayed on the UI thread through Invoke, which
			// waits for it to finish.
			if (valueComboBox.InvokeRequired)
			{
				BoolDelegate callback = new BoolDelegate(SetReadOnly);
				this.Invoke(callback, new object[] { isReadOnly });
			}
			else
			{
				valueComboBox.Enabled = !isReadOnly;
			}
		}

        public void SetIndex(int index)
        {
            // Indexes at or past the item count are ignored; a valid one fires
            // SelectedIndexChanged and so updates the parameter.
            if (index < valueComboBox.Items.Count)
            {
                valueComboBox.SelectedIndex = index;
            }
            
        }

		#region Events

		private void ValueList_Enter(object sender, EventArgs e)
		{
			if (valueComboBox.Enabled)
			{
				Fire_EditControlEntered(valueComboBox.Handle);
			}
			Fire_ShowHelpMessage(string.Format("{0}\r\n\n{1}", parameter_.Name, parameter_.Description));
		}

		private void ValueList_SelectedIndexChanged(object sender, EventArgs e)
		{
			parameter_.CurrentSelectedIndex = valueComboBox.SelectedIndex;
		}

		private void UCMultiValueEdit_Enter(object sender, EventArgs e)
		{
			if (valueComboBox.Enabled)
			{
				Fire_EditControlEntered(valueComboBox.Handle);
			}
			// Unlike entering the list, this help text omits the parameter name.
			Fire_ShowHelpMessage(parameter_.Description);
		}

        private void DescriptionLabel_Click(object sender, EventArgs e)
        {
            valueComboBox.Focus();
        }

		#endregion

        #region Dispose / Cleanup
        
        ~ListParameterDisplay()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
            valueComboBox.Enter -= ValueList_Enter;
        }

        protected override bool ForceControlValidation()
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Off the UI thread, disposal is queued with BeginInvoke and this call returns without
            // waiting.
            if (this.InvokeRequired)
            {
                DisposeDelegate callback = new DisposeDelegate(this.Dispose);
                this.BeginInvoke(callback, new object[] { disposing });
            }
            else
            {
                // The flag stops cleanup from running twice, but base disposal still runs on every
                // call.
                if (!isDisposed)
                {
                    this.CleanupControls();

                    if (disposing && components != null)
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
