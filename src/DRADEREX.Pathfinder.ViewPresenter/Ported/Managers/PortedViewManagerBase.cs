/*
 * Abstract base for ported view managers: each subclass builds its view in CreateView and can keep
 * it in the protected view field.
 */
#region Using Directives


using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    internal abstract class PortedViewManagerBase
    {
        #region Protected Data Members

        protected PortedViewBase view;

        #endregion

        #region Public Methods

        public abstract PortedViewBase CreateView();

        #endregion
    }
}
