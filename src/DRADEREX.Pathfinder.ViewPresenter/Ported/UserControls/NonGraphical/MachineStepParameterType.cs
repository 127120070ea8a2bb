/*
 * Names the machine step parameters that ParameterValueDelegate pairs with a float; the implicit
 * values run from 0 to 15.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    internal enum MachineStepParameterType
    {
        BackgaugePosition,
        BendingAngle,
        ClampOpenPosition,
        ClampClosePosition,
        Pressure,
        OverbendAngle,
        BatchStop,
        Radius,
        Arc,
        Quality,
        NumberOfSteps,
        ShearTimer,
        BlankWidth,
        BendClampClosePosition,
        RadiusBendingAngle,
        /// <summary>
        /// None is 15, so default(MachineStepParameterType) is BackgaugePosition rather than None.
        /// </summary>
        None
    }
}
