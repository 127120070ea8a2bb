/*
 * Returns a bool; with several handlers attached, only the last handler's result reaches the
 * caller.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal delegate bool BackupDatabaseDelegate(string fileName);
}
