/*
 * Takes a file name and three bools selecting materials, settings and profiles.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal delegate bool ImportDelegate(string fileName, bool materials, bool settings, bool profiles);
}
