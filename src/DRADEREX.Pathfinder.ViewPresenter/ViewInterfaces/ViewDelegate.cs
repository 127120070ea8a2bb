/*
 * Passes one IView to a handler, such as a view returned by a presenter.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces
{
    internal delegate void ViewDelegate(IView view);
}
