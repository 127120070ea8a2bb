/*
 * The base of the on-screen keyboards. The key handlers that DRADEREXKeyboard and
 * DRADEREXNumberPad wire to their buttons type into the text box that has focus in the hosting
 * form (its edit control keeps focus, since the keys are not selectable), then call
 * HandlePostButtonClick. Enter verifies the focused edit control, as Return does, and raises
 * EnterPressed.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.UserInput
{
    using System;
    using System.Windows.Forms;
    using EditControls;

    /// <summary>
    /// Provides the shared key handling of the on-screen keyboards.
    /// </summary>
    public class DRADEREXUserInputBase : DRADEREXUserControlBase
    {

        #region - Events -

        /// <summary>
        /// Raised when the Enter key is pressed.
        /// </summary>
        public event EventHandler EnterPressed;
        #endregion

        #region - Accessor Methods & Properties -

        /// <summary>
        /// True to send the keys to the focused text box; while false (the default) a key press
        /// types nothing, and Enter only raises EnterPressed.
        /// </summary>
        public bool UseSendKeys { get; set; }
        #endregion

        #region - Key Handlers -

        /// <summary>
        /// Letter, digit and slash keys type the text on their button, which the keyboard has
        /// already set for the Shift and Caps Lock state.
        /// </summary>
        protected void AlphaButtonClick(object sender, EventArgs e)
        {
            SendKey(((Control)sender).Text);
        }

        protected void NumberButtonClick(object sender, EventArgs e)
        {
            SendKey(((Control)sender).Text);
        }

        protected void SlashButtonClick(object sender, EventArgs e)
        {
            SendKey(((Control)sender).Text);
        }

        protected void CommaButtonClick(object sender, EventArgs e)
        {
            SendKey(",");
        }

        protected void PeriodButtonClick(object sender, EventArgs e)
        {
            SendKey(".");
        }

        protected void DashButtonClick(object sender, EventArgs e)
        {
            SendKey("-");
        }

        protected void SpacebarButtonClick(object sender, EventArgs e)
        {
            SendKey(" ");
        }

        /// <summary>
        /// Removes the selected text, or else the character before the caret.
        /// </summary>
        protected void BackspaceButtonClick(object sender, EventArgs e)
        {
            SendKey(null);
        }

        protected void EnterButtonClick(object sender, EventArgs e)
        {
            for (Control control = FocusedTextBox(); control != null; control = control.Parent)
            {
                if (control is DRADEREXEditControlBase)
                {
                    ((DRADEREXEditControlBase)control).ForceVerify();
                    break;
                }
            }

            if (EnterPressed != null)
                EnterPressed(this, e);

            HandlePostButtonClick();
        }

        /// <summary>
        /// Called after each key press; derived keyboards may override.
        /// </summary>
        protected virtual void HandlePostButtonClick()
        {
            // Do nothing; users may override
        }
        #endregion

        #region - Private Methods -

        /// <summary>
        /// The text box that has focus in the hosting form, or null if none has or UseSendKeys is
        /// off.
        /// </summary>
        private TextBoxBase FocusedTextBox()
        {
            Control focused = FindForm();
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;

            return UseSendKeys ? focused as TextBoxBase : null;
        }

        /// <summary>
        /// Types the text over the selection of the focused text box; null is a backspace.
        /// </summary>
        private void SendKey(string text)
        {
            TextBoxBase box = FocusedTextBox();
            if (box != null)
            {
                if (text != null || box.SelectionLength > 0)
                {
                    box.SelectedText = text ?? "";
                }
                else if (box.SelectionStart > 0)
                {
                    int caret = box.SelectionStart - 1;
                    box.Text = box.Text.Remove(caret, 1);
                    box.SelectionStart = caret;
                }
            }

            HandlePostButtonClick();
        }
        #endregion
    }
}
