/*
 * Flip, Rotate and Turn sit at 0 to 2 here, whereas ProfileManipulationDisplayType has them at 4
 * to 6.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    internal enum EmptyOperationType
    {
        Flip,
        Rotate,
        Turn
    }
}
