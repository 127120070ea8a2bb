/*
 * Nine property kinds; OperationPropertyValueChangedDelegate pairs each with a float, BatchStop
 * and Enabled included.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    internal enum OperationPropertyType
    {
        BackgaugeOffset,
        OverbendAngle,
        ClampClosedPosition,
        ClampPressure,
        ClampOpenPosition,
        ShearTimer,
        RadiusStep,
        BatchStop,
        Enabled
    }
}
