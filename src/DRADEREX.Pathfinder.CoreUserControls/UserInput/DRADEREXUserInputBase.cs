/*
 * The base of the on-screen keyboards. The key handlers that DRADEREXKeyboard and
 * DRADEREXNumberPad wire to their buttons hand their key to the text box that has focus in the
 * hosting form, or to the list box or row that has it (its edit control keeps focus, since the keys are not
 * selectable) as the same key typed on the keyboard, then call HandlePostButtonClick. Enter is Return, then raises
 * EnterPressed.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.UserInput
{
    using System;
    using System.Windows.Forms;
    using DRADEREX.Pathfinder.Utilities;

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
            SendKey((Keys)char.ToUpper(((Control)sender).Text[0]), ((Control)sender).Text[0]);
        }

        protected void NumberButtonClick(object sender, EventArgs e)
        {
            SendKey((Keys)((Control)sender).Text[0], ((Control)sender).Text[0]);
        }

        protected void SlashButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.OemPipe, ((Control)sender).Text[0]);
        }

        protected void CommaButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.Oemcomma, ',');
        }

        protected void PeriodButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.OemPeriod, '.');
        }

        protected void DashButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.OemMinus, '-');
        }

        protected void SpacebarButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.Space, ' ');
        }

        /// <summary>
        /// Removes the selected text, or else the character before the caret.
        /// </summary>
        protected void BackspaceButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.Back, '\b');
        }

        protected void EnterButtonClick(object sender, EventArgs e)
        {
            SendKey(Keys.Return, '\r');

            if (EnterPressed != null)
                EnterPressed(this, e);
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
        /// The control that has focus in the hosting form (a text box, or a list box such as a radius's), or null if
        /// none has or UseSendKeys is off.
        /// </summary>
        private Control FocusedControl()
        {
            Form form = FindForm();
            Control focused = form;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;

            return UseSendKeys && focused != form ? focused : null;
        }

        /// <summary>
        /// Hands the key to the focused control as the keyboard's key reaches it: its key down
        /// goes through the parents' ProcessCmdKey and the box's KeyDown filter, then, unless taken
        /// or suppressed there, its character is typed over the selection; its key up follows (a
        /// focused button clicks on the space's). (SendKeys types nothing under Mono.)
        /// </summary>
        private void SendKey(Keys key, char character)
        {
            Control box = FocusedControl();
            if (box != null)
            {
                Message message = Message.Create(box.Handle, NativeMethods.WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
                if (!box.PreProcessMessage(ref message))
                {
                    box.WindowTarget.OnMessage(ref message);
                    message.Msg = NativeMethods.WM_CHAR;
                    message.WParam = (IntPtr)character;
                    // Return may have closed the box's dialog (the login's does).
                    if (!box.IsDisposed)
                        box.WindowTarget.OnMessage(ref message);
                }
                message.Msg = NativeMethods.WM_KEYUP;
                message.WParam = (IntPtr)key;
                if (!box.IsDisposed)
                    box.WindowTarget.OnMessage(ref message);
            }

            HandlePostButtonClick();
        }
        #endregion
    }
}
