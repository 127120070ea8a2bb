/*
 * Raise time settings numbered 0 to 3, with Disabled as zero.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum RaiseTime
    {
        Disabled,
        OneSecond,
        TwoSecond,
        Max
    }
}
