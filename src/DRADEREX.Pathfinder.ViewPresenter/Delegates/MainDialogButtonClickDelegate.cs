/*
 * Reports a main dialog button click by its MainDialogButtonType value.
 */
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void MainDialogButtonClickDelegate(MainDialogButtonType buttonType);
}
