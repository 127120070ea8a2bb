namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  /// <summary>
  ///   Identifies the Date Format Patterns
  /// </summary>
  public enum DateFormat
  {
    /// <summary>
    ///   Month Day Year
    /// </summary>
    MMDDYY,

    /// <summary>
    ///   Day Month Year
    /// </summary>
    DDMMYY,

    /// <summary>
    ///   Year Month Day
    /// </summary>
    YYMMDD,
    CurrentCultureFormat
  } // End enum DateFormat
} // End namespace
