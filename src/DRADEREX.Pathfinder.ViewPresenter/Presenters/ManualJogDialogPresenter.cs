/*
 * Sits between a manual jog dialog and its owner. It holds capability flags that the caller sets,
 * copies them into a new view in ShowDialog, and passes the view's jog state, jog speed, limits
 * and closed events to its own subscribers with unchanged values. The owner sends axis positions
 * in through UpdateAxisPositions, and these are dropped while no view exists. When the view
 * closes, the presenter only raises DialogClosed. Unhooking and disposing the view happen only in
 * Dispose.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    // Ignore Spelling: Presenter

    internal class ManualJogDialogPresenter : IManualJogDialogPresenter
    {
        #region Private Data Members

        /// <summary>
        /// Backing delegates for the four public events; each is invoked only when it has at least
        /// one subscriber.
        /// </summary>
        private EmptyDelegate dialogClosed;
        private JogStateChangedDelegate jogStateChanged;
        private BoolDelegate jogSpeedChanged;
        private BoolDelegate limitsEnabledChanged;

        private IManualJogDialog view;
        private bool isDisposed = false;

        /// <summary>
        /// Capability flags, all false until the caller sets them; ShowDialog reads them once, so
        /// changing them later does not reach an open view.
        /// </summary>
        private bool isRadiusEnabled;
        private bool isShearEnabled;
        private bool isClampRotateEnabled;
        private bool hasTwoSpeedBeam;
        private bool areLimitsChangeable;
        private bool isPressureEnabled;

        #endregion

        #region Public Events

        public event EmptyDelegate DialogClosed
        {
            add { dialogClosed += value; }
            remove { dialogClosed -= value; }
        }

        public event JogStateChangedDelegate JogStateChanged
        {
            add { jogStateChanged += value; }
            remove { jogStateChanged -= value; }
        }

        public event BoolDelegate JogSpeedChanged
        {
            add { jogSpeedChanged += value; }
            remove { jogSpeedChanged -= value; }
        }

        public event BoolDelegate LimitsEnabledChanged
        {
            add { limitsEnabledChanged += value; }
            remove { limitsEnabledChanged -= value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Every flag starts false, so a caller that sets nothing shows a dialog with all these
        /// features off.
        /// </summary>
        public ManualJogDialogPresenter()
        {
            isRadiusEnabled = false;
            isShearEnabled = false;
            isClampRotateEnabled = false;
            hasTwoSpeedBeam = false;
            areLimitsChangeable = false;
            isPressureEnabled = false;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
        /// </summary>
        ~ManualJogDialogPresenter()
        {
            Dispose();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // A null view means ShowDialog never ran, so there is nothing to tear down.
            if (!isDisposed && view != null) DisposeView();
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Has no null check of its own; Dispose calls it only when view is set.
        /// </summary>
        private void DisposeView()
        {
            // All four view events are unhooked before disposal so the view cannot call back
            // afterwards.
            view.DialogClosed -= OnDialogClosed;
            view.JogStateChanged -= OnJogStateChanged;
            view.JogSpeedChanged -= OnJogSpeedChanged;
            view.LimitsEnabledChanged -= OnLimitsEnabledChanged;

            view.Dispose();
        }

        #endregion

        #region IManualJogDialogPresenter Members

        /// <summary>
        /// Plain storage; the values are used only when ShowDialog copies them to the view.
        /// </summary>
        public bool IsRadiusEnabled { get { return isRadiusEnabled; } set { isRadiusEnabled = value; } }
        public bool IsShearEnabled { get { return isShearEnabled; } set { isShearEnabled = value; } }
        public bool IsClampRotateEnabled { get { return isClampRotateEnabled; } set { isClampRotateEnabled = value; } }
        public bool HasTwoSpeedBeam { get { return hasTwoSpeedBeam; } set { hasTwoSpeedBeam = value; } }
        public bool AreLimitsChangeable { get { return areLimitsChangeable; } set { areLimitsChangeable = value; } }
        public bool IsPressureEnabled { get { return isPressureEnabled; } set { isPressureEnabled = value; } }

        /// <summary>
        /// Handlers are attached before the flags are copied, so any event the view raises while
        /// they are being set is already passed on.
        /// </summary>
        public void ShowDialog()
        {
            if (view != null) DisposeView();
            view = new ManualJogDialog();
            view.DialogClosed += OnDialogClosed;
            view.JogStateChanged += OnJogStateChanged;
            view.JogSpeedChanged += OnJogSpeedChanged;
            view.LimitsEnabledChanged += OnLimitsEnabledChanged;

            // Each flag is copied once, and the view keeps its own value from then on.
            view.IsClampRotateEnabled = isClampRotateEnabled;
            view.IsShearEnabled = isShearEnabled;
            view.IsRadiusEnabled = isRadiusEnabled;
            view.HasTwoSpeedBeam = hasTwoSpeedBeam;
            view.AreLimitsChangeable = areLimitsChangeable;
            view.IsPressureEnabled = isPressureEnabled;

            view.Show();
            view.Focus();
        }

        /// <summary>
        /// Before ShowDialog the positions are dropped silently; otherwise all five values go to
        /// the view as given.
        /// </summary>
        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
        {
            if (view != null)
                view.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Only raises DialogClosed; it leaves the view's handlers attached and does not dispose
        /// the view.
        /// </summary>
        private void OnDialogClosed()
        {
            Fire_DialogClosed();
        }

        /// <summary>
        /// The view's value goes to subscribers unchanged, and nothing is stored in the presenter.
        /// </summary>
        private void OnLimitsEnabledChanged(bool areLimitsEnabled)
        {
            if (limitsEnabledChanged != null)
                limitsEnabledChanged(areLimitsEnabled);
        }

        /// <summary>
        /// The slow-speed flag is passed through as received.
        /// </summary>
        private void OnJogSpeedChanged(bool isInSlowSpeed)
        {
            if (jogSpeedChanged != null)
                jogSpeedChanged(isInSlowSpeed);
        }

        /// <summary>
        /// The new JogState is passed through as received.
        /// </summary>
        private void OnJogStateChanged(JogState newState)
        {
            if (jogStateChanged != null)
                jogStateChanged(newState);
        }

        #endregion

        #region Private Methods

        private void Fire_DialogClosed()
        {
            // The delegate is null when nobody has subscribed.
            if (dialogClosed != null)
                dialogClosed();
        }

        #endregion
    }
}
