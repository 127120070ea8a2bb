/*
 * Turns stored measurement values into display strings and holds the process-wide display settings
 * that drive them. A value goes through ConvertToFormattedString, which resolves a GLOBAL format
 * to GlobalDisplayFormat, rescales it for the metric format, shapes it with a format string from
 * CreateFormatString and appends a suffix from GetUnitSuffix. ConvertToEnglishUnits rescales
 * without formatting, and GetFormattedDate and GetFormattedTime render by the global date and time
 * settings. Every method reads the global properties at call time, so results follow whatever they
 * hold then.
 */
using System;
using System.Globalization;

namespace DRADEREX.Pathfinder.Utilities.Formatting
{
   public static class FormatFunctions
   {
      #region Fields

      /// <summary>
      /// Static and shared by every caller in the process; until a setter runs, each holds its
      /// enum's zero value.
      /// </summary>
      private static Enums.DisplayFormat globalDisplayFormat_;

      private static Enums.DecimalSeparator globalDecimalSeparator_;

      private static Enums.TimeFormat globalTimeFormat_;

      private static Enums.DateFormat globalDateFormat_;

      private static Enums.DateSeparator globalDateSeparator_;
      #endregion

      //'private const
      const float MM_TO_INCHES = 25.4f;
      /// <summary>
      /// ConvertToEnglishUnits divides by M_TO_FEET and KG_TO_POUNDS (M_TO_INCHES is unused),
      /// while ConvertToFormattedString multiplies by MM_TO_INCHES and M_TO_FEET but writes its
      /// VELOCITY and WEIGHT factors as literals equal to M_TO_FEET and KG_TO_POUNDS, so editing a
      /// constant changes only some paths.
      /// </summary>
      const float M_TO_INCHES = 0.0254f;
      const float M_TO_FEET = 0.3048f;
      const float KG_TO_POUNDS = 2.2046f;

      //'private unit strings
      private static string SECONDS = "sec";
      private static string MINUTES = "min";
      private static string HOURS = "hrs";
      private static string DAYS = "days";
      private static string INCHESPERSECOND = "in/s";
      private static string MMPERSECOND = "mm/s";
      private static string FEETPERMINUTE = "FPM";
      private static string METERSPERMINUTE = "MPM";
      /// <summary>
      /// DEGREES, FEET and INCH are single characters built from character codes; the matching TEXT
      /// strings are the word forms that GetUnitSuffix returns when AppendTextUnits is true.
      /// </summary>
      private static string DEGREES = string.Format("{0}", Convert.ToChar(176));
      private static string DEGREESTEXT = "deg";
      private static string HERTZ = "Hz";
      private static string PERCENT = "%";
      private static string VOLTS = "V";
      private static string METERS = "M";
      private static string MILLIMETERS = "mm";
      private static string FEET = string.Format("{0}",Convert.ToChar(39));
      private static string FEETTEXT = "ft";
      private static string INCH = string.Format("{0}",Convert.ToChar(34));
      private static string INCHTEXT = "in";
      private static string POUNDS = "lbs";
      private static string KILOGRAMS = "kg";

