/*
 * Reports a selected PathfinderView value to a handler.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
    internal delegate void PathfinderViewDelegate(PathfinderView selectedView);
}
