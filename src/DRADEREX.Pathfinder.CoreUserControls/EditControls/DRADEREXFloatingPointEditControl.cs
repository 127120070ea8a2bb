/*
 * Turns the edit control into a floating-point entry box. InitData takes a value and a
 * FloatingPointFormat, sets length, decimal handling, unit suffix and limits from the format, and
 * shows the formatted initial value; Load then attaches the base's input handlers. When the base
 * asks, ValidateTextBoxData parses the text with the current decimal separator, converts it with
 * ConvertToEnglishUnits and compares it to the limits, restoring the initial value on any failure.
 * UpdateTextBoxData repeats the parse and conversion, rewrites the text formatted and raises
 * ValueUpdated with the converted number.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    using System;
    using System.Windows.Forms;
    using global::DRADEREX.Pathfinder.Utilities.Formatting;
    using global::DRADEREX.Pathfinder.Utilities.Formatting.Enums;
    using global::DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// Provides an edit control interface that allows pathfinder screens to receive input in the form
    /// of floating point data.
    /// </summary>
    public class DRADEREXFloatingPointEditControl : DRADEREXEditControlBase
    {
        
        #region - Data Members -

        /// <summary>
        /// Backing delegate for ValueUpdated, invoked only from UpdateTextBoxData with the
        /// converted value.
        /// </summary>
        private FloatDelegate valueUpdated;

        /// <summary>
        /// Null until InitData runs; both validation overrides dereference it once the text has
        /// changed, so InitData must precede any edit.
        /// </summary>
        private FloatingPointFormat format;
        private float initialValue;
        /// <summary>
        /// Infinite defaults mean no limit applies until InitData copies the format's limits; the
        /// limits are compared with the converted number, not the typed one.
        /// </summary>
        private float upperLimit;
        private float lowerLimit;
        #endregion

        #region - Events -

        /// <summary>
        /// Provides a public event to notify the client controller when the text box
        /// of this user control has changed to a valid data item.
        /// </summary>
        public event FloatDelegate ValueUpdated
        {
            add 
            {
                FloatDelegate temp;
                FloatDelegate older;
                do
                {
                    older = this.valueUpdated;
                    temp = (FloatDelegate)System.Delegate.Combine(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.valueUpdated, temp, older) != older);
            }
            remove 
            {
                FloatDelegate temp;
                FloatDelegate older;
                do
                {
                    older = this.valueUpdated;
                    temp = (FloatDelegate)System.Delegate.Remove(older, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this.valueUpdated, temp, older) != older);
                
            }
        }
        #endregion

        #region - Constructors -

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DRADEREXFloatingPointEditControl()
        {
            // The base constructor has already run, so the text box exists; these calls only reset
            // this class's fields.
            InitializeInstanceVariables();
            InitializeUI();
            // Handlers are attached on Load rather than here, so keystroke filtering, Return
            // handling and validation on Leave start only once the control is loaded.
            Load += this.DRADEREXFloatingPointEditControl_Load;
        }

        /// <summary>
        /// Initializes all local instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            format = null;
            initialValue = 0.0f;
            upperLimit = Single.PositiveInfinity;
            lowerLimit = Single.NegativeInfinity;
        }

        /// <summary>
        /// Initializes all user interface elements.
        /// </summary>
        private void InitializeUI()
        {
            // Do nothing
        }
        #endregion

        #region - Initializer Functions -

        /// <summary>
        /// Assigns methods to needed class events.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
            // Do nothing; users may override.
        }

        /// <summary>
        /// Initialize all data that must occur upon the screen being loaded.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Empty
        }

        /// <summary>
        /// Translates all UI text based upon the language specified in CommonSettings class.
        /// </summary>
        private void TranslateUIText()
        {
            // Empty
        }
        #endregion

        #region - Accessor Methods & Properties -

        /// <summary>
        /// Provides access to the initial value property.
        /// </summary>
        public float InitialValue
        {
            get
            {
                return initialValue;
            }
            set
            {
                initialValue = value;
            }
        }

        /// <summary>
        /// Provides access to the upper limit property.
        /// </summary>
        public float UpperLimit
        {
            get
            {
                return upperLimit;
            }
            set
            {
                upperLimit = value;
            }
        }

        /// <summary>
        /// Provides access to the lower limit property.
        /// </summary>
        public float LowerLimit
        {
            get
            {
                return lowerLimit;
            }
            set
            {
                lowerLimit = value;
            }
        }
        #endregion

        #region - Initialization -

        /// <summary>
        /// Initialize this control.
        /// </summary>
        /// <param name="initialValue">The initial floating point value provided.</param>
        /// <param name="format">The formatting object for formatting floating point values.</param>
        ///<param name="readOnly">Flag to make edit control readonly or not</param>
        public void InitData(float initialValue, FloatingPointFormat format, bool readOnly = false)
        {           
            // Initialize base control's UI.
            InitData(format.MaxCharLength, format.FractionalDigits, TextJustification.TJ_RIGHT, readOnly);

            // Initialize the value and the unit suffix
            InitTextBoxText(FormatFunctions.ConvertToFormattedString(initialValue,format,false));
            // GetUnitSuffix derives the label from the format's Format and Units settings; an
            // empty result shows as a single space.
            InitUnitLabel(FormatFunctions.GetUnitSuffix(format.Format,format.Units));
            this.format = format; // Save this for later checks

            // Get limits
            LowerLimit = format.LowerLimit;
            // Limits are stored as given, so they must be in the units ConvertToEnglishUnits
            // produces, since validation compares against its result.
            UpperLimit = format.UpperLimit;
            // Kept so a rejected entry can be restored; it is formatted the same way as a
            // validated value.
            InitialValue = initialValue;

            // Example: limits -40 to 120 enable the minus key, while limits 0 to 100 leave it as
            // it was; AllowNegative is never turned off here.
            if (LowerLimit < 0 || UpperLimit < 0)
                AllowNegative = true;
        }
        #endregion

        #region - Callbacks -

        /// <summary>
        /// Called when this user control is loaded.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">User defined event arguments.</param>
        private void DRADEREXFloatingPointEditControl_Load(object sender, EventArgs e)
        {
            // Load handler: attaches the input handlers once; the other two calls are empty here.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }
        #endregion
        
        #region - Virtual Functions -

        /// <summary>
        /// Called to validate the text box.
        /// </summary>
        /// <param name="Text">The text to check validity for.</param>
        /// <returns>True if the value is in limits, false otherwise.</returns>
        protected override bool ValidateTextBoxData(string Text)
        {
            // Text untouched since focus entered is accepted as is, without parsing or limit
            // checks.
            if (!ValueChanged)
            {
                return true;
            }

            bool valid = false;
            // A fresh NumberFormatInfo has "." as its decimal separator, so the default case
            // parses with a period.
            System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();

            switch (FormatFunctions.GlobalDecimalSeparator) 
            {
                case (DecimalSeparator.Period): f.NumberDecimalSeparator = "."; break;
                case (DecimalSeparator.Comma): f.NumberDecimalSeparator = ","; break;
                default: break;
            }

            // And then check that it is not wrong.
            if (!TextboxInputHelper.IsValidFloat(Text, f)) 
            {
                // Malformed text raises InvalidDataEntered; valid stays false, so the initial
                // value is restored below.
                Fire_InvalidDataEntered();
            }
            else
            {
                // Example with a comma separator: "12,5" parses as 12.5 before conversion.
                float fs = float.Parse(Text, f); // Parse out float value

                // Convert to english units
                fs = FormatFunctions.ConvertToEnglishUnits(fs, this.format.Units, this.format.Format);

                // Check limits
                if ((fs < LowerLimit) || (fs > UpperLimit))
                {
                    // Example: limits 5 to 10 reject 0, but with AllowZeroPassThrough a converted
                    // value of exactly 0 is accepted without any event; any other out-of-range
                    // value, such as 12, raises LimitsExceeded with the value and both limits
                    // formatted for display.
                    if (fs == 0.0f && AllowZeroPassThrough)
                        valid = true;
                    else
                        Fire_LimitsExceeded(FormatFunctions.ConvertToFormattedString(fs, this.format, true)
                        , FormatFunctions.ConvertToFormattedString(LowerLimit, this.format, true)
                        , FormatFunctions.ConvertToFormattedString(UpperLimit, this.format, true));
                }
                else
                {
                    valid = true;
                }
            }

            // Any rejection, whether malformed or out of limits, replaces the text with the
            // formatted initial value, which raises TextChanged again.
            if (!valid)
            {
                // Restore the initial value formatted to how we display it.
                InitTextBoxText(FormatFunctions.ConvertToFormattedString(this.InitialValue, this.format, false));
            }

            return valid;
        }

        /// <summary>
        /// Called after validating the text box, and updates its graphical properties.
        /// </summary>
        /// <param name="Text">The text to update the user interface with.</param>
        protected override void UpdateTextBoxData(string Text)
        {
            // Unchanged text is left as typed and no ValueUpdated is raised.
            if( !ValueChanged )
            {
                return;
            }
            // Update Number
            System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();

            // Same separator selection as in validation; the text must already have been accepted
            // there, since float.Parse below throws on malformed input.
            switch (FormatFunctions.GlobalDecimalSeparator) 
            {
                case (DecimalSeparator.Period): f.NumberDecimalSeparator = "."; break;
                case (DecimalSeparator.Comma): f.NumberDecimalSeparator = ","; break;
                default: break;
            }

            // We need to get the new float and find out the value in English Units.
            float fs = float.Parse(Text, f);
            // Listeners receive this converted value, not the number as typed, and the text shown
            // is rebuilt from it by ConvertToFormattedString.
            fs = FormatFunctions.ConvertToEnglishUnits(fs, this.format.Units, this.format.Format);
            
            // Writing the text back raises TextChanged, which sets ValueChanged again.
            InitTextBoxText(FormatFunctions.ConvertToFormattedString(fs, this.format, false));

            // Notify event
            if (valueUpdated != null)
                valueUpdated(fs);
        }
        #endregion
    }
}
