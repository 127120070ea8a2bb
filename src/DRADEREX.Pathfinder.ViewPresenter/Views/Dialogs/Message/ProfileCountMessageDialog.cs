/*
 * Dialog that asks for a starting profile count and whether to count up or down from it. The
 * integer edit control and the plus and minus buttons all write to the ProfileCount property,
 * whose setter pushes the value back into the edit control. Handlers are attached in the Load
 * handler and removed by CleanupControls, which Dispose runs only once. Count Up sets DialogResult
 * to Yes, Count Down to No and Cancel to Cancel; the caller then reads ProfileCount.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal partial class ProfileCountMessageDialog : MessageDialogBase
    {
        #region Instance Variables
        /// <summary>
        /// Keeps CleanupControls and components.Dispose from running a second time when Dispose is
        /// called both explicitly and from the finalizer.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Cleared by OnCounterLimitsExceeded; the next Count Up or Count Down click then only sets
        /// it back to true and leaves DialogResult unset, so that click produces no result.
        /// </summary>
        private bool isValidCount;

        private int profileCount;
        #endregion

        #region Constructors
        public ProfileCountMessageDialog()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += new EventHandler(ProfileCountMessageDialog_Load);
        }

        private void InitializeInstanceVariables()
        {
            isValidCount = true;
            // Starting at -1 means that the first assignment of any count of zero or more differs
            // from it, so it reaches SetProfileCount and is shown in the edit control.
            profileCount = -1;
        }

        private void InitializeUI()
        { }
        #endregion

        #region Public Properties
        public int ProfileCount
        {
            get
            {
                return profileCount;
            }
            set
            {
                // If InitData raises ValueUpdated with the same value, OnCounterUpdated assigns an
                // equal count and the chain stops here.
                if (value != profileCount)
                {
                    profileCount = value;
                    SetProfileCount(profileCount);
                }
            }
        }
        #endregion

        #region Destructors
        ~ProfileCountMessageDialog()
        {
            // Passes false, so components is left alone while cleanup still runs.
            Dispose(false);
        }

        #endregion

        #region Public Methods
        #endregion

        #region Internal Methods
        #endregion

        #region Protected Methods
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;

            // Runs after base cleanup, so no button or edit-control handler can fire on the hidden
            // dialog.
            UnregisterUIEvents();
        }
        /// <summary>
        /// Each removal must use the same handler method that RegisterUIEvents added.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            incrementButton.Click -= new EventHandler(OnIncrementCounter);
            decrementButton.Click -= new EventHandler(OnDecrementCounter);
            counterIntEdit.ValueUpdated -= new Int32Delegate(OnCounterUpdated);
            counterIntEdit.LimitsExceeded -= new StringStringStringDelegate(OnCounterLimitsExceeded);

            countUpButton.Click -= new EventHandler(countUpButton_Click);
            countDownButton.Click -= new EventHandler(countDownButton_Click);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
        }
        #endregion

        #region Private Methods
        #region Event Registration
        protected override void RegisterUIEvents()
        {
            incrementButton.Click += new EventHandler(OnIncrementCounter);
            decrementButton.Click += new EventHandler(OnDecrementCounter);
            counterIntEdit.ValueUpdated += new Int32Delegate(OnCounterUpdated);
            counterIntEdit.LimitsExceeded += new StringStringStringDelegate(OnCounterLimitsExceeded);

            countUpButton.Click += new EventHandler(countUpButton_Click);
            countDownButton.Click += new EventHandler(countDownButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
        }
        #endregion

        #region Control Initialization
        private void InitializeOnLoad()
        {
            counterIntEdit.Focus();
            counterIntEdit.Select();
        }
        #endregion

        #region Text Translation
        private void TranslateUIText()
        {
            Text = " ";                                                        // No title

            messageLabel.Text = MessageResource.ProfileCountUpCountDown;
            countUpButton.Text = string.Format(FormResource.CountUpSplit, Environment.NewLine);
            countDownButton.Text = string.Format(FormResource.CountDownSplit, Environment.NewLine);
            cancelButton.Text = FormResource.Cancel;
        }
        #endregion

        #region Setters & Getters

        #endregion

        #region Event Handlers
        private void ProfileCountMessageDialog_Load(object sender, EventArgs e)
        {
            // Handlers are attached before focus is set and the text is translated.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void OnDecrementCounter(object sender, EventArgs e)
        {
            // Stops at zero: 1 becomes 0, and 0 stays 0.
            if (ProfileCount > 0)
            {
                // Goes through the setter, so the edit control shows the new value.
                --ProfileCount;
            }
        }

        private void OnIncrementCounter(object sender, EventArgs e)
        {
            // Stops at 999: 998 becomes 999, and 999 stays 999.
            if (ProfileCount < 999)
            {
                ++ProfileCount;
            }
        }

        private void countUpButton_Click(object sender, EventArgs e)
        {
            // Focus leaves the edit control before the flag is tested; if that raises
            // LimitsExceeded, the flag is already false and this click only resets it.
            incrementButton.Focus();
            if (isValidCount)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                isValidCount = true;
            }
        }

        private void countDownButton_Click(object sender, EventArgs e)
        {
            incrementButton.Focus();
            if (isValidCount)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                isValidCount = true;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void OnCounterLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Format arguments are the rejected value, a line break, then the lower and upper
            // limits.
            string msg = string.Format(MessageResource.ValueOutOfRange, value, Environment.NewLine, lowerLimit, upperLimit);
            MessageDialogPresenter.ShowOKMessageDialog(msg);
            isValidCount = false;
        }

        private void OnCounterUpdated(int newProfileCount)
        {
            ProfileCount = newProfileCount;
        }
        
        protected override void UpdateMessageText(string message)
        {
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Also serves as its own Int32Delegate so a call from another thread can be marshalled.
        /// </summary>
        private void SetProfileCount(int count)
        {
            if (counterIntEdit.InvokeRequired)
            {
                Int32Delegate ctd = new Int32Delegate(SetProfileCount);
                // Invoke waits until the edit control has been updated on its UI thread.
                Invoke(ctd, new object[] { count });
            }
            else
            {
                counterIntEdit.InitData(count, NumericTextDisplayFormats.SimpleProfileCount, false);
            }
        }
        #endregion

        #region Inherited Abstract Event Handler Implementation
        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                // Posts the call to the UI thread and returns at once, so disposal finishes later.
                BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                if (!isDisposed)
                {
                    CleanupControls();

                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }
                }
                // Set, and base.Dispose called, even when cleanup was already done on an earlier
                // call.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }
        #endregion
        #endregion
    }
}
