namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  /// <summary>
  ///   Identifies the Date Format Separators
  /// </summary>
  public enum DateSeparator
  {
    /// <summary>
    ///   Character '/'
    /// </summary>
    Slash,
    
    /// <summary>
    ///   Character '-'
    /// </summary>
    Hyphen,
    
    /// <summary>
    ///   Character '.'
    /// </summary>
    Period,
    SlashFormat = Slash
  } // End public enum DateSeparator
} // End namespace
