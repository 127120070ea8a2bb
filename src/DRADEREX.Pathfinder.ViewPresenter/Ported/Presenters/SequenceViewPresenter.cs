/*
 * Opens the feature-sequencing view only when the current profile has at least three features,
 * creating it through a manager built at construction. The manager's close notice goes through
 * OnViewClosed to this presenter's ViewClosed event with the same load flag. Dispose and the
 * finalizer share one path, which detaches from the manager and disposes it.
 */
using System;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters
{
    internal class SequenceViewPresenter : ISequenceViewPresenter
    {
        // ------------------------------ SequenceViewPresenter ------------------------------

        public SequenceViewPresenter()
        {
            _manager = new SequenceViewManager(true);
        }

        // ------------------------------ Dispose ------------------------------

        ~SequenceViewPresenter()
        {
            Dispose();
        }

        // ------------------------------ Dispose ------------------------------

        public void Dispose()
        {
            if (!isDisposed)
            {
                // The manager is released whether or not ShowSequenceView has created a view.
                if (_manager != null)
                {
                    DisposeView();
                }
            }
            // Set even when nothing was released, so later calls, including the finalizer's, do
            // nothing.
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        // ------------------------------ DisposeView ------------------------------

        private void DisposeView()
        {
            _manager.ViewClosed -= OnViewClosed;
            _manager.Dispose();
        }

        #region Events

        public event BoolDelegate ViewClosed;

        #endregion

        #region Public Methods:

        public IView ShowSequenceView()
        {
            // With two features, for example, the message is shown and null is returned, so
            // callers must allow for a null view.
            if (CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures.Count < 3)
            {
                MessageDialogPresenter.ShowOKMessageDialog(Resources.MessageResource.ThreeFeaturesBeforeSequencing);
                return null;
            }
            // CreateView's result must be a SequenceView, or this cast throws.
            _view = (SequenceView)_manager.CreateView();
            _manager.ViewClosed -= OnViewClosed;
            _manager.ViewClosed += OnViewClosed;
            return _view;
        }

    
        #endregion

        #region Private Methods:

        // ------------------------------ OnViewClosed ------------------------------

        private void OnViewClosed(bool loadSequence)
        {
            Fire_ViewClosed(loadSequence);
        }

        // ------------------------------ Event Firing Methods ------------------------------

        #region Fire Event Methods:

        private void Fire_ViewClosed(bool loadSequence)
        {
            // The event is null while nobody subscribes, so a close with no listeners is dropped.
            if (ViewClosed != null)
            {
                ViewClosed(loadSequence);
            }
        }

        #endregion

        #endregion

        #region Fields:

        #region Managers and Views:

        private SequenceViewManager _manager;
        private SequenceView _view;

        #endregion

        private bool isDisposed;

        #endregion
    }
}
