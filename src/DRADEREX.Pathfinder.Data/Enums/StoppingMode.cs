/*
 * Backgauge stopping modes, as offered by IStoppingModeProvider's BackgaugeStoppingMode list
 * parameter.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum StoppingMode
    {
        Automatic,
        Manual,
        HOLD
    }
}
