/*
 * Reports a new JogState; JogHalt, at zero, is the default value.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void JogStateChangedDelegate(JogState state);
}
