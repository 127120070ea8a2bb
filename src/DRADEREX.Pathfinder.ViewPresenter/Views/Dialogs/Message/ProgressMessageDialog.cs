/*
 * A progress dialog that shows a message and progress bar which worker threads can update.
 * UpdateProgress and UpdateMessageText re-invoke themselves on the UI thread before touching the
 * panel. Event registration, load-time setup and text translation run in that order when the form
 * loads. Dispose also hops to the UI thread before tearing down the panel and components.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal partial class ProgressMessageDialog : MessageDialogBase
    {
        //Class members
        private bool isDisposed;

        public ProgressMessageDialog()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += ProgressMessageDialog_Load;
        }

        private void InitializeInstanceVariables()
        {
        }

        private void InitializeUI()
        {
        }

        protected override void RegisterUIEvents()
        {
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
            this.Text = " ";
        }

        ~ProgressMessageDialog()
        {
            // Passing false means the finalizer skips control cleanup and only reaches the base
            // Dispose.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            //Remove the visiblity so that we switch fast.
            Visible = false;

            //UnRegister Events
            UnregisterUIEvents();

            if (progressBarPanel != null)
            {
                progressBarPanel.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
        }

        public bool UpdateProgress(int currentStep, int maxSteps)
        {
            if (InvokeRequired)
            {
                ProgressDelegate theDelegate = UpdateProgress;
                // Invoke blocks until the UI thread has run this method, so its bool result
                // reaches the worker.
                return (bool) Invoke(theDelegate, currentStep, maxSteps);
            }

            //boolean returned is whether I cancel the operation
            progressBarPanel.MaximumProgress = maxSteps;
            progressBarPanel.CurrentProgress = currentStep;

            // Both the direct and the marshalled path end here, so callers always get false.
            return false;
        }

        public void StopDialog()
        {
            // When the dialog is shown modally, setting DialogResult closes it.
            DialogResult = DialogResult.OK;
        }

        private void ProgressMessageDialog_Load(object sender, EventArgs e)
        {
            //Register UIEvents
            RegisterUIEvents();

            //Any initialization that needs to be done
            InitializeOnLoad();

            //Translate any text on the UI controls
            TranslateUIText();
        }

        protected override void UpdateMessageText(string message)
        {
            if (progressBarPanel.InvokeRequired)
            {
                StringDelegate theDelegate = UpdateMessageText;
                // Same re-entry pattern as UpdateProgress; after the UI-thread call finishes, the
                // worker returns without touching the panel.
                Invoke(theDelegate, new object[] {message});
                return;
            }

            progressBarPanel.PrimaryText = message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && InvokeRequired)
            {
                // BeginInvoke queues disposal without blocking the caller; the UI thread then
                // re-enters with the same flag.
                DisposeDelegate theDelegate = Dispose;
                BeginInvoke(theDelegate, new object[] { disposing });
                return;
            }

            // The isDisposed flag keeps CleanupControls and components.Dispose from running twice
            // on repeated Dispose calls.
            if (!isDisposed && disposing)
            {
                CleanupControls();

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            isDisposed = true;

            base.Dispose(disposing);
        }
    }
}
