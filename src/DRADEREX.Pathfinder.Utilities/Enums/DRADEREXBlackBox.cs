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
    XL250C = DRADEREX_XL250_REV_C,
    XL250D = DRADEREX_XL250_REV_D,
    AST = DRADEREX_5223_REV_A,
    MP2T = DRADEREX_5225_REV_A,
    DRADEREX5206,
    DRADEREX5215,
    GladiatorPowerless,
    GladiatorEthernetPower,
    GuardianMarkIIPowerless,
    GuardianMarkIIEthernetPower,
    BLACKBOX_DRADEREX,
    BLACKBOX_SERVO,
    BLACKBOX_CLASSIC,
    BLACKBOX_BRAKE_CONTROL,
    Head,
    Trunk
  } // End enum DRADEREXBlackBox
} // End namespace
