/*
 * JogHalt, at 0, is the default; the other twelve members form direction pairs for six motions.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    public enum JogState
    {
        JogHalt,
        JogClampDown,
        JogClampUp,
        JogBendingBeamDown,
        JogBendingBeamUp,
        JogBackgaugeFront,
        JogBackgaugeRear,
        JogRadiusFront,
        JogRadiusRear,
        JogShearHome,
        JogShearForward,
        JogClampCW,
        JogClampCCW
    }
}
