/*
 * Exposes a settable Job, a ShowDialog call and a DialogClosed event, exactly the member set of
 * IJobNoteDialogPresenter.
 */
using System;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    internal interface IJobConfirmationSummaryDialogPresenter : IPresenter, IDisposable
    {
        event EmptyDelegate DialogClosed;
        IJob Job { get; set; }
        void ShowDialog();
    }
}
