/*
 * Forwards the form's closing arguments, so a handler can set Cancel to keep the form open.
 */
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void MainDialogFormClosingDelegate(FormClosingEventArgs args);
}
