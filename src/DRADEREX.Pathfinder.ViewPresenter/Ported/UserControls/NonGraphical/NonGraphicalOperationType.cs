/*
 * Seven operation kinds in the same order as eUCNonGraphicalOperationSelections, so positions 0 to
 * 6 line up.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    public enum NonGraphicalOperationType
    {
        BEND,
        HEM,
        RADIUS,
        FLIP,
        ROTATE,
        TURN,
        SHEAR
    }
}
