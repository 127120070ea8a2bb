/*
 * Holds the display settings for one float value: limits, total character width, digits after the
 * point, measurement type and display format. Every property is settable, so changing an instance
 * that several callers share alters all later formatting done with it.
 */
namespace DRADEREX.Pathfinder.Utilities.Formatting
{
   public class FloatingPointFormat
   {
      private float lowerLimit;
      private float upperLimit;
      private int maxCharLength;
      /// <summary>
      /// FormatFunctions copies this into a local before reducing it for metric lengths, so
      /// formatting leaves the stored value as it was.
      /// </summary>
      private int fractionalDigits;
      private Enums.MeasurementType units;
      /// <summary>
      /// GLOBAL here defers the choice to FormatFunctions.GlobalDisplayFormat at the moment of each
      /// formatting call.
      /// </summary>
      private Enums.DisplayFormat format;
      

      public FloatingPointFormat(float lowerLimit, float upperLimit = 0, int maxCharLength = 0,
         int fractionalDigits = 0, Enums.MeasurementType units = default(Enums.MeasurementType), Enums.DisplayFormat format = default(Enums.DisplayFormat))
      {
         this.upperLimit = upperLimit;
         this.lowerLimit = lowerLimit;
         this.maxCharLength = maxCharLength;
         this.fractionalDigits = fractionalDigits;
         this.units = units;
         this.format = format;
      }

      public float LowerLimit
      {
         get { return this.lowerLimit; }
         set { this.lowerLimit = value; }
      }

      public float UpperLimit
      {
         get { return this.upperLimit; }
         set { this.upperLimit = value; }
      }

      public int MaxCharLength
      {
         get { return this.maxCharLength; }
         set { this.maxCharLength = value; }
      }

      public int FractionalDigits
      {
         get { return this.fractionalDigits; }
         set { this.fractionalDigits = value; }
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
