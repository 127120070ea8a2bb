namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces
{
    public interface IView
    {
        bool Focus();
    }
}
