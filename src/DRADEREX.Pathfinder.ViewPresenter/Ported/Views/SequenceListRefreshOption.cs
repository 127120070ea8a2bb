/*
 * Three refresh options; Add is 0 and so the default, while Ignore is 2.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
    internal enum SequenceListRefreshOption
    {
        Add,
        Remove,
        Ignore
    }
}
