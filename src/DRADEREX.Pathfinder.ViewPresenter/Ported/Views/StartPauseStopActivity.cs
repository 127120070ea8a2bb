/*
 * Three run states; Started, at 0, is the default, not Stopped.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
    internal enum StartPauseStopActivity
    {
        Started,
        Paused,
        Stopped
    }
}