      //' Returns a format string for ToString
      public static string CreateFormatString(int maxChars, int fracChars)
      {
         // Builds a custom numeric format maxChars long, filled from the right: fracChars '0'
         // digits, a '.', one more '0', then '#' placeholders. It shapes the output but does not
         // cap it, because .NET still prints integer digits beyond the placeholders; a negative
         // maxChars makes this allocation throw.
         char[] formatCharArray = new char[maxChars];

         if (fracChars > 0)
         {
            int fracNum = 0;

            // Trace for maxChars 6 and fracChars 2: positions 5 and 4 get '0', 3 gets '.', 2 gets
            // '0', 1 and 0 get '#', giving "##0.00"; if maxChars is not above fracChars no '.' is
            // written, so 2 and 2 give "00".
            for (int i = maxChars - 1; i >= 0; i--)
            {
               if (fracNum == fracChars)
                  formatCharArray[i] = '.';
               else if (fracNum > fracChars + 1)
                  formatCharArray[i] = '#';
               else
                  formatCharArray[i] = '0';
               fracNum++;
            }
         }
         else
         {
            // With no fractional digits, including a negative count, every position is '#' except
            // a final '0', so maxChars 4 gives "###0" and zero prints as "0"; maxChars 0 gives an
            // empty format, which ToString treats as general format.
            for (Int16 i = 0; i < maxChars; i++)
            {
               formatCharArray[i] = '#';
               if (i == maxChars - 1)
                  formatCharArray[i] = '0';
            }
         }

         return new string(formatCharArray);
      }
      /// <summary>
      /// Passes AppendTextUnits as false, so symbol suffixes are used.
      /// </summary>
      public static string ConvertToFormattedString(this float value, FloatingPointFormat fpf, bool AppendUnits)
      {
         return ConvertToFormattedString(value, fpf, AppendUnits, false);
      }
      /// <summary>
      /// Works on local copies of the width, digit count, units and format, so fpf is only read;
      /// the value is scaled only for the metric format, then rendered with the global decimal
      /// separator.
      /// </summary>
      public static string ConvertToFormattedString(float value, FloatingPointFormat fpf, bool AppendUnits, bool AppendTextUnits)
      {
         float temp = value;
         int maxchars = fpf.MaxCharLength;
         int fracdigs = fpf.FractionalDigits;
         Enums.MeasurementType mtype = fpf.Units;
         Enums.DisplayFormat dfFmt = fpf.Format;

         // Resolved once here, so the scaling test and the suffix both use the same concrete
         // format rather than GLOBAL.
         if (dfFmt == Enums.DisplayFormat.GLOBAL)
            dfFmt = GlobalDisplayFormat;

         // Values are stored in imperial units (inches, feet, feet per minute), so only the
         // metric format rescales them for display.
         if (dfFmt >= Enums.DisplayFormat.METRIC_MILLIMETERS)
         {
            switch (mtype)
            {
               case (Enums.MeasurementType.NONE):
                  break;
               case (Enums.MeasurementType.LENGTH):
                  // After this scaling the fraction digits drop by two without going below zero: 3
                  // becomes 1, 2 and 1 become 0, and 0 stays 0.
                  temp = temp * MM_TO_INCHES;
                  if (fracdigs > 1)
                     fracdigs -= 2;
                  else if (fracdigs > 0)
                     fracdigs--;
                  break;
               // LENGTH_LONG, VELOCITY and WEIGHT keep the requested fraction digits, while NONE
               // and any type without a case pass through unscaled.
               case (Enums.MeasurementType.LENGTH_LONG):
                  temp = temp * M_TO_FEET;
                  break;
               case (Enums.MeasurementType.VELOCITY_SMALL):
                  temp = temp * MM_TO_INCHES;
                  if (fracdigs > 1)
                     fracdigs -= 2;
                  else if (fracdigs > 0)
                     fracdigs--;
                  break;
               case (Enums.MeasurementType.VELOCITY):
                  temp = temp * 0.3048f;
                  break;
               case (Enums.MeasurementType.WEIGHT):
                  temp = temp * 2.2046f;
                  break;
            }
         }

         // A new NumberFormatInfo starts with '.' as the decimal separator, so a separator value
         // other than Period or Comma keeps '.'; the '.' in the format string is printed as this
         // separator.
         NumberFormatInfo j = new NumberFormatInfo();

         switch (GlobalDecimalSeparator)
         {
            case (Enums.DecimalSeparator.Period):
               j.NumberDecimalSeparator = ".";
               break;
            case (Enums.DecimalSeparator.Comma):
               j.NumberDecimalSeparator = ",";
               break;
         }

         // The suffix follows the number with no space between them and is chosen from dfFmt after
         // GLOBAL was resolved.
         if (AppendUnits)
            return (temp.ToString(CreateFormatString(maxchars, fracdigs), j) +
            GetUnitSuffix(dfFmt, mtype, AppendTextUnits));

         return temp.ToString(CreateFormatString(maxchars, fracdigs), j);
      }

