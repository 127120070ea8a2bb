/*
 * Supplies the backgauge stopping settings: a stopping mode list parameter, a float reaction value
 * and a tolerance test mode list parameter.
 */
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IStoppingModeProvider
    {
        ListParameter<StoppingMode> BackgaugeStoppingMode { get; }
        ValueParameter<float> BackgaugeStoppingReaction { get; }
        ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode { get; }
    }
}
