/*
 * Reports a new ReferenceState; ReferenceHalt, at zero, is the default value.
 */
using DRADEREX.Pathfinder.ViewPresenter.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void ReferenceStateChangedDelegate(ReferenceState state);
}
