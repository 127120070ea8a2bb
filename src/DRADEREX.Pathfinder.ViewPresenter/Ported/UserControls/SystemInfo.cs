/*
 * A WinForms tab control that shows information about the application, its databases, the attached
 * controller and the write filter, and lets the user switch the write filter for the next session.
 * The constructor builds the controls and fills in the values known locally: build attributes,
 * versions and database details. The Load handler then subscribes to events, asks the
 * communication proxy for controller data, reads the write filter state and applies translated
 * captions. The controller tabs are filled only when the proxy raises SystemInfoAvailable.
 * CleanupControls hides the control and unsubscribes, and Dispose makes sure that cleanup runs
 * once, on the UI thread.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Attributes;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.WriteFiltering;
using DRADEREX.Pathfinder.Sequencer;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal class SystemInfo : DRADEREXUserControlBase
    {
        #region Private Data

        /// <summary>
        /// Holds the tab selected most recently; the SelectedIndexChanged handler overwrites it on
        /// each tab change.
        /// </summary>
        private TabPage    currentTabPage;
        /// <summary>
        /// Becomes true only after EnableFilter or DisableFilter succeeds; from then on
        /// ToggleFilterButton_Click does nothing.
        /// </summary>
        private Boolean    isButtonClicked;
        /// <summary>
        /// Holds the write filter state of the running session, as loaded by
        /// RefreshWriteFilterData, and picks which toggle action the button performs.
        /// </summary>
        private Boolean    filterEnabledCurrent;
        /// <summary>
        /// Holds the write filter state for the next session; a value that differs from
        /// filterEnabledCurrent means a change is already pending.
        /// </summary>
        private Boolean    filterEnabledNext;
        /// <summary>
        /// Set by Dispose so that CleanupControls and the disposal of components run only on the
        /// first pass.
        /// </summary>
        private Boolean    isDisposed;
        /// <summary>
        /// Starts as true, which matches the designer placing writeFilterPage in the tab control,
        /// so the property setter sees no change until false is assigned.
        /// </summary>
        private Boolean    areControlsEditable;

        #endregion

        #region Private Controls

        /// <summary>
        /// Disposed in Dispose only when disposing is true and the field is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox    pfVersionTextBox;
        private TextBox    pfBuildTypeTextBox;
        private TextBox    pfBuildDateTextBox;
        private TabControl tabControl;
        private TabPage    generalInfoPage;
        private GroupBox   mainGroupBox;
        private GroupBox   generalInfoGroupBox;
        private TabPage    writeFilterPage;
        private TabPage    controllerSoftwarePage;
        private GroupBox   controllerAppGroupBox;
        private TextBox    bbOptionsTextBox;
        private TextBox    bbModelTextBox;
        private TextBox    bbFileNameTextBox;
        private TextBox    bbVersionTextBox;
        private Label       bbModelOptionsTextLabel;
        private Label       bbModelNumberTextLabel;
        private Label       bbFileNameTextLabel;
        private Label       bbVersionTextLabel;
        private TextBox    bbBuildDateTextBox;
        private Label       bbBuildDateTextLabel;
        private TableLayoutPanel controllerAppTableLayoutPanel;
        private GroupBox   controllerSysGroupBox;
        private TableLayoutPanel controllerSysTableLayoutPanel;
        private TextBox    bbKeyboardTextBox;
        private Label       bbSysVersionTextLabel;
        private Label       bbKeyboardTextLabel;
        private TextBox    bbBootVersionTextBox;
        private TextBox    bbSysBuildDateTextBox;
        private TextBox    bbSysVersionTextBox;
        private Label       bbSysBuildDateTextLabel;
        private Label       bbBootVersionTextLabel;
        private GroupBox    statusGroupBox;
        private TabPage    controllerHardwarePage;
        private GroupBox   controllerHardwareGroupBox;
        private TableLayoutPanel controllerHardwareTableLayoutPanel;
        private TextBox fuseStatusTextBox;
        private Label serialNumberTextLabel;
        private Label fuseStatusTextLabel;
        private TextBox serialNumberTextBox;
        private TextBox usedSysRAMTextBox;
        private Label ioTypeTextLabel;
        private Label usedSysRAMTextLabel;
        private TextBox usedRAMTextBox;
        private TextBox availableSysRAMTextBox;
        private TextBox ioTypeTextBox;
        private Label usedRAMTextLabel;
        private Label board1TextLabel;
        private TextBox availableRAMTextBox;
        private TextBox board1TextBox;
        private Label availableSysRAMTextLabel;
        private Label board1SerialNumberTextLabel;
        private TextBox board1SerialNumberTextBox;
        private Label board2TextLabel;
        private Label availableRAMTextLabel;
        private TextBox board2TextBox;
        private TextBox switchConfigTextBox;
        private Label board2SerialNumberTextLabel;
        private Label switchConfigTextLabel;
        private TextBox board2SerialNumberTextBox;
        private TextBox cpuIDTextBox;
        private Label cpuIDTextLabel;
        private TableLayoutPanel generalInfoTableLayoutPanel;
        private TextBox machineNameTextBox;
        private Label machineNameTextLabel;
        private TextBox sharedDatabaseLocationTextBox;
        private Label sharedDatabaseLocationTextLabel;
        private TextBox sharedDatabaseVersionTextBox;
        private Label sharedDatabaseVersionTextLabel;
        private TextBox localDatabaseVersionTextBox;
        private Label localDatabaseVersionTextLabel;
        private Label pfVersionTextLabel;
        private Label pfBuildDateTextLabel;
        private Label pfBuildTypeTextLabel;
        private TextBox sequencerVersionTextBox;
        private Label sequencerVersionTextLabel;
        private TableLayoutPanel writeFilterTableLayoutPanel;
        private TableLayoutPanel statusTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Label filterEnabledLabel;
        private Label filterEnabledTextLabel;
        private Label messageLabel;
        private DRADEREXGenericButton toggleFilterButton;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: InitializeComponent creates every control that InitializeUI writes
        /// into, so it must run first.
        /// </summary>
        public SystemInfo()
        {
            InitializeComponent();

            // Sets the flags before any handler can read them; the handlers are attached only
            // later, from Load.
            InitializeInstanceVariables();
            InitializeUI();

            // Event subscription, the controller request and the write filter read are deferred to
            // Load; the constructor only fills in locally known values.
            this.Load += new EventHandler(SystemInfo_Load);
        }

        #endregion

        #region Overrides

        #region Initialization

        /// <summary>
        /// Initialize the private data.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            isButtonClicked = false;
            filterEnabledCurrent = false;
            filterEnabledNext = false;
            areControlsEditable = true;
        }

        /// <summary>
        /// Initialize the UI.
        /// </summary>
        private void InitializeUI()
        {
            // This is a static, process-wide switch: it turns off the cross-thread access check
            // for every control in the application, not only for this one.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Get the credential information from the assembly and display it
            Assembly asy = Assembly.GetExecutingAssembly();

            // Build Type
            Object[] buildTypeAttributes = asy.GetCustomAttributes(typeof(AssemblyBuildTypeAttribute), false);
            // Only the first matching attribute is used. With no attribute, the box keeps the
            // designer text "UNKNOWN"; if the first element fails the type test,
            // FormResource.Unknown is shown.
            if (buildTypeAttributes.Length > 0)
            {
                pfBuildTypeTextBox.Text = buildTypeAttributes[0] is AssemblyBuildTypeAttribute ?
                                          (buildTypeAttributes[0] as AssemblyBuildTypeAttribute).BuildType.ToString() :
                                          FormResource.Unknown;
            }

            // Build Date
            Object[] buildDateAttributes = asy.GetCustomAttributes(typeof(AssemblyBuildDateAttribute), false);
            // With no attribute the designer text remains; otherwise month and day are padded to
            // two digits (3 becomes "03"), and the hour of the build time is shown as the release
            // number.
            if (buildDateAttributes.Length > 0)
            {
                DateTime creationDate = (buildDateAttributes[0] as AssemblyBuildDateAttribute).BuildDate;
                pfBuildDateTextBox.Text = String.Format("{0:00} / {1:00} / {2}  -  Release {3}",
                                                        creationDate.Month,
                                                        creationDate.Day,
                                                        creationDate.Year,
                                                        creationDate.Hour);
            }

            // Version Number
            pfVersionTextBox.Text = GlobalData.Instance.CurrentVersion;

            // The "0.00" format gives two decimals with rounding, e.g. a version of 1.234 shows as
            // "1.23" and 2.5 as "2.50".
            sequencerVersionTextBox.Text = String.Format("{0:0.00}", Sequencer.Sequencer.Instance.SequencerVersion);

            // Local Database Version Number
			DatabaseVersionAttribute localDatabaseVersionAttribute = DatabaseConnectionManager.Instance.LocalDatabaseVersion;
			// A null version attribute from the connection manager is shown as
			// FormResource.Unknown instead of an empty box.
			if( null != localDatabaseVersionAttribute )
			{
                localDatabaseVersionTextBox.Text = localDatabaseVersionAttribute.Version;
            }
            else
            {
                localDatabaseVersionTextBox.Text = FormResource.Unknown;
            }

			// Global data without a shared database connection
			if( DatabaseConnectionMode.LocalOnly == DatabaseConnectionManager.Instance.ConnectionMode )
			{
			    // Disable the Shared Database controls
			    sharedDatabaseVersionTextLabel.Visible = false;
			    // In LocalOnly mode all three shared rows (version, location and machine name) are
			    // hidden, label and box alike, and their values are never read.
			    sharedDatabaseVersionTextBox.Visible = false;
				sharedDatabaseLocationTextLabel.Visible = false;
				sharedDatabaseLocationTextBox.Visible = false;
				machineNameTextLabel.Visible = false;
				machineNameTextBox.Visible = false;
			}
			// Global data with a shared database connection
			else
			{
				// Shared Database Version Number
				DatabaseVersionAttribute sharedDatabaseVersionAttribute = DatabaseConnectionManager.Instance.NetworkDatabaseVersion;
				// Uses the same null fallback as the local version, so a missing network version
				// shows FormResource.Unknown.
				if( null != sharedDatabaseVersionAttribute )
				{
				    sharedDatabaseVersionTextBox.Text = sharedDatabaseVersionAttribute.Version;
				}
				else
				{
				    sharedDatabaseVersionTextBox.Text = FormResource.Unknown;
				}

				// Shared Database Location
				sharedDatabaseLocationTextBox.Text = String.Format("{0} - {1}", 
											                       GeneralInformation.Instance.CurrentSharedDatabaseInstance,
											                       GeneralInformation.Instance.CurrentSharedDatabaseName);

				// Machine Name
				machineNameTextBox.Text = GeneralInformation.Instance.CurrentMachineName;
			}

            // Wipe these once on startup
            filterEnabledLabel.Text = String.Empty;
            // Clears the designer placeholders ("???" and "MESSAGE"); InitializeOnLoad fills these
            // labels in again when the write filter state is known.
            messageLabel.Text = String.Empty;
        }

        /// <summary>
        /// Routine to register events w/ this view's owned controls.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            // Called from SystemInfo_Load, and mirrored handler by handler in UnregisterUIEvents,
            // which CleanupControls calls.
            base.RegisterUIEvents();

            // Register controller 
            MachineManager.Instance.CommunicationProxy.SystemInfoAvailable += new SystemInfoDataDelegate(OnSystemInfoAvailable);

            // Register for tab control items
            tabControl.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);

            // Register for the toggle filter button
            toggleFilterButton.Click += new EventHandler(ToggleFilterButton_Click);
        }

        /// <summary>
        /// This sets up the UI.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Get system information from the controller
            MachineManager.Instance.CommunicationProxy.GetSystemInfo();

            // Update Write Filter status
            if (RefreshWriteFilterData())
            {
                // The button offers the opposite of the current state, and the status label shows
                // Yes or No for the current session only.
                toggleFilterButton.Text = (filterEnabledCurrent) ? FormResource.SysInfo_DisableWriteFiltering : FormResource.SysInfo_EnableWriteFiltering;
                filterEnabledLabel.Text = (filterEnabledCurrent) ? FormResource.Yes : FormResource.No;

                // Disable the button if there is a mismatch
                if (filterEnabledCurrent != filterEnabledNext)
                {
                    // Current and next states differ, so a change made earlier is still waiting
                    // for a power cycle; the button is disabled and the message is chosen by the
                    // pending next state.
                    toggleFilterButton.Enabled = false;
                    String message = String.Empty;
                    if (filterEnabledNext)
                    {
                        // The next session will have the filter enabled, while the current one
                        // does not.
                        message = MessageResource.WriteFilterEnabledAlreadyCyclePower;
                    }
                    else
                    {
                        // The next session will have the filter disabled, while the current one
                        // has it.
                        message = MessageResource.WriteFilterDisabledAlreadyCyclePower;
                    }

                    messageLabel.Text = message;
                }
            }
            else
            {
                // Set when the filter DLL cannot be loaded. These strings are fixed English text
                // rather than resources, and the button stays disabled so no toggle is attempted.
                toggleFilterButton.Text = "ERROR";
                filterEnabledLabel.Text = "ERROR";
                toggleFilterButton.Enabled = false;
                messageLabel.Text = "There was an error accessing the Write Filtering DLL.";
            }
        }

        /// <summary>
        /// This sets up the translatable UI text elements.
        /// </summary>
        private void TranslateUIText()
        {
            // Called after InitializeOnLoad; it sets only captions and never touches the button
            // text, filterEnabledLabel or messageLabel, so it cannot overwrite the state shown by
            // InitializeOnLoad.
            mainGroupBox.Text = FormResource.SysInfo_Header;

            // Tab Pages
            generalInfoPage.Text = FormResource.SysInfo_GeneralInformation;
            generalInfoGroupBox.Text = FormResource.SysInfo_PathfinderAppSoftware;
            pfVersionTextLabel.Text = FormResource.SysInfo_VersionNumber;
            pfBuildDateTextLabel.Text = FormResource.SysInfo_BuildDate;
            pfBuildTypeTextLabel.Text = FormResource.SysInfo_BuildType;
            localDatabaseVersionTextLabel.Text = FormResource.SysInfo_LocalDatabaseVersion;
            sharedDatabaseVersionTextLabel.Text = FormResource.SysInfo_SharedDatabaseVersion;
            sharedDatabaseLocationTextLabel.Text = FormResource.SharedDatabaseLocation;
            machineNameTextLabel.Text = FormResource.MachineName;

            //Controller Software
            controllerSoftwarePage.Text = FormResource.SysInfo_ControllerSoftware;
            controllerAppGroupBox.Text = FormResource.SysInfo_ControllerAppSoftware;
            controllerSysGroupBox.Text = FormResource.SysInfo_ControllerSysSoftware;
            bbVersionTextLabel.Text = FormResource.SysInfo_VersionNumber;
            bbBuildDateTextLabel.Text = FormResource.SysInfo_BuildDate;
            bbFileNameTextLabel.Text = FormResource.SysInfo_FileName;
            bbModelNumberTextLabel.Text = FormResource.SysInfo_ModelNumber;
            bbModelOptionsTextLabel.Text = FormResource.SysInfo_ModelOptions;
            bbSysVersionTextLabel.Text = FormResource.SysInfo_OSCodeVersion;
            bbBootVersionTextLabel.Text = FormResource.SysInfo_BootCodeVersion;
            bbSysBuildDateTextLabel.Text = FormResource.SysInfo_BuildDate;
            bbKeyboardTextLabel.Text = FormResource.SysInfo_KeyboardVersion;

            //Controller Hardware
            controllerHardwarePage.Text = FormResource.SysInfo_ControllerHardware;
            controllerHardwareGroupBox.Text = FormResource.SysInfo_ControllerHardware;
            serialNumberTextLabel.Text = FormResource.SysInfo_SerialNumber;
            board1TextLabel.Text = FormResource.SysInfo_Board1Name;
            board2TextLabel.Text = FormResource.SysInfo_Board2Name;
            cpuIDTextLabel.Text = FormResource.SysInfo_CPUID;
            availableRAMTextLabel.Text = FormResource.SysInfo_AvailableRAM;
            usedRAMTextLabel.Text = FormResource.SysInfo_UsedRAM;
            fuseStatusTextLabel.Text = FormResource.SysInfo_FusePowerStatus;
            ioTypeTextLabel.Text = FormResource.SysInfo_IOType;
            board1SerialNumberTextLabel.Text = FormResource.SysInfo_Board1SerialNumber;
            board2SerialNumberTextLabel.Text = FormResource.SysInfo_Board2SerialNumber;
            switchConfigTextLabel.Text = FormResource.SysInfo_SwitchConfig;
            availableSysRAMTextLabel.Text = FormResource.SysInfo_AvailableSysRAM;
            usedSysRAMTextLabel.Text = FormResource.SysInfo_UsedSysRAM;

            // Write Filter Tab Page
            writeFilterPage.Text = FormResource.SysInfo_WriteFilter;
            statusGroupBox.Text = FormResource.Status;
            // Wraps the caption in the generic one-value prompt format rather than assigning the
            // resource string directly.
            filterEnabledTextLabel.Text = String.Format(FormResource.GenericOneValuePrompt, FormResource.SysInfo_WriteFilterCurrentlyEnabled);
        }

        #endregion

        #region Overrides Of DRADEREXUserControlBase

        /// <summary>
        /// Routine to make sure controls are disposed.
        /// </summary>
        ~SystemInfo()
        {
            //It may so happen that the application didn't get a chance to
            //call Cleanup method. In that case, let's make sure that things
            //are disposed off properly
            Dispose(false);
        }

        /// <summary>
        /// This routine performs a group of functions to ensure that all
        /// components and event subscribers are properly disposed of.
        /// </summary>
        protected override void CleanupControls()
        {
            // The base cleanup runs first; the control is then hidden before its handlers are
            // removed.
            base.CleanupControls();

            // Hide control
            this.Visible = false;
            
            // Removing a newly built delegate works because delegate equality compares the target
            // object and the method, not the delegate instance.
            UnregisterUIEvents();
        }

        /// <summary>
        /// Routine to unregister events w/ this view's owned controls.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // Unregister controller 
            MachineManager.Instance.CommunicationProxy.SystemInfoAvailable -= new SystemInfoDataDelegate(OnSystemInfoAvailable);

            // Unregister for tab control items
            tabControl.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);

            // Unregister for the toggle filter button
            toggleFilterButton.Click -= new EventHandler(ToggleFilterButton_Click);
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Assigning false takes the Write Filter tab out of the tab control, and assigning true
        /// puts it back.
        /// </summary>
        public Boolean AreControlsEditable
        {
            get
            {
                return areControlsEditable;
            }
            set
            {
                // Acting only on a change keeps the page from being added twice while it is
                // already present, since the initial true matches the designer layout.
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    SetAreControlsEditable(areControlsEditable);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Show or hide the write filter page.
        /// </summary>
        /// <param name="areControlsEditable"></param>
        private void SetAreControlsEditable(Boolean areControlsEditable)
        {
            // Re-enters itself on the UI thread through a synchronous Invoke, so the tab
            // collection is changed only on the thread that owns the control. The parameter hides
            // the field of the same name.
            if (InvokeRequired)
            {
                BoolDelegate del = new BoolDelegate(SetAreControlsEditable);
                this.Invoke(del, new object[] {areControlsEditable});
            }
            else
            {
                //Make sure write filtering page is not accessible
                if (!areControlsEditable)
                    tabControl.TabPages.Remove(writeFilterPage);
                else
                    tabControl.TabPages.Add(writeFilterPage);
            }
        }

        #endregion

        #region Event Handlers

        private void SystemInfo_Load(System.Object sender, System.EventArgs e)
        {
            // Events are registered before InitializeOnLoad requests controller data, so that the
            // reply is not missed.
            RegisterUIEvents();

            InitializeOnLoad();
            // Runs last, and sets only captions, so it does not depend on the values loaded above.
            TranslateUIText();
        }

        /// <summary>
        /// Event triggered when system data is available.
        /// </summary>
        /// <param name="systemInfoData"></param>
        private void OnSystemInfoAvailable(SystemInfoData systemInfoData)
        {
            // General Bootblock Information
            bbBuildDateTextBox.Text = systemInfoData.AppCreationDate + " " + systemInfoData.AppCreationTime;
            // Every controller tab field is written directly from the event data; no value is
            // cached in this control.
            bbVersionTextBox.Text = systemInfoData.AppSoftwareVersion;
            bbFileNameTextBox.Text = systemInfoData.AppFileName;
            bbModelTextBox.Text = systemInfoData.ModelType.ToString();
            // ConfigOptions is read as bit flags: 1 adds SERCOS backgauge, 2 adds radius
            // adjustment and 4 adds shear slitter. For example, 5 (1|4) gives two lines, backgauge
            // and then shear slitter. Higher bits are ignored, so 8 alone gives an empty box.
            UInt32 modelConfigOptions = systemInfoData.ConfigOptions;
            if (modelConfigOptions != 0)
            {
                string options = string.Empty;
                if ((modelConfigOptions & 1) > 0)
                {
                    options += FormResource.SERCOSBackgauge;
                }
                if ((modelConfigOptions & 2) > 0)
                {
                    // A newline is added only between entries, so the multiline box has no leading
                    // blank line.
                    if (options != string.Empty)
                    {
                        options += System.Environment.NewLine;
                    }
                    options += FormResource.RadiusAdjustment;
                }
                if ((modelConfigOptions & 4) > 0)
                {
                    if (options != string.Empty)
                    {
                        options += System.Environment.NewLine;
                    }
                    options += FormResource.ShearSlitter;
                }
                bbOptionsTextBox.Text = options;
            }
            else
            {
                // A zero value clears the box, so options from an earlier reply do not remain.
                bbOptionsTextBox.Text = string.Empty;
            }
            bbSysBuildDateTextBox.Text = systemInfoData.BootCreationDate + " " + systemInfoData.BootCreationTime;
            bbBootVersionTextBox.Text = systemInfoData.BootVersion;
            bbSysVersionTextBox.Text = systemInfoData.OSVersion;
            bbKeyboardTextBox.Text = systemInfoData.KeyboardVersion;
            serialNumberTextBox.Text = systemInfoData.ControllerSerialNumber;
            // The I/O type is shown as fixed English text, not as a resource string.
            ioTypeTextBox.Text = (systemInfoData.IsSinking) ? "SINKING" : "SOURCING";
            board1TextBox.Text = systemInfoData.CircuitBoard1Name;
            board1SerialNumberTextBox.Text = systemInfoData.CircuitBoard1SerialNumber;
            board2TextBox.Text = systemInfoData.CircuitBoard2Name;
            board2SerialNumberTextBox.Text = systemInfoData.CircuitBoard2SerialNumber;
            cpuIDTextBox.Text = systemInfoData.CPUID;
            // The numeric fields are shown with plain ToString, without units or grouping.
            switchConfigTextBox.Text = systemInfoData.DIPSwitchConfig.ToString();
            availableRAMTextBox.Text = systemInfoData.TotalMemory.ToString();
            usedRAMTextBox.Text = systemInfoData.TotalMemoryInUse.ToString();
            availableSysRAMTextBox.Text = systemInfoData.SystemMemory.ToString();
            usedSysRAMTextBox.Text = systemInfoData.SystemMemoryInUse.ToString();

            // Fuse / Power Status
            ushort FPStatus = systemInfoData.FusePowerStatus;
            // Only the low five bits count, and all set means all fuses are good. For example,
            // 0x001A (binary 11010) has bits 0 and 2 cleared, which gives "IO status;Output",
            // joined by a semicolon without a space.
            if ((FPStatus & 0x001F) == 0x001F)
            {
                fuseStatusTextBox.Text = FormResource.FuseAllGood;
            }
            else
            {
                string FPMessage = "";
                if ((FPStatus & 0x0001) == 0)
                {
                    FPMessage += FormResource.FuseIOStatus;
                }
                if ((FPStatus & 0x0002) == 0)
                {
                    if (FPMessage != "")
                    {
                        // A separator is added only when a name is already present, so the text
                        // never starts with a semicolon.
                        FPMessage += ";";
                    }
                    FPMessage += FormResource.FuseInput;
                }
                if ((FPStatus & 0x0004) == 0)
                {
                    if (FPMessage != "")
                    {
                        FPMessage += ";";
                    }
                    FPMessage += FormResource.FuseOutput;
                }
                if ((FPStatus & 0x0008) == 0)
                {
                    if (FPMessage != "")
                    {
                        FPMessage += ";";
                    }
                    FPMessage += FormResource.FuseUART;
                }
                if ((FPStatus & 0x0010) == 0)
                {
                    if (FPMessage != "")
                    {
                        FPMessage += ";";
                    }
                    FPMessage += FormResource.FuseAnalog;
                }
                fuseStatusTextBox.Text = FPMessage;
            }
        }

        /// <summary>
        /// This keeps track of the currently selected tab page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only records the selection; no other shown code depends on which tab is active.
            currentTabPage = tabControl.SelectedTab;
        }

        /// <summary>
        /// This handles the write filter button being pressed which sets a flag in memory
        /// on the device indicating whether the write filter should be enabled on the next
        /// reboot.  For this, the device will need to be manually restarted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleFilterButton_Click(object sender, EventArgs e)
        {
            // A successful toggle makes later clicks no-ops, in addition to disabling the button.
            if (!isButtonClicked)
            {
                bool result = false;
                String message = String.Empty;

                // If the current session is disabled (filter enabled next time), enable it
                if (!filterEnabledCurrent)
                {
                    // The branch follows the current session state. Because the button is disabled
                    // when a change is pending, current and next match whenever this runs.
                    result = WriteFilterManager.Instance.EnableFilter();
                    if (result)
                    {
                        message = MessageResource.WriteFilterEnabledCyclePower;
                    }
                    else
                    {
                        // On failure the button stays enabled and isButtonClicked stays false, so
                        // the user can try again.
                        message = MessageResource.WriteFilterEnabledError;
                    }
                }
                // Otherwise disable the write filter.
                else
                {
                    result = WriteFilterManager.Instance.DisableFilter();
                    if (result)
                    {
                        message = MessageResource.WriteFilterDisabledCyclePower;
                    }
                    else
                    {
                        message = MessageResource.WriteFilterDisabledError;
                    }
                }

                // If the write was successful disable the buttons.
                if (result)
                {
                    // Set only after a successful write; the change takes effect only after a
                    // power cycle.
                    isButtonClicked = true;
                    toggleFilterButton.Enabled = false;
                }
                // The message is shown whether the write succeeded or failed.
                messageLabel.Text = message;
            }
        }

        /// <summary>
        /// Retrieves write filter data from the DLL.
        /// </summary>
        /// <returns>
        /// Indicates whether or not the data could be 
        /// successfully reresh or not (e.g., if the 
        /// DLL could not be accessed.)
        /// </returns>
        private bool RefreshWriteFilterData()
        {
            // Attempt to access DLL
            try
            {
                // Only DllNotFoundException is caught; any other exception passes up through
                // InitializeOnLoad to the Load handler. If the second call throws,
                // filterEnabledCurrent is already updated, but the false result keeps the caller
                // from using either value.
                filterEnabledCurrent = WriteFilterManager.Instance.IsFilterEnabledCurrentSession();
                filterEnabledNext = WriteFilterManager.Instance.IsFilterEnabledNextSession();
                return true;
            }
            // Fail on error
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// /// Helper function to quickly dispose of control resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(Boolean disposing)
        {
            // Unlike SetAreControlsEditable, this marshals with the asynchronous BeginInvoke and
            // returns at once, so the disposal happens later on the UI thread.
            if (InvokeRequired)
            {
                DisposeDelegate del = new DisposeDelegate(this.Dispose);
                this.BeginInvoke(del, new object[] { disposing });
                return;
            }

            // CleanupControls runs on the first pass whether disposing is true or false; only the
            // components container depends on disposing.
            if (!isDisposed)
            {
                CleanupControls();

                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            // The flag is set, and the base Dispose is called, on every pass that gets this far,
            // repeat calls included.
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        //Required by the Windows Form Designer
        private void InitializeComponent()
        {
            pfVersionTextLabel = new System.Windows.Forms.Label();
            pfBuildDateTextLabel = new System.Windows.Forms.Label();
            pfBuildTypeTextLabel = new System.Windows.Forms.Label();
            localDatabaseVersionTextLabel = new System.Windows.Forms.Label();
            pfVersionTextBox = new System.Windows.Forms.TextBox();
            pfBuildTypeTextBox = new System.Windows.Forms.TextBox();
            pfBuildDateTextBox = new System.Windows.Forms.TextBox();
            tabControl = new System.Windows.Forms.TabControl();
            generalInfoPage = new System.Windows.Forms.TabPage();
            generalInfoGroupBox = new System.Windows.Forms.GroupBox();
            generalInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            sequencerVersionTextBox = new System.Windows.Forms.TextBox();
            sequencerVersionTextLabel = new System.Windows.Forms.Label();
            machineNameTextBox = new System.Windows.Forms.TextBox();
            machineNameTextLabel = new System.Windows.Forms.Label();
            sharedDatabaseLocationTextBox = new System.Windows.Forms.TextBox();
            sharedDatabaseLocationTextLabel = new System.Windows.Forms.Label();
            sharedDatabaseVersionTextBox = new System.Windows.Forms.TextBox();
            sharedDatabaseVersionTextLabel = new System.Windows.Forms.Label();
            localDatabaseVersionTextBox = new System.Windows.Forms.TextBox();
            controllerSoftwarePage = new System.Windows.Forms.TabPage();
            controllerSysGroupBox = new System.Windows.Forms.GroupBox();
            controllerSysTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            bbKeyboardTextBox = new System.Windows.Forms.TextBox();
            bbSysVersionTextLabel = new System.Windows.Forms.Label();
            bbKeyboardTextLabel = new System.Windows.Forms.Label();
            bbBootVersionTextBox = new System.Windows.Forms.TextBox();
            bbSysBuildDateTextBox = new System.Windows.Forms.TextBox();
            bbSysVersionTextBox = new System.Windows.Forms.TextBox();
            bbSysBuildDateTextLabel = new System.Windows.Forms.Label();
            bbBootVersionTextLabel = new System.Windows.Forms.Label();
            controllerAppGroupBox = new System.Windows.Forms.GroupBox();
            controllerAppTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            bbOptionsTextBox = new System.Windows.Forms.TextBox();
            bbVersionTextLabel = new System.Windows.Forms.Label();
            bbModelOptionsTextLabel = new System.Windows.Forms.Label();
            bbModelTextBox = new System.Windows.Forms.TextBox();
            bbVersionTextBox = new System.Windows.Forms.TextBox();
            bbFileNameTextBox = new System.Windows.Forms.TextBox();
            bbModelNumberTextLabel = new System.Windows.Forms.Label();
            bbBuildDateTextLabel = new System.Windows.Forms.Label();
            bbBuildDateTextBox = new System.Windows.Forms.TextBox();
            bbFileNameTextLabel = new System.Windows.Forms.Label();
            controllerHardwarePage = new System.Windows.Forms.TabPage();
            controllerHardwareGroupBox = new System.Windows.Forms.GroupBox();
            controllerHardwareTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            fuseStatusTextBox = new System.Windows.Forms.TextBox();
            serialNumberTextLabel = new System.Windows.Forms.Label();
            fuseStatusTextLabel = new System.Windows.Forms.Label();
            serialNumberTextBox = new System.Windows.Forms.TextBox();
            usedRAMTextBox = new System.Windows.Forms.TextBox();
            usedRAMTextLabel = new System.Windows.Forms.Label();
            board1TextLabel = new System.Windows.Forms.Label();
            availableRAMTextBox = new System.Windows.Forms.TextBox();
            board1TextBox = new System.Windows.Forms.TextBox();
            board2TextLabel = new System.Windows.Forms.Label();
            availableRAMTextLabel = new System.Windows.Forms.Label();
            board2TextBox = new System.Windows.Forms.TextBox();
            cpuIDTextBox = new System.Windows.Forms.TextBox();
            cpuIDTextLabel = new System.Windows.Forms.Label();
            ioTypeTextLabel = new System.Windows.Forms.Label();
            ioTypeTextBox = new System.Windows.Forms.TextBox();
            board1SerialNumberTextLabel = new System.Windows.Forms.Label();
            board1SerialNumberTextBox = new System.Windows.Forms.TextBox();
            board2SerialNumberTextLabel = new System.Windows.Forms.Label();
            board2SerialNumberTextBox = new System.Windows.Forms.TextBox();
            switchConfigTextLabel = new System.Windows.Forms.Label();
            switchConfigTextBox = new System.Windows.Forms.TextBox();
            availableSysRAMTextLabel = new System.Windows.Forms.Label();
            availableSysRAMTextBox = new System.Windows.Forms.TextBox();
            usedSysRAMTextLabel = new System.Windows.Forms.Label();
            usedSysRAMTextBox = new System.Windows.Forms.TextBox();
            writeFilterPage = new System.Windows.Forms.TabPage();
            writeFilterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            statusGroupBox = new System.Windows.Forms.GroupBox();
            statusTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            filterEnabledLabel = new System.Windows.Forms.Label();
            filterEnabledTextLabel = new System.Windows.Forms.Label();
            messageLabel = new System.Windows.Forms.Label();
            buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            toggleFilterButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            mainGroupBox = new System.Windows.Forms.GroupBox();
            tabControl.SuspendLayout();
            generalInfoPage.SuspendLayout();
            generalInfoGroupBox.SuspendLayout();
            generalInfoTableLayoutPanel.SuspendLayout();
            controllerSoftwarePage.SuspendLayout();
            controllerSysGroupBox.SuspendLayout();
            controllerSysTableLayoutPanel.SuspendLayout();
            controllerAppGroupBox.SuspendLayout();
            controllerAppTableLayoutPanel.SuspendLayout();
            controllerHardwarePage.SuspendLayout();
            controllerHardwareGroupBox.SuspendLayout();
            controllerHardwareTableLayoutPanel.SuspendLayout();
            writeFilterPage.SuspendLayout();
            writeFilterTableLayoutPanel.SuspendLayout();
            statusGroupBox.SuspendLayout();
            statusTableLayoutPanel.SuspendLayout();
            buttonTableLayoutPanel.SuspendLayout();
            mainGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // pfVersionTextLabel
            // 
            pfVersionTextLabel.AutoSize = true;
            pfVersionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            pfVersionTextLabel.Location = new System.Drawing.Point(3, 0);
            pfVersionTextLabel.Name = "pfVersionTextLabel";
            pfVersionTextLabel.Size = new System.Drawing.Size(259, 30);
            pfVersionTextLabel.TabIndex = 0;
            pfVersionTextLabel.Text = "Version Number";
            pfVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pfBuildDateTextLabel
            // 
            pfBuildDateTextLabel.AutoSize = true;
            pfBuildDateTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            pfBuildDateTextLabel.Location = new System.Drawing.Point(3, 30);
            pfBuildDateTextLabel.Name = "pfBuildDateTextLabel";
            pfBuildDateTextLabel.Size = new System.Drawing.Size(259, 30);
            pfBuildDateTextLabel.TabIndex = 0;
            pfBuildDateTextLabel.Text = "Build Date";
            pfBuildDateTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pfBuildTypeTextLabel
            // 
            pfBuildTypeTextLabel.AutoSize = true;
            pfBuildTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            pfBuildTypeTextLabel.Location = new System.Drawing.Point(3, 60);
            pfBuildTypeTextLabel.Name = "pfBuildTypeTextLabel";
            pfBuildTypeTextLabel.Size = new System.Drawing.Size(259, 30);
            pfBuildTypeTextLabel.TabIndex = 4;
            pfBuildTypeTextLabel.Text = "Build Type";
            pfBuildTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // localDatabaseVersionTextLabel
            // 
            localDatabaseVersionTextLabel.AutoSize = true;
            localDatabaseVersionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            localDatabaseVersionTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            localDatabaseVersionTextLabel.Location = new System.Drawing.Point(3, 180);
            localDatabaseVersionTextLabel.Name = "localDatabaseVersionTextLabel";
            localDatabaseVersionTextLabel.Size = new System.Drawing.Size(259, 30);
            localDatabaseVersionTextLabel.TabIndex = 7;
            localDatabaseVersionTextLabel.Text = "Local Database Version";
            localDatabaseVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pfVersionTextBox
            // 
            pfVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            pfVersionTextBox.Location = new System.Drawing.Point(270, 5);
            pfVersionTextBox.Margin = new System.Windows.Forms.Padding(5);
            pfVersionTextBox.Name = "pfVersionTextBox";
            pfVersionTextBox.ReadOnly = true;
            pfVersionTextBox.Size = new System.Drawing.Size(354, 26);
            pfVersionTextBox.TabIndex = 1;
            pfVersionTextBox.TabStop = false;
            pfVersionTextBox.Text = "UNKNOWN";
            // 
            // pfBuildTypeTextBox
            // 
            pfBuildTypeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            pfBuildTypeTextBox.Location = new System.Drawing.Point(270, 65);
            pfBuildTypeTextBox.Margin = new System.Windows.Forms.Padding(5);
            pfBuildTypeTextBox.Name = "pfBuildTypeTextBox";
            pfBuildTypeTextBox.ReadOnly = true;
            pfBuildTypeTextBox.Size = new System.Drawing.Size(354, 26);
            pfBuildTypeTextBox.TabIndex = 5;
            pfBuildTypeTextBox.Text = "UNKNOWN";
            // 
            // pfBuildDateTextBox
            // 
            pfBuildDateTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            pfBuildDateTextBox.Location = new System.Drawing.Point(270, 35);
            pfBuildDateTextBox.Margin = new System.Windows.Forms.Padding(5);
            pfBuildDateTextBox.Name = "pfBuildDateTextBox";
            pfBuildDateTextBox.ReadOnly = true;
            pfBuildDateTextBox.Size = new System.Drawing.Size(354, 26);
            pfBuildDateTextBox.TabIndex = 6;
            pfBuildDateTextBox.Text = "UNKNOWN";
            // 
            // tabControl
            // 
            tabControl.Controls.Add(generalInfoPage);
            tabControl.Controls.Add(controllerSoftwarePage);
            tabControl.Controls.Add(controllerHardwarePage);
            tabControl.Controls.Add(writeFilterPage);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.ItemSize = new System.Drawing.Size(58, 35);
            tabControl.Location = new System.Drawing.Point(0, 19);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(683, 464);
            tabControl.TabIndex = 8;
            // 
            // generalInfoPage
            // 
            generalInfoPage.Controls.Add(generalInfoGroupBox);
            generalInfoPage.Location = new System.Drawing.Point(4, 39);
            generalInfoPage.Name = "generalInfoPage";
            generalInfoPage.Padding = new System.Windows.Forms.Padding(3);
            generalInfoPage.Size = new System.Drawing.Size(675, 421);
            generalInfoPage.TabIndex = 0;
            generalInfoPage.Text = "General Information";
            generalInfoPage.UseVisualStyleBackColor = true;
            // 
            // generalInfoGroupBox
            // 
            generalInfoGroupBox.AutoSize = true;
            generalInfoGroupBox.Controls.Add(generalInfoTableLayoutPanel);
            generalInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            generalInfoGroupBox.Location = new System.Drawing.Point(3, 3);
            generalInfoGroupBox.Name = "generalInfoGroupBox";
            generalInfoGroupBox.Size = new System.Drawing.Size(669, 415);
            generalInfoGroupBox.TabIndex = 8;
            generalInfoGroupBox.TabStop = false;
            generalInfoGroupBox.Text = "Pathfinder Application Software";
            // 
            // generalInfoTableLayoutPanel
            // 
            generalInfoTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            generalInfoTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            generalInfoTableLayoutPanel.ColumnCount = 3;
            generalInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            generalInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            generalInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            generalInfoTableLayoutPanel.Controls.Add(sequencerVersionTextBox, 1, 4);
            generalInfoTableLayoutPanel.Controls.Add(sequencerVersionTextLabel, 0, 4);
            generalInfoTableLayoutPanel.Controls.Add(machineNameTextBox, 1, 9);
            generalInfoTableLayoutPanel.Controls.Add(machineNameTextLabel, 0, 9);
            generalInfoTableLayoutPanel.Controls.Add(sharedDatabaseLocationTextBox, 1, 8);
            generalInfoTableLayoutPanel.Controls.Add(sharedDatabaseLocationTextLabel, 0, 8);
            generalInfoTableLayoutPanel.Controls.Add(sharedDatabaseVersionTextBox, 1, 7);
            generalInfoTableLayoutPanel.Controls.Add(sharedDatabaseVersionTextLabel, 0, 7);
            generalInfoTableLayoutPanel.Controls.Add(localDatabaseVersionTextBox, 1, 6);
            generalInfoTableLayoutPanel.Controls.Add(localDatabaseVersionTextLabel, 0, 6);
            generalInfoTableLayoutPanel.Controls.Add(pfVersionTextLabel, 0, 0);
            generalInfoTableLayoutPanel.Controls.Add(pfVersionTextBox, 1, 0);
            generalInfoTableLayoutPanel.Controls.Add(pfBuildDateTextBox, 1, 1);
            generalInfoTableLayoutPanel.Controls.Add(pfBuildDateTextLabel, 0, 1);
            generalInfoTableLayoutPanel.Controls.Add(pfBuildTypeTextLabel, 0, 2);
            generalInfoTableLayoutPanel.Controls.Add(pfBuildTypeTextBox, 1, 2);
            generalInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            generalInfoTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            generalInfoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5);
            generalInfoTableLayoutPanel.Name = "generalInfoTableLayoutPanel";
            generalInfoTableLayoutPanel.RowCount = 11;
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            generalInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            generalInfoTableLayoutPanel.Size = new System.Drawing.Size(663, 390);
            generalInfoTableLayoutPanel.TabIndex = 9;
            // 
            // sequencerVersionTextBox
            // 
            sequencerVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            sequencerVersionTextBox.Location = new System.Drawing.Point(270, 125);
            sequencerVersionTextBox.Margin = new System.Windows.Forms.Padding(5);
            sequencerVersionTextBox.Name = "sequencerVersionTextBox";
            sequencerVersionTextBox.ReadOnly = true;
            sequencerVersionTextBox.Size = new System.Drawing.Size(354, 26);
            sequencerVersionTextBox.TabIndex = 16;
            sequencerVersionTextBox.Text = "UNKNOWN";
            // 
            // sequencerVersionTextLabel
            // 
            sequencerVersionTextLabel.AutoSize = true;
            sequencerVersionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sequencerVersionTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            sequencerVersionTextLabel.Location = new System.Drawing.Point(3, 120);
            sequencerVersionTextLabel.Name = "sequencerVersionTextLabel";
            sequencerVersionTextLabel.Size = new System.Drawing.Size(259, 30);
            sequencerVersionTextLabel.TabIndex = 15;
            sequencerVersionTextLabel.Text = "SmartPath Version";
            sequencerVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // machineNameTextBox
            // 
            machineNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            machineNameTextBox.Location = new System.Drawing.Point(270, 275);
            machineNameTextBox.Margin = new System.Windows.Forms.Padding(5);
            machineNameTextBox.Name = "machineNameTextBox";
            machineNameTextBox.ReadOnly = true;
            machineNameTextBox.Size = new System.Drawing.Size(354, 26);
            machineNameTextBox.TabIndex = 14;
            machineNameTextBox.Text = "UNKNOWN";
            // 
            // machineNameTextLabel
            // 
            machineNameTextLabel.AutoSize = true;
            machineNameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            machineNameTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            machineNameTextLabel.Location = new System.Drawing.Point(3, 270);
            machineNameTextLabel.Name = "machineNameTextLabel";
            machineNameTextLabel.Size = new System.Drawing.Size(259, 30);
            machineNameTextLabel.TabIndex = 13;
            machineNameTextLabel.Text = "Machine Name";
            machineNameTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharedDatabaseLocationTextBox
            // 
            sharedDatabaseLocationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            sharedDatabaseLocationTextBox.Location = new System.Drawing.Point(270, 245);
            sharedDatabaseLocationTextBox.Margin = new System.Windows.Forms.Padding(5);
            sharedDatabaseLocationTextBox.Name = "sharedDatabaseLocationTextBox";
            sharedDatabaseLocationTextBox.ReadOnly = true;
            sharedDatabaseLocationTextBox.Size = new System.Drawing.Size(354, 26);
            sharedDatabaseLocationTextBox.TabIndex = 12;
            sharedDatabaseLocationTextBox.Text = "UNKNOWN";
            // 
            // sharedDatabaseLocationTextLabel
            // 
            sharedDatabaseLocationTextLabel.AutoSize = true;
            sharedDatabaseLocationTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sharedDatabaseLocationTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            sharedDatabaseLocationTextLabel.Location = new System.Drawing.Point(3, 240);
            sharedDatabaseLocationTextLabel.Name = "sharedDatabaseLocationTextLabel";
            sharedDatabaseLocationTextLabel.Size = new System.Drawing.Size(259, 30);
            sharedDatabaseLocationTextLabel.TabIndex = 11;
            sharedDatabaseLocationTextLabel.Text = "Shared Database Location";
            sharedDatabaseLocationTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sharedDatabaseVersionTextBox
            // 
            sharedDatabaseVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            sharedDatabaseVersionTextBox.Location = new System.Drawing.Point(270, 215);
            sharedDatabaseVersionTextBox.Margin = new System.Windows.Forms.Padding(5);
            sharedDatabaseVersionTextBox.Name = "sharedDatabaseVersionTextBox";
            sharedDatabaseVersionTextBox.ReadOnly = true;
            sharedDatabaseVersionTextBox.Size = new System.Drawing.Size(354, 26);
            sharedDatabaseVersionTextBox.TabIndex = 10;
            sharedDatabaseVersionTextBox.Text = "UNKNOWN";
            // 
            // sharedDatabaseVersionTextLabel
            // 
            sharedDatabaseVersionTextLabel.AutoSize = true;
            sharedDatabaseVersionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sharedDatabaseVersionTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            sharedDatabaseVersionTextLabel.Location = new System.Drawing.Point(3, 210);
            sharedDatabaseVersionTextLabel.Name = "sharedDatabaseVersionTextLabel";
            sharedDatabaseVersionTextLabel.Size = new System.Drawing.Size(259, 30);
            sharedDatabaseVersionTextLabel.TabIndex = 9;
            sharedDatabaseVersionTextLabel.Text = "Shared Database Version";
            sharedDatabaseVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // localDatabaseVersionTextBox
            // 
            localDatabaseVersionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            localDatabaseVersionTextBox.Location = new System.Drawing.Point(270, 185);
            localDatabaseVersionTextBox.Margin = new System.Windows.Forms.Padding(5);
            localDatabaseVersionTextBox.Name = "localDatabaseVersionTextBox";
            localDatabaseVersionTextBox.ReadOnly = true;
            localDatabaseVersionTextBox.Size = new System.Drawing.Size(354, 26);
            localDatabaseVersionTextBox.TabIndex = 8;
            localDatabaseVersionTextBox.Text = "UNKNOWN";
            // 
            // controllerSoftwarePage
            // 
            controllerSoftwarePage.Controls.Add(controllerSysGroupBox);
            controllerSoftwarePage.Controls.Add(controllerAppGroupBox);
            controllerSoftwarePage.Location = new System.Drawing.Point(4, 39);
            controllerSoftwarePage.Name = "controllerSoftwarePage";
            controllerSoftwarePage.Padding = new System.Windows.Forms.Padding(3);
            controllerSoftwarePage.Size = new System.Drawing.Size(675, 421);
            controllerSoftwarePage.TabIndex = 4;
            controllerSoftwarePage.Text = "Controller Software";
            controllerSoftwarePage.UseVisualStyleBackColor = true;
            // 
            // controllerSysGroupBox
            // 
            controllerSysGroupBox.AutoSize = true;
            controllerSysGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            controllerSysGroupBox.Controls.Add(controllerSysTableLayoutPanel);
            controllerSysGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            controllerSysGroupBox.Location = new System.Drawing.Point(3, 207);
            controllerSysGroupBox.Margin = new System.Windows.Forms.Padding(10);
            controllerSysGroupBox.Name = "controllerSysGroupBox";
            controllerSysGroupBox.Size = new System.Drawing.Size(669, 211);
            controllerSysGroupBox.TabIndex = 4;
            controllerSysGroupBox.TabStop = false;
            controllerSysGroupBox.Text = "Controller System Software";
            // 
            // controllerSysTableLayoutPanel
            // 
            controllerSysTableLayoutPanel.AutoSize = true;
            controllerSysTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            controllerSysTableLayoutPanel.ColumnCount = 2;
            controllerSysTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.36364F));
            controllerSysTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.63636F));
            controllerSysTableLayoutPanel.Controls.Add(bbKeyboardTextBox, 1, 3);
            controllerSysTableLayoutPanel.Controls.Add(bbSysVersionTextLabel, 0, 0);
            controllerSysTableLayoutPanel.Controls.Add(bbKeyboardTextLabel, 0, 3);
            controllerSysTableLayoutPanel.Controls.Add(bbBootVersionTextBox, 1, 1);
            controllerSysTableLayoutPanel.Controls.Add(bbSysBuildDateTextBox, 1, 2);
            controllerSysTableLayoutPanel.Controls.Add(bbSysVersionTextBox, 1, 0);
            controllerSysTableLayoutPanel.Controls.Add(bbSysBuildDateTextLabel, 0, 2);
            controllerSysTableLayoutPanel.Controls.Add(bbBootVersionTextLabel, 0, 1);
            controllerSysTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            controllerSysTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            controllerSysTableLayoutPanel.Name = "controllerSysTableLayoutPanel";
            controllerSysTableLayoutPanel.RowCount = 4;
            controllerSysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerSysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerSysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerSysTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerSysTableLayoutPanel.Size = new System.Drawing.Size(663, 186);
            controllerSysTableLayoutPanel.TabIndex = 5;
            // 
            // bbKeyboardTextBox
            // 
            bbKeyboardTextBox.Location = new System.Drawing.Point(243, 92);
            bbKeyboardTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbKeyboardTextBox.Name = "bbKeyboardTextBox";
            bbKeyboardTextBox.ReadOnly = true;
            bbKeyboardTextBox.Size = new System.Drawing.Size(155, 26);
            bbKeyboardTextBox.TabIndex = 6;
            bbKeyboardTextBox.TabStop = false;
            // 
            // bbSysVersionTextLabel
            // 
            bbSysVersionTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbSysVersionTextLabel.AutoSize = true;
            bbSysVersionTextLabel.Location = new System.Drawing.Point(95, 0);
            bbSysVersionTextLabel.Name = "bbSysVersionTextLabel";
            bbSysVersionTextLabel.Size = new System.Drawing.Size(143, 19);
            bbSysVersionTextLabel.TabIndex = 3;
            bbSysVersionTextLabel.Text = "O/S Code Version";
            bbSysVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbKeyboardTextLabel
            // 
            bbKeyboardTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbKeyboardTextLabel.AutoSize = true;
            bbKeyboardTextLabel.Location = new System.Drawing.Point(92, 90);
            bbKeyboardTextLabel.Name = "bbKeyboardTextLabel";
            bbKeyboardTextLabel.Size = new System.Drawing.Size(146, 19);
            bbKeyboardTextLabel.TabIndex = 4;
            bbKeyboardTextLabel.Text = "Keyboard Version";
            bbKeyboardTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbBootVersionTextBox
            // 
            bbBootVersionTextBox.Location = new System.Drawing.Point(243, 32);
            bbBootVersionTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbBootVersionTextBox.Name = "bbBootVersionTextBox";
            bbBootVersionTextBox.ReadOnly = true;
            bbBootVersionTextBox.Size = new System.Drawing.Size(155, 26);
            bbBootVersionTextBox.TabIndex = 6;
            bbBootVersionTextBox.TabStop = false;
            // 
            // bbSysBuildDateTextBox
            // 
            bbSysBuildDateTextBox.Location = new System.Drawing.Point(243, 62);
            bbSysBuildDateTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbSysBuildDateTextBox.Name = "bbSysBuildDateTextBox";
            bbSysBuildDateTextBox.ReadOnly = true;
            bbSysBuildDateTextBox.Size = new System.Drawing.Size(155, 26);
            bbSysBuildDateTextBox.TabIndex = 1;
            bbSysBuildDateTextBox.TabStop = false;
            // 
            // bbSysVersionTextBox
            // 
            bbSysVersionTextBox.Location = new System.Drawing.Point(243, 2);
            bbSysVersionTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbSysVersionTextBox.Name = "bbSysVersionTextBox";
            bbSysVersionTextBox.ReadOnly = true;
            bbSysVersionTextBox.Size = new System.Drawing.Size(155, 26);
            bbSysVersionTextBox.TabIndex = 6;
            bbSysVersionTextBox.TabStop = false;
            // 
            // bbSysBuildDateTextLabel
            // 
            bbSysBuildDateTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbSysBuildDateTextLabel.AutoSize = true;
            bbSysBuildDateTextLabel.Location = new System.Drawing.Point(150, 60);
            bbSysBuildDateTextLabel.Name = "bbSysBuildDateTextLabel";
            bbSysBuildDateTextLabel.Size = new System.Drawing.Size(88, 19);
            bbSysBuildDateTextLabel.TabIndex = 0;
            bbSysBuildDateTextLabel.Text = "Build Date";
            bbSysBuildDateTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbBootVersionTextLabel
            // 
            bbBootVersionTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbBootVersionTextLabel.AutoSize = true;
            bbBootVersionTextLabel.Location = new System.Drawing.Point(85, 30);
            bbBootVersionTextLabel.Name = "bbBootVersionTextLabel";
            bbBootVersionTextLabel.Size = new System.Drawing.Size(153, 19);
            bbBootVersionTextLabel.TabIndex = 2;
            bbBootVersionTextLabel.Text = "Boot Code Version";
            bbBootVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // controllerAppGroupBox
            // 
            controllerAppGroupBox.AutoSize = true;
            controllerAppGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            controllerAppGroupBox.Controls.Add(controllerAppTableLayoutPanel);
            controllerAppGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            controllerAppGroupBox.Location = new System.Drawing.Point(3, 3);
            controllerAppGroupBox.Name = "controllerAppGroupBox";
            controllerAppGroupBox.Size = new System.Drawing.Size(669, 204);
            controllerAppGroupBox.TabIndex = 3;
            controllerAppGroupBox.TabStop = false;
            controllerAppGroupBox.Text = "Controller Application Software";
            // 
            // controllerAppTableLayoutPanel
            // 
            controllerAppTableLayoutPanel.AutoSize = true;
            controllerAppTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            controllerAppTableLayoutPanel.ColumnCount = 2;
            controllerAppTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.36364F));
            controllerAppTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.63636F));
            controllerAppTableLayoutPanel.Controls.Add(bbOptionsTextBox, 1, 4);
            controllerAppTableLayoutPanel.Controls.Add(bbVersionTextLabel, 0, 0);
            controllerAppTableLayoutPanel.Controls.Add(bbModelOptionsTextLabel, 0, 4);
            controllerAppTableLayoutPanel.Controls.Add(bbModelTextBox, 1, 3);
            controllerAppTableLayoutPanel.Controls.Add(bbVersionTextBox, 1, 0);
            controllerAppTableLayoutPanel.Controls.Add(bbFileNameTextBox, 1, 2);
            controllerAppTableLayoutPanel.Controls.Add(bbModelNumberTextLabel, 0, 3);
            controllerAppTableLayoutPanel.Controls.Add(bbBuildDateTextLabel, 0, 1);
            controllerAppTableLayoutPanel.Controls.Add(bbBuildDateTextBox, 1, 1);
            controllerAppTableLayoutPanel.Controls.Add(bbFileNameTextLabel, 0, 2);
            controllerAppTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            controllerAppTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            controllerAppTableLayoutPanel.Name = "controllerAppTableLayoutPanel";
            controllerAppTableLayoutPanel.RowCount = 5;
            controllerAppTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerAppTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerAppTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerAppTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerAppTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerAppTableLayoutPanel.Size = new System.Drawing.Size(663, 179);
            controllerAppTableLayoutPanel.TabIndex = 4;
            // 
            // bbOptionsTextBox
            // 
            bbOptionsTextBox.Location = new System.Drawing.Point(243, 122);
            bbOptionsTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbOptionsTextBox.Multiline = true;
            bbOptionsTextBox.Name = "bbOptionsTextBox";
            bbOptionsTextBox.ReadOnly = true;
            bbOptionsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            bbOptionsTextBox.Size = new System.Drawing.Size(224, 75);
            bbOptionsTextBox.TabIndex = 6;
            bbOptionsTextBox.TabStop = false;
            // 
            // bbVersionTextLabel
            // 
            bbVersionTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbVersionTextLabel.AutoSize = true;
            bbVersionTextLabel.Location = new System.Drawing.Point(106, 0);
            bbVersionTextLabel.Name = "bbVersionTextLabel";
            bbVersionTextLabel.Size = new System.Drawing.Size(132, 19);
            bbVersionTextLabel.TabIndex = 2;
            bbVersionTextLabel.Text = "Version Number";
            bbVersionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbModelOptionsTextLabel
            // 
            bbModelOptionsTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbModelOptionsTextLabel.AutoSize = true;
            bbModelOptionsTextLabel.Location = new System.Drawing.Point(119, 120);
            bbModelOptionsTextLabel.Name = "bbModelOptionsTextLabel";
            bbModelOptionsTextLabel.Size = new System.Drawing.Size(119, 19);
            bbModelOptionsTextLabel.TabIndex = 5;
            bbModelOptionsTextLabel.Text = "Model Options";
            bbModelOptionsTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbModelTextBox
            // 
            bbModelTextBox.Location = new System.Drawing.Point(243, 92);
            bbModelTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbModelTextBox.Name = "bbModelTextBox";
            bbModelTextBox.ReadOnly = true;
            bbModelTextBox.Size = new System.Drawing.Size(155, 26);
            bbModelTextBox.TabIndex = 6;
            bbModelTextBox.TabStop = false;
            // 
            // bbVersionTextBox
            // 
            bbVersionTextBox.Location = new System.Drawing.Point(243, 2);
            bbVersionTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbVersionTextBox.Name = "bbVersionTextBox";
            bbVersionTextBox.ReadOnly = true;
            bbVersionTextBox.Size = new System.Drawing.Size(155, 26);
            bbVersionTextBox.TabIndex = 6;
            bbVersionTextBox.TabStop = false;
            // 
            // bbFileNameTextBox
            // 
            bbFileNameTextBox.Location = new System.Drawing.Point(243, 62);
            bbFileNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbFileNameTextBox.Name = "bbFileNameTextBox";
            bbFileNameTextBox.ReadOnly = true;
            bbFileNameTextBox.Size = new System.Drawing.Size(155, 26);
            bbFileNameTextBox.TabIndex = 6;
            bbFileNameTextBox.TabStop = false;
            // 
            // bbModelNumberTextLabel
            // 
            bbModelNumberTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbModelNumberTextLabel.AutoSize = true;
            bbModelNumberTextLabel.Location = new System.Drawing.Point(118, 90);
            bbModelNumberTextLabel.Name = "bbModelNumberTextLabel";
            bbModelNumberTextLabel.Size = new System.Drawing.Size(120, 19);
            bbModelNumberTextLabel.TabIndex = 4;
            bbModelNumberTextLabel.Text = "Model Number";
            bbModelNumberTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbBuildDateTextLabel
            // 
            bbBuildDateTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbBuildDateTextLabel.AutoSize = true;
            bbBuildDateTextLabel.Location = new System.Drawing.Point(150, 30);
            bbBuildDateTextLabel.Name = "bbBuildDateTextLabel";
            bbBuildDateTextLabel.Size = new System.Drawing.Size(88, 19);
            bbBuildDateTextLabel.TabIndex = 0;
            bbBuildDateTextLabel.Text = "Build Date";
            bbBuildDateTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bbBuildDateTextBox
            // 
            bbBuildDateTextBox.Location = new System.Drawing.Point(243, 32);
            bbBuildDateTextBox.Margin = new System.Windows.Forms.Padding(2);
            bbBuildDateTextBox.Name = "bbBuildDateTextBox";
            bbBuildDateTextBox.ReadOnly = true;
            bbBuildDateTextBox.Size = new System.Drawing.Size(155, 26);
            bbBuildDateTextBox.TabIndex = 1;
            bbBuildDateTextBox.TabStop = false;
            // 
            // bbFileNameTextLabel
            // 
            bbFileNameTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bbFileNameTextLabel.AutoSize = true;
            bbFileNameTextLabel.Location = new System.Drawing.Point(154, 60);
            bbFileNameTextLabel.Name = "bbFileNameTextLabel";
            bbFileNameTextLabel.Size = new System.Drawing.Size(84, 19);
            bbFileNameTextLabel.TabIndex = 3;
            bbFileNameTextLabel.Text = "File Name";
            bbFileNameTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // controllerHardwarePage
            // 
            controllerHardwarePage.Controls.Add(controllerHardwareGroupBox);
            controllerHardwarePage.Location = new System.Drawing.Point(4, 39);
            controllerHardwarePage.Name = "controllerHardwarePage";
            controllerHardwarePage.Padding = new System.Windows.Forms.Padding(3);
            controllerHardwarePage.Size = new System.Drawing.Size(675, 421);
            controllerHardwarePage.TabIndex = 5;
            controllerHardwarePage.Text = "Controller Hardware";
            controllerHardwarePage.UseVisualStyleBackColor = true;
            // 
            // controllerHardwareGroupBox
            // 
            controllerHardwareGroupBox.Controls.Add(controllerHardwareTableLayoutPanel);
            controllerHardwareGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            controllerHardwareGroupBox.Location = new System.Drawing.Point(3, 3);
            controllerHardwareGroupBox.Name = "controllerHardwareGroupBox";
            controllerHardwareGroupBox.Size = new System.Drawing.Size(669, 415);
            controllerHardwareGroupBox.TabIndex = 9;
            controllerHardwareGroupBox.TabStop = false;
            controllerHardwareGroupBox.Text = "Controller Hardware";
            // 
            // controllerHardwareTableLayoutPanel
            // 
            controllerHardwareTableLayoutPanel.ColumnCount = 2;
            controllerHardwareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.36364F));
            controllerHardwareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.63636F));
            controllerHardwareTableLayoutPanel.Controls.Add(fuseStatusTextBox, 1, 6);
            controllerHardwareTableLayoutPanel.Controls.Add(serialNumberTextLabel, 0, 0);
            controllerHardwareTableLayoutPanel.Controls.Add(fuseStatusTextLabel, 0, 6);
            controllerHardwareTableLayoutPanel.Controls.Add(serialNumberTextBox, 1, 0);
            controllerHardwareTableLayoutPanel.Controls.Add(usedRAMTextBox, 1, 5);
            controllerHardwareTableLayoutPanel.Controls.Add(usedRAMTextLabel, 0, 5);
            controllerHardwareTableLayoutPanel.Controls.Add(board1TextLabel, 0, 1);
            controllerHardwareTableLayoutPanel.Controls.Add(availableRAMTextBox, 1, 4);
            controllerHardwareTableLayoutPanel.Controls.Add(board1TextBox, 1, 1);
            controllerHardwareTableLayoutPanel.Controls.Add(board2TextLabel, 0, 2);
            controllerHardwareTableLayoutPanel.Controls.Add(availableRAMTextLabel, 0, 4);
            controllerHardwareTableLayoutPanel.Controls.Add(board2TextBox, 1, 2);
            controllerHardwareTableLayoutPanel.Controls.Add(cpuIDTextBox, 1, 3);
            controllerHardwareTableLayoutPanel.Controls.Add(cpuIDTextLabel, 0, 3);
            controllerHardwareTableLayoutPanel.Controls.Add(ioTypeTextLabel, 0, 7);
            controllerHardwareTableLayoutPanel.Controls.Add(ioTypeTextBox, 1, 7);
            controllerHardwareTableLayoutPanel.Controls.Add(board1SerialNumberTextLabel, 0, 8);
            controllerHardwareTableLayoutPanel.Controls.Add(board1SerialNumberTextBox, 1, 8);
            controllerHardwareTableLayoutPanel.Controls.Add(board2SerialNumberTextLabel, 0, 9);
            controllerHardwareTableLayoutPanel.Controls.Add(board2SerialNumberTextBox, 1, 9);
            controllerHardwareTableLayoutPanel.Controls.Add(switchConfigTextLabel, 0, 10);
            controllerHardwareTableLayoutPanel.Controls.Add(switchConfigTextBox, 1, 10);
            controllerHardwareTableLayoutPanel.Controls.Add(availableSysRAMTextLabel, 0, 11);
            controllerHardwareTableLayoutPanel.Controls.Add(availableSysRAMTextBox, 1, 11);
            controllerHardwareTableLayoutPanel.Controls.Add(usedSysRAMTextLabel, 0, 12);
            controllerHardwareTableLayoutPanel.Controls.Add(usedSysRAMTextBox, 1, 12);
            controllerHardwareTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            controllerHardwareTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            controllerHardwareTableLayoutPanel.Name = "controllerHardwareTableLayoutPanel";
            controllerHardwareTableLayoutPanel.RowCount = 13;
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            controllerHardwareTableLayoutPanel.Size = new System.Drawing.Size(663, 390);
            controllerHardwareTableLayoutPanel.TabIndex = 9;
            // 
            // fuseStatusTextBox
            // 
            fuseStatusTextBox.Location = new System.Drawing.Point(243, 182);
            fuseStatusTextBox.Margin = new System.Windows.Forms.Padding(2);
            fuseStatusTextBox.Name = "fuseStatusTextBox";
            fuseStatusTextBox.ReadOnly = true;
            fuseStatusTextBox.Size = new System.Drawing.Size(120, 26);
            fuseStatusTextBox.TabIndex = 25;
            // 
            // serialNumberTextLabel
            // 
            serialNumberTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            serialNumberTextLabel.AutoSize = true;
            serialNumberTextLabel.Location = new System.Drawing.Point(121, 0);
            serialNumberTextLabel.Name = "serialNumberTextLabel";
            serialNumberTextLabel.Size = new System.Drawing.Size(117, 19);
            serialNumberTextLabel.TabIndex = 1;
            serialNumberTextLabel.Text = "Serial Number";
            serialNumberTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fuseStatusTextLabel
            // 
            fuseStatusTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            fuseStatusTextLabel.AutoSize = true;
            fuseStatusTextLabel.Location = new System.Drawing.Point(85, 180);
            fuseStatusTextLabel.Name = "fuseStatusTextLabel";
            fuseStatusTextLabel.Size = new System.Drawing.Size(153, 19);
            fuseStatusTextLabel.TabIndex = 24;
            fuseStatusTextLabel.Text = "Fuse/Power Status";
            fuseStatusTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // serialNumberTextBox
            // 
            serialNumberTextBox.Location = new System.Drawing.Point(243, 2);
            serialNumberTextBox.Margin = new System.Windows.Forms.Padding(2);
            serialNumberTextBox.Name = "serialNumberTextBox";
            serialNumberTextBox.ReadOnly = true;
            serialNumberTextBox.Size = new System.Drawing.Size(120, 26);
            serialNumberTextBox.TabIndex = 0;
            // 
            // usedRAMTextBox
            // 
            usedRAMTextBox.Location = new System.Drawing.Point(243, 152);
            usedRAMTextBox.Margin = new System.Windows.Forms.Padding(2);
            usedRAMTextBox.Name = "usedRAMTextBox";
            usedRAMTextBox.ReadOnly = true;
            usedRAMTextBox.Size = new System.Drawing.Size(120, 26);
            usedRAMTextBox.TabIndex = 21;
            // 
            // usedRAMTextLabel
            // 
            usedRAMTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            usedRAMTextLabel.AutoSize = true;
            usedRAMTextLabel.Location = new System.Drawing.Point(108, 150);
            usedRAMTextLabel.Name = "usedRAMTextLabel";
            usedRAMTextLabel.Size = new System.Drawing.Size(130, 19);
            usedRAMTextLabel.TabIndex = 18;
            usedRAMTextLabel.Text = "Total RAM Used";
            usedRAMTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // board1TextLabel
            // 
            board1TextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            board1TextLabel.AutoSize = true;
            board1TextLabel.Location = new System.Drawing.Point(121, 30);
            board1TextLabel.Name = "board1TextLabel";
            board1TextLabel.Size = new System.Drawing.Size(117, 19);
            board1TextLabel.TabIndex = 3;
            board1TextLabel.Text = "Board 1 Name";
            board1TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // availableRAMTextBox
            // 
            availableRAMTextBox.Location = new System.Drawing.Point(243, 122);
            availableRAMTextBox.Margin = new System.Windows.Forms.Padding(2);
            availableRAMTextBox.Name = "availableRAMTextBox";
            availableRAMTextBox.ReadOnly = true;
            availableRAMTextBox.Size = new System.Drawing.Size(120, 26);
            availableRAMTextBox.TabIndex = 20;
            // 
            // board1TextBox
            // 
            board1TextBox.Location = new System.Drawing.Point(243, 32);
            board1TextBox.Margin = new System.Windows.Forms.Padding(2);
            board1TextBox.Name = "board1TextBox";
            board1TextBox.ReadOnly = true;
            board1TextBox.Size = new System.Drawing.Size(120, 26);
            board1TextBox.TabIndex = 2;
            // 
            // board2TextLabel
            // 
            board2TextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            board2TextLabel.AutoSize = true;
            board2TextLabel.Location = new System.Drawing.Point(121, 60);
            board2TextLabel.Name = "board2TextLabel";
            board2TextLabel.Size = new System.Drawing.Size(117, 19);
            board2TextLabel.TabIndex = 7;
            board2TextLabel.Text = "Board 2 Name";
            board2TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // availableRAMTextLabel
            // 
            availableRAMTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            availableRAMTextLabel.AutoSize = true;
            availableRAMTextLabel.Location = new System.Drawing.Point(81, 120);
            availableRAMTextLabel.Name = "availableRAMTextLabel";
            availableRAMTextLabel.Size = new System.Drawing.Size(157, 19);
            availableRAMTextLabel.TabIndex = 16;
            availableRAMTextLabel.Text = "Total RAM Available";
            availableRAMTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // board2TextBox
            // 
            board2TextBox.Location = new System.Drawing.Point(243, 62);
            board2TextBox.Margin = new System.Windows.Forms.Padding(2);
            board2TextBox.Name = "board2TextBox";
            board2TextBox.ReadOnly = true;
            board2TextBox.Size = new System.Drawing.Size(120, 26);
            board2TextBox.TabIndex = 6;
            // 
            // cpuIDTextBox
            // 
            cpuIDTextBox.Location = new System.Drawing.Point(243, 92);
            cpuIDTextBox.Margin = new System.Windows.Forms.Padding(2);
            cpuIDTextBox.Name = "cpuIDTextBox";
            cpuIDTextBox.ReadOnly = true;
            cpuIDTextBox.Size = new System.Drawing.Size(120, 26);
            cpuIDTextBox.TabIndex = 11;
            // 
            // cpuIDTextLabel
            // 
            cpuIDTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cpuIDTextLabel.AutoSize = true;
            cpuIDTextLabel.Location = new System.Drawing.Point(174, 90);
            cpuIDTextLabel.Name = "cpuIDTextLabel";
            cpuIDTextLabel.Size = new System.Drawing.Size(64, 19);
            cpuIDTextLabel.TabIndex = 10;
            cpuIDTextLabel.Text = "CPU ID";
            cpuIDTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ioTypeTextLabel
            // 
            ioTypeTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ioTypeTextLabel.AutoSize = true;
            ioTypeTextLabel.Location = new System.Drawing.Point(168, 210);
            ioTypeTextLabel.Name = "ioTypeTextLabel";
            ioTypeTextLabel.Size = new System.Drawing.Size(70, 19);
            ioTypeTextLabel.TabIndex = 14;
            ioTypeTextLabel.Text = "I/O Type";
            ioTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ioTypeTextBox
            // 
            ioTypeTextBox.Location = new System.Drawing.Point(243, 212);
            ioTypeTextBox.Margin = new System.Windows.Forms.Padding(2);
            ioTypeTextBox.Name = "ioTypeTextBox";
            ioTypeTextBox.ReadOnly = true;
            ioTypeTextBox.Size = new System.Drawing.Size(120, 26);
            ioTypeTextBox.TabIndex = 15;
            // 
            // board1SerialNumberTextLabel
            // 
            board1SerialNumberTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            board1SerialNumberTextLabel.AutoSize = true;
            board1SerialNumberTextLabel.Location = new System.Drawing.Point(109, 240);
            board1SerialNumberTextLabel.Name = "board1SerialNumberTextLabel";
            board1SerialNumberTextLabel.Size = new System.Drawing.Size(129, 19);
            board1SerialNumberTextLabel.TabIndex = 5;
            board1SerialNumberTextLabel.Text = "Board 1 Serial #";
            board1SerialNumberTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // board1SerialNumberTextBox
            // 
            board1SerialNumberTextBox.Location = new System.Drawing.Point(243, 242);
            board1SerialNumberTextBox.Margin = new System.Windows.Forms.Padding(2);
            board1SerialNumberTextBox.Name = "board1SerialNumberTextBox";
            board1SerialNumberTextBox.ReadOnly = true;
            board1SerialNumberTextBox.Size = new System.Drawing.Size(120, 26);
            board1SerialNumberTextBox.TabIndex = 4;
            // 
            // board2SerialNumberTextLabel
            // 
            board2SerialNumberTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            board2SerialNumberTextLabel.AutoSize = true;
            board2SerialNumberTextLabel.Location = new System.Drawing.Point(109, 270);
            board2SerialNumberTextLabel.Name = "board2SerialNumberTextLabel";
            board2SerialNumberTextLabel.Size = new System.Drawing.Size(129, 19);
            board2SerialNumberTextLabel.TabIndex = 9;
            board2SerialNumberTextLabel.Text = "Board 2 Serial #";
            board2SerialNumberTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // board2SerialNumberTextBox
            // 
            board2SerialNumberTextBox.Location = new System.Drawing.Point(243, 272);
            board2SerialNumberTextBox.Margin = new System.Windows.Forms.Padding(2);
            board2SerialNumberTextBox.Name = "board2SerialNumberTextBox";
            board2SerialNumberTextBox.ReadOnly = true;
            board2SerialNumberTextBox.Size = new System.Drawing.Size(120, 26);
            board2SerialNumberTextBox.TabIndex = 8;
            // 
            // switchConfigTextLabel
            // 
            switchConfigTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            switchConfigTextLabel.AutoSize = true;
            switchConfigTextLabel.Location = new System.Drawing.Point(68, 300);
            switchConfigTextLabel.Name = "switchConfigTextLabel";
            switchConfigTextLabel.Size = new System.Drawing.Size(170, 19);
            switchConfigTextLabel.TabIndex = 12;
            switchConfigTextLabel.Text = "Switch Configuration";
            switchConfigTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // switchConfigTextBox
            // 
            switchConfigTextBox.Location = new System.Drawing.Point(243, 302);
            switchConfigTextBox.Margin = new System.Windows.Forms.Padding(2);
            switchConfigTextBox.Name = "switchConfigTextBox";
            switchConfigTextBox.ReadOnly = true;
            switchConfigTextBox.Size = new System.Drawing.Size(120, 26);
            switchConfigTextBox.TabIndex = 13;
            // 
            // availableSysRAMTextLabel
            // 
            availableSysRAMTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            availableSysRAMTextLabel.AutoSize = true;
            availableSysRAMTextLabel.Location = new System.Drawing.Point(61, 330);
            availableSysRAMTextLabel.Name = "availableSysRAMTextLabel";
            availableSysRAMTextLabel.Size = new System.Drawing.Size(177, 19);
            availableSysRAMTextLabel.TabIndex = 17;
            availableSysRAMTextLabel.Text = "System RAM Available";
            availableSysRAMTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // availableSysRAMTextBox
            // 
            availableSysRAMTextBox.Location = new System.Drawing.Point(243, 332);
            availableSysRAMTextBox.Margin = new System.Windows.Forms.Padding(2);
            availableSysRAMTextBox.Name = "availableSysRAMTextBox";
            availableSysRAMTextBox.ReadOnly = true;
            availableSysRAMTextBox.Size = new System.Drawing.Size(120, 26);
            availableSysRAMTextBox.TabIndex = 22;
            // 
            // usedSysRAMTextLabel
            // 
            usedSysRAMTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            usedSysRAMTextLabel.AutoSize = true;
            usedSysRAMTextLabel.Location = new System.Drawing.Point(88, 360);
            usedSysRAMTextLabel.Name = "usedSysRAMTextLabel";
            usedSysRAMTextLabel.Size = new System.Drawing.Size(150, 19);
            usedSysRAMTextLabel.TabIndex = 19;
            usedSysRAMTextLabel.Text = "System RAM Used";
            usedSysRAMTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usedSysRAMTextBox
            // 
            usedSysRAMTextBox.Location = new System.Drawing.Point(243, 362);
            usedSysRAMTextBox.Margin = new System.Windows.Forms.Padding(2);
            usedSysRAMTextBox.Name = "usedSysRAMTextBox";
            usedSysRAMTextBox.ReadOnly = true;
            usedSysRAMTextBox.Size = new System.Drawing.Size(120, 26);
            usedSysRAMTextBox.TabIndex = 23;
            // 
            // writeFilterPage
            // 
            writeFilterPage.Controls.Add(writeFilterTableLayoutPanel);
            writeFilterPage.Location = new System.Drawing.Point(4, 39);
            writeFilterPage.Name = "writeFilterPage";
            writeFilterPage.Padding = new System.Windows.Forms.Padding(3);
            writeFilterPage.Size = new System.Drawing.Size(675, 421);
            writeFilterPage.TabIndex = 3;
            writeFilterPage.Text = "Write Filter";
            writeFilterPage.UseVisualStyleBackColor = true;
            // 
            // writeFilterTableLayoutPanel
            // 
            writeFilterTableLayoutPanel.ColumnCount = 1;
            writeFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            writeFilterTableLayoutPanel.Controls.Add(statusGroupBox, 0, 1);
            writeFilterTableLayoutPanel.Controls.Add(buttonTableLayoutPanel, 0, 0);
            writeFilterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            writeFilterTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            writeFilterTableLayoutPanel.Name = "writeFilterTableLayoutPanel";
            writeFilterTableLayoutPanel.RowCount = 2;
            writeFilterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            writeFilterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            writeFilterTableLayoutPanel.Size = new System.Drawing.Size(669, 415);
            writeFilterTableLayoutPanel.TabIndex = 45;
            // 
            // statusGroupBox
            // 
            statusGroupBox.AutoSize = true;
            statusGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            statusGroupBox.Controls.Add(statusTableLayoutPanel);
            statusGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            statusGroupBox.Location = new System.Drawing.Point(3, 103);
            statusGroupBox.Name = "statusGroupBox";
            statusGroupBox.Size = new System.Drawing.Size(663, 309);
            statusGroupBox.TabIndex = 42;
            statusGroupBox.TabStop = false;
            statusGroupBox.Text = "Status";
            // 
            // statusTableLayoutPanel
            // 
            statusTableLayoutPanel.ColumnCount = 2;
            statusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            statusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            statusTableLayoutPanel.Controls.Add(filterEnabledLabel, 1, 0);
            statusTableLayoutPanel.Controls.Add(filterEnabledTextLabel, 0, 0);
            statusTableLayoutPanel.Controls.Add(messageLabel, 0, 1);
            statusTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            statusTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            statusTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5);
            statusTableLayoutPanel.Name = "statusTableLayoutPanel";
            statusTableLayoutPanel.RowCount = 2;
            statusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            statusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            statusTableLayoutPanel.Size = new System.Drawing.Size(657, 284);
            statusTableLayoutPanel.TabIndex = 0;
            // 
            // filterEnabledLabel
            // 
            filterEnabledLabel.AutoSize = true;
            filterEnabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            filterEnabledLabel.Location = new System.Drawing.Point(331, 0);
            filterEnabledLabel.Name = "filterEnabledLabel";
            filterEnabledLabel.Size = new System.Drawing.Size(323, 71);
            filterEnabledLabel.TabIndex = 1;
            filterEnabledLabel.Text = "???";
            filterEnabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filterEnabledTextLabel
            // 
            filterEnabledTextLabel.AutoSize = true;
            filterEnabledTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            filterEnabledTextLabel.Location = new System.Drawing.Point(3, 0);
            filterEnabledTextLabel.Name = "filterEnabledTextLabel";
            filterEnabledTextLabel.Size = new System.Drawing.Size(322, 71);
            filterEnabledTextLabel.TabIndex = 0;
            filterEnabledTextLabel.Text = "Write Filter Currently Enabled :";
            filterEnabledTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            statusTableLayoutPanel.SetColumnSpan(messageLabel, 2);
            messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            messageLabel.Location = new System.Drawing.Point(10, 81);
            messageLabel.Margin = new System.Windows.Forms.Padding(10);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new System.Drawing.Size(637, 193);
            messageLabel.TabIndex = 2;
            messageLabel.Text = "MESSAGE";
            messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonTableLayoutPanel
            // 
            buttonTableLayoutPanel.ColumnCount = 3;
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            buttonTableLayoutPanel.Controls.Add(toggleFilterButton, 1, 1);
            buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 3;
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            buttonTableLayoutPanel.Size = new System.Drawing.Size(663, 94);
            buttonTableLayoutPanel.TabIndex = 43;
            // 
            // toggleFilterButton
            //
            toggleFilterButton.AutoSize = true;
            toggleFilterButton.BackColor = System.Drawing.SystemColors.Control;
            toggleFilterButton.Dock = System.Windows.Forms.DockStyle.Fill;
            toggleFilterButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            toggleFilterButton.Location = new System.Drawing.Point(241, 15);
            toggleFilterButton.Margin = new System.Windows.Forms.Padding(0);
            toggleFilterButton.MinimumSize = new System.Drawing.Size(0, 64);
            toggleFilterButton.Name = "toggleFilterButton";
            toggleFilterButton.Size = new System.Drawing.Size(180, 64);
            toggleFilterButton.TabIndex = 0;
            toggleFilterButton.Text = "Toggle Write Filtering";
            toggleFilterButton.UseVisualStyleBackColor = false;
            // 
            // mainGroupBox
            // 
            mainGroupBox.AutoSize = true;
            mainGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            mainGroupBox.Controls.Add(tabControl);
            mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            mainGroupBox.Location = new System.Drawing.Point(10, 10);
            mainGroupBox.Name = "mainGroupBox";
            mainGroupBox.Padding = new System.Windows.Forms.Padding(0);
            mainGroupBox.Size = new System.Drawing.Size(683, 483);
            mainGroupBox.TabIndex = 9;
            mainGroupBox.TabStop = false;
            mainGroupBox.Text = "System Information";
            // 
            // SystemInfo
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(mainGroupBox);
            Name = "SystemInfo";
            Padding = new System.Windows.Forms.Padding(10);
            Size = new System.Drawing.Size(703, 503);
            tabControl.ResumeLayout(false);
            generalInfoPage.ResumeLayout(false);
            generalInfoPage.PerformLayout();
            generalInfoGroupBox.ResumeLayout(false);
            generalInfoTableLayoutPanel.ResumeLayout(false);
            generalInfoTableLayoutPanel.PerformLayout();
            controllerSoftwarePage.ResumeLayout(false);
            controllerSoftwarePage.PerformLayout();
            controllerSysGroupBox.ResumeLayout(false);
            controllerSysGroupBox.PerformLayout();
            controllerSysTableLayoutPanel.ResumeLayout(false);
            controllerSysTableLayoutPanel.PerformLayout();
            controllerAppGroupBox.ResumeLayout(false);
            controllerAppGroupBox.PerformLayout();
            controllerAppTableLayoutPanel.ResumeLayout(false);
            controllerAppTableLayoutPanel.PerformLayout();
            controllerHardwarePage.ResumeLayout(false);
            controllerHardwareGroupBox.ResumeLayout(false);
            controllerHardwareTableLayoutPanel.ResumeLayout(false);
            controllerHardwareTableLayoutPanel.PerformLayout();
            writeFilterPage.ResumeLayout(false);
            writeFilterTableLayoutPanel.ResumeLayout(false);
            writeFilterTableLayoutPanel.PerformLayout();
            statusGroupBox.ResumeLayout(false);
            statusTableLayoutPanel.ResumeLayout(false);
            statusTableLayoutPanel.PerformLayout();
            buttonTableLayoutPanel.ResumeLayout(false);
            buttonTableLayoutPanel.PerformLayout();
            mainGroupBox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
