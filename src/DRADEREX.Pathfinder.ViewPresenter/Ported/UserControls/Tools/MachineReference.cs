/*
 * Shows one JogAndReference panel filling the page and set to reference the backgauge, bending
 * beam and clamping beam. It republishes each of the panel's five events under the same name, so
 * the owner subscribes to this page and not to the inner panel. Events are hooked in the
 * constructor rather than at Load. CleanupControls unhooks them and then disposes the panel.
 * AreControlsEditable enables or disables the whole panel at once.
 */
using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools
{
    /// <summary>
    /// Tools page that references the machine axes: the jog and reference panel with every axis
    /// to be referenced, its events passed on to the tools manager.
    /// </summary>
    internal class MachineReference : DRADEREXUserControlBase
    {
        #region Events

        /// <summary>
        /// Raised with the same value the inner panel reports; nothing is added or filtered on the
        /// way.
        /// </summary>
        public event BoolDelegate LimitsEnabledChanged;
        public event BoolDelegate JogSpeedChanged;
        public event JogStateChangedDelegate JogStateChanged;
        public event BoolDelegate ReferenceModeActiveChanged;
        public event ReferenceStateChangedDelegate ReferenceStateChanged;

        #endregion

        #region Private Data

        private bool isDisposed;
        private bool areControlsEditable;
        private JogAndReference jogAndReference;

        #endregion

        #region Constructor

        public MachineReference()
        {
            jogAndReference = new JogAndReference();
            jogAndReference.Dock = DockStyle.Fill;
            jogAndReference.ShouldReferenceBackgauge = true;
            jogAndReference.ShouldReferenceBendingBeam = true;
            jogAndReference.ShouldReferenceClampingBeam = true;
            // The panel is the page's only child and fills it.
            Controls.Add(jogAndReference);
            Name = "MachineReference";
            Dock = DockStyle.Fill;

            // Hooked at construction, so relaying works before the page is ever shown;
            // CleanupControls undoes it.
            RegisterUIEvents();
        }

        protected override void RegisterUIEvents()
        {
            jogAndReference.LimitsEnabledChanged += OnLimitsEnabledChanged;
            jogAndReference.JogSpeedChanged += OnJogSpeedChanged;
            jogAndReference.JogStateChanged += OnJogStateChanged;
            jogAndReference.ReferenceModeActiveChanged += OnReferenceModeActiveChanged;
            jogAndReference.ReferenceStateChanged += OnReferenceStateChanged;
        }

        protected override void UnregisterUIEvents()
        {
            jogAndReference.LimitsEnabledChanged -= OnLimitsEnabledChanged;
            jogAndReference.JogSpeedChanged -= OnJogSpeedChanged;
            jogAndReference.JogStateChanged -= OnJogStateChanged;
            jogAndReference.ReferenceModeActiveChanged -= OnReferenceModeActiveChanged;
            jogAndReference.ReferenceStateChanged -= OnReferenceStateChanged;
        }

        #endregion

        #region Properties

        public bool AreControlsEditable
        {
            get { return areControlsEditable; }
            set
            {
                areControlsEditable = value;
                // Disabling the container disables every control inside it, so one flag locks all
                // jog and reference input.
                jogAndReference.Enabled = areControlsEditable;
            }
        }

        #endregion

        #region Event Relays

        private void OnLimitsEnabledChanged(bool value)
        {
            // Each relay raises its event only when a subscriber exists; with none, the inner
            // panel's event is dropped.
            if (LimitsEnabledChanged != null) LimitsEnabledChanged(value);
        }

        private void OnJogSpeedChanged(bool value)
        {
            if (JogSpeedChanged != null) JogSpeedChanged(value);
        }

        private void OnJogStateChanged(JogState state)
        {
            if (JogStateChanged != null) JogStateChanged(state);
        }

        private void OnReferenceModeActiveChanged(bool value)
        {
            if (ReferenceModeActiveChanged != null) ReferenceModeActiveChanged(value);
        }

        private void OnReferenceStateChanged(ReferenceState state)
        {
            if (ReferenceStateChanged != null) ReferenceStateChanged(state);
        }

        #endregion

        #region Dispose

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            // The inner panel is disposed after its events are unhooked.
            jogAndReference.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // A Dispose from another thread is queued to the UI thread and returns; the queued
            // call repeats this method there.
            if (InvokeRequired)
            {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }
            // CleanupControls runs only once, so the inner panel is never unhooked or disposed
            // twice by this page.
            if (!isDisposed)
            {
                CleanupControls();
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
