/*
 * WinForms controls meet this contract as they are, since Control.Focus returns a bool and
 * Component implements Dispose.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces
{
    public interface IView : System.IDisposable
    {
        bool Focus();
    }
}
