/*
 * Exposes only a material type, through one settable property.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IMaterial
    {
        MaterialType MaterialType { get; set; }
    }
}
