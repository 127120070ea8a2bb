/*
 * Eight feature properties; FeaturePropertyValueChangedDelegate sends each one as a float, Quality
 * and HemDirection included.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    internal enum FeaturePropertyType
    {
        Length,
        Angle,
        OpenHemPosition,
        TeardropOffset,
        Arc,
        Radius,
        Quality,
        HemDirection
    }
}
