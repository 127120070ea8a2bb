/*
 * Provides the shared behaviour of a single-line value entry control: a text box with a unit label
 * beside it, keystroke filtering, focus-driven validation and a set of notification events.
 * Derived classes supply ValidateTextBoxData and UpdateTextBoxData; the base calls them when
 * Return is pressed, when ForceVerify is called, and on Leave if neither already succeeded during
 * this focus. Enter resets the per-focus flags, TextChanged sets valueChanged, and clicks
 * alternate on toggleSelectAll. Handlers are attached only through RegisterUIEvents, which this
 * class never calls itself, and detached by CleanupControls during Dispose.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using global::DRADEREX.Pathfinder.Utilities.Formatting;
    using global::DRADEREX.Pathfinder.Utilities.Delegates;
    using System.Drawing;
    using DRADEREX.Pathfinder.Utilities.Formatting.Enums;

    /// <summary>
    /// Provides the base class for all edit control user controls.
    /// </summary>
    public class DRADEREXEditControlBase : DRADEREXUserControlBase
    {

        #region - Data Members -

        /// <summary>
        /// Created by InitializeComponent, which the constructor runs first; every other member
        /// assumes valueInput and unitsLabel exist.
        /// </summary>
        private TableLayoutPanel mainTableLayoutPanel;
        private Label unitsLabel;
        private TextBox valueInput;

        /// <summary>
        /// Backing delegates for the custom events below; each Fire_ method invokes one only when
        /// it is non-null, that is, when at least one handler is attached.
        /// </summary>
        private BoolDelegate inputChanged;
        private EmptyDelegate selectNext;
        private EmptyDelegate selectPrevious;
        private EmptyDelegate invalidDataEntered;
        private StringStringStringDelegate limitsExceeded;

        /// <summary>
        /// Set when Return or ForceVerify validates successfully, and cleared on Enter and on a
        /// failed ForceVerify; Leave skips revalidation while it is true.
        /// </summary>
        private bool isValidated;
        /// <summary>
        /// Set by InitData when fractional digits are allowed; while false, the decimal separator
        /// key is filtered out like any other non-digit.
        /// </summary>
        private bool allowDecimalPoint;
        /// <summary>
        /// Alternates on each click of the text box, and while false the next click selects all
        /// text. Enter clears it and failed validation sets it, so the click after a rejected entry
        /// leaves the caret where it lands.
        /// </summary>
        private bool toggleSelectAll;
        private bool isDisposed;
        /// <summary>
        /// True once the text has changed since focus last entered; the floating-point control
        /// treats unchanged text as valid without parsing it.
        /// </summary>
        private bool valueChanged;
        /// <summary>
        /// Lets the minus key through, but only when the box is empty or all its text is selected,
        /// so the sign can only start the value.
        /// </summary>
        private bool allowNegative;
        /// <summary>
        /// Read by derived validation; the floating-point control uses it to accept an exact zero
        /// even when zero lies outside the limits.
        /// </summary>
        private bool allowZeroPassThrough;
        private IContainer components;
        #endregion

        #region - Events -

        /// <summary>
        /// Notify the client controller when the value input changes, and if the text
        /// is within a valid floating point range.
        /// </summary>
        public event BoolDelegate InputChanged
        {
            // Lock-free add: read the current delegate, build a combined copy, and publish it only
            // if the field still holds what was read; otherwise another thread changed it and the
            // loop retries. The other accessors below follow the same pattern with Combine or
            // Remove.
            add 
            {
                BoolDelegate temp;
                BoolDelegate older;
                do
                {
                    older = this.inputChanged;
                    temp = (BoolDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.inputChanged, temp, older) != older);
                
            }
            remove 
            {
                BoolDelegate temp;
                BoolDelegate older;
                do
                {
                    older = this.inputChanged;
                    temp = (BoolDelegate)System.Delegate.Remove(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.inputChanged, temp, older) != older);
            }
        }

        /// <summary>
        /// Notify the client controller when the user presses the return key, and the data
        /// is valid.  This allows the client controller to perform some action, such as moving
        /// the cursor into the next edit control.
        /// </summary>
        public event EmptyDelegate SelectNext
        {
            add
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.selectNext;
                    temp = (EmptyDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.selectNext, temp, older) != older);
            }
            remove
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.selectNext;
                    temp = (EmptyDelegate)System.Delegate.Remove(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.selectNext, temp, older) != older);
            }
        }

        /// <summary>
        /// Notify the client controller that the previous edit control should be selected.
        /// </summary>
        public event EmptyDelegate SelectPrevious
        {
            add
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.selectPrevious;
                    temp = (EmptyDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.selectPrevious, temp, older) != older);
            }
            remove
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.selectPrevious;
                    temp = (EmptyDelegate)System.Delegate.Remove(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.selectPrevious, temp, older) != older);
            }
        }

        /// <summary>
        /// Notify the client controller when the data inserted into the input text box is
        /// not of type float.  This allows the client controller to either perform some
        /// action, such as clearing the edit control, or sound an error to the operator.
        /// </summary>
        public event EmptyDelegate InvalidDataEntered
        {
            add
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.invalidDataEntered;
                    temp = (EmptyDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.invalidDataEntered, temp, older) != older);
            }
            remove
            {
                EmptyDelegate temp;
                EmptyDelegate older;
                do
                {
                    older = this.invalidDataEntered;
                    temp = (EmptyDelegate)System.Delegate.Remove(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.invalidDataEntered, temp, older) != older);
            }
        }

        /// <summary>
        /// Notify the client controller when the data inserted into the input text box
        /// exceeds the limits it is set to.  This allows the client controller to either
        /// add some logic to verify the value entered, or sound an error to the operator.
        /// </summary>
        public event StringStringStringDelegate LimitsExceeded
        {
            add 
            {
                StringStringStringDelegate temp;
                StringStringStringDelegate older;
                do
                {
                    older = this.limitsExceeded;
                    temp = (StringStringStringDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.limitsExceeded, temp, older) != older);                
            }
            remove 
            {
                StringStringStringDelegate temp;
                StringStringStringDelegate older;
                do
                {
                    older = this.limitsExceeded;
                    temp = (StringStringStringDelegate)System.Delegate.Remove(older, value);
                } while(System.Threading.Interlocked.CompareExchange(ref this.limitsExceeded, temp, older) != older);
            }
        }
        #endregion

        #region - Constructors -

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public DRADEREXEditControlBase()
        {
            // Must run before the other initializers, since it creates valueInput, unitsLabel and
            // the layout they sit in.
            InitializeComponent();

            // The flags start false, so the decimal point and minus key stay blocked until
            // InitData or AllowNegative enable them.
            InitializeInstanceVariables();
            InitializeUI();
        }
        #endregion

        #region - Initializer Functions -

        /// <summary>
        /// Initializes all the instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            isValidated = false;
            allowDecimalPoint = false;
            toggleSelectAll = false;
            valueChanged = false;
            allowNegative = false;
            allowZeroPassThrough =false;
        }

        /// <summary>
        /// Initializes all the graphical elements of the user control.
        /// </summary>
        private void InitializeUI()
        {
            // Appearance
            TabStop = true;
        }

        /// <summary>
        /// Assigns methods to the events that this class is listening to.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            // Each call attaches every handler again, so a second call makes each one fire twice;
            // the floating-point control calls this once, from its Load handler.
            Enter += new EventHandler(this.DRADEREXEditControlBase_Enter);
            Leave += new EventHandler(this.DRADEREXEditControlBase_Leave);
            // ----- User Input Events -----
            valueInput.Click += new EventHandler(this.valueInput_Click);
            // TextChanged fires for changes made in code too, so InitTextBoxText also marks the
            // value as changed once this is attached.
            valueInput.TextChanged += new EventHandler(this.valueInput_TextChanged);
            valueInput.KeyDown += new KeyEventHandler(this.valueInput_KeyDown);
        }

        /// <summary>
        /// Initializes specific fields used by the derived class.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Do nothing
        }

        /// <summary>
        /// Translates all UI text based on current language specified in the CommonSettings class.
        /// </summary>
        private void TranslateUIText()
        {
            // Do nothing
        }
        #endregion

        #region - Finalizer -

        /// <summary>
        /// Default Deconstructor
        /// </summary>
        ~DRADEREXEditControlBase()
        {
            Dispose(false);
        }
        #endregion

        #region - Accessor Methods & Properties -

        /// <summary>
        /// Cleans up this edit control.
        /// </summary>
        protected override void CleanupControls()
        {
            // Don't allow any more events to happen.
            Visible = false;

            // Stop listening to UI events.
            UnregisterUIEvents();

            // Call the base counterpart of this method.
            base.CleanupControls();
        }

        /// <summary>
        /// Unregisters the user control's methods from events it is listening to.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // Removal works with fresh delegate objects because delegates compare equal by target
            // and method; removing a handler that was never attached does nothing, so cleanup of a
            // control that was never loaded still completes.
            this.Enter -= new EventHandler(this.DRADEREXEditControlBase_Enter);
            this.Leave -= new EventHandler(this.DRADEREXEditControlBase_Leave);
            // ----- User Input Events -----
            valueInput.Click -= new EventHandler(this.valueInput_Click);
            valueInput.TextChanged -= new EventHandler(this.valueInput_TextChanged);
            valueInput.KeyDown -= new KeyEventHandler(this.valueInput_KeyDown);
        }

        /// <summary>
        /// Access value changed.
        /// </summary>
        public bool ValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                // The public setter lets callers clear or force the flag; forcing it false makes
                // the floating-point control accept the current text without parsing.
                valueChanged = value;
            }
        }

        /// <summary>
        /// Access Allow Negative.
        /// </summary>
        public bool AllowNegative
        {
            get
            {
                return allowNegative;
            }
            set
            {
                allowNegative = value;
            }
        }

        /// <summary>
        /// Access Allow Zero Pass Through.
        /// </summary>
        public bool AllowZeroPassThrough
        {
            get
            {
                return allowZeroPassThrough;
            }
            set
            {
                allowZeroPassThrough = value;
            }
        }
        
        /// <summary>
        /// Force the verification of data in the textbox.
        /// </summary>
        /// <returns>True if the data in the text box has been resolved to a valid value.</returns>
        public bool ForceVerify()
        {
            // Same validate-then-write sequence as pressing Return, minus the SelectNext
            // notification; success sets isValidated so the following Leave does not validate
            // again.
            if( ValidateTextBoxData(valueInput.Text) )
            {
                UpdateTextBoxData(valueInput.Text);
                isValidated = true;
            }
            else
            {
                isValidated = false;
                // On failure, whatever text validation left behind (the floating-point control
                // restores the initial value) is selected so typing replaces it, and
                // toggleSelectAll is set so the next click places the caret instead of
                // reselecting.
                valueInput.SelectAll();
                toggleSelectAll = true;
            }
            return isValidated;
        }
        #endregion

        #region - Callbacks -

        /// <summary>
        /// Called when the value input is clicked on.  This has the functionality of
        /// selecting the contents of the text box, so the operator can just enter in
        /// new data without deleting the original contents.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event Arguments</param>
        private void valueInput_Click(object sender, EventArgs e)
        {
            // Example: after Enter the flag is false, so the first click selects all and sets it
            // true; a second click only clears it, leaving the caret where the user clicked; a
            // third click selects all again.
            if(!toggleSelectAll)
            {
                valueInput.SelectAll();
            }
            toggleSelectAll = !toggleSelectAll;
        }

        /// <summary>
        /// Called when the text within the value input text box changes.  This
        /// effectively verifies on a char basis that the text is legal.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event Arguments</param>
        private void valueInput_TextChanged(object sender, EventArgs e)
        {
            // Runs before the derived hook, so an override of ValueTextChanged already sees
            // ValueChanged as true.
            valueChanged = true;
            ValueTextChanged(valueInput.Text);
        }

        /// <summary>
        /// Called when a key is depressed while the value input text box has
        /// focus.  This effectively filters for the return key, and numeric text.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event Arguments</param>
        protected virtual void valueInput_KeyDown(object sender, KeyEventArgs e)
        {
            // keycode 13 is the return key
            if (e.KeyData == Keys.Return)
            {
                // Return with valid text writes it back, marks it validated and raises SelectNext,
                // and the key itself is not suppressed on this path. With invalid text the key
                // press is suppressed and the text is selected for retyping.
                if (ValidateTextBoxData(valueInput.Text))
                {
                    UpdateTextBoxData(valueInput.Text);
                    isValidated = true;
                    Fire_SelectNext();
                    return;
                }
                
                e.SuppressKeyPress = true;
                valueInput.SelectAll();
                toggleSelectAll = true;
                return;
            }
            // only allow one decimal point
            if( allowDecimalPoint )
            {
                // KeyData holds the key plus any modifier flags, so only an unmodified period key
                // or keypad decimal matches; Shift plus period falls through and is suppressed
                // below.
                if( (e.KeyData == Keys.OemPeriod) || (e.KeyData == Keys.Decimal) )
                {
                    // With a comma separator this block is skipped, and the period key then
                    // reaches the digit filter and is suppressed.
                    if( FormatFunctions.GlobalDecimalSeparator == DecimalSeparator.Period )
                    {
                        // For users with a period separator.
                        // only allow one decimal point
                        if( !valueInput.Text.Contains(".") || valueInput.SelectedText == valueInput.Text )
                        {
                            // Allowed when no period exists yet, or when all text is selected and
                            // the keystroke will replace it. Example: in 12.5 a second period is
                            // suppressed, but with 12.5 fully selected the period starts a new
                            // value.
                            return;
                        }
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
            // only allow one decimal point for comma
            if( allowDecimalPoint && e.KeyData == Keys.Oemcomma && FormatFunctions.GlobalDecimalSeparator == DecimalSeparator.Comma )
            {
                // For users with a comma separator.
                // only allow one decimal point
                if( valueInput.Text.Contains(",") && valueInput.SelectedText != valueInput.Text )
                {
                    // A second comma is suppressed unless all text is selected. A first comma is
                    // let through, because this branch does not suppress it and the else below,
                    // which would filter it as a non-digit, is skipped.
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else
            {
                // only allow one negative sign at the front of the text
                if( allowNegative )
                {
                    if( (e.KeyData == Keys.OemMinus) || (e.KeyData == Keys.Subtract) )
                    {
                        // Example: on empty or fully selected text a minus is allowed and becomes
                        // the first character; in 12 with the caret anywhere it is suppressed.
                        if( valueInput.SelectedText == valueInput.Text || valueInput.Text.Length == 0 )
                        {
                            return;
                        }
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
                // If the key isn't a number 0-9 and it isn't a backspace, then
                // we want to disable the keyboard from responding to it.
                
                // If the key data is a number between 0 and 9, then it is numeric input.
                if ( ((int)e.KeyData < 48) || ((int)e.KeyData > 57) )
                {
                    // Attempt to read only the number pad or keyboard numbers
                    if( ((int)e.KeyData < 96) || ((int)e.KeyData > 105) )
                    {
                        // Attempt to read a backspace
                        if( e.KeyData != Keys.Back )
                        {
                            // Keys.D0 to D9 are 48 to 57 and NumPad0 to NumPad9 are 96 to 105, so
                            // only those and Backspace survive; every other key, such as letters,
                            // Delete, arrows and any modified key, has SuppressKeyPress set.
                            e.SuppressKeyPress = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the value input text box gets focus.  This selects the text within.
        /// This is a callback for the super class as well.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event Arguments</param>
        private void DRADEREXEditControlBase_Enter(object sender, EventArgs e)
        {
            // Each new focus starts fresh: all text is selected for overtyping, and the change,
            // validation and click-toggle flags are cleared so the Leave check applies to this
            // visit only.
            valueInput.SelectAll();
            toggleSelectAll = false;
            valueChanged = false;
            isValidated = false;
        }

        /// <summary>
        /// Called when the value input text box loses focus.  This calls the derived class's
        /// validation function to see if the data in the text box is currently valid for this
        /// edit control's instantiated class.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event Arguments</param>
        private void DRADEREXEditControlBase_Leave(object sender, EventArgs e)
        {
            // Validates on Leave only if Return or ForceVerify did not already succeed; the
            // outcome is not returned, so a rejection is reported only through the events the
            // derived validation raises.
            if( !isValidated )
            {
                if( ValidateTextBoxData(valueInput.Text) )
                {
                    UpdateTextBoxData(valueInput.Text);
                }
            }
        }
        #endregion

        #region - Protected Virtual Functions -

        /// <summary>
        /// Initializes the length, read-only state, justification and decimal point
        /// handling of the value input.
        /// </summary>
        protected void InitData(int maxChars, int fracChars, TextJustification tj, bool readOnly)
        {
            // Set max chars
            valueInput.MaxLength = maxChars;

            // Set read-only
            valueInput.ReadOnly = readOnly;
            // A read-only box is also disabled, so it takes neither focus nor keystrokes.
            valueInput.Enabled = !readOnly;
            
            // Set justification
            if (tj == TextJustification.TJ_LEFT)
            {
                valueInput.TextAlign = HorizontalAlignment.Left;
            }               
            else if (tj == TextJustification.TJ_RIGHT)
            {
                valueInput.TextAlign = HorizontalAlignment.Right;
            }
            else if (tj == TextJustification.TJ_CENTER)
            {
                valueInput.TextAlign = HorizontalAlignment.Center;
            }

            // Set Decimal Point Allowable
            if (fracChars > 0)
                allowDecimalPoint = true;
        }

        /// <summary>
        /// Used to initialize the textbox particularly.
        /// </summary>
        /// <param name="text">Text to initialize value to.</param>
        protected void InitTextBoxText(string text)
        {
            // Marshals to the thread that owns the text box when called from another thread, then
            // returns, so the text is set only on the owning thread. text must not be null,
            // because it is trimmed.
            if (valueInput.InvokeRequired)
            {
                StringDelegate del = new StringDelegate(InitTextBoxText);
                Invoke(del, new object[] { text });
                return;
            }
            // Surrounding spaces are removed, so " 12.5 " shows as "12.5".
            valueInput.Text = text.Trim();
        }

        /// <summary>
        /// Used to initialize the unit suffix.
        /// </summary>
        /// <param name="text">Text to initialize the unit suffix to.</param>
        protected void InitUnitLabel(string text)
        {       
            if (unitsLabel.InvokeRequired)
            {
                StringDelegate del = new StringDelegate(InitUnitLabel);
                Invoke(del, new object[] { text });
                return;
            }

            // An empty suffix is replaced by a single space, so the label never holds empty text;
            // null is not accepted, as Equals is called on it.
            if (text.Equals(""))
            {
                unitsLabel.Text = " ";
                return;
            }

            unitsLabel.Text = text;
        }

        /// <summary>
        /// Activated automatically when the data within the text box has changed.
        /// </summary>
        /// <param name="text">The new text that the value input has been changed to.</param>
        protected virtual void ValueTextChanged(string text)
        {
            // Do Nothing; users may override
        }

        /// <summary>
        /// Called in order to validate that the data inserted into the input text box
        /// is correct in its current form, and that the data is within the limits.
        /// </summary>
        /// <param name="Text">Character(s) to check validity for.</param>
        /// <returns>True if the data in the text is valid, false otherwise.</returns>
        protected virtual bool ValidateTextBoxData(string Text)
        {
            // The base accepts nothing: without an override Return is always suppressed and Leave
            // never writes back.
            return false;
        }

        /// <summary>
        /// Sets the data specific by a derived class into the input text box to complete
        /// validation requirements for that class.
        /// </summary>
        /// <param name="Text">The text to update the user interface with.</param>
        protected virtual void UpdateTextBoxData(string Text)
        {
            // Do Nothing; users may override.
        }
        #endregion

        #region - Event Fired Functions -

        /// <summary>
        /// Notify the client controller when the value input changes, and if the text
        /// is within a valid floating point range.
        /// </summary>
        protected void Fire_InputChanged(bool isValid)
        {
            if (inputChanged != null)
                inputChanged(isValid);
        }

        /// <summary>
        /// Notify the client controller when the user presses the return key, and the data
        /// is valid.  This allows the client controller to perform some action, such as moving
        /// the cursor into the next edit control.
        /// </summary>
        protected void Fire_SelectNext()
        {
            if (selectNext != null)
                selectNext();
        }

        /// <summary>
        /// Notify the client controller that the previous edit control should be selected.
        /// </summary>
        protected void Fire_SelectPrevious()
        {
            if (selectPrevious != null)
                selectPrevious();
        }

        /// <summary>
        /// Notify the client controller when the value is outside the user's input limits.
        /// </summary>
        /// <param name="value">The value that was entered.</param>
        /// <param name="lowerLimit">The low limit of acceptable data.</param>
        /// <param name="upperLimit">The high limit of acceptable data.</param>
        protected void Fire_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Forwards the three strings unchanged; the floating-point control formats the entered
            // value and both limits before calling it.
            if (limitsExceeded != null)
                limitsExceeded(value, lowerLimit, upperLimit);
        }

        /// <summary>
        /// Notify the client controller when the data inserted into the input text box is
        /// not of type float.  This allows the client controller to either perform some
        /// action, such as clearing the edit control, or sound an error to the operator.
        /// </summary>
        protected void Fire_InvalidDataEntered()
        {
            if (invalidDataEntered != null)
                invalidDataEntered();
        }
        #endregion

        #region - Cleanup Functions -

        /// <summary>
        /// Cleans up the child controls and components of this edit control.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            // Explicit disposal is marshalled to the owning thread, because CleanupControls hides
            // the control and detaches handlers from the text box.
            if (disposing && this.InvokeRequired)
            {
                DisposeDelegate del = new DisposeDelegate(Dispose);
                Invoke(del, new object[] { disposing });
                return;
            }
            else
            {
                // isDisposed guards CleanupControls and components so a second Dispose skips them,
                // while base.Dispose still runs every time.
                if (!isDisposed && disposing)
                {
                    CleanupControls();
                    // components is released only on the explicit path; when disposing is false
                    // the finalizer is running and it is left alone.
                    if ( disposing && components != null ) 
                        components.Dispose();
                }
            
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region - Auto-generated Code -

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.valueInput = new System.Windows.Forms.TextBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.mainTableLayoutPanel.Controls.Add(this.unitsLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.valueInput, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(152, 35);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // unitsLabel
            // 
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitsLabel.Location = new System.Drawing.Point(152, 4);
            this.unitsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(1, 26);
            this.unitsLabel.TabIndex = 0;
            this.unitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valueInput
            // 
            this.valueInput.AccessibleName = "valueInput";
            this.valueInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueInput.Location = new System.Drawing.Point(0, 4);
            this.valueInput.Margin = new System.Windows.Forms.Padding(0);
            this.valueInput.MaxLength = 9;
            this.valueInput.Name = "valueInput";
            this.valueInput.Size = new System.Drawing.Size(152, 26);
            this.valueInput.TabIndex = 1;
            this.valueInput.Text = "-9999.999";
            this.valueInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DRADEREXEditControlBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DRADEREXEditControlBase";
            this.Size = new System.Drawing.Size(152, 35);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region - Enumertors -

        /// <summary>
        /// Used by InitData; a value outside these three leaves the text box alignment as it was.
        /// </summary>
        protected enum TextJustification
        {
            TJ_LEFT = 0,
            TJ_RIGHT = 1,
            TJ_CENTER = 2
        };
        #endregion
    }
}
