namespace DRADEREX.Pathfinder.Utilities.Enums
{
  /// <summary>
  ///   Enumerated List that identifies DRADEREX Products.
  /// </summary>
  public enum DRADEREXProduct : byte
  {
    PATHFINDERUPDATER = 1,
    PATHFINDER        = 2,
    ORDERDESK         = 4
  } // End enum
} // End namespace
