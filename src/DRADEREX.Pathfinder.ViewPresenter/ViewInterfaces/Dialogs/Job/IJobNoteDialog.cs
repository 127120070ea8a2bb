/*
 * Defines the job note dialog. Notes arrive as a whole list through JobNotes or one at a time
 * through AddNote, and the view reports closing, the add button and a clicked note.
 */
using System.Collections.Generic;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Job
{
    internal interface IJobNoteDialog : IView
    {
        #region Events

        event EmptyDelegate DialogClosed;

        event EmptyDelegate AddNoteButtonClicked;
        event JobNoteDelegate JobNoteClicked;

        #endregion

        #region Properties

        IList<IJobNote> JobNotes { get; set; }

        #endregion

        #region Methods

        void Show();
        void AddNote(IJobNote jobNote);

        #endregion
    }
}
