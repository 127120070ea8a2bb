/*
 * Seven views with implicit values 0 to 6; AddProfileCategoryMaterial, at 0, is the default.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
    public enum PathfinderView
    {
        AddProfileCategoryMaterial,
        ProfileLibrary,
        JobLibrary,
        JobManagement,
        Sequence,
        Tools,
        OneStep
    }
}
