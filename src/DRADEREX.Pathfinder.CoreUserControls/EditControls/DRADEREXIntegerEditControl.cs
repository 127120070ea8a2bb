/*
 * Turns the edit control into an integer entry box, the way DRADEREXFloatingPointEditControl does
 * for floating point: InitData takes a value and an IntegerFormat and sets length, unit suffix and
 * limits from it. Validation parses the text, converts it with ConvertToEnglishUnits and compares
 * it to the limits, restoring the initial value on any failure; an accepted value is written back
 * formatted and raised through ValueUpdated.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    using System;
    using global::DRADEREX.Pathfinder.Utilities.Formatting;
    using global::DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// Provides an edit control interface that allows pathfinder screens to receive input in the form
    /// of integer data.
    /// </summary>
    public class DRADEREXIntegerEditControl : DRADEREXEditControlBase
    {

        #region - Data Members -

        private IntegerFormat format;
        private int initialValue;
        private int upperLimit = Int32.MaxValue;
        private int lowerLimit = Int32.MinValue;
        #endregion

        #region - Events -

        /// <summary>
        /// Raised with the converted value when the text box holds a new valid value.
        /// </summary>
        public event Int32Delegate ValueUpdated;
        #endregion

        #region - Constructors -

        /// <summary>
        /// Default constructor; the input handlers are attached on Load.
        /// </summary>
        public DRADEREXIntegerEditControl()
        {
            Load += this.DRADEREXIntegerEditControl_Load;
        }
        #endregion

        #region - Accessor Methods & Properties -

        public int InitialValue
        {
            get { return initialValue; }
            set { initialValue = value; }
        }

        public int UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }

        public int LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }
        #endregion

        #region - Initialization -

        /// <summary>
        /// Initialize this control.
        /// </summary>
        /// <param name="initialValue">The initial integer value provided.</param>
        /// <param name="format">The formatting object for formatting integer values.</param>
        /// <param name="readOnly">Flag to make edit control readonly or not</param>
        public void InitData(int initialValue, IntegerFormat format, bool readOnly = false)
        {
            InitData(format.MaxCharLength, 0, TextJustification.TJ_RIGHT, readOnly);
            InitTextBoxText(FormatFunctions.ConvertToFormattedString(initialValue, format, false));
            InitUnitLabel(FormatFunctions.GetUnitSuffix(format.Format, format.Units));
            this.format = format;
            LowerLimit = format.LowerLimit;
            UpperLimit = format.UpperLimit;
            InitialValue = initialValue;

            if (LowerLimit < 0 || UpperLimit < 0)
                AllowNegative = true;
        }
        #endregion

        #region - Callbacks -

        private void DRADEREXIntegerEditControl_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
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
            if (!ValueChanged)
            {
                return true;
            }

            bool valid = false;
            int value;
            if (!Int32.TryParse(Text, out value))
            {
                Fire_InvalidDataEntered();
            }
            else
            {
                value = FormatFunctions.ConvertToEnglishUnits(value, this.format.Units, this.format.Format);

                // Example: limits 0 to 100 reject 142 with LimitsExceeded("142", "0", "100"); with
                // AllowZeroPassThrough an exact 0 passes even outside the limits.
                if ((value < LowerLimit) || (value > UpperLimit))
                {
                    if (value == 0 && AllowZeroPassThrough)
                        valid = true;
                    else
                        Fire_LimitsExceeded(FormatFunctions.ConvertToFormattedString(value, this.format, true)
                        , FormatFunctions.ConvertToFormattedString(LowerLimit, this.format, true)
                        , FormatFunctions.ConvertToFormattedString(UpperLimit, this.format, true));
                }
                else
                {
                    valid = true;
                }
            }

            if (!valid)
            {
                // Restore the initial value formatted to how we display it.
                InitTextBoxText(FormatFunctions.ConvertToFormattedString(this.InitialValue, this.format, false));
            }

            return valid;
        }

        /// <summary>
        /// Called after validating the text box: writes the value back formatted and raises
        /// ValueUpdated.
        /// </summary>
        /// <param name="Text">The text to update the user interface with.</param>
        protected override void UpdateTextBoxData(string Text)
        {
            if (!ValueChanged)
            {
                return;
            }

            int value = FormatFunctions.ConvertToEnglishUnits(Int32.Parse(Text), this.format.Units, this.format.Format);
            InitTextBoxText(FormatFunctions.ConvertToFormattedString(value, this.format, false));

            if (ValueUpdated != null)
                ValueUpdated(value);
        }
        #endregion
    }
}
