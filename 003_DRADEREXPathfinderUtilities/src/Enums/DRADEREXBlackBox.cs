namespace DRADEREX.Pathfinder.Utilities.Enums
{
  /// <summary>
  /// Identifies the models of the black boxes
  /// </summary>
  public enum DRADEREXBlackBox
  {
    DRADEREX_XL250_REV_C,
    DRADEREX_XL250_REV_D,
    DRADEREX_5223_REV_A,
    DRADEREX_5225_REV_A,

  } // End enum DRADEREXBlackBox
} // End namespace
