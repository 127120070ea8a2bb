/*
 * Carries a float zoom rating plus integer left-right, up-down and orientation angle values in one
 * call.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void PanAndZoomDelegate(float zoomRating,
                                              int leftRightRating,
                                              int upDownRating,
                                              int orientationAngle);
}
