/*
 * The display formats of the values the operator sees and edits (positions, angles, thicknesses,
 * pressures, counts). Lengths are stored in inches and shown in the global display format; each
 * property hands out a new instance, so a caller that changes one alters no other caller's format.
 */
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;

namespace DRADEREX.Pathfinder.Utilities.Formatting
{
   /// <summary>
   /// Argument order, as ConvertToFloatingPointFormat reads it back: lower limit, upper limit, most
   /// characters, digits after the point, measurement type, display format.
   /// </summary>
   public static class NumericTextDisplayFormats
   {
      public static FloatingPointFormat BackgaugePositionFormat
      {
         // The upper limit written with 3 decimals, 999.999, takes exactly the 7 characters
         // allowed.
         get { return new FloatingPointFormat(0f, 999.999f, 7, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat BackgaugeOffsetFormat
      {
         // The minus sign counts toward the seven characters: -99.999 is exactly 7.
         get { return new FloatingPointFormat(-99.999f, 99.999f, 7, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat BlankWidthFormat
      {
         // Same limits and width as BackgaugePositionFormat, yet each read still returns its own
         // instance.
         get { return new FloatingPointFormat(0f, 999.999f, 7, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat ClampPositionFormat
      {
         get { return new FloatingPointFormat(0f, 99.999f, 6, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat ThicknessFormat
      {
         get { return new FloatingPointFormat(0f, 9.999f, 5, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat HemOffsetFormat
      {
         // The upper limit written with 3 decimals, 10.000, is exactly the 6 characters allowed.
         get { return new FloatingPointFormat(0f, 10f, 6, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat RadiusFormat
      {
         get { return new FloatingPointFormat(0f, 99.999f, 6, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat BendAngleFormat
      {
         // Angles carry one decimal: 180.0 fills the 5 characters.
         get { return new FloatingPointFormat(0f, 180f, 5, 1, MeasurementType.ANGLE, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat OverbendAngleFormat
      {
         // An overbend may be negative, and -45.0 also fits in 5 characters.
         get { return new FloatingPointFormat(-45f, 45f, 5, 1, MeasurementType.ANGLE, DisplayFormat.GLOBAL); }
      }

      public static FloatingPointFormat RadiusArcFormat
      {
         get { return new FloatingPointFormat(0f, 360f, 5, 1, MeasurementType.ANGLE, DisplayFormat.GLOBAL); }
      }

      public static IntegerFormat ClampPressure
      {
         // Same limits as PercentageFormat, from 0 to 100 percent, with 100 taking the 3
         // characters.
         get { return new IntegerFormat(0, 100, 3, MeasurementType.PERCENT, DisplayFormat.GLOBAL); }
      }

      public static IntegerFormat PercentageFormat
      {
         get { return new IntegerFormat(0, 100, 3, MeasurementType.PERCENT, DisplayFormat.GLOBAL); }
      }

      public static IntegerFormat RadiusNumberOfStepsFormat
      {
         // The lower limit is 1, not 0, unlike the other counts here.
         get { return new IntegerFormat(1, 999, 3, MeasurementType.NONE, DisplayFormat.GLOBAL); }
      }

      public static IntegerFormat SimpleProfileCount
      {
         get { return new IntegerFormat(0, 9999, 4, MeasurementType.NONE, DisplayFormat.GLOBAL); }
      }

      /// <summary>
      /// The same limits as a float format with no digits after the point.
      /// </summary>
      public static FloatingPointFormat ConvertToFloatingPointFormat(IntegerFormat format)
      {
         // For example, PercentageFormat becomes a float format from 0 to 100 with 3 characters, 0
         // decimals and percent units, and its int limits widen to float implicitly.
         return new FloatingPointFormat(format.LowerLimit, format.UpperLimit, format.MaxCharLength, 0, format.Units, format.Format);
      }
   }
}
