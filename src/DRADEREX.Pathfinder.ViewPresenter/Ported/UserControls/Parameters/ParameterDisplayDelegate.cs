/*
 * Reports a parameter display control through its ParameterDisplayBase type.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    internal delegate void ParameterDisplayDelegate(ParameterDisplayBase parameterDisplay);
}
