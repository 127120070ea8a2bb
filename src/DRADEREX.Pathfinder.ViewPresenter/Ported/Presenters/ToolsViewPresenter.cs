/*
 * Creates the tools view through its ToolsViewManager, then relays the user's requests from that
 * manager to the presenter's own subscribers. It also pushes the automatic-mode state and live
 * axis readings down to the view. ShowToolsView must run first: it creates the view, copies the
 * current automatic mode and the operator-login flag from GlobalData into the manager, and
 * subscribes one handler per manager event. Each handler raises the matching public event only
 * when someone is subscribed, so a request with no listener has no effect. Dispose unhooks those
 * handlers and disposes the manager, and the isDisposed flag makes later calls skip that work.
 */
using System;

using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters
{
    /// <summary>
    ///   This class represents the tools view between
    ///   the model and view.
    /// </summary>
    internal class ToolsViewPresenter : IToolsViewPresenter
    {
        #region Events

        /// <summary>
        ///   This event is fired when the user wants to close the
        ///   tools view.
        /// </summary>
        public event EmptyDelegate ViewClosed;

        /// <summary>
        ///   This event is fired when the user wants to quit the application.
        /// </summary>
        public event EmptyDelegate StopApplication;

        /// <summary>
        ///   This event is fired when the user wants to change the machine type.
        /// </summary>
        public event EmptyDelegate ChangeMachineTypeRequested;

        /// <summary>
        ///  This event is fired when the user changes the connect information
        /// </summary>
        public event EmptyDelegate ConnectionInfoChanged;

        /// <summary>
        ///   This event is fired when the user wants to check for
        ///   updates.
        /// </summary>
        public event EmptyDelegate CheckForUpdatesRequested;

        /// <summary>
        ///   This event is fired when the user has changed the jog state
        ///   by pressing the jog buttons.
        /// </summary>
        public event ViewPresenter.Delegates.JogStateChangedDelegate JogStateChanged;

        /// <summary>
        ///   This event is fired when the user has changed the jog speed
        ///   by checking/unchecking the 'Jog Speed' check box.
        /// </summary>
        public event BoolDelegate JogSpeedChanged;

        /// <summary>
        ///   This event is fired when the user has man. enable limits
        ///   via the checkbox in the main form tools.
        /// </summary>
        public event BoolDelegate LimitsEnabledChanged;

        /// <summary>
        /// Raised with true or false when the manager reports that reference mode was switched on
        /// or off; OnReferenceModeActiveChanged passes the value on unchanged.
        /// </summary>
        public event BoolDelegate ReferenceModeActiveChanged;

        /// <summary>
        /// Raised with the ReferenceState the manager reports; OnReferenceStateChanged passes it on
        /// unchanged.
        /// </summary>
        public event ReferenceStateChangedDelegate ReferenceStateChanged;

        #endregion // Events

        #region Instance variables

        /// <summary>
        /// Created in the constructor and never replaced, so it is non-null for the whole life of
        /// the presenter; it creates the view and is the source of every relayed event.
        /// </summary>
        private ToolsViewManager _manager = null;
        /// <summary>
        /// Stays null until ShowToolsView runs; UpdateAxisPositions checks it so readings that
        /// arrive earlier are ignored.
        /// </summary>
        private ToolsView        _view    = null;
        private bool isDisposed = false;
        /// <summary>
        /// Kept here even while no view exists, so a value set before ShowToolsView still reaches
        /// the manager when the view is created.
        /// </summary>
        private bool isInAutomaticMode = false;

        #endregion // Instance variables

        #region Life cycle

        /// <summary>
        ///   Initializes a new instance of this class.
        /// </summary>
        public ToolsViewPresenter()
        {
            _manager = new ToolsViewManager();

            isInAutomaticMode = false;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
        /// </summary>
        ~ToolsViewPresenter()
        {
            Dispose();
        }

        #endregion // Life cycle

        #region IDisposable Members

        /// <summary>
        ///   Implements the IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose skips the cleanup, so the handlers are not removed twice and the
            // manager is not disposed twice.
            if (!isDisposed)
            {
                if (_manager != null)
                {
                    DisposeView();
                }
            }

            isDisposed = true;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes every handler that ShowToolsView added; removing a handler that was never added
        /// has no effect in C#, so this also works when the view was never shown.
        /// </summary>
        void DisposeView()
        {
            _manager.ViewClosed                 -= OnViewClosed;
            _manager.StopApplication            -= OnStopApplication;
            _manager.ChangeMachineTypeRequested -= OnChangeMachineTypeRequested;
            _manager.ConnectionInfoChanged      -= OnConnectionInfoChanged;
            _manager.CheckForUpdatesRequested   -= OnCheckForUpdatesRequested;
            _manager.JogStateChanged            -= OnJogStateChanged;
            _manager.JogSpeedChanged            -= OnJogSpeedChanged;
            _manager.LimitsEnabledChanged       -= OnLimitsEnabledChanged;
            _manager.ReferenceStateChanged      -= OnReferenceStateChanged;
            _manager.ReferenceModeActiveChanged -= OnReferenceModeActiveChanged;

            // Disposed only after the handlers are removed, so nothing the manager raises from
            // here on reaches this presenter's subscribers.
            _manager.Dispose();
        }

        #endregion // IDisposable Members

        #region IToolsViewPresenter Members
        /// <summary>
        /// Changing the value forwards it to the manager at once, and setting the value it already
        /// has does nothing; for example, setting true twice forwards it only the first time.
        /// </summary>
        public bool IsInAutomaticMode
        {

            get { return isInAutomaticMode; }

            set
            {
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;

                    if (_manager != null)
                    {
                        _manager.IsInAutomaticMode = isInAutomaticMode;
                    }
                }
            }
        }
        /// <summary>
        ///   Diaplay the tools view which will be parented
        ///   by the view passed back to the calling view.
        ///   </summary>
        public IView ShowToolsView()
        {
            _view = (ToolsView)_manager.CreateView();

            // Reapplied after CreateView so the new view starts with the mode last set on the
            // presenter, even if that mode was set before any view existed.
            _manager.IsInAutomaticMode = isInAutomaticMode;
            // Read once here; a later change of GlobalData.Instance.IsOperatorLogin is not passed
            // on by this class.
            _manager.IsOperatorLogin   = GlobalData.Instance.IsOperatorLogin;

            // Handlers are attached only after the view is created and configured; each call of
            // ShowToolsView adds one more subscription of each handler.
            _manager.ViewClosed                 += OnViewClosed;
            _manager.StopApplication            += OnStopApplication;
            _manager.ChangeMachineTypeRequested += OnChangeMachineTypeRequested;
            _manager.ConnectionInfoChanged      += OnConnectionInfoChanged;
            _manager.CheckForUpdatesRequested   += OnCheckForUpdatesRequested;
            _manager.JogStateChanged            += OnJogStateChanged;
            _manager.JogSpeedChanged            += OnJogSpeedChanged;
            _manager.LimitsEnabledChanged       += OnLimitsEnabledChanged;
            _manager.ReferenceStateChanged      += OnReferenceStateChanged;
            _manager.ReferenceModeActiveChanged += OnReferenceModeActiveChanged;

            // Returned so the caller can parent it in its own view, while this presenter keeps the
            // same reference for axis updates.
            return _view;
        }

        /// <summary>
        ///   Update the axis positions in the tools view.
        /// </summary>
        /// <param name="backgauge">
        ///   Backgauge position to update.
        /// </param>
        /// <param name="bendingBeam">
        ///   Bending beam position to update.
        /// </param>
        /// <param name="clampingBeam">
        ///   Clamping beam position to update.
        /// </param>
        /// <param name="radius">
        ///   Radius position to update.
        /// </param>
        /// <param name="pressure">
        ///   Pressure gauge value to update.
        /// </param>
        public void UpdateAxisPositions(float backgauge, float bendingBeam,
                                        float clampingBeam, float radius,
                                        int   pressure)
        {
            // Calls made before ShowToolsView are dropped without notice, because the view does
            // not exist yet.
            if (null != _view)
            {
                // The float positions and the int pressure reach the view unchanged.
                _view.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam,
                                          radius, pressure);
            }
        }

        #endregion // IToolsViewPresenter Members

        #region Manager event handlers

        /// <summary>
        ///   This method is called when the tools view has
        ///   been closed.
        /// </summary>
        void OnViewClosed()
        {
            // Closing is raised through Fire_ViewClosed, while the other handlers raise their
            // events inline; both paths skip the call when nobody is subscribed.
            Fire_ViewClosed();
        }

        /// <summary>
        ///   This method is called when the user wants to quit the
        ///   application.
        /// </summary>
        void OnStopApplication()
        {
            // A quit request with no subscriber is skipped here and does nothing.
            if (null != StopApplication)
            {
                StopApplication();
            }
        }

        /// <summary>
        ///   This method is called when the user wants to change the
        ///   machine type.
        /// </summary>
        void OnChangeMachineTypeRequested()
        {
            if (null != ChangeMachineTypeRequested)
            {
                ChangeMachineTypeRequested();
            }
        }

        /// <summary>
        ///   This method is called when the user changes connect information
        /// </summary>
        void OnConnectionInfoChanged()
        {
            if (null != ConnectionInfoChanged)
            {
                ConnectionInfoChanged();
            }
        }

        /// <summary>
        ///   This method is called when the user wants to check for
        ///   updates.
        /// </summary>
        void OnCheckForUpdatesRequested()
        {
            if (null != CheckForUpdatesRequested)
            {
                CheckForUpdatesRequested();
            }
        }

        /// <summary>
        ///   This method is called when the user has
        ///   enabled or disabled manual operation limits.
        /// </summary>
        /// <param name="areLimitsEnabled">
        ///   States wether limits are enabled or not.
        /// </param>
        void OnLimitsEnabledChanged(bool areLimitsEnabled)
        {
            if (null != LimitsEnabledChanged)
            {
                LimitsEnabledChanged(areLimitsEnabled);
            }
        }

        /// <summary>
        ///   This method is called when the user has changed the
        ///   jog speed by checking/unchecking the 'Jog Speed' check box.
        /// </summary>
        /// <param name="isInSlowSpeed">
        ///   True if the jogging speed is slow else false.
        /// </param>
        void OnJogSpeedChanged(bool isInSlowSpeed)
        {
            if (null != JogSpeedChanged)
            {
                JogSpeedChanged(isInSlowSpeed);
            }
        }

        /// <summary>
        ///   This method is called when the jog state has changed
        ///   by pressing the jog buttons.
        /// </summary>
        /// <param name="newState">
        ///   The new jog state.
        /// </param>
        void OnJogStateChanged(JogState newState)
        {
            if (null != JogStateChanged)
            {
                JogStateChanged(newState);
            }
        }

        /// <summary>
        /// Relays the manager's reference-mode switch to any ReferenceModeActiveChanged
        /// subscribers.
        /// </summary>
        void OnReferenceModeActiveChanged(bool isInReferenceMode)
        {
            if (null != ReferenceModeActiveChanged)
            {
                ReferenceModeActiveChanged(isInReferenceMode);
            }
        }

        /// <summary>
        /// Relays the manager's new reference state to any ReferenceStateChanged subscribers.
        /// </summary>
        void OnReferenceStateChanged(ReferenceState newState)
        {
            if (null != ReferenceStateChanged)
            {
                ReferenceStateChanged(newState);
            }
        }

        #endregion //Manager event handlers

        #region Private methods

        /// <summary>
        ///   Fires the ViewClosed event.
        /// </summary>
        void Fire_ViewClosed()
        {
            // The null check stops a NullReferenceException when the view closes before anyone has
            // subscribed.
            if (null != ViewClosed)
            {
                ViewClosed();
            }
        }

        #endregion // Private methods
    }
}
