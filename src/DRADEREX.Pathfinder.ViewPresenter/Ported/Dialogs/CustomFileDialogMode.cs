namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    public enum CustomFileDialogMode
    {
        /// <summary>
        /// Set the dialog to save files.
        /// </summary>
        Save = 0,

        /// <summary>
        /// Set the dialog to open files.
        /// </summary>
        Open = 1
    }
}
