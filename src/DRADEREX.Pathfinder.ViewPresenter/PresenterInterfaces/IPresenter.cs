using System;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces
{
    /// <summary>
    /// Base of every presenter interface; PresenterFactory hands presenters out under this type.
    /// </summary>
    public interface IPresenter : IDisposable
    {
    }
}
