namespace DRADEREX.Pathfinder.Utilities.Reporting
{
  public enum ReportCategory
  {
    /// <summary>
    ///   PathfinderJobLabel
    /// </summary>
    PathfinderJobLabel,

    /// <summary>
    ///   ProfileConfirmationReport
    /// </summary>
    ProfileConfirmationReport
  } // End public enum ReportCategory
} // End namespace
