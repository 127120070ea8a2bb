namespace DRADEREX.Pathfinder.Utilities.Reporting.Interfaces
{
  /// <summary>
  ///   Provides a common interface for objects that require or need to provide data
  ///   to support a Pathfinder Sensor Label
  /// </summary>
  public interface IPathfinderJob
  {
    /// <summary>
    ///   Gets the string to be displayed in the box to the right of the label
    /// </summary>
    string JobIdentifier { get; }

    string ProfileName { get; }

    string OrderName { get; }

    string ProductCode { get; }

    string CustomerName { get; }

    string EclipseItemID { get; }

    string MaterialName { get; }

    float MaterialThickness { get; }

    float MaterialLength { get; }

    string MaterialColor { get; }

    float BlankWidth { get; }

    int Quantity { get; }

    string LabelNote { get; }

    byte[] ThumbnailAsByteArray { get; }

    string ProfileNameText { get; }

    string OrderNameText { get; }

    string ProductCodeText { get; }

    string CustomerNameText { get; }

    string EclipseItemIDText { get; }

    string MaterialNameText { get; }

    string MaterialThicknessText { get; }

    string MaterialLengthText { get; }

    string MaterialColorText { get; }

    string BlankWidthText { get; }

    string QuantityText { get; }

  } // End public interface IPathfinderJob
} // End namespace
