/*
 * Bending settings for one material type and thickness: pressures, overbend angle, radius
 * adjustment and clamp closing distance; Checksum is read-only.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IMaterialDetail
    {
        MaterialType MaterialType { get; set; }
        float Thickness { get; set; }
        float NormalBendPressure { get; set; }
        float CloseHemPressure { get; set; }
        float OverbendAngle { get; set; }
        float RadiusAdjustmentPosition { get; set; }
        float ClampClosingDistance { get; set; }

        uint Checksum { get; }
    }
}
