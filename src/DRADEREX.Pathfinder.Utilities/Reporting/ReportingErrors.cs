namespace DRADEREX.Pathfinder.Utilities.Reporting
{
  public enum ReportingErrors
  {
    OK,
    PrinterNotFound,
    ReportNotFound,
    NoPagesSpecified
  } // End public enum ReportingErrors
} // End namespace
