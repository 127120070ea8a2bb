/*
 * Read-only contract exposing profile data as strings, int counts and image bytes, plus caption
 * strings whose names end in Text. Unlike IPathfinderJob, blank width and material thickness are
 * strings here, not floats, so implementers hand back text that is already formatted.
 */
namespace DRADEREX.Pathfinder.Utilities.Reporting.Interfaces
{
  public interface IPathfinderProfile
  {
    string ManufacturerName { get; }

    string CustomerName { get; }
    
    string ProfileName { get; }

    string BlankWidth { get; }

    string MaterialType { get; }

    string MaterialThickness { get; }

    int BendCount { get; }

    int HemCount { get; }

    int RadiusCount { get; }

    string UserInstructions { get; }

    byte[] ImageAsByteArray { get; }

    byte[] LogoAsByteArray { get; }

    string TitleText { get; }

    string SubTitleText { get; }
    
    string ProfileNameText { get; }

    string BlankWidthText { get; }

    string MaterialTypeText { get; }

    string MaterialThicknessText { get; }

    string BendCountText { get; }

    string HemCountText { get; }

    string RadiusCountText { get; }

    string CustomerApprovalText { get; }

    string DateText { get; }

  } // End public interface IPathfinderProfile
} // End namespace