      /// <summary>
      /// Goes through the float overload and casts back, truncating toward zero: 10 as LENGTH in the
      /// metric format gives 10 / 25.4 = 0.39, which is returned as 0.
      /// </summary>
      public static int ConvertToEnglishUnits(int value, Enums.MeasurementType measurementType, Enums.DisplayFormat format)
      {
         return (int)FormatFunctions.ConvertToEnglishUnits((float)value, measurementType, format);
      }

      /// <summary>
      /// Divides by the conversion constant only for the metric format; imperial formats, NONE and
      /// types without a case return the input unchanged, and 254 as LENGTH gives 10.
      /// </summary>
      public static float ConvertToEnglishUnits(float value, Enums.MeasurementType measurementType, Enums.DisplayFormat format)
      {
         float temp = value;

         if (format == Enums.DisplayFormat.GLOBAL)
            format = GlobalDisplayFormat;

         if (format >= Enums.DisplayFormat.METRIC_MILLIMETERS)
         {
            switch (measurementType)
            {
               case (Enums.MeasurementType.LENGTH):
                  temp = temp / MM_TO_INCHES;
                  break;

               case (Enums.MeasurementType.LENGTH_LONG):
                  temp = temp / M_TO_FEET;
                  break;

               case (Enums.MeasurementType.VELOCITY):
                  temp = temp / M_TO_FEET;
                  break;

               case (Enums.MeasurementType.VELOCITY_SMALL):
                  temp = temp / MM_TO_INCHES;
                  break;

               case (Enums.MeasurementType.WEIGHT):
                  temp = temp / KG_TO_POUNDS;
                  break;
            }
         }

         return temp;
      }

      public static string ConvertToFormattedString(int value, IntegerFormat inf, bool AppendUnits)
      {
         return ConvertToFormattedString(value, inf, AppendUnits, false);
      }
      public static string ConvertToFormattedString(int value, IntegerFormat inf, bool AppendUnits, bool AppendTextUnits)
      {
         // Copies the integer settings into a float format with zero fraction digits, so the
         // output has no decimal point; an int is held exactly as a float only up to 16,777,216 in
         // magnitude.
         FloatingPointFormat temp = new FloatingPointFormat(inf.LowerLimit, inf.UpperLimit,
            inf.MaxCharLength, 0, inf.Units, inf.Format);

         return ConvertToFormattedString((float)value, temp, AppendUnits, AppendTextUnits);
      }

