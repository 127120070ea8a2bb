/*
 * Turns the edit control into a text entry box: every key is text, and only Return goes to the
 * base's validation. The host checks the text through TextValidated and receives it through
 * TextUpdated.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    using System;
    using System.Windows.Forms;
    using global::DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// Provides an edit control interface that allows pathfinder screens to receive input in the form
    /// of text.
    /// </summary>
    public class DRADEREXStringEditControl : DRADEREXEditControlBase
    {

        #region - Events -

        /// <summary>
        /// Asked whether the text is acceptable; without a handler any text is.
        /// </summary>
        public event ValidateStringText TextValidated;

        /// <summary>
        /// Raised with the text once it has been accepted.
        /// </summary>
        public event StringDelegate TextUpdated;
        #endregion

        #region - Constructors -

        /// <summary>
        /// Default constructor; the input handlers are attached on Load.
        /// </summary>
        public DRADEREXStringEditControl()
        {
            Load += this.DRADEREXStringEditControl_Load;
        }
        #endregion

        #region - Initialization -

        /// <summary>
        /// Initialize this control.
        /// </summary>
        /// <param name="text">The initial text.</param>
        /// <param name="maxChars">The longest text allowed.</param>
        /// <param name="readOnly">Flag to make edit control readonly or not</param>
        public void InitData(string text, int maxChars, bool readOnly)
        {
            InitData(maxChars, 0, TextJustification.TJ_LEFT, readOnly);
            InitTextBoxText(text);
        }
        #endregion

        #region - Callbacks -

        private void DRADEREXStringEditControl_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
        }

        /// <summary>
        /// The base filters out every key but digits; here all keys are let through and only
        /// Return is handed to the base, which validates.
        /// </summary>
        protected override void valueInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                base.valueInput_KeyDown(sender, e);
        }
        #endregion

        #region - Virtual Functions -

        protected override bool ValidateTextBoxData(string Text)
        {
            return TextValidated == null || TextValidated(Text);
        }

        protected override void UpdateTextBoxData(string Text)
        {
            if (TextUpdated != null)
                TextUpdated(Text);
        }
        #endregion
    }
}
