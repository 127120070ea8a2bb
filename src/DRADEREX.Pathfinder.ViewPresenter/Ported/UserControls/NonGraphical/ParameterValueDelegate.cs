/*
 * Reports one parameter change; every MachineStepParameterType, including Quality, travels as a
 * float.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    internal delegate void ParameterValueDelegate(MachineStepParameterType parameterType, float newValue);
}
