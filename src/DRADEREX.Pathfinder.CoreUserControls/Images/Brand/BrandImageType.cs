/*
 * Enumerates the branded image kinds, with PathfinderLogo valued zero and PathfinderSplash valued one.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.Images.Brand
{
    public enum BrandImageType
    {
        PathfinderLogo,
        PathfinderSplash,
        ToolBarLogo
    }
}
