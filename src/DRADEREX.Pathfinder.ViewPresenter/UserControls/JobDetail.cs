/*
 * Shows the active job identifier next to a job-note button in a centred table, and raises
 * JobNoteButtonClick when the button is clicked. Setting IsJobNoteButtonFlashing starts or stops a
 * 500 ms timer whose ticks swap the button between the note and note-flash images. The timer's
 * SynchronizingObject is the control, so ticks run on the UI thread. Setting JobIdentifier writes
 * the label, switching to the UI thread when needed. Button and timer handlers are attached on
 * Load and detached during cleanup, which also stops the timer and disposes both images and the
 * button.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    /// <summary>
    /// This class represents the UI label used to display the active job identifier
    /// together with a job note button.
    /// </summary>
    internal class JobDetail : DRADEREXUserControlBase
    {
        #region Events

        /// <summary>
        /// Backing delegate for JobNoteButtonClick, which is null while there are no subscribers.
        /// </summary>
        private EmptyDelegate jobNoteButtonClick;

        /// <summary>
        /// Occurs when the job note button is clicked.
        /// </summary>
        public event EmptyDelegate JobNoteButtonClick
        {
            // Adds a subscriber without a lock. The combined delegate is stored only if the field
            // still holds the delegate read at the top of the loop; otherwise the loop reads again
            // and retries, so concurrent adds are not lost.
            add
            {
                EmptyDelegate prevHandler;
                EmptyDelegate newHandler;
                do
                {
                    prevHandler = this.jobNoteButtonClick;
                    newHandler = (EmptyDelegate)Delegate.Combine(prevHandler,
                        value);
                } while (Interlocked.CompareExchange(ref this.jobNoteButtonClick,
                    newHandler, prevHandler) != prevHandler);
            }
            // Works like add but uses Delegate.Remove; removing a handler that was never added
            // leaves the list unchanged.
            remove
            {
                EmptyDelegate prevHandler;
                EmptyDelegate newHandler;
                do
                {
                    prevHandler = this.jobNoteButtonClick;
                    newHandler = (EmptyDelegate)Delegate.Remove(prevHandler,
                        value);
                } while (Interlocked.CompareExchange(ref this.jobNoteButtonClick,
                    newHandler, prevHandler) != prevHandler);
            }
        }

        #endregion

        #region Fields

        private bool isDisposed;

        /// <summary>
        /// Starts as String.Empty, matching the empty label text set in InitializeUI, so assigning
        /// an empty identifier does not touch the label.
        /// </summary>
        private string jobIdentifier;
        private Image note;
        private Image noteFlash;

        private System.Timers.Timer flashingTimer;
        /// <summary>
        /// Records which image the last tick showed; true means noteFlash.
        /// </summary>
        private bool isFlashed;
        private bool isJobNoteButtonFlashing;

        #endregion

        #region Construction and Finalization

        /// <summary>
        /// Creates a new instance of the <see cref="JobDetail"/> class.
        /// </summary>
        public JobDetail()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            this.Load += new EventHandler(JobDetail_Load);
        }

        private void InitializeInstanceVariables()
        {
            this.jobIdentifier = String.Empty;

            this.isJobNoteButtonFlashing = false;
            // The interval is 500 ms, and each tick swaps the image, so one full flash cycle takes
            // one second.
            this.flashingTimer = new System.Timers.Timer(500.0);
            // With the control as SynchronizingObject, the Elapsed handler runs on the control's
            // UI thread and can set the button image directly.
            this.flashingTimer.SynchronizingObject = this;
            this.isFlashed = false;
        }

        private void InitializeUI()
        {
            // Double buffering, with all painting done in WM_PAINT under user painting, reduces
            // flicker, and ResizeRedraw repaints the whole control on each resize.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            this.activeJobLabel.Text = String.Empty;
            this.note = ImageFactory.GetImage(ImageFactory.ImageCategory.General, ImageFactory.GeneralButtonImageType.Note);
            this.noteFlash = ImageFactory.GetImage(ImageFactory.ImageCategory.General, ImageFactory.GeneralButtonImageType.NoteFlash);
            this.noteButton.Image = note;
        }

        protected override void RegisterUIEvents()
        {
            this.noteButton.Click += new EventHandler(OnJobNoteButtonClick);
            // Handlers are attached only when Load fires; before that, a running timer ticks
            // without changing the image.
            this.flashingTimer.Elapsed += new ElapsedEventHandler(OnFlashingTimerElapsed);
        }

        private void InitializeOnLoad() 
        {
        }

        private void TranslateUIText()
        {
            // Replaces the designer caption with a prompt built from the FormResource strings.
            this.activeJobTextLabel.Text = String.Format(
                FormResource.GenericOneValuePrompt, FormResource.Job);
        }

        ~JobDetail()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;

            this.SuspendLayout();

            UnregisterUIEvents();

            if (this.flashingTimer != null)
            {
                this.flashingTimer.Stop();
                this.flashingTimer.Dispose();
            }
            // The button image is cleared before the two images are disposed, so the button holds
            // no reference to a disposed image.
            this.noteButton.Image = null;
            if (note != null)
            {
                // This is to invoke the IDisposable interface.
                this.note.Dispose();
            }
            if (this.noteFlash != null)
            {
                this.noteFlash.Dispose();
            }
            this.noteButton.Dispose();
        }

        protected override void UnregisterUIEvents()
        {
            // A new delegate for the same method on this instance compares equal, so -= detaches
            // the handler added in RegisterUIEvents.
            this.noteButton.Click -= new EventHandler(OnJobNoteButtonClick);
            this.flashingTimer.Elapsed -= new ElapsedEventHandler(OnFlashingTimerElapsed);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the job identification number.
        /// </summary>
        public string JobIdentifier
        {
            get { return this.jobIdentifier; }
            set
            {
                // Only a changed value reaches the label; assigning the current identifier again
                // does nothing.
                if (value != this.jobIdentifier)
                {
                    this.jobIdentifier = value;
                    this.UpdateJobIdentifier(this.jobIdentifier);
                }
            }
        }

        /// <summary>
        /// Gets or sets if the job note button is flashing to indicate to the user that
        /// note exists.
        /// </summary>
        public bool IsJobNoteButtonFlashing
        {
            get { return this.isJobNoteButtonFlashing; }
            set
            {
                // Only a change reaches SetFlashingJobNoteButton, so setting true again does not
                // reset the flash phase.
                if (value != this.isJobNoteButtonFlashing)
                {
                    this.isJobNoteButtonFlashing = value;
                    SetFlashingJobNoteButton(this.isJobNoteButtonFlashing);
                }
            }
        }

        #endregion

        #region Methods

        private void JobDetail_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void OnJobNoteButtonClick(object sender, EventArgs e)
        {
            // Raises the event with no arguments, and a click with no subscribers is ignored.
            if (this.jobNoteButtonClick != null)
            {
                this.jobNoteButtonClick();
            }
        }

        private void OnFlashingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Each tick flips the flag and shows the matching image, so ticks alternate noteFlash,
            // note, noteFlash and so on.
            this.isFlashed = !this.isFlashed;
            if (this.isFlashed)
            {
                noteButton.Image = this.noteFlash;
            }
            else
            {
                noteButton.Image = this.note;
            }
        }

        private void UpdateJobIdentifier(string jobIdentifier)
        {
            // Off the UI thread, Invoke runs this method again there with the same text.
            if (this.activeJobLabel.InvokeRequired)
            {
                StringDelegate del = new StringDelegate(UpdateJobIdentifier);
                this.Invoke(del, new object[] { jobIdentifier });
            }
            else
            {
                this.activeJobLabel.Text = jobIdentifier;
            }
        }

        private void SetFlashingJobNoteButton(bool isFlashing)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate method = new BoolDelegate(SetFlashingJobNoteButton);
                Invoke(method, new object[] {isFlashing});
            }
            else
            {
                // Every call first stops the timer and resets to the plain image with an unflashed
                // phase. Turning flashing off therefore always leaves the plain note image, and
                // turning it on always makes the first tick show the flash image.
                this.flashingTimer.Stop();
                this.isFlashed = false;
                this.noteButton.Image = this.note;

                if (isFlashing)
                {
                    this.flashingTimer.Start();
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // CleanupControls and component disposal happen only once and only on explicit
            // disposal, while base.Dispose runs on every call.
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    CleanupControls();
                }
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Label activeJobTextLabel;
        private Label activeJobLabel;
        private TableLayoutPanel mainTableLayoutPanel;
        private DRADEREXImageButton32 noteButton;

        /// <summary>
        /// Lays out three rows whose 50 percent outer rows, together with the percent outer
        /// columns, centre a 32-pixel row holding the 32-by-32 note button, the caption and the
        /// auto-sized job label.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.activeJobTextLabel = new Label();
            this.activeJobLabel = new Label();
            this.noteButton = new DRADEREXImageButton32();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mainTableLayoutPanel
            //
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.activeJobTextLabel, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.activeJobLabel, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.noteButton, 1, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Margin = new Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Size = new Size(300, 40);
            this.mainTableLayoutPanel.TabIndex = 15;
            //
            // activeJobTextLabel
            //
            this.activeJobTextLabel.AutoSize = true;
            this.activeJobTextLabel.Dock = DockStyle.Fill;
            this.activeJobTextLabel.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.activeJobTextLabel.Location = new Point(114, 4);
            this.activeJobTextLabel.Margin = new Padding(5, 0, 5, 0);
            this.activeJobTextLabel.Name = "activeJobTextLabel";
            this.activeJobTextLabel.Size = new Size(44, 32);
            this.activeJobTextLabel.TabIndex = 27;
            this.activeJobTextLabel.Text = "Job:";
            this.activeJobTextLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // activeJobLabel
            //
            this.activeJobLabel.AutoSize = true;
            this.activeJobLabel.Dock = DockStyle.Fill;
            this.activeJobLabel.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.activeJobLabel.Location = new Point(168, 4);
            this.activeJobLabel.Margin = new Padding(5, 0, 5, 0);
            this.activeJobLabel.Name = "activeJobLabel";
            this.activeJobLabel.Size = new Size(49, 32);
            this.activeJobLabel.TabIndex = 28;
            this.activeJobLabel.Text = "???";
            this.activeJobLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // noteButton
            //
            this.noteButton.BackColor = SystemColors.Control;
            this.noteButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.noteButton.Dock = DockStyle.Fill;
            this.noteButton.FlatAppearance.BorderSize = 0;
            this.noteButton.FlatStyle = FlatStyle.Flat;
            this.noteButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.noteButton.ForeColor = SystemColors.ControlText;
            this.noteButton.Location = new Point(77, 4);
            this.noteButton.Margin = new Padding(0);
            this.noteButton.MaximumSize = new Size(32, 32);
            this.noteButton.MinimumSize = new Size(32, 32);
            this.noteButton.Name = "noteButton";
            this.noteButton.Size = new Size(32, 32);
            this.noteButton.TabIndex = 29;
            this.noteButton.UseVisualStyleBackColor = false;
            //
            // JobDetail
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.ForeColor = SystemColors.ControlText;
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(300, 40);
            this.Name = "JobDetail";
            this.Size = new Size(300, 40);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
