/*
 * Shows a profile's name and blank width in a two-row table next to a 48x48 edit button, and
 * passes button clicks on to listeners as EditButtonClick. Callers assign Name and BlankWidth.
 * Each setter stores the value only when it differs and then writes it to its value label, moving
 * the write to the UI thread if needed. The click handler is hooked up and the prompt labels are
 * translated on Load, not in the constructor. Disposal unhooks the click handler and disposes the
 * button's image and the button.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.CoreUserControls.Images;
    using DRADEREX.Pathfinder.Data;
    using DRADEREX.Pathfinder.Utilities;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;

    using Formatting = DRADEREX.Pathfinder.Utilities.Formatting;

    /// <summary>
    /// The user control for viewing and editing profile details.
    /// </summary>
    internal class ProfileDetail : DRADEREXUserControlBase
    {
        #region Private Member Variables

        /// <summary>
        /// Checked by Dispose so that CleanupControls and components.Dispose run on the first call
        /// only.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Holds the full name as assigned; the label may show a shortened copy, and the getter
        /// returns this untruncated value.
        /// </summary>
        private string name;
        /// <summary>
        /// Stored and shown exactly as given, with no formatting or parsing.
        /// </summary>
        private string blankWidth;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        ///   Default constructor for this class.
        /// </summary>
        public ProfileDetail()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Work that needs the control to be live is deferred to the Load handler.
            Load += ProfileDetail_Load;
        }

        /// <summary>
        ///   Initialize the instance variables of this class.
        /// </summary>
        private void InitializeInstanceVariables()
        {
        }

        /// <summary>
        ///   Initialize the UI for this class.
        /// </summary>
        private void InitializeUI()
        {
            // Double buffering, together with the two SetStyle calls below, has the control paint
            // only in WM_PAINT into an off-screen buffer. ResizeRedraw repaints the whole control
            // on every resize.
            DoubleBuffered = true;
            ResizeRedraw = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // The designer leaves the button without an image, so it is set here from the shared
            // image factory.
            this.editButton.Image = ImageFactory.GetImage(
                ImageFactory.ImageCategory.GeneralButtonImages, 
                ImageFactory.GeneralButtonImageType.EditImageButton);
        }

        /// <summary>
        /// Register the events raised by the UI elements.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.editButton.Click += OnEditButtonClick;
        }

        /// <summary>
        ///   Initialize settings for this class that require the UI to be active.
        /// </summary>
        private void InitializeOnLoad()
        {
        }

        /// <summary>
        ///   Translate the UI text for this class.
        /// </summary>
        private void TranslateUIText()
        {
            // Replaces the designer's fixed prompt text with the resource prompt format filled
            // with the localized field name.
            this.profileNameTextLabel.Text = String.Format(
                FormResource.GenericOneValuePrompt,
                FormResource.ProfileName);

            this.blankWidthTextLabel.Text = String.Format(
                FormResource.GenericOneValuePrompt,
                FormResource.BlankWidth);
        }

        /// <summary>
        ///   Destructor for this class.
        /// </summary>
        ~ProfileDetail()
        {
            // Passes false so that no child controls are touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        ///   Cleanup the UI controls for this class.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            // The control is hidden and layout is suspended before children are disposed, so
            // nothing repaints or lays out half-torn-down controls.
            Visible = false;
            SuspendLayout();

            UnregisterUIEvents();

            if (this.editButton.Image != null)
            {
                this.editButton.Image.Dispose();
            }

            if (this.editButton != null)
            {
                this.editButton.Dispose();
            }
        }

        /// <summary>
        /// Unregister the events raised by the UI elements.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.editButton.Click -= OnEditButtonClick;
        }

        #endregion

        #region Public Properties and Indexers

        /// <summary>
        ///   Gets or sets the name.
        /// </summary>
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                // An assignment equal to the current value leaves the label untouched.
                if (value != name)
                {
                    name = value;
                    SetName(name);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the blank width.
        /// </summary>
        public String BlankWidth
        {
            get
            {
                return blankWidth;
            }
            set
            {
                if (value != blankWidth)
                {
                    blankWidth = value;
                    SetBlankWidth(blankWidth);
                }
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The event that is raised when the edit button has been clicked.
        /// </summary>
        public event EmptyDelegate EditButtonClick;

        #endregion

        #region Event Handling

        /// <summary>
        ///   Event handler called when the load has completed.
        /// </summary>
        /// <param name="sender"> The object which raised the event. </param>
        /// <param name="e"> The event parameters. </param>
        private void ProfileDetail_Load(object sender, EventArgs e)
        {
            // Registration happens here, so button clicks before the first Load are not forwarded.
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        /// <summary>
        /// Event handler called when the edit button is clicked.
        /// </summary>
        /// <param name="sender">
        /// The object which raised the event.
        /// </param>
        /// <param name="e">
        /// The event parameters.
        /// </param>
        private void OnEditButtonClick(object sender, EventArgs e)
        {
            // The event is null when nothing has subscribed; the check avoids invoking a null
            // delegate.
            if (this.EditButtonClick != null)
            {
                this.EditButtonClick();
            }
        }

        #endregion

        #region Functions

        /// <summary>
        ///   Set the name.
        /// </summary>
        /// <param name="newName"> The new name to set. </param>
        private void SetName(string newName)
        {
            // A call from a worker thread is re-posted to the UI thread with Invoke, which blocks
            // until the label is updated.
            if (this.profileNameLabel.InvokeRequired)
            {
                Invoke(new StringDelegate(SetName), newName);
            }
            else
            {
                // Long names are shortened to 20 characters in total. For example, a 25-character
                // name shows its first 17 characters plus "...". A name of exactly 20 characters
                // is shown unchanged.
                if (newName.Length > 20)
                {
                    this.profileNameLabel.Text = newName.Substring(0, 17) + "...";
                }
                else
                {
                    this.profileNameLabel.Text = newName;
                }
            }
        }

        /// <summary>
        ///   Set the new blank width.
        /// </summary>
        /// <param name="newBlankWidth"> The new blank width. </param>
        private void SetBlankWidth(string newBlankWidth)
        {
            // Uses the same thread marshalling as SetName, but the text is not truncated.
            if (this.blankWidthLabel.InvokeRequired)
            {
                this.Invoke(new StringDelegate(SetBlankWidth), newBlankWidth);
            }
            else
            {
                this.blankWidthLabel.Text = newBlankWidth;
            }
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        ///   Dispose of the object.
        /// </summary>
        /// <param name="disposing"> Disposing flag. </param>
        protected override void Dispose(Boolean disposing)
        {
            if (!isDisposed)
            {
                // Managed child controls are cleaned up only on an explicit Dispose, never from
                // the finalizer.
                if (disposing)
                {
                    CleanupControls();
                }

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            // The base disposal runs on every call, even after this class's own cleanup has
            // already been done.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Column 0 holds the edit button spanning both rows. Column 1 holds the prompt labels, and
        /// column 2 holds the value labels and takes the remaining width.
        /// </summary>
        private DRADEREXImageButton48 editButton;
        private Label profileNameTextLabel;
        private Label profileNameLabel;
        private Label blankWidthTextLabel;
        private Label blankWidthLabel;

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code
        /// editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.profileNameTextLabel = new System.Windows.Forms.Label();
            this.blankWidthTextLabel = new System.Windows.Forms.Label();
            this.profileNameLabel = new System.Windows.Forms.Label();
            this.blankWidthLabel = new System.Windows.Forms.Label();
            this.editButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 3;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(this.profileNameTextLabel, 1, 0);
            mainTableLayoutPanel.Controls.Add(this.blankWidthTextLabel, 1, 1);
            mainTableLayoutPanel.Controls.Add(this.profileNameLabel, 2, 0);
            mainTableLayoutPanel.Controls.Add(this.blankWidthLabel, 2, 1);
            mainTableLayoutPanel.Controls.Add(this.editButton, 0, 0);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.Size = new System.Drawing.Size(199, 48);
            mainTableLayoutPanel.TabIndex = 15;
            // 
            // profileNameTextLabel
            // 
            this.profileNameTextLabel.AutoSize = true;
            this.profileNameTextLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.profileNameTextLabel.Location = new System.Drawing.Point(48, 3);
            this.profileNameTextLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.profileNameTextLabel.Name = "profileNameTextLabel";
            this.profileNameTextLabel.Size = new System.Drawing.Size(112, 19);
            this.profileNameTextLabel.TabIndex = 1;
            this.profileNameTextLabel.Text = "Profile Name:";
            this.profileNameTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // blankWidthTextLabel
            // 
            this.blankWidthTextLabel.AutoSize = true;
            this.blankWidthTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.blankWidthTextLabel.Location = new System.Drawing.Point(48, 25);
            this.blankWidthTextLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.blankWidthTextLabel.Name = "blankWidthTextLabel";
            this.blankWidthTextLabel.Size = new System.Drawing.Size(112, 19);
            this.blankWidthTextLabel.TabIndex = 24;
            this.blankWidthTextLabel.Text = "Blank Width:";
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.AutoSize = true;
            this.profileNameLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.profileNameLabel.Location = new System.Drawing.Point(160, 3);
            this.profileNameLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size(39, 19);
            this.profileNameLabel.TabIndex = 18;
            this.profileNameLabel.Text = "???";
            this.profileNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // blankWidthLabel
            // 
            this.blankWidthLabel.AutoSize = true;
            this.blankWidthLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.blankWidthLabel.Location = new System.Drawing.Point(160, 25);
            this.blankWidthLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.blankWidthLabel.Name = "blankWidthLabel";
            this.blankWidthLabel.Size = new System.Drawing.Size(39, 19);
            this.blankWidthLabel.TabIndex = 16;
            this.blankWidthLabel.Text = "???";
            // 
            // editButton
            // 
            this.editButton.BackColor = System.Drawing.SystemColors.Control;
            this.editButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.editButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editButton.FlatAppearance.BorderSize = 0;
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.editButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editButton.Location = new System.Drawing.Point(0, 0);
            this.editButton.Margin = new System.Windows.Forms.Padding(0);
            this.editButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.editButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.editButton.Name = "editButton";
            mainTableLayoutPanel.SetRowSpan(this.editButton, 2);
            this.editButton.Size = new System.Drawing.Size(48, 48);
            this.editButton.TabIndex = 23;
            this.editButton.TabStop = false;
            this.editButton.UseVisualStyleBackColor = false;
            // 
            // ProfileDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(mainTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProfileDetail";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(209, 58);
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
