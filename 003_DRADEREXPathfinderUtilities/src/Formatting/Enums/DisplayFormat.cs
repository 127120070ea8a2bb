namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  public enum DisplayFormat
  {
    /// <summary>
    ///   Use the global display format (FormatFunctions.GlobalDisplayFormat)
    /// </summary>
    GLOBAL = -1,

    /// <summary>
    ///   No Definition
    /// </summary>
    NONE = 0,

    /// <summary>
    ///   Inches to 3 Decimal Places
    /// </summary>
    ENGLISH_DECIMAL_INCH,

    /// <summary>
    ///   English Fractional Inches (32nds)
    /// </summary>
    ENGLISH_FRACTIONAL_INCH,

    /// <summary>
    ///   Millimeters to 1 decimal place
    /// </summary>
    METRIC_MILLIMETERS
  } // End public enum DisplayFormat
} // End namespace
