/*
 * Reports one feature property change; every property, including Quality and HemDirection, arrives
 * as a float.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void FeaturePropertyValueChangedDelegate(FeaturePropertyType propertyType, float changedValue);
}
