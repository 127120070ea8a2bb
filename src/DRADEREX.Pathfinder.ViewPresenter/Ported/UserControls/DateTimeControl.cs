/*
 * A label shows the current local time, refreshed each second by a WinForms timer and whenever a
 * date or time display setting changes. Set builds a SYSTEMTIME from the date part of one picker
 * and the time part of the other and passes it to SetLocalTime. The timer and button are wired on
 * Load and unwired in CleanupControls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Win32;
using DRADEREX.Pathfinder.Utilities.WriteFiltering;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    /// <summary>
    /// Clock and calendar row of the settings page: shows the controller's date and time in the
    /// chosen display formats and sets the clock to the date and time the operator picks.
    /// </summary>
    internal class DateTimeControl : DRADEREXUserControlBase
    {
        #region Private Data

        private bool isDisposed;

        private TableLayoutPanel mainTableLayoutPanel;
        private Label currentDateTimeLabel;
        private DateTimePicker datePicker;
        private DateTimePicker timePicker;
        private DRADEREXTextButton setButton;
        private Timer clockTimer;

        #endregion

        #region Constructor

        public DateTimeControl()
        {
            InitializeComponent();
            // Both pickers start at now; later only the date of datePicker and the time of
            // timePicker are read.
            datePicker.Value = timePicker.Value = DateTime.Now;
            // Fills the label at once so it is not blank until the first one-second tick.
            UpdateCurrentDateTime();
            Load += new EventHandler(DateTimeControl_Load);
        }

        protected override void RegisterUIEvents()
        {
            setButton.Click += new EventHandler(setButton_Click);
            clockTimer.Tick += new EventHandler(clockTimer_Tick);
            clockTimer.Start();
        }

        protected override void UnregisterUIEvents()
        {
            clockTimer.Stop();
            setButton.Click -= new EventHandler(setButton_Click);
            clockTimer.Tick -= new EventHandler(clockTimer_Tick);
        }

        #endregion

        #region Parameter Change Handlers

        /// <summary>
        /// All three change handlers ignore their arguments and only redraw the label at once, so
        /// it does not wait for the next tick.
        /// </summary>
        public void DateDisplayFormatChanged(object sender, int id, string currentValue, string state, bool sendToController)
        {
            UpdateCurrentDateTime();
        }

        public void DateSeparatorChanged(object sender, int id, string currentValue, string state, bool sendToController)
        {
            UpdateCurrentDateTime();
        }

        public void TimeFormatChanged(object sender, int id, string currentValue, string state, bool sendToController)
        {
            UpdateCurrentDateTime();
        }

        #endregion

        #region Event Handlers

        private void DateTimeControl_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            // Replaces the designer's "Set" text with the localized resource.
            setButton.Text = FormResource.Update;
        }

        private void clockTimer_Tick(object sender, EventArgs e)
        {
            UpdateCurrentDateTime();
        }

        /// <summary>
        /// Sets the clock; refused while the write filter is on.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            // While the write filter is on, the operator gets a message and the clock is left
            // unchanged.
            if (WriteFilterManager.Instance.IsWriteFilterEnabled)
            {
                MessageDialogPresenter.ShowOKMessageDialog(MessageResource.WriteFilterEnabledChangeDateTime);
                return;
            }

            DateTime date = datePicker.Value;
            DateTime time = timePicker.Value;
            // Fields left unset, such as milliseconds, stay 0 from the default struct; each value
            // fits in a short, as years run no higher than 9999.
            SYSTEMTIME localTime = new SYSTEMTIME();
            localTime.wYear = (short)date.Year;
            localTime.wMonth = (short)date.Month;
            localTime.wDay = (short)date.Day;
            localTime.wDayOfWeek = (short)date.DayOfWeek;
            localTime.wHour = (short)time.Hour;
            localTime.wMinute = (short)time.Minute;
            localTime.wSecond = (short)time.Second;

            // The result of SetLocalTime is not checked; the redraw below shows whatever the clock
            // reads afterwards.
            NativeMethods.SetLocalTime(ref localTime);
            UpdateCurrentDateTime();
        }

        #endregion

        #region Helper Methods

        private void UpdateCurrentDateTime()
        {
            // The parameter-change handlers may run off the UI thread, so the call is posted back
            // to the UI thread; timer ticks already arrive on it.
            if (InvokeRequired)
            {
                BeginInvoke(new EmptyDelegate(UpdateCurrentDateTime));
                return;
            }
            DateTime now = DateTime.Now;
            // Date and time are joined with two spaces.
            currentDateTimeLabel.Text = FormatFunctions.GetFormattedDate(now) + "  " + FormatFunctions.GetFormattedTime(now);
        }

        #endregion

        #region Dispose

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            // The timer is disposed only after it has been stopped and its Tick handler removed.
            clockTimer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                // A call from another thread is posted to the UI thread and returns at once,
                // because controls must be disposed on their own thread.
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }
            if (!isDisposed)
            {
                CleanupControls();
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Four fixed columns come to 660 px of the control's 670 px width; the timer interval of
        /// 1000 ms gives the one-second label refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.currentDateTimeLabel = new Label();
            this.datePicker = new DateTimePicker();
            this.timePicker = new DateTimePicker();
            this.setButton = new DRADEREXTextButton();
            this.clockTimer = new Timer();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.mainTableLayoutPanel.Controls.Add(this.currentDateTimeLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.datePicker, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.timePicker, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.setButton, 3, 0);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // currentDateTimeLabel
            // 
            this.currentDateTimeLabel.Dock = DockStyle.Fill;
            this.currentDateTimeLabel.Name = "currentDateTimeLabel";
            this.currentDateTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // datePicker, timePicker
            // 
            this.datePicker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datePicker.Format = DateTimePickerFormat.Short;
            this.datePicker.Name = "datePicker";
            this.timePicker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.timePicker.Format = DateTimePickerFormat.Time;
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            // 
            // setButton
            // 
            this.setButton.Dock = DockStyle.Fill;
            this.setButton.Name = "setButton";
            this.setButton.Text = "Set";
            // 
            // clockTimer
            // 
            this.clockTimer.Interval = 1000;
            // 
            // DateTimeControl
            // 
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "DateTimeControl";
            this.Size = new Size(670, 58);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
