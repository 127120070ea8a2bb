/*
 * Holds the display settings for an integer value: limits, total character width, measurement type
 * and display format, all settable after construction. It has no fraction digit count because
 * FormatFunctions copies it into a FloatingPointFormat with zero fraction digits before
 * formatting.
 */
namespace DRADEREX.Pathfinder.Utilities.Formatting
{
   public class IntegerFormat
   {
      private int lowerLimit;
      private int upperLimit;
      private int maxCharLength;
      private Enums.MeasurementType units;
      private Enums.DisplayFormat format;

      /// <summary>
      /// Arguments come in the same order as for FloatingPointFormat without fractionalDigits; a
      /// maxCharLength of 4 later yields the format string "###0".
      /// </summary>
      public IntegerFormat(int lowerLimit, int upperLimit, int maxCharLength, Enums.MeasurementType units = default(Enums.MeasurementType), Enums.DisplayFormat format = default(Enums.DisplayFormat))
      {
          this.upperLimit = upperLimit;
          this.lowerLimit = lowerLimit;
          this.maxCharLength = maxCharLength;
          this.units = units;
          this.format = format;
      }

      public int LowerLimit
      {
         get { return this.lowerLimit; }
         set { this.lowerLimit = value; }
      }

      public int UpperLimit
      {
         get { return this.upperLimit; }
         set { this.upperLimit = value; }
      }

      public int MaxCharLength
      {
         get { return this.maxCharLength; }
         set { this.maxCharLength = value; }
      }

      public Enums.MeasurementType Units
      {
         get { return this.units; }
         set { this.units = value; }
      }

      public Enums.DisplayFormat Format
      {
         get { return this.format; }
         set { this.format = value; }
      }
   }
}
