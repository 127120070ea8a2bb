namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  /// <summary>
  ///   Identifies the Decimal Format Separators
  /// </summary>
  public enum DecimalSeparator
  {
    /// <summary>
    ///   Character '.'
    /// </summary>
    Period,

    /// <summary>
    ///   Character ','
    /// </summary>
    Comma,
    CurrentCultureFormat
  } // End public enum DecimalSeparator
} // End namespace
