/*
 * Polls the expanded I/O board and shows its values on the expanded I/O page. The constructor
 * subscribes to the proxy's ExpandedIODataFound event and starts a timer whose ticks only request
 * data. Each reply is passed to the page's callbacks through BeginInvoke. Dispose unsubscribes and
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
    /// <summary>
    /// Each of the ten callback fields starts null, and a value whose callback is unset is dropped
    /// rather than queued, so the page only sees replies that arrive after it registers.
    /// </summary>
    internal class ExpandedIOManager
    {
        #region Variables

        /// <summary>
        /// Timer period in milliseconds, the same rate as the SERCOS diagnostics.
        /// </summary>
        private const long DATA_REFRESH_RATE = 250;

        /// <summary>
        /// A thread-pool timer, so each tick runs off the UI thread; that is one reason every page
        /// update goes through Send and BeginInvoke.
        /// </summary>
        private System.Threading.Timer refreshTimer;
        private ContainerControl view;
        private bool isDisposed;

        private Uint32Delegate updateADCInput1;
        private Uint32Delegate updateADCInput2;
        private Uint32Delegate updateADCInput3;
        private Uint32Delegate updateADCInput4;
        private Uint32Delegate updateBadPackets;
        private Uint32Delegate updateGoodPackets;
        private Uint32Delegate updateTotalPackets;
        private Uint32Delegate updateEncoderCount;
        private Uint32Delegate updateHomePosition;
        private StringDelegate updateSwitchInput;

        #endregion

        #region LifeCycle methods

        public ExpandedIOManager(ExpandedIOStatus view)
        {
            this.view = view;
            // Subscribing before the timer starts means the reply to the first request, sent at
            // once, cannot arrive before the handler is attached.
            MachineManager.Instance.CommunicationProxy.ExpandedIODataFound += new ExpandedIODelegate(OnExpandedIODataFound);
            // A due time of 0 sends the first request at once, then one every 250 ms; ticks do not
            // wait for the previous reply.
            refreshTimer = new System.Threading.Timer(new TimerCallback(OnRefreshTimerTick), null, 0, ExpandedIOManager.DATA_REFRESH_RATE);
        }

        /// <summary>
        /// Runs the same cleanup if Dispose was never called.
        /// </summary>
        ~ExpandedIOManager()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                // Removing a new delegate instance still works, because delegates compare equal by
                // target and method; without this the proxy would keep calling this object.
                MachineManager.Instance.CommunicationProxy.ExpandedIODataFound -= new ExpandedIODelegate(OnExpandedIODataFound);
                if (refreshTimer != null)
                {
                    refreshTimer.Dispose();
                }
            }
            // Set outside the check, so a second Dispose call does nothing, and SuppressFinalize
            // stops the finalizer from running Dispose again.
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Callback registration

        /// <summary>
        /// Callbacks can be swapped at any time; a reply that is being handled uses whichever
        /// fields it reads.
        /// </summary>
        public void SetADCDataCallbackDelegates(Uint32Delegate input1, Uint32Delegate input2, Uint32Delegate input3, Uint32Delegate input4)
        {
            updateADCInput1 = input1;
            updateADCInput2 = input2;
            updateADCInput3 = input3;
            updateADCInput4 = input4;
        }

        public void SetCommDataCallbackDelegates(Uint32Delegate badPackets, Uint32Delegate goodPackets, Uint32Delegate totalPackets)
        {
            updateBadPackets = badPackets;
            updateGoodPackets = goodPackets;
            updateTotalPackets = totalPackets;
        }

        public void SetEncoderDataCallbackDelegates(Uint32Delegate encoderCount, Uint32Delegate homePosition, StringDelegate switchInput)
        {
            updateEncoderCount = encoderCount;
            updateHomePosition = homePosition;
            updateSwitchInput = switchInput;
        }

        /// <summary>
        /// Polling and replies go on after this; values just stop reaching the page until callbacks
        /// are set again.
        /// </summary>
        public void ClearAllCallbackDelegates()
        {
            SetADCDataCallbackDelegates(null, null, null, null);
            SetCommDataCallbackDelegates(null, null, null);
            SetEncoderDataCallbackDelegates(null, null, null);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Only sends the request; the values come back through OnExpandedIODataFound.
        /// </summary>
        private void OnRefreshTimerTick(object dummy)
        {
            MachineManager.Instance.CommunicationProxy.GetExpandedIOData();
        }

        /// <summary>
        /// The proxy passes values in a different order than Send forwards them; each one is
        /// matched to its callback by name, not by position.
        /// </summary>
        private void OnExpandedIODataFound(uint totalPackets, uint goodPackets, uint badPackets, uint input1Value, uint input2Value,
                                           uint input3Value, uint input4Value, uint encoderCounts, uint encoderHome, int homeSwitchState)
        {
            Send(updateTotalPackets, totalPackets);
            Send(updateGoodPackets, goodPackets);
            Send(updateBadPackets, badPackets);
            Send(updateADCInput1, input1Value);
            Send(updateADCInput2, input2Value);
            Send(updateADCInput3, input3Value);
            Send(updateADCInput4, input4Value);
            Send(updateEncoderCount, encoderCounts);
            Send(updateHomePosition, encoderHome);
            // The switch state is an int, so it is turned into text for StringDelegate, e.g. 1
            // becomes "1".
            Send(updateSwitchInput, homeSwitchState.ToString());
        }

        /// <summary>
        /// Taking Delegate and object lets one helper serve both Uint32Delegate and StringDelegate;
        /// BeginInvoke runs the callback on the view's UI thread and returns without waiting.
        /// </summary>
        private void Send(Delegate callback, object value)
        {
            // BeginInvoke throws when the control has no window handle, so values that arrive
            // before the page is shown or after its handle is gone are dropped.
            if (callback != null && view != null && view.IsHandleCreated)
            {
                view.BeginInvoke(callback, new object[] { value });
            }
        }

        #endregion
    }
}
