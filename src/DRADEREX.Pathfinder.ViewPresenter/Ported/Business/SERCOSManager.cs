/*
 * Polls the motion-drive network and shows changed values on the diagnostics control. The
 * constructor subscribes OnSERCOSDataFound to the proxy's SERCOSDataFound event and starts a timer
 * whose ticks only request data. Replies arrive through that event and are compared with the
 * cached properties. Changed values go to the view through BeginInvoke. Dispose unsubscribes and
 * stops the timer.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal class SERCOSManager
    {        
        #region Variables

        /// <summary>
        /// Timer period in milliseconds; 250 gives four requests per second.
        /// </summary>
        private const long DATA_REFRESH_RATE = 250;
        private System.Threading.Timer refreshTimer;

        private ContainerControl view;
        private StringDelegate updateCurrentPhaseDelegate;
        private StringDelegate updateClass1DiagDelegate;
        private StringDelegate updateDriveStatusDelegate;

        /// <summary>
        /// True until the first data event is handled, so that event shows all three values even
        /// when they equal the initial 0 and empty strings.
        /// </summary>
        private bool bFirstTime;
        private bool isDisposed;
               
        private int currentPhase;
        private string diagnosticsCode;
        private string driveStatus;

        #endregion

        #region LifeCycle methods

        public SERCOSManager(SERCOSDiagnostics view, StringDelegate UpdateCurrentPhaseDelegate, StringDelegate UpdateClass1DiagDelegate, StringDelegate UpdateDriveStatusDelegate)
        {
            this.view = view;
            this.updateCurrentPhaseDelegate = UpdateCurrentPhaseDelegate;
            this.updateClass1DiagDelegate = UpdateClass1DiagDelegate;
            this.updateDriveStatusDelegate = UpdateDriveStatusDelegate;

            this.currentPhase = 0;
            this.diagnosticsCode = String.Empty;
            this.driveStatus = String.Empty;
            this.refreshTimer = null;
            this.bFirstTime = true;

            MachineManager.Instance.CommunicationProxy.SERCOSDataFound += new SERCOSDataDelegate(OnSERCOSDataFound);
          
            // Due time 0 sends the first request at once on a thread-pool thread; the handler is
            // subscribed before this, so the first reply has a handler.
            refreshTimer = new System.Threading.Timer(new TimerCallback(OnRefreshTimerTick), null, 0, SERCOSManager.DATA_REFRESH_RATE);
        }

        ~SERCOSManager()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                // A new delegate instance still removes the one added earlier, because delegate
                // equality compares target and method.
                MachineManager.Instance.CommunicationProxy.SERCOSDataFound -= new SERCOSDataDelegate(OnSERCOSDataFound);

                if (refreshTimer != null)
                {
                    refreshTimer.Dispose();
                }
            }

            // Set outside the check, so later calls, including from the finalizer, skip the
            // cleanup.
            isDisposed = true;

            GC.SuppressFinalize(this);
        }

        #endregion

        #region Properties

        public int CurrentPhase
        {
            get { return currentPhase; }
            set { currentPhase = value; }
        }

        public string DiagnosticsCode
        {
            get { return diagnosticsCode; }
            set { diagnosticsCode = value; }
        }

        public string DriveStatus
        {
            get { return driveStatus; }
            set { driveStatus = value; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Only sends the request; the values come back through OnSERCOSDataFound.
        /// </summary>
        private void OnRefreshTimerTick(object dummy)
        {
            MachineManager.Instance.CommunicationProxy.GetSERCOSData();
        }

        /// <summary>
        /// Runs on whatever thread raises the event, so the view is updated only through
        /// BeginInvoke, which queues the call onto the control's UI thread without waiting.
        /// </summary>
        private void OnSERCOSDataFound(int currentPhase, string diagnosticsCode, string driveStatus)
        {

            //Get the current phase
            if (bFirstTime || (this.CurrentPhase != currentPhase))
            {
                this.CurrentPhase = currentPhase;

                if (view != null && updateCurrentPhaseDelegate != null)
                {
                    // For example, phase 4 is sent as "4"; a later 4 sends nothing.
                    view.BeginInvoke(updateCurrentPhaseDelegate, new object[] { this.CurrentPhase.ToString() });
                }
            }

            //Get and display the Diagnostics Code
            if (bFirstTime || (this.DiagnosticsCode != diagnosticsCode))
            {
                this.DiagnosticsCode = diagnosticsCode;

                if (view != null && updateClass1DiagDelegate != null)
                {
                    view.BeginInvoke(updateClass1DiagDelegate, new object[] { this.DiagnosticsCode.ToString() });
                }
            }

            //Get and display the Drive Status
            if (bFirstTime || (this.DriveStatus != driveStatus))
            {
                this.DriveStatus = driveStatus;

                if (view != null && updateDriveStatusDelegate != null)
                {
                    view.BeginInvoke(updateDriveStatusDelegate, new object[] { this.DriveStatus });
                }
            }

            // Cleared only after all three checks, so each value is shown once at start.
            bFirstTime = false;
        }

        #endregion
    }
}
