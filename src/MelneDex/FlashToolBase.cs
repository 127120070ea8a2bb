/*
 * Abstract base for flash tools: subclasses implement erase and update, and report progress
 * through five events raised by protected helpers. Each helper does nothing when no handler is
 * subscribed. The error helpers wrap the code, and any extra text, in a CommErrorEventArgs whose
 * sender is this tool.
 */
namespace MelneDex
{
    public abstract class FlashToolBase
    {
        public event FlashStatusDelegate StatusUpdateEvent;
        public event DRADEREX.Pathfinder.Utilities.Delegates.Int32Delegate PercentCompleteEvent;
        public event CommErrorDelegate FlashErrorEvent;
        public event DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate EraseCompleteEvent;
        public event DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate FlashCompleteEvent;

        protected void SendEraseCompleteEvent(bool success)
        {
            if (EraseCompleteEvent != null)
                EraseCompleteEvent(success);
        }

        protected void SendStatusUpdateEvent(FlashStatusMessages status)
        {
            if (StatusUpdateEvent != null)
                StatusUpdateEvent(status);
        }

        protected void SendFlashErrorEvent(CommHelperTypes.CommLayerError error)
        {
            if (this.FlashErrorEvent != null)
                this.FlashErrorEvent(this, new CommErrorEventArgs(error));
        }

        protected void SendFlashErrorEvent(CommHelperTypes.CommLayerError error, string additionalInfo)
        {
            if (this.FlashErrorEvent != null)
                this.FlashErrorEvent(this, new CommErrorEventArgs(error, additionalInfo));
        }

        /// <summary>
        /// The percent is forwarded as given; no clamping to 0–100 happens here.
        /// </summary>
        protected void SendPercentCompleteEvent(int percent)
        {
            if (PercentCompleteEvent != null)
                PercentCompleteEvent(percent);
        }

        protected void SendFlashCompleteEvent(bool success)
        {
            if (FlashCompleteEvent != null)
                FlashCompleteEvent(success);
        }

        /// <summary>
        /// Return true on success; an update implementation may run the erase itself before
        /// writing.
        /// </summary>
        public abstract bool EraseControllerFlashMemory();
        public abstract bool UpdateControllerFlashMemory();    

    }
}
