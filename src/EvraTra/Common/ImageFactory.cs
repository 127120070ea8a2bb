/*
 * The image factory under the name the ported views use: the same class as the core controls'
 * ImageFactory, whose static GetImage and nested enums it inherits.
 */
namespace EvraTra.Common
{
    public class ImageFactory : DRADEREX.Pathfinder.CoreUserControls.Images.ImageFactory
    {
    }
}
