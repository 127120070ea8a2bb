namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  /// <summary>
  ///   Types of modes on a clock
  /// </summary>
  public enum TimeFormat
  {
    /// <summary>
    ///   Standard time style, 1PM
    /// </summary>
    Hour12,

    /// <summary>
    ///   Military Time, 1300
    /// </summary>
    Hour24,
    CurrentCultureFormat
  } // End public enum TimeFormat
} // End namespace
