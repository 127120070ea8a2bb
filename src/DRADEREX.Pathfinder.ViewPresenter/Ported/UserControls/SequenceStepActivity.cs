/*
 * Seven step activities with values 0 to 6; OutsideClose, at 0, is the default.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal enum SequenceStepActivity
    {
        OutsideClose,
        InsideClose,
        Bend,
        Radius,
        Flip,
        Rotate,
        Turn
    }
}
