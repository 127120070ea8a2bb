/*
 * Hands out the branded images from the EvraTra General image set: the splash for
 * PathfinderSplash, the small logo for the others.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.Images.Brand
{
    using System.Drawing;
    using global::EvraTra.Resources.FMWinClient;

    public static class LogoBrand
    {
        public static Image GetBrandedImage(BrandImageType type)
        {
            return type == BrandImageType.PathfinderSplash ? General.Pathfinder_Splash : General.PF_Logo25;
        }
    }
}
