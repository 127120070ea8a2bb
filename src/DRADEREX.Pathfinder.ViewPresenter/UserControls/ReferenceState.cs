/*
 * ReferenceHalt, at 0, is the default; the other two members name an axis.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    public enum ReferenceState
    {
        ReferenceHalt,
        ReferenceBendingBeam,
        ReferenceBackgauge
    }
}
