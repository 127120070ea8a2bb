/*
 * Runs a modal dialog where the user picks how the program connects to its database and, for
 * shared connections, enters the instance, database name, machine name and password. A caller sets
 * the public properties, shows the dialog, and reads the properties back. The values are copied
 * into the text boxes on Load and copied back out only when OK passes validation. Handlers are
 * attached on Load and detached during disposal. The connection type selection decides, through
 * its change handler, whether the shared-database controls are enabled, and each text box is
 * disabled so its value is edited through a separate text dialog.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Presenters;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;
    using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

    /// <summary>
    /// Connection type is encoded by combo index: outside network-only mode index 0 is Local and 1
    /// is Dual, while in network-only mode the single entry at index 0 stands for the shared
    /// connection.
    /// </summary>
    internal class ConnectionWizardDialog : DialogBase
    {
        /// <summary>
        /// The caller reads this mode after OK; it seeds the combo selection on Load, and the OK
        /// handler rewrites it from the selection.
        /// </summary>
        private DatabaseConnectionMode connectionMode;

        /// <summary>
        /// These four strings hold the caller's values and change only when OK passes validation,
        /// so cancelling leaves what the caller set untouched.
        /// </summary>
        private string databaseInstance;

        private string databaseName;

        private string machineName;

        private string machinePassword;

        /// <summary>
        /// When set, the combo offers only the shared entry and is disabled, and OK always yields
        /// NetworkOnly.
        /// </summary>
        private bool isNetworkOnly;

        /// <summary>
        /// In the code shown, this only switches the cancel button caption between Exit and Cancel.
        /// </summary>
        private bool closeOnCancel;

        /// <summary>
        /// Keeps the managed cleanup in Dispose from running more than once.
        /// </summary>
        private bool isDisposed;

        #region Designer Defined Variables

        private IContainer components;

        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Button cancelButton;
        private Button okButton;
        private TableLayoutPanel selectionTableLayoutPanel;
        private Label connectionTypeTextLabel;
        private ComboBox connectionTypeComboBox;
        private Label machinePasswordTextLabel;
        private Label machineNameTextLabel;
        private Label sharedDatabaseTextLabel;
        private Button instanceSelectButton;
        private TextBox instanceTextBox;
        private Button passwordSelectButton;
        private Button nameSelectButton;
        private TextBox machinePasswordTextBox;
        private TextBox machineNameTextBox;
        private Button databaseSelectButton;
        private TextBox databaseNameTextBox;
        private Label databaseNameTextLabel;
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because InitializeUI fills the combo it creates.
        /// Handlers attach on Load rather than here, so property values set between construction
        /// and ShowDialog still reach the controls.
        /// </summary>
        public ConnectionWizardDialog(bool isNetworkOnly, bool closeOnCancel)
        {
            this.InitializeComponent();

            this.InitializeInstanceVariables();

            this.isNetworkOnly = isNetworkOnly;
            this.closeOnCancel = closeOnCancel;
            this.InitializeUI();

            this.Load += this.ConnectionWizardDialog_Load;
        }

        /// <summary>
        /// Defaults to a dialog that offers Local and Dual and shows a Cancel caption.
        /// </summary>
        public ConnectionWizardDialog()
            : this(false, false)
        {
        }
        #endregion

        #region Initializer Methods

        /// <summary>
        /// Empty strings rather than null let the text boxes and the empty checks in the OK handler
        /// start from blank.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.connectionMode = DatabaseConnectionMode.Local;

            this.databaseInstance = string.Empty;
            this.databaseName = string.Empty;
            this.machineName = string.Empty;
            this.machinePassword = string.Empty;
        }

        private void InitializeUI()
        {
            this.connectionTypeComboBox.Items.Clear();
            if (this.isNetworkOnly)
            {
                // TranslateUIText sets the same title again on Load.
                this.Text = FormResource.ConfigureSharedDatabaseConnection;
                this.connectionTypeComboBox.Items.Add(FormResource.ConnectionTypeShared);
                this.connectionTypeComboBox.Enabled = false;
            }
            else
            {
                this.connectionTypeComboBox.Items.Add(FormResource.ConnectionTypeLocal);
                this.connectionTypeComboBox.Items.Add(FormResource.ConnectionTypeDual);
            }
        }

        /// <summary>
        /// Called from the Load handler; each handler added here has a matching removal in
        /// UnregisterUIEvents, and the two lists must be kept in step.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            this.connectionTypeComboBox.SelectedIndexChanged += this.connectionTypeComboBox_SelectedIndexChanged;
            this.instanceSelectButton.Click += this.instanceSelectButton_Click;
            this.databaseSelectButton.Click += this.databaseSelectButton_Click;
            this.nameSelectButton.Click += this.nameSelectButton_Click;
            this.passwordSelectButton.Click += this.passwordSelectButton_Click;
            this.okButton.Click += this.okButton_Click;
        }

        /// <summary>
        /// Must run after RegisterUIEvents, because assigning SelectedIndex raises
        /// SelectedIndexChanged, which enables the shared fields for index 1 and disables them
        /// otherwise. For example, ConnectionMode Dual selects index 1 and enables the buttons,
        /// while Local selects 0 and disables them.
        /// </summary>
        private void InitializeOnLoad()
        {
            if (this.isNetworkOnly)
            {
                this.connectionTypeComboBox.SelectedIndex = 0;
                // The change handler has just disabled the fields because the shared entry sits at
                // index 0, so they are re-enabled here.
                this.ToggleSharedDatabaseSelection(true);
            }
            else
            {
                // Any mode other than Local, including NetworkOnly, maps to index 1 (Dual) here.
                this.connectionTypeComboBox.SelectedIndex = this.connectionMode == DatabaseConnectionMode.Local ? 0 : 1;
            }

            this.instanceTextBox.Text = this.databaseInstance;
            this.databaseNameTextBox.Text = this.databaseName;
            this.machineNameTextBox.Text = this.machineName;
            this.machinePasswordTextBox.Text = this.machinePassword;
        }

        /// <summary>
        /// Runs last on Load, replacing the designer captions and the title set in InitializeUI
        /// with resource strings.
        /// </summary>
        private void TranslateUIText()
        {
            this.Text = this.isNetworkOnly ? FormResource.ConfigureSharedDatabaseConnection : FormResource.ChangeConnectionConfiguration;
            this.connectionTypeTextLabel.Text = FormResource.ConnectionType;
            this.sharedDatabaseTextLabel.Text = FormResource.SharedDatabaseLocation;
            this.databaseNameTextLabel.Text = FormResource.SharedDatabaseName;
            this.machineNameTextLabel.Text = FormResource.MachineName;
            this.machinePasswordTextLabel.Text = FormResource.MachinePassword;
            this.okButton.Text = FormResource.OK;
            this.cancelButton.Text = this.closeOnCancel ? FormResource.Exit : FormResource.Cancel;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// The finalizer passes false, so Dispose skips handler removal and component disposal and
        /// goes straight to the base class.
        /// </summary>
        ~ConnectionWizardDialog()
        {
            this.Dispose(false);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Hides the form before detaching handlers; in the shown code it is reached only from
        /// Dispose on the UI thread.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            this.UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
            this.connectionTypeComboBox.SelectedIndexChanged -= this.connectionTypeComboBox_SelectedIndexChanged;
            this.instanceSelectButton.Click -= this.instanceSelectButton_Click;
            this.databaseSelectButton.Click -= this.databaseSelectButton_Click;
            this.nameSelectButton.Click -= this.nameSelectButton_Click;
            this.passwordSelectButton.Click -= this.passwordSelectButton_Click;
            this.okButton.Click -= this.okButton_Click;
        }
        #endregion

        #region Public Properties

        public DatabaseConnectionMode ConnectionMode
        {
            get
            {
                return this.connectionMode;
            }

            set
            {
                this.connectionMode = value;
            }
        }

        public string SharedDatabaseInstance
        {
            get
            {
                return this.databaseInstance;
            }

            set
            {
                this.databaseInstance = value;
            }
        }

        public string SharedDatabaseName
        {
            get
            {
                return this.databaseName;
            }

            set
            {
                this.databaseName = value;
            }
        }

        public string MachineName
        {
            get
            {
                return this.machineName;
            }

            set
            {
                this.machineName = value;
            }
        }

        public string MachinePassword
        {
            get
            {
                return this.machinePassword;
            }

            set
            {
                this.machinePassword = value;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters: handlers attach first so that the selection set in InitializeOnLoad
        /// toggles the shared fields before the captions are translated.
        /// </summary>
        private void ConnectionWizardDialog_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        private void machinePasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers OK once the instance, machine name and password are filled; the OK
            // handler then repeats its own emptiness check before accepting anything.
            if (e.KeyCode == Keys.Return && this.instanceTextBox.Text != string.Empty && this.machineNameTextBox.Text != string.Empty
                && this.machinePasswordTextBox.Text != string.Empty)
            {
                this.okButton_Click(this, EventArgs.Empty);
            }
        }

        private void ConnectionWizardDialog_Shown(object sender, EventArgs e)
        {
            this.instanceTextBox.Focus();
        }

        /// <summary>
        /// Validation applies only to the shared modes, so Local accepts whatever the text boxes
        /// hold. On failure the handler returns without setting DialogResult, which keeps the modal
        /// form open.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.isNetworkOnly)
            {
                this.connectionMode = DatabaseConnectionMode.NetworkOnly;
            }
            else
            {
                this.connectionMode = this.connectionTypeComboBox.SelectedIndex == 0
                                          ? DatabaseConnectionMode.Local
                                          : DatabaseConnectionMode.Dual;
            }

            if (this.connectionMode == DatabaseConnectionMode.NetworkOnly || this.connectionMode == DatabaseConnectionMode.Dual)
            {
                if (this.instanceTextBox.Text == string.Empty || this.databaseNameTextBox.Text == string.Empty
                    || this.machineNameTextBox.Text == string.Empty || this.machinePasswordTextBox.Text == string.Empty)
                {
                    MessageDialogPresenter.ShowOKMessageDialog(MessageResource.AllValuesRequiredToConnectToSharedDatabase);
                    return;
                }
            }

            // Copying happens only past validation, which is what leaves the properties unchanged
            // on Cancel. The designer gives the cancel button DialogResult.Cancel, so it closes
            // the form without reaching here.
            this.databaseInstance = this.instanceTextBox.Text;
            this.databaseName = this.databaseNameTextBox.Text;

            this.machineName = this.machineNameTextBox.Text;
            this.machinePassword = this.machinePasswordTextBox.Text;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer disables the text boxes, so these buttons are the only way to change the
        /// values; a value is written back only when the text dialog returns OK.
        /// </summary>
        private void instanceSelectButton_Click(object sender, EventArgs e)
        {
            // Each text dialog is disposed here: left to the finalizer, its cross-thread Dispose ended the program under Mono.
            TextDataDialog dialog = new TextDataDialog(FormResource.SpecifySharedDatabaseInstance, MessageResource.EnterSharedDatabaseInstance);
            dialog.CurrentValue = this.instanceTextBox.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.instanceTextBox.Text = dialog.CurrentValue;
            }
            dialog.Dispose();
        }

        private void databaseSelectButton_Click(object sender, EventArgs e)
        {
            TextDataDialog dialog = new TextDataDialog(FormResource.SpecifySharedDatabaseName, MessageResource.EnterSharedDatabaseName);
            dialog.CurrentValue = this.databaseNameTextBox.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.databaseNameTextBox.Text = dialog.CurrentValue;
            }
            dialog.Dispose();
        }

        private void nameSelectButton_Click(object sender, EventArgs e)
        {
            TextDataDialog dialog = new TextDataDialog(FormResource.SpecifyMachineName, MessageResource.EnterMachineName);
            dialog.CurrentValue = this.machineNameTextBox.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.machineNameTextBox.Text = dialog.CurrentValue;
            }
            dialog.Dispose();
        }

        private void passwordSelectButton_Click(object sender, EventArgs e)
        {
            TextDataDialog dialog = new TextDataDialog(FormResource.SpecifyMachinePassword, MessageResource.EnterMachinePassword);
            dialog.CurrentValue = this.machinePasswordTextBox.Text;
            // Masks the entry in the text dialog just as the password box here is masked.
            dialog.IsInMaskPasswordMode = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.machinePasswordTextBox.Text = dialog.CurrentValue;
            }
            dialog.Dispose();
        }

        private void connectionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 means Dual outside network-only mode; in network-only mode the only index is
            // 0, so InitializeOnLoad re-enables the fields afterwards.
            this.ToggleSharedDatabaseSelection(this.connectionTypeComboBox.SelectedIndex == 1);
        }
        #endregion

        #region Misc Methods

        /// <summary>
        /// Enables only the labels and select buttons; the text boxes stay disabled in every case.
        /// </summary>
        private void ToggleSharedDatabaseSelection(bool isEnabled)
        {
            if (isEnabled)
            {
                this.sharedDatabaseTextLabel.Enabled = true;
                this.instanceSelectButton.Enabled = true;
                this.databaseNameTextLabel.Enabled = true;
                this.databaseSelectButton.Enabled = true;
                this.machineNameTextLabel.Enabled = true;
                this.nameSelectButton.Enabled = true;
                this.machinePasswordTextLabel.Enabled = true;
                this.passwordSelectButton.Enabled = true;
            }
            else
            {
                this.sharedDatabaseTextLabel.Enabled = false;
                this.instanceSelectButton.Enabled = false;
                this.databaseNameTextLabel.Enabled = false;
                this.databaseSelectButton.Enabled = false;
                this.machineNameTextLabel.Enabled = false;
                this.nameSelectButton.Enabled = false;
                this.machinePasswordTextLabel.Enabled = false;
                this.passwordSelectButton.Enabled = false;
            }
        }
        #endregion

        #region Cleanup Methods

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name = "disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // A Dispose call from a thread other than the UI thread is posted to the form's thread
            // with BeginInvoke and returns at once, so disposal finishes later and asynchronously
            // on that thread.
            if (disposing && this.InvokeRequired)
            {
                this.BeginInvoke(new DisposeDelegate(this.Dispose), new object[] { disposing });
                return;
            }

            // isDisposed keeps a second call from unregistering handlers or disposing components
            // again.
            if (!this.isDisposed && disposing)
            {
                this.CleanupControls();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The flag is set and base.Dispose is called even on the finalizer path, where managed
            // cleanup is skipped.
            this.isDisposed = true;
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.selectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.databaseSelectButton = new System.Windows.Forms.Button();
            this.databaseNameTextBox = new System.Windows.Forms.TextBox();
            this.databaseNameTextLabel = new System.Windows.Forms.Label();
            this.passwordSelectButton = new System.Windows.Forms.Button();
            this.nameSelectButton = new System.Windows.Forms.Button();
            this.machinePasswordTextBox = new System.Windows.Forms.TextBox();
            this.machineNameTextBox = new System.Windows.Forms.TextBox();
            this.machinePasswordTextLabel = new System.Windows.Forms.Label();
            this.machineNameTextLabel = new System.Windows.Forms.Label();
            this.sharedDatabaseTextLabel = new System.Windows.Forms.Label();
            this.connectionTypeTextLabel = new System.Windows.Forms.Label();
            this.connectionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.instanceSelectButton = new System.Windows.Forms.Button();
            this.instanceTextBox = new System.Windows.Forms.TextBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.selectionTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.selectionTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(582, 337);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 3, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.okButton, 1, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(3, 290);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(576, 44);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelButton.Location = new System.Drawing.Point(325, 0);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 44);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okButton.Location = new System.Drawing.Point(150, 0);
            this.okButton.Margin = new System.Windows.Forms.Padding(0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 44);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // selectionTableLayoutPanel
            // 
            this.selectionTableLayoutPanel.ColumnCount = 7;
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.selectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.Controls.Add(this.databaseSelectButton, 5, 5);
            this.selectionTableLayoutPanel.Controls.Add(this.databaseNameTextBox, 3, 5);
            this.selectionTableLayoutPanel.Controls.Add(this.databaseNameTextLabel, 1, 5);
            this.selectionTableLayoutPanel.Controls.Add(this.passwordSelectButton, 5, 9);
            this.selectionTableLayoutPanel.Controls.Add(this.nameSelectButton, 5, 7);
            this.selectionTableLayoutPanel.Controls.Add(this.machinePasswordTextBox, 3, 9);
            this.selectionTableLayoutPanel.Controls.Add(this.machineNameTextBox, 3, 7);
            this.selectionTableLayoutPanel.Controls.Add(this.machinePasswordTextLabel, 1, 9);
            this.selectionTableLayoutPanel.Controls.Add(this.machineNameTextLabel, 1, 7);
            this.selectionTableLayoutPanel.Controls.Add(this.sharedDatabaseTextLabel, 1, 3);
            this.selectionTableLayoutPanel.Controls.Add(this.connectionTypeTextLabel, 1, 1);
            this.selectionTableLayoutPanel.Controls.Add(this.connectionTypeComboBox, 3, 1);
            this.selectionTableLayoutPanel.Controls.Add(this.instanceSelectButton, 5, 3);
            this.selectionTableLayoutPanel.Controls.Add(this.instanceTextBox, 3, 3);
            this.selectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.selectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.selectionTableLayoutPanel.Name = "selectionTableLayoutPanel";
            this.selectionTableLayoutPanel.RowCount = 11;
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.selectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.selectionTableLayoutPanel.Size = new System.Drawing.Size(582, 287);
            this.selectionTableLayoutPanel.TabIndex = 1;
            // 
            // databaseSelectButton
            // 
            this.databaseSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseSelectButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.databaseSelectButton.Location = new System.Drawing.Point(531, 128);
            this.databaseSelectButton.Margin = new System.Windows.Forms.Padding(6);
            this.databaseSelectButton.Name = "databaseSelectButton";
            this.databaseSelectButton.Size = new System.Drawing.Size(38, 28);
            this.databaseSelectButton.TabIndex = 5;
            this.databaseSelectButton.Text = ". . .";
            this.databaseSelectButton.UseVisualStyleBackColor = true;
            // 
            // databaseNameTextBox
            // 
            this.databaseNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseNameTextBox.Enabled = false;
            this.databaseNameTextBox.Location = new System.Drawing.Point(272, 129);
            this.databaseNameTextBox.Margin = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.databaseNameTextBox.Name = "databaseNameTextBox";
            this.databaseNameTextBox.Size = new System.Drawing.Size(250, 26);
            this.databaseNameTextBox.TabIndex = 4;
            // 
            // databaseNameTextLabel
            // 
            this.databaseNameTextLabel.AutoSize = true;
            this.databaseNameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseNameTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.databaseNameTextLabel.Location = new System.Drawing.Point(6, 122);
            this.databaseNameTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.databaseNameTextLabel.Name = "databaseNameTextLabel";
            this.databaseNameTextLabel.Size = new System.Drawing.Size(250, 40);
            this.databaseNameTextLabel.TabIndex = 8;
            this.databaseNameTextLabel.Text = "Shared Database Name";
            this.databaseNameTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordSelectButton
            // 
            this.passwordSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordSelectButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.passwordSelectButton.Location = new System.Drawing.Point(531, 242);
            this.passwordSelectButton.Margin = new System.Windows.Forms.Padding(6);
            this.passwordSelectButton.Name = "passwordSelectButton";
            this.passwordSelectButton.Size = new System.Drawing.Size(38, 28);
            this.passwordSelectButton.TabIndex = 9;
            this.passwordSelectButton.Text = ". . .";
            this.passwordSelectButton.UseVisualStyleBackColor = true;
            // 
            // nameSelectButton
            // 
            this.nameSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameSelectButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameSelectButton.Location = new System.Drawing.Point(531, 185);
            this.nameSelectButton.Margin = new System.Windows.Forms.Padding(6);
            this.nameSelectButton.Name = "nameSelectButton";
            this.nameSelectButton.Size = new System.Drawing.Size(38, 28);
            this.nameSelectButton.TabIndex = 7;
            this.nameSelectButton.Text = ". . .";
            this.nameSelectButton.UseVisualStyleBackColor = true;
            // 
            // machinePasswordTextBox
            // 
            this.machinePasswordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machinePasswordTextBox.Enabled = false;
            this.machinePasswordTextBox.Location = new System.Drawing.Point(272, 243);
            this.machinePasswordTextBox.Margin = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.machinePasswordTextBox.Name = "machinePasswordTextBox";
            this.machinePasswordTextBox.PasswordChar = '?';
            this.machinePasswordTextBox.Size = new System.Drawing.Size(250, 26);
            this.machinePasswordTextBox.TabIndex = 8;
            this.machinePasswordTextBox.UseSystemPasswordChar = true;
            // 
            // machineNameTextBox
            // 
            this.machineNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineNameTextBox.Enabled = false;
            this.machineNameTextBox.Location = new System.Drawing.Point(272, 186);
            this.machineNameTextBox.Margin = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.machineNameTextBox.Name = "machineNameTextBox";
            this.machineNameTextBox.Size = new System.Drawing.Size(250, 26);
            this.machineNameTextBox.TabIndex = 6;
            // 
            // machinePasswordTextLabel
            // 
            this.machinePasswordTextLabel.AutoSize = true;
            this.machinePasswordTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machinePasswordTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.machinePasswordTextLabel.Location = new System.Drawing.Point(6, 236);
            this.machinePasswordTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.machinePasswordTextLabel.Name = "machinePasswordTextLabel";
            this.machinePasswordTextLabel.Size = new System.Drawing.Size(250, 40);
            this.machinePasswordTextLabel.TabIndex = 0;
            this.machinePasswordTextLabel.Text = "Machine Password";
            this.machinePasswordTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // machineNameTextLabel
            // 
            this.machineNameTextLabel.AutoSize = true;
            this.machineNameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineNameTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.machineNameTextLabel.Location = new System.Drawing.Point(6, 179);
            this.machineNameTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.machineNameTextLabel.Name = "machineNameTextLabel";
            this.machineNameTextLabel.Size = new System.Drawing.Size(250, 40);
            this.machineNameTextLabel.TabIndex = 0;
            this.machineNameTextLabel.Text = "Machine Name";
            this.machineNameTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sharedDatabaseTextLabel
            // 
            this.sharedDatabaseTextLabel.AutoSize = true;
            this.sharedDatabaseTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedDatabaseTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sharedDatabaseTextLabel.Location = new System.Drawing.Point(6, 65);
            this.sharedDatabaseTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sharedDatabaseTextLabel.Name = "sharedDatabaseTextLabel";
            this.sharedDatabaseTextLabel.Size = new System.Drawing.Size(250, 40);
            this.sharedDatabaseTextLabel.TabIndex = 0;
            this.sharedDatabaseTextLabel.Text = "Shared Database Location";
            this.sharedDatabaseTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // connectionTypeTextLabel
            // 
            this.connectionTypeTextLabel.AutoSize = true;
            this.connectionTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTypeTextLabel.Location = new System.Drawing.Point(6, 8);
            this.connectionTypeTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.connectionTypeTextLabel.Name = "connectionTypeTextLabel";
            this.connectionTypeTextLabel.Size = new System.Drawing.Size(250, 40);
            this.connectionTypeTextLabel.TabIndex = 0;
            this.connectionTypeTextLabel.Text = "Connection Type";
            this.connectionTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // connectionTypeComboBox
            // 
            this.connectionTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTypeComboBox.FormattingEnabled = true;
            this.connectionTypeComboBox.Location = new System.Drawing.Point(272, 14);
            this.connectionTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 5);
            this.connectionTypeComboBox.Name = "connectionTypeComboBox";
            this.connectionTypeComboBox.Size = new System.Drawing.Size(250, 27);
            this.connectionTypeComboBox.TabIndex = 1;
            // 
            // instanceSelectButton
            // 
            this.instanceSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instanceSelectButton.Location = new System.Drawing.Point(531, 71);
            this.instanceSelectButton.Margin = new System.Windows.Forms.Padding(6);
            this.instanceSelectButton.Name = "instanceSelectButton";
            this.instanceSelectButton.Size = new System.Drawing.Size(38, 28);
            this.instanceSelectButton.TabIndex = 3;
            this.instanceSelectButton.Text = ". . .";
            this.instanceSelectButton.UseVisualStyleBackColor = true;
            // 
            // instanceTextBox
            // 
            this.instanceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instanceTextBox.Enabled = false;
            this.instanceTextBox.Location = new System.Drawing.Point(272, 72);
            this.instanceTextBox.Margin = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.instanceTextBox.Name = "instanceTextBox";
            this.instanceTextBox.Size = new System.Drawing.Size(250, 26);
            this.instanceTextBox.TabIndex = 2;
            // 
            // ConnectionWizardDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(592, 347);
            this.ControlBox = false;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConnectionWizardDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Database Connection Configuration";
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.selectionTableLayoutPanel.ResumeLayout(false);
            this.selectionTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
