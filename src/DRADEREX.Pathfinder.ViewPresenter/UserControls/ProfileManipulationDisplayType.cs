/*
 * None is 0; Flip, Rotate and Turn sit at 4 to 6, unlike in EmptyOperationType.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    public enum ProfileManipulationDisplayType
    {
        None,
        PaintedSideUp,
        PaintedSideDown,
        Clamped,
        Flip,
        Rotate,
        Turn
    }
}