      public static string GetUnitSuffix(Enums.DisplayFormat format, Enums.MeasurementType measurementType)
      {
         return GetUnitSuffix(format, measurementType, false);
      }
      /// <summary>
      /// Chooses a suffix by measurement type, and for length, velocity and weight also by display
      /// format, where any format not named in the inner switch gives an empty string.
      /// AppendTextUnits swaps symbols for words only for LENGTH, LENGTH_LONG and ANGLE.
      /// </summary>
      public static string GetUnitSuffix(Enums.DisplayFormat format, Enums.MeasurementType measurementType, bool AppendTextUnits)
      {
         if (format == Enums.DisplayFormat.GLOBAL)
            format = GlobalDisplayFormat;

         switch (measurementType)
         {
            case (Enums.MeasurementType.NONE):
               return string.Empty;

            case (Enums.MeasurementType.LENGTH):
               switch (format)
               {
                  case (Enums.DisplayFormat.ENGLISH_DECIMAL_INCH):
                     if (AppendTextUnits)
                        return INCHTEXT;
                     return INCH;

                  case (Enums.DisplayFormat.ENGLISH_FRACTIONAL_INCH):
                     if (AppendTextUnits)
                        return INCHTEXT;
                     return INCH;

                  case (Enums.DisplayFormat.METRIC_MILLIMETERS):
                     return MILLIMETERS;

                  default:
                     return string.Empty;
               }
               break;
            case (Enums.MeasurementType.LENGTH_LONG):
               switch (format)
               {
                  case (Enums.DisplayFormat.ENGLISH_DECIMAL_INCH):
                     if (AppendTextUnits)
                        return FEETTEXT;
                     return FEET;

                  case (Enums.DisplayFormat.ENGLISH_FRACTIONAL_INCH):
                     if (AppendTextUnits)
                        return FEETTEXT;
                     return FEET;

                  case (Enums.DisplayFormat.METRIC_MILLIMETERS):
                     return METERS;

                  default:
                     return string.Empty;
               }
               break;
            case (Enums.MeasurementType.VELOCITY):
               switch (format)
               {
                  case (Enums.DisplayFormat.ENGLISH_DECIMAL_INCH):
                     return FEETPERMINUTE;
                  case (Enums.DisplayFormat.ENGLISH_FRACTIONAL_INCH):
                     return FEETPERMINUTE;

                  case (Enums.DisplayFormat.METRIC_MILLIMETERS):
                     return METERSPERMINUTE;

                  default:
                     return string.Empty;
               }
               break;
            case (Enums.MeasurementType.VELOCITY_SMALL):
               switch (format)
               {
                  case (Enums.DisplayFormat.ENGLISH_DECIMAL_INCH):
                     return INCHESPERSECOND;

                  case (Enums.DisplayFormat.ENGLISH_FRACTIONAL_INCH):
                     return INCHESPERSECOND;

                  case (Enums.DisplayFormat.METRIC_MILLIMETERS):
                     return MMPERSECOND;

                  default:
                     return string.Empty;
               }
               break;
            // Time, frequency, percent, voltage and angle suffixes do not depend on the display
            // format.
            case (Enums.MeasurementType.TIME):
               return SECONDS;

            case (Enums.MeasurementType.MINUTES):
               return MINUTES;
            case (Enums.MeasurementType.HOURS):
               return HOURS;

            case (Enums.MeasurementType.DAYS):
               return DAYS;

            case (Enums.MeasurementType.PERCENT):
               return PERCENT;

            case (Enums.MeasurementType.CYCLES):
               return HERTZ;

            case (Enums.MeasurementType.POTENTIAL):
               return VOLTS;

            case (Enums.MeasurementType.ANGLE):
               if (AppendTextUnits)
                  return DEGREESTEXT;
               return DEGREES;

            case (Enums.MeasurementType.WEIGHT):
               switch (format)
               {
                  case (Enums.DisplayFormat.ENGLISH_DECIMAL_INCH):
                     return POUNDS;

                  case (Enums.DisplayFormat.ENGLISH_FRACTIONAL_INCH):
                     return POUNDS;

                  case (Enums.DisplayFormat.METRIC_MILLIMETERS):
                     return KILOGRAMS;

                  default:
                     return string.Empty;
               }
               break;
            default:
               return string.Empty;
         }
      }

      /// <summary>
      /// Every later call that passes GLOBAL resolves to whatever value this holds at that moment.
      /// </summary>
      public static Enums.DisplayFormat GlobalDisplayFormat
      {
         get { return FormatFunctions.globalDisplayFormat_; }
         set { FormatFunctions.globalDisplayFormat_ = value; }
      }

      public static Enums.DecimalSeparator GlobalDecimalSeparator
      {
         get { return FormatFunctions.globalDecimalSeparator_; }
         set { FormatFunctions.globalDecimalSeparator_ = value; }
      }

      /// <summary>
      /// GetFormattedTime gives the current culture's short time for CurrentCultureFormat, else an
      /// empty string unless this is Hour12 or Hour24.
      /// </summary>
      public static Enums.TimeFormat GlobalTimeFormat
      {
         get { return FormatFunctions.globalTimeFormat_; }
         set { FormatFunctions.globalTimeFormat_ = value; }
      }

