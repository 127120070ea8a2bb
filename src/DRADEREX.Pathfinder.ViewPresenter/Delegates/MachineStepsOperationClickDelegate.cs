/*
 * Reports which machine step operation was clicked, passed as its common base type.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void MachineStepsOperationClickDelegate(MachineStepsOperationBase clickedOperation);
}
