/*
 * Carries four float axis positions and an int pressure, in the same order as each
 * UpdateAxisPositions method here, so any of those methods can be bound to it directly.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void AxisPositionsDelegate(float newBackgauge,
                                               float newBendingBeam,
                                               float newClampingBeam,
                                               float newRadius,
                                               int newPressure);
}
