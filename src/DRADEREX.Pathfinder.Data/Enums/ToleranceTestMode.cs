/*
 * Backgauge tolerance test settings; MAXIMUM, value 3, comes after the three modes.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum ToleranceTestMode
    {
        Disabled,
        HaltOnError,
        AutoRetry,
        MAXIMUM
    }
}
