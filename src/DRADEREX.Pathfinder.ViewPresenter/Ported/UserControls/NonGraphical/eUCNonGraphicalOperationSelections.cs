/*
 * ADD_ selections whose positions 0 to 6 match NonGraphicalOperationType; for example, ADD_SHEAR
 * and SHEAR are both 6.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    public enum eUCNonGraphicalOperationSelections
    {
        ADD_BEND,
        ADD_HEM,
        ADD_RADIUS,
        ADD_FLIP,
        ADD_ROTATE,
        ADD_TURN,
        ADD_SHEAR
    }
}
