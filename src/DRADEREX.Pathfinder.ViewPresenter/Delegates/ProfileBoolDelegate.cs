/*
 * Passes a profile together with a flag named isLogOut to a single handler.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void ProfileBoolDelegate(IProfile profile, bool isLogOut);
}
