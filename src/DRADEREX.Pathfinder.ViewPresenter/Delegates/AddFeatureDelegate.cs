/*
 * Reports a requested AddFeatureType; being a flags type, it can carry several bits at once.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void AddFeatureDelegate(AddFeatureType typeToAdd);
}
