/*
 * Hosts a three-tab control (backup, restore, import) whose buttons each start one asynchronous
 * call to a BackupRestoreManager, told apart only by which of seven boolean flags are set. The
 * constructor builds the designer controls, creates the manager and subscribes to its
 * StopApplication event, and defers button wiring and resource text to the Load event. The
 * manager's StopApplication is relayed to this control's own StopApplication event.
 * AreControlsEditable turns the whole control on or off, moving the work to the UI thread when
 * needed. Dispose also moves to the UI thread, then detaches the handlers and disposes the manager
 * once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    /// <summary>
    /// Displays the Backup and Restore user control.
    /// </summary>
    internal class BackupRestore : DRADEREXUserControlBase
    {
        #region Constructors

    	/// <summary>
    	/// Constructor - put all the logic into private subordinate routines
    	/// to keep this function as clean as possible.
    	/// <list type="number">
    	///   <item>Initialize all instance & local variables</item>
    	///   <item>Initialize UI</item>
    	/// </list>
    	/// </summary>
    	public BackupRestore()
    	{
    		// The designer controls are created first; the button Click handlers are not attached
    		// here but later, when Load calls RegisterUIEvents.
    		InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Handler registration, the editable state and the resource text all wait for this
            // Load event, so before Load the buttons do nothing and show the designer's default
            // text.
            this.Load += new EventHandler(BackupRestore_Load);
    	}

    	/// <summary>
    	/// Initialize all parameters in the applicable data object and other 
    	/// instance variables.  This method should be called from the constructor
    	/// immediately after initializing the view components and before initializing
    	/// the UI.
    	/// </summary>
    	private void InitializeInstanceVariables()
    	{
            // The manager lives as long as the control; its StopApplication subscription is
            // removed in UnregisterUIEvents and the manager is disposed in CleanupControls.
            manager = new BackupRestoreManager();
            manager.StopApplication += new EmptyDelegate(OnStopApplication);
            // Starts editable. The setter reacts only to a change, so assigning true before Load
            // does nothing; InitializeOnLoad then applies whatever value is current.
            areControlsEditable = true;
    	}

        /// <summary>
        /// Initialize the UI in a Ported user control (eg. set up fonts,
        /// static text, special buttons, different types of controls like
        /// combo boxes and lists, load images).
        /// </summary>
        private void InitializeUI()
        {
        }

    	/// <summary>
    	/// Register all the UI events in a ported user control.
    	/// </summary>
    	protected override void RegisterUIEvents()
    	{
    		// The base class registers its own events first.
    		base.RegisterUIEvents();

            // Each button is paired with exactly one handler. UnregisterUIEvents must remove the
            // same pairs, such as backupLogButton with backupLogsButton_Click.
            backupDataButton.Click += new System.EventHandler(backupDataButton_Click);
            backupLogButton.Click += new System.EventHandler(backupLogsButton_Click);
            restoreButton.Click += new System.EventHandler(restoreDataButton_Click);
            importProfilesButton.Click += new System.EventHandler(importProfilesButton_Click);
            importMaterialsButton.Click += new System.EventHandler(importMaterialsButton_Click);
            importSettingsButton.Click += new System.EventHandler(importSettingsButton_Click);
    	}

        /// <summary>
        /// Anything in data member initialization that depends on already having UI update must
        /// appear here; references may cause NullReference exceptions if placed in 
        /// prior initialization methods.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Applies the flag once the control exists on screen. Disabling the control also
            // disables every tab and button inside it.
            Enabled = areControlsEditable;
        }

        /// <summary>
        /// Replaces the designer's default text with resource strings. Tab pages are looked up by
        /// the Name values set in InitializeComponent; if a page is renamed there, the lookup
        /// returns null and setting Text throws.
        /// </summary>
        private void TranslateUIText()
        {
            // Update the tab page text
            tabControl.TabPages["backupPage"].Text = FormResource.Backup;
            tabControl.TabPages["restorePage"].Text = FormResource.Restore;
            tabControl.TabPages["importPage"].Text = FormResource.Import;

            // Update the labels and buttons
            backupDataGroupBox.Text = FormResource.BackupData;
            // Explanatory labels take MessageResource strings, while group boxes and buttons take
            // FormResource captions.
            backupDataTextLabel.Text = MessageResource.BackupAllData;
            backupDataButton.Text = FormResource.BackupData;

            backupLogGroupBox.Text = FormResource.BackupLogs;
            backupLogTextLabel.Text = MessageResource.BackupLogs;
            backupLogButton.Text = FormResource.BackupLogs;

            restoreTextLabel.Text = MessageResource.RestoreAllData;
            restoreButton.Text = FormResource.RestoreData;

            importTextLabel.Text = MessageResource.ImportSelectedData;
            importSettingsButton.Text = FormResource.ImportSettings;
            importMaterialsButton.Text = FormResource.ImportMaterials;
            importProfilesButton.Text = FormResource.ImportProfiles;
        }

    	/// <summary>
    	/// Recover ALL memory from Unmanaged resources, nulling all references.
    	/// </summary>
    	~BackupRestore()
    	{
    		// The finalizer path passes false, so Dispose skips CleanupControls and the components
    		// container and only marks the control disposed and calls the base.
    		Dispose (false);
    	}        

        /// <summary>
        /// Cleanup all of the controls, in the Ported user control, that are
        /// available to the end-user (eg. buttons, combo boxes, etc.).
        /// </summary>
        protected override void CleanupControls()
        {
            // Let the base class clean up first
            base.CleanupControls();

            // Hide the user control (may be outside the app's view because
            // this operation (Dispose ie. deallocation) may need to execute
            // many seconds after app deactivated).
            Visible = false;

            // Clean up any local variables
            UnregisterUIEvents();

            // Disposed only after the handlers are detached, so no StopApplication event reaches
            // this control during teardown.
            if (manager != null)
            {
                manager.Dispose();
            }
        }

        /// <summary>
    	/// Unregister ALL UI events!
    	/// </summary>
    	protected override void UnregisterUIEvents()
    	{
    		// Unregisters listeners here.
            manager.StopApplication -= new EmptyDelegate(OnStopApplication);

            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            backupDataButton.Click -= new System.EventHandler(backupDataButton_Click);
            backupLogButton.Click -= new System.EventHandler(backupLogsButton_Click);
            restoreButton.Click -= new System.EventHandler(restoreDataButton_Click);
            importProfilesButton.Click -= new System.EventHandler(importProfilesButton_Click);
            importMaterialsButton.Click -= new System.EventHandler(importMaterialsButton_Click);
            importSettingsButton.Click -= new System.EventHandler(importSettingsButton_Click);
    	}    
    
        #endregion

        #region Public Methods

        #region Accessors/Mutators
        /// <summary>
        /// Returns or sets the value for flag indicating whether or not controls are editable.
        /// </summary>
        public bool AreControlsEditable
        {
            get { return areControlsEditable; }
            set
            {
                // Repeated assignments of the same value are ignored. For example, setting false
                // twice calls UpdateControlsEditable once.
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    UpdateControlsEditable(areControlsEditable);
                }
            }
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Update backup/restore controls based on edit status.
        /// </summary>
        /// <param name="areControlsEditable"><b>true</b> if controls are editable, <b>false</b> otherwise.</param>
        private void UpdateControlsEditable(bool areControlsEditable)
        {
            // From a worker thread, Invoke blocks until this same method runs again on the UI
            // thread, where InvokeRequired is false and Enabled is set.
            if (InvokeRequired)
            {
                BoolDelegate del = new BoolDelegate(UpdateControlsEditable);
                Invoke(del, new object[] { areControlsEditable });
            }
            else
            {
                Enabled = areControlsEditable;
            }
        }

        #region Event Handlers
        /// <summary>
        /// The order is wire the buttons, apply the editable state, then set the localized text.
        /// </summary>
        private void BackupRestore_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();

            TranslateUIText();
        }

    	/// <summary>
    	/// Back up data (Header/Current/Logs) from file system to external device.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>        
    	private void backupDataButton_Click(object sender, EventArgs e)
    	{
            // BackupRestoreAsync takes seven flags, and each button sets its own combination.
            // Backup data sets only the second flag, logs the first, restore the third, and each
            // import sets the fourth plus one of the fifth to seventh.
            manager.BackupRestoreAsync(false, true, false, false, false, false, false);
    	}

    	/// <summary>
    	/// Restore data (Header/Current/Logs) from external device to file system.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>
    	private void restoreDataButton_Click(object sender, EventArgs e)
    	{
            // The warning text receives Environment.NewLine as its format argument. A restore
            // starts only if the user answers yes; otherwise nothing happens.
            string message = string.Format(MessageResource.RestoreWarning, Environment.NewLine);
            bool result = MessageDialogPresenter.ShowYesNoMessageDialog(message);
            if (result)
            {
                manager.BackupRestoreAsync(false, false, true, false, false, false, false);
            }
    	}

    	/// <summary>
    	/// Import the settings from the external storage device.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>
        private void importSettingsButton_Click(object sender, EventArgs e)
        {
            // Import settings sets flags four and six.
            manager.BackupRestoreAsync(false, false, false, true, false, true, false);
        }

    	/// <summary>
    	/// Import the materials from the external storage device.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>
        private void importMaterialsButton_Click(object sender, EventArgs e)
        {
            // Import materials sets flags four and five.
            manager.BackupRestoreAsync(false, false, false, true, true, false, false);
        }

    	/// <summary>
    	/// Import the profile library from the external storage device.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>
    	private void importProfilesButton_Click(object sender, EventArgs e)
    	{
            // Import profiles sets flags four and seven.
            manager.BackupRestoreAsync(false, false, false, true, false, false, true);
    	}

    	/// <summary>
    	/// Back up log files from their current location to external storage device.
    	/// </summary>
    	/// <param name="sender">Most likely the control that raised this event such as a Button.</param>
    	/// <param name="e">Always EventArgs.Empty.</param>
    	private void backupLogsButton_Click(object sender, EventArgs e)
    	{
            // Backup logs sets only the first flag.
            manager.BackupRestoreAsync(true, false, false, false, false, false, false);
    	}

        /// <summary>
        /// Handler for business class sending "stop app" event.
        /// </summary>
        private void OnStopApplication()
        {
            // Passes the manager's request to whoever subscribes to this control's event. With no
            // subscriber, it is silently dropped.
            if (StopApplication != null)
            {
                StopApplication();
            }
        }
        #endregion

        #region IDisposable Members
        protected override void Dispose(bool disposing)
        {
            // A managed dispose from a non-UI thread is posted with BeginInvoke and returns at
            // once. The posted call runs on the UI thread with InvokeRequired false. A finalizer
            // call (disposing false) never marshals.
            if (disposing && InvokeRequired)
            {
                DisposeDelegate del = new DisposeDelegate(Dispose);
                BeginInvoke(del, new object[] { disposing });
            }
            else
            {
                // The guard keeps CleanupControls and components.Dispose from running twice, but
                // base.Dispose is still called on every pass.
                if (!isDisposed)
                {
                    if (disposing) CleanupControls();
                    if (disposing && components != null) components.Dispose();
                }
                // Set on the finalizer path too, so a later managed Dispose would skip cleanup.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }
        #endregion
        #endregion

        #region Events

        /// <summary>
        /// Define the StopApplication event enabling a clean up event.
        /// </summary>
        public event EmptyDelegate StopApplication = null;

        #endregion


            #region Instance Variables

        // Determine whether or not user can edit.
        private bool areControlsEditable;

        // Declare the Business class that communicates with the client
        private BackupRestoreManager manager;
        /// <summary>
        /// Set on the first pass through Dispose, whichever path reaches it.
        /// </summary>
        private bool isDisposed = false;

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button importSettingsButton;
        private System.Windows.Forms.Label backupDataTextLabel;
        private System.Windows.Forms.Label restoreTextLabel;
        private System.Windows.Forms.Label importTextLabel;
        private System.Windows.Forms.Button backupDataButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.Button backupLogButton;
        private System.Windows.Forms.TableLayoutPanel backupDataButtonTableLayoutPanel;
        private System.Windows.Forms.Label backupLogTextLabel;
        private System.Windows.Forms.Button importProfilesButton;
        private System.Windows.Forms.Button importMaterialsButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage backupPage;
        private System.Windows.Forms.TabPage restorePage;
        private System.Windows.Forms.TabPage importPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox backupLogGroupBox;
        private System.Windows.Forms.GroupBox backupDataGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel backupPageTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel backupDataTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel backupLogTableLayoutPanel;

        /// <summary>
        /// Builds three tab pages. The backup page splits into two equal rows, each a label above a
        /// three-column table whose autosized middle column holds the button between two 50%
        /// columns. Restore and import pages stack a 100-pixel label above a 100-pixel button row.
        /// The page Name values here are the keys that TranslateUIText uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.backupPage = new System.Windows.Forms.TabPage();
            this.backupLogGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.backupLogButton = new System.Windows.Forms.Button();
            this.backupLogTextLabel = new System.Windows.Forms.Label();
            this.backupDataGroupBox = new System.Windows.Forms.GroupBox();
            this.backupDataButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.backupDataButton = new System.Windows.Forms.Button();
            this.backupDataTextLabel = new System.Windows.Forms.Label();
            this.restorePage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.restoreButton = new System.Windows.Forms.Button();
            this.restoreTextLabel = new System.Windows.Forms.Label();
            this.importPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.importProfilesButton = new System.Windows.Forms.Button();
            this.importMaterialsButton = new System.Windows.Forms.Button();
            this.importSettingsButton = new System.Windows.Forms.Button();
            this.importTextLabel = new System.Windows.Forms.Label();
            this.backupPageTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.backupDataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.backupLogTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl.SuspendLayout();
            this.backupPage.SuspendLayout();
            this.backupLogGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.backupDataGroupBox.SuspendLayout();
            this.backupDataButtonTableLayoutPanel.SuspendLayout();
            this.restorePage.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.importPage.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.backupPageTableLayoutPanel.SuspendLayout();
            this.backupDataTableLayoutPanel.SuspendLayout();
            this.backupLogTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.backupPage);
            this.tabControl.Controls.Add(this.restorePage);
            this.tabControl.Controls.Add(this.importPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(58, 35);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(700, 600);
            this.tabControl.TabIndex = 1;
            // 
            // backupPage
            // 
            this.backupPage.Controls.Add(this.backupPageTableLayoutPanel);
            this.backupPage.Location = new System.Drawing.Point(4, 39);
            this.backupPage.Name = "backupPage";
            this.backupPage.Padding = new System.Windows.Forms.Padding(3);
            this.backupPage.Size = new System.Drawing.Size(692, 557);
            this.backupPage.TabIndex = 0;
            this.backupPage.Text = "Backup";
            this.backupPage.UseVisualStyleBackColor = true;
            // 
            // backupLogGroupBox
            // 
            this.backupLogGroupBox.AutoSize = true;
            this.backupLogGroupBox.Controls.Add(this.backupLogTableLayoutPanel);
            this.backupLogGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupLogGroupBox.Location = new System.Drawing.Point(0, 275);
            this.backupLogGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.backupLogGroupBox.Name = "backupLogGroupBox";
            this.backupLogGroupBox.Size = new System.Drawing.Size(686, 276);
            this.backupLogGroupBox.TabIndex = 5;
            this.backupLogGroupBox.TabStop = false;
            this.backupLogGroupBox.Text = "Backup Logs";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.backupLogButton, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 181);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(680, 65);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // backupLogButton
            // 
            this.backupLogButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupLogButton.Location = new System.Drawing.Point(260, 0);
            this.backupLogButton.Margin = new System.Windows.Forms.Padding(0);
            this.backupLogButton.Name = "backupLogButton";
            this.backupLogButton.Size = new System.Drawing.Size(160, 65);
            this.backupLogButton.TabIndex = 2;
            this.backupLogButton.Text = "Backup Logs";
            this.backupLogButton.UseVisualStyleBackColor = true;
            // 
            // backupLogTextLabel
            // 
            this.backupLogTextLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.backupLogTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupLogTextLabel.Location = new System.Drawing.Point(0, 0);
            this.backupLogTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.backupLogTextLabel.Name = "backupLogTextLabel";
            this.backupLogTextLabel.Size = new System.Drawing.Size(680, 176);
            this.backupLogTextLabel.TabIndex = 1;
            this.backupLogTextLabel.Text = "Choose this option to back up communication and system log files to an external st" +
                "orage device.";
            this.backupLogTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backupDataGroupBox
            // 
            this.backupDataGroupBox.AutoSize = true;
            this.backupDataGroupBox.Controls.Add(this.backupDataTableLayoutPanel);
            this.backupDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupDataGroupBox.Location = new System.Drawing.Point(0, 0);
            this.backupDataGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.backupDataGroupBox.Name = "backupDataGroupBox";
            this.backupDataGroupBox.Size = new System.Drawing.Size(686, 275);
            this.backupDataGroupBox.TabIndex = 4;
            this.backupDataGroupBox.TabStop = false;
            this.backupDataGroupBox.Text = "Backup All Data";
            // 
            // backupDataButtonTableLayoutPanel
            // 
            this.backupDataButtonTableLayoutPanel.ColumnCount = 3;
            this.backupDataButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.backupDataButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.backupDataButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.backupDataButtonTableLayoutPanel.Controls.Add(this.backupDataButton, 1, 0);
            this.backupDataButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupDataButtonTableLayoutPanel.Location = new System.Drawing.Point(0, 180);
            this.backupDataButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.backupDataButtonTableLayoutPanel.Name = "backupDataButtonTableLayoutPanel";
            this.backupDataButtonTableLayoutPanel.RowCount = 1;
            this.backupDataButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupDataButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.backupDataButtonTableLayoutPanel.Size = new System.Drawing.Size(680, 65);
            this.backupDataButtonTableLayoutPanel.TabIndex = 3;
            // 
            // backupDataButton
            // 
            this.backupDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupDataButton.Location = new System.Drawing.Point(260, 0);
            this.backupDataButton.Margin = new System.Windows.Forms.Padding(0);
            this.backupDataButton.Name = "backupDataButton";
            this.backupDataButton.Size = new System.Drawing.Size(160, 65);
            this.backupDataButton.TabIndex = 1;
            this.backupDataButton.Text = "Backup All Data";
            this.backupDataButton.UseVisualStyleBackColor = true;
            // 
            // backupDataTextLabel
            // 
            this.backupDataTextLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.backupDataTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupDataTextLabel.Location = new System.Drawing.Point(0, 0);
            this.backupDataTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.backupDataTextLabel.Name = "backupDataTextLabel";
            this.backupDataTextLabel.Size = new System.Drawing.Size(680, 175);
            this.backupDataTextLabel.TabIndex = 0;
            this.backupDataTextLabel.Text = "Choose this option to back up all Pathfinder data (Settings, Materials, Profiles," +
                " etc) to an external storage device.";
            this.backupDataTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // restorePage
            // 
            this.restorePage.Controls.Add(this.tableLayoutPanel3);
            this.restorePage.Controls.Add(this.restoreTextLabel);
            this.restorePage.Location = new System.Drawing.Point(4, 39);
            this.restorePage.Name = "restorePage";
            this.restorePage.Padding = new System.Windows.Forms.Padding(3);
            this.restorePage.Size = new System.Drawing.Size(692, 557);
            this.restorePage.TabIndex = 1;
            this.restorePage.Text = "Restore";
            this.restorePage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.restoreButton, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 103);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(686, 100);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // restoreButton
            // 
            this.restoreButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.restoreButton.Location = new System.Drawing.Point(263, 57);
            this.restoreButton.MaximumSize = new System.Drawing.Size(160, 40);
            this.restoreButton.MinimumSize = new System.Drawing.Size(160, 40);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(160, 40);
            this.restoreButton.TabIndex = 2;
            this.restoreButton.Text = "Restore All Data";
            this.restoreButton.UseVisualStyleBackColor = true;
            // 
            // restoreTextLabel
            // 
            this.restoreTextLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.restoreTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.restoreTextLabel.Location = new System.Drawing.Point(3, 3);
            this.restoreTextLabel.Name = "restoreTextLabel";
            this.restoreTextLabel.Size = new System.Drawing.Size(686, 100);
            this.restoreTextLabel.TabIndex = 0;
            this.restoreTextLabel.Text = "Choose this option to restore a previously backed-up copy of all Pathfinder data " +
                "(Settings, Materials, Profiles, etc.) from an external storage device.";
            this.restoreTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // importPage
            // 
            this.importPage.Controls.Add(this.tableLayoutPanel4);
            this.importPage.Controls.Add(this.importTextLabel);
            this.importPage.Location = new System.Drawing.Point(4, 39);
            this.importPage.Name = "importPage";
            this.importPage.Padding = new System.Windows.Forms.Padding(3);
            this.importPage.Size = new System.Drawing.Size(692, 557);
            this.importPage.TabIndex = 2;
            this.importPage.Text = "Import";
            this.importPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Controls.Add(this.importProfilesButton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.importMaterialsButton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.importSettingsButton, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 103);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(686, 100);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // importProfilesButton
            // 
            this.importProfilesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.importProfilesButton.AutoSize = true;
            this.importProfilesButton.Location = new System.Drawing.Point(481, 57);
            this.importProfilesButton.Name = "importProfilesButton";
            this.importProfilesButton.Size = new System.Drawing.Size(179, 40);
            this.importProfilesButton.TabIndex = 2;
            this.importProfilesButton.Text = "Import Profile Library";
            this.importProfilesButton.UseVisualStyleBackColor = true;
            // 
            // importMaterialsButton
            // 
            this.importMaterialsButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.importMaterialsButton.AutoSize = true;
            this.importMaterialsButton.Location = new System.Drawing.Point(272, 57);
            this.importMaterialsButton.Name = "importMaterialsButton";
            this.importMaterialsButton.Size = new System.Drawing.Size(140, 40);
            this.importMaterialsButton.TabIndex = 1;
            this.importMaterialsButton.Text = "Import Materials";
            this.importMaterialsButton.UseVisualStyleBackColor = true;
            // 
            // importSettingsButton
            // 
            this.importSettingsButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.importSettingsButton.AutoSize = true;
            this.importSettingsButton.Location = new System.Drawing.Point(46, 57);
            this.importSettingsButton.Name = "importSettingsButton";
            this.importSettingsButton.Size = new System.Drawing.Size(135, 40);
            this.importSettingsButton.TabIndex = 0;
            this.importSettingsButton.Text = "Import Settings";
            this.importSettingsButton.UseVisualStyleBackColor = true;
            // 
            // importTextLabel
            // 
            this.importTextLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.importTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.importTextLabel.Location = new System.Drawing.Point(3, 3);
            this.importTextLabel.Name = "importTextLabel";
            this.importTextLabel.Size = new System.Drawing.Size(686, 100);
            this.importTextLabel.TabIndex = 1;
            this.importTextLabel.Text = "Choose one of these options to import selected Pathfinder data (Settings, Materia" +
                "ls, or Profiles).";
            this.importTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backupPageTableLayoutPanel
            // 
            this.backupPageTableLayoutPanel.ColumnCount = 1;
            this.backupPageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupPageTableLayoutPanel.Controls.Add(this.backupDataGroupBox, 0, 0);
            this.backupPageTableLayoutPanel.Controls.Add(this.backupLogGroupBox, 0, 1);
            this.backupPageTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupPageTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.backupPageTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.backupPageTableLayoutPanel.Name = "backupPageTableLayoutPanel";
            this.backupPageTableLayoutPanel.RowCount = 2;
            this.backupPageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.backupPageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.backupPageTableLayoutPanel.Size = new System.Drawing.Size(686, 551);
            this.backupPageTableLayoutPanel.TabIndex = 6;
            // 
            // backupDataTableLayoutPanel
            // 
            this.backupDataTableLayoutPanel.ColumnCount = 1;
            this.backupDataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupDataTableLayoutPanel.Controls.Add(this.backupDataButtonTableLayoutPanel, 0, 1);
            this.backupDataTableLayoutPanel.Controls.Add(this.backupDataTextLabel, 0, 0);
            this.backupDataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupDataTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.backupDataTableLayoutPanel.Name = "backupDataTableLayoutPanel";
            this.backupDataTableLayoutPanel.RowCount = 2;
            this.backupDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupDataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.backupDataTableLayoutPanel.Size = new System.Drawing.Size(680, 250);
            this.backupDataTableLayoutPanel.TabIndex = 4;
            // 
            // backupLogTableLayoutPanel
            // 
            this.backupLogTableLayoutPanel.ColumnCount = 1;
            this.backupLogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupLogTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.backupLogTableLayoutPanel.Controls.Add(this.backupLogTextLabel, 0, 0);
            this.backupLogTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupLogTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.backupLogTableLayoutPanel.Name = "backupLogTableLayoutPanel";
            this.backupLogTableLayoutPanel.RowCount = 2;
            this.backupLogTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backupLogTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.backupLogTableLayoutPanel.Size = new System.Drawing.Size(680, 251);
            this.backupLogTableLayoutPanel.TabIndex = 7;
            // 
            // BackupRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "UCBackupRestore";
            this.Size = new System.Drawing.Size(700, 600);
            this.tabControl.ResumeLayout(false);
            this.backupPage.ResumeLayout(false);
            this.backupLogGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.backupDataGroupBox.ResumeLayout(false);
            this.backupDataButtonTableLayoutPanel.ResumeLayout(false);
            this.restorePage.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.importPage.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.backupPageTableLayoutPanel.ResumeLayout(false);
            this.backupPageTableLayoutPanel.PerformLayout();
            this.backupDataTableLayoutPanel.ResumeLayout(false);
            this.backupLogTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
