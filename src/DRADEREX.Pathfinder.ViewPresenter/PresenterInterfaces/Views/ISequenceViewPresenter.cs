/*
 * The smallest presenter contract here: it only shows the sequence view and raises a bool
 * ViewClosed.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface ISequenceViewPresenter : IPresenter, IDisposable
    {
        event BoolDelegate ViewClosed;
        IView ShowSequenceView();
    }
}
