/*
 * Names fourteen dialog and view kinds, seven of each, as one enumeration for the presenter code.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    public enum PresenterType
    {
        /// <summary>
        /// Implicitly 0, and each later member is one higher, so ToolsView is 13; inserting or
        /// reordering members changes the values of those after it.
        /// </summary>
        MainDialog,
        LoginDialog,
        ProfileDetailsCategoryDialog,
        SaveDialog,
        ManualJogDialog,
        JobNoteDialog,
        JobConfirmationSummaryDialog,
        GraphicalProfileView,
        NonGraphicalProfileView,
        OneStepView,
        OpenProfileView,
        JobLibraryView,
        SequenceView,
        ToolsView
    }
}
