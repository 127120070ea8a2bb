/*
 * Reports one operation property change as a float, so Enabled and BatchStop also arrive as
 * numbers.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void OperationPropertyValueChangedDelegate(OperationPropertyType propertyType, float changedValue);
}
