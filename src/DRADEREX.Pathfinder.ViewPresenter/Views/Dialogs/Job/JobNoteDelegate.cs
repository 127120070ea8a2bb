/*
 * Declares a delegate that hands on the single job note a view event refers to.
 */
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job
{
    internal delegate void JobNoteDelegate(IJobNote jobNote);
}
