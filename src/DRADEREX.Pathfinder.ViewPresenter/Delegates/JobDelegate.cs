/*
 * Hands one IJob to a handler; the job note and job confirmation button events use it.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void JobDelegate(IJob loadJob);
}
