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
    METRIC_MILLIMETERS,

    // Other names callers use for the values above. Every metric name stays at or above
    // METRIC_MILLIMETERS and every other name below it, as FormatFunctions decides by that.
    None = NONE,
    Integer = NONE,
    Standard = GLOBAL,
    UseDefault = GLOBAL,
    English = ENGLISH_DECIMAL_INCH,
    Decimal = ENGLISH_DECIMAL_INCH,
    Fractional = ENGLISH_FRACTIONAL_INCH,
    Metric = METRIC_MILLIMETERS
  } // End public enum DisplayFormat
} // End namespace
