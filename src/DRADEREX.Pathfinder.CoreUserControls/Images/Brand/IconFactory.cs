/*
 * Hands out the program's window icons.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.Images.Brand
{
    using System.Drawing;

    public static class IconFactory
    {
        public enum IconType
        {
            Default
        }

        /// <summary>
        /// The icon art is missing: every type gets a blank 32x32 placeholder.
        /// </summary>
        public static Icon GetIcon(IconType type)
        {
            using (Bitmap blank = new Bitmap(32, 32))
            {
                return Icon.FromHandle(blank.GetHicon());
            }
        }
    }
}
