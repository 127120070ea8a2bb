/*
 * Presenter contract for the job library view: two JobDelegate events pass an IJob outward for the
 * note and confirmation dialogs, and JobNoteDialogClosed and JobConfirmationsDialogClosed are the
 * matching inbound calls.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface IJobLibraryViewPresenter : IPresenter, IDisposable
    {
        event BoolDelegate ViewClosed;
        event JobDelegate JobNoteButtonClicked;
        event JobDelegate JobConfirmationsButtonClicked;
        IJob LoadedJob { get; set; }
        IView ShowJobLibraryView();
        void JobNoteDialogClosed();
        void JobConfirmationsDialogClosed();
    }
}
