/*
 * Lets the operator rename the computer. The text box starts with the current machine name. On
 * Save, the trimmed text goes through ValidateName, is refused while the write filter is enabled,
 * and is then passed to SetComputerNameEx as the physical DNS host name. Every outcome (refusal,
 * success or failure) is reported in an OK dialog. UI events are hooked in the Load handler and
 * unhooked in CleanupControls, which Dispose runs once on the UI thread.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Win32;
using DRADEREX.Pathfinder.Utilities.WriteFiltering;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools
{
    /// <summary>
    /// Tools page that renames the controller (the computer's network name). A name is 1 to 15
    /// letters, digits or hyphens; the change takes effect after a restart and needs the write
    /// filter off.
    /// </summary>
    internal class ControllerName : DRADEREXUserControlBase
    {
        #region Constants

        /// <summary>
        /// ValidateName checks against this bound. The text box itself accepts up to 64 characters,
        /// so a longer entry reaches the validator and gets the too-long message.
        /// </summary>
        private const int MaximumNameLength = 15;

        #endregion

        #region Private Data

        private bool isDisposed;
        /// <summary>
        /// Backs AreControlsEditable and holds only the last value set.
        /// </summary>
        private bool areControlsEditable;

        private TableLayoutPanel mainTableLayoutPanel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private DRADEREXTextButton saveButton;

        #endregion

        #region Constructor

        public ControllerName()
        {
            InitializeComponent();
            // Shows the name now in effect, before any edit.
            nameTextBox.Text = Environment.MachineName;
            // The Save handler and the translated texts are attached only when the control loads,
            // not at construction.
            Load += new EventHandler(ControllerName_Load);
        }

        protected override void RegisterUIEvents()
        {
            saveButton.Click += new EventHandler(saveButton_Click);
        }

        protected override void UnregisterUIEvents()
        {
            saveButton.Click -= new EventHandler(saveButton_Click);
        }

        private void TranslateUIText()
        {
            nameLabel.Text = FormResource.ControllerName;
            saveButton.Text = FormResource.Save;
        }

        #endregion

        #region Properties

        public bool AreControlsEditable
        {
            get { return areControlsEditable; }
            set
            {
                areControlsEditable = value;
                // The text box and the Save button switch together; the label stays enabled.
                nameTextBox.Enabled = saveButton.Enabled = areControlsEditable;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the message that refuses the name, or null when the name may be used.
        /// </summary>
        internal static string ValidateName(string name)
        {
            // The checks run in order and the first failure wins. "" gets the too-short message, a
            // 16-character name the too-long one, and "ab_c" the invalid-characters one. A name
            // failing two checks, such as twenty underscores, gets only the length message.
            if (name.Length == 0)
            {
                return MessageResource.ControllerNameTooShort;
            }
            if (name.Length > MaximumNameLength)
            {
                return MessageResource.ControllerNameTooLong;
            }
            // The pattern is anchored at both ends, so every character must be an ASCII letter,
            // digit or hyphen. A hyphen is accepted anywhere, first and last included.
            if (!Regex.IsMatch(name, "^[A-Za-z0-9-]+$"))
            {
                return MessageResource.ControllerNameInvalidCharacters;
            }
            return null;
        }

        #endregion

        #region Event Handlers

        private void ControllerName_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Trimmed before validation, so "  plc-1 " is checked and set as "plc-1", and
            // all-space text counts as empty.
            string name = nameTextBox.Text.Trim();
            string refusal = ValidateName(name);

            // The write filter is checked only once the name itself passes, so a bad name reports
            // its own problem first.
            if (refusal == null && WriteFilterManager.Instance.IsWriteFilterEnabled)
            {
                refusal = MessageResource.WriteFilterEnabledChangeControllerName;
            }

            if (refusal != null)
            {
                MessageDialogPresenter.ShowOKMessageDialog(refusal);
                return;
            }

            bool success;
            // Any exception from the native call counts as a failure, so the operator sees the
            // fail message instead of an unhandled error.
            try
            {
                success = NativeMethods.SetComputerNameEx(COMPUTER_NAME_FORMAT.ComputerNamePhysicalDnsHostname, name);
            }
            catch (Exception)
            {
                success = false;
            }

            MessageDialogPresenter.ShowOKMessageDialog(success ? MessageResource.ControllerNameUpdateSuccess : MessageResource.ControllerNameUpdateFail);
        }

        #endregion

        #region Dispose

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // A Dispose from another thread is queued to the UI thread and returns at once; the
            // queued call runs this method again there.
            if (InvokeRequired)
            {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }
            // The flag lets CleanupControls run only once; a second Dispose goes straight to
            // base.Dispose.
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
        /// One row of three fixed columns (200, 300 and 130 pixels) holds the label, the text box
        /// and the Save button, docked to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.saveButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.mainTableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.saveButton, 2, 0);
            this.mainTableLayoutPanel.Dock = DockStyle.Top;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.Size = new Size(640, 68);
            // 
            // nameLabel
            // 
            this.nameLabel.Dock = DockStyle.Fill;
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Controller Name";
            this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextBox.MaxLength = 64;
            this.nameTextBox.Name = "nameTextBox";
            // 
            // saveButton
            // 
            this.saveButton.Dock = DockStyle.Fill;
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            // 
            // ControllerName
            // 
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Dock = DockStyle.Fill;
            this.Name = "ControllerName";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
