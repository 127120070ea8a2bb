/*
 * Passes an insertion start index and the list of features inserted there.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    internal delegate void FeaturesInsertedDelegate(int startIndex, System.Collections.Generic.IList<IProfileFeature> featureList);
}
