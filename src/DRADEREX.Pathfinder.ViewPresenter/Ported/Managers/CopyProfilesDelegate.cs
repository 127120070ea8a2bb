/*
 * Takes a file name and returns a bool; with several handlers attached, only the last result
 * counts.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    internal delegate bool CopyProfilesDelegate(string fileName);
}