      /// <summary>
      /// GetFormattedDate gives the current culture's short date for CurrentCultureFormat, else an
      /// empty string unless this is DDMMYY, MMDDYY or YYMMDD.
      /// </summary>
      public static Enums.DateFormat GlobalDateFormat
      {
         get { return FormatFunctions.globalDateFormat_; }
         set { FormatFunctions.globalDateFormat_ = value; }
      }

      public static Enums.DateSeparator GlobalDateSeparator
      {
         get { return FormatFunctions.globalDateSeparator_; }
         set { FormatFunctions.globalDateSeparator_ = value; }
      }

      public static string GetFormattedDate(DateTime dateToFormat)
      {
         //Format is in the form of
         //Format.DDMMYY, Format.MMDDYY, or Format.YYMMDD
         //Separator is in the form of
         //Separator.Period, Separator.Hyphen, or Separator.Slash

         string DateSeperator = string.Empty;
         string month;
         string day;
         string year;

         // If no separator value matches, the separator stays empty and the parts run together.
         if (GlobalDateSeparator == Enums.DateSeparator.Hyphen)
            DateSeperator = "-";

         if (GlobalDateSeparator == Enums.DateSeparator.Period)
            DateSeperator = ".";

         if (GlobalDateSeparator == Enums.DateSeparator.Slash)
            DateSeperator = "/";

         // Month and day always take two digits and the year four, despite the YY in the format
         // names, so month 3 gives "03".
         month = dateToFormat.Month.ToString("00");
         day = dateToFormat.Day.ToString("00");
         year = dateToFormat.Year.ToString("0000");

         // Placeholder 0 is the separator and 1 to 3 are the parts, so only the order of the
         // arguments differs between formats.
         if (GlobalDateFormat == Enums.DateFormat.DDMMYY)
            return string.Format("{1}{0}{2}{0}{3}", DateSeperator, day, month, year);
         if (GlobalDateFormat == Enums.DateFormat.MMDDYY)
            return string.Format("{1}{0}{2}{0}{3}", DateSeperator, month, day, year);
         if (GlobalDateFormat == Enums.DateFormat.YYMMDD)
            return string.Format("{1}{0}{2}{0}{3}", DateSeperator, year, month, day);
         if (GlobalDateFormat == Enums.DateFormat.CurrentCultureFormat)
            return dateToFormat.ToShortDateString();

         return string.Empty;

      }

      //String time
      public static string GetFormattedTime(DateTime timeToFormat)
      {
         // Maps hour 0 to 12 and hours 13 to 23 down to 1 to 11; AM or PM comes from the unmapped
         // hour, so 12:30 reads "12:30 PM" and 00:30 reads "12:30 AM".
         if (GlobalTimeFormat == Enums.TimeFormat.Hour12)
         {
            int hour = -1;
            if (timeToFormat.Hour > 12)
               hour = timeToFormat.Hour - 12;
            else if (timeToFormat.Hour == 0)
               hour = 12;
            else
               hour = timeToFormat.Hour;
            // The hour is not padded in this form, so 13:07 becomes "1:07 PM".
            return string.Format("{0}:{1} {2}", hour.ToString("0"),
            timeToFormat.Minute.ToString("00"),
            (timeToFormat.Hour > 11) ? "PM" : "AM");
         }
         else if (GlobalTimeFormat == Enums.TimeFormat.Hour24)
         {
            // Both fields are padded here, so 9:05 becomes "09:05".
            return string.Format("{0}:{1}", timeToFormat.Hour.ToString("00"), timeToFormat.Minute.ToString("00"));
         }
         else if (GlobalTimeFormat == Enums.TimeFormat.CurrentCultureFormat)
            return timeToFormat.ToShortTimeString();
         else
            return string.Empty;
      }

   }
}
