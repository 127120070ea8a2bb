/*
 * Checks typed text before the edit controls parse it.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    using System;
    using System.Globalization;

    public static class TextboxInputHelper
    {
        /// <summary>
        /// True if the text is a number written with the separator the format gives, such as
        /// "-12.5" with a period separator; empty or malformed text is not.
        /// </summary>
        public static bool IsValidFloat(string text, NumberFormatInfo format)
        {
            float value;
            return Single.TryParse(text, NumberStyles.Float, format, out value);
        }
    }
}
