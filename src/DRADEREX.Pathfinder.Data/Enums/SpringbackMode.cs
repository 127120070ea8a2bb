/*
 * Springback handling settings, from Disabled (zero) through measurement only to automatic
 * correction.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SpringbackMode
    {
        Disabled,
        MeasurementOnly,
        AllPartAutoCorrect,
        FirstPartAutoCorrect
    }
}
