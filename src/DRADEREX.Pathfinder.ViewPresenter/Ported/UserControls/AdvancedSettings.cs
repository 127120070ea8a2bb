/*
 * Shows and edits machine-level settings: whether the main form shows a title bar, the controller
 * auto-shutoff time, five pedal and jog operation flags, and buttons to change the machine type or
 * the connection. Each combo box or editor change is written straight into
 * MachineProfile.Instance. The five operation flags are also copied when the control is built, so
 * CloseControl can tell whether any of them changed and then ask the communication proxy to update
 * operation functions. The constructor fills and selects the lists before the Load handler
 * attaches the change handlers, so those first selections are not written back. On Load the
 * handlers are attached, the pedal rows are hidden for Trunk or Head black boxes, and the label
 * texts are set. Connection edits go through a modal wizard into GeneralInformation, while a
 * machine-type change is only passed on to subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal class AdvancedSettings : DRADEREXUserControlBase
    {
        /// <summary>
        /// Raised only from the change-machine button's click handler; the control does nothing
        /// else itself, and with no subscriber the click has no effect.
        /// </summary>
        public event EmptyDelegate ChangeMachineTypeRequested;
        /// <summary>
        /// Raised only after the connection wizard returns OK and its values have been copied into
        /// GeneralInformation.
        /// </summary>
        public event EmptyDelegate ConnectionInfoChanged;

        /// <summary>
        /// Format given to the power-off delay editor in InitializeUI, with seconds as its
        /// measurement type.
        /// </summary>
        private IntegerFormat intFormat = new IntegerFormat(1, 300, 3, Utilities.Formatting.Enums.MeasurementType.Seconds, Utilities.Formatting.Enums.DisplayFormat.UseDefault);

        /// <summary>
        /// Values of the five operation flags as they were when the control was built; CloseControl
        /// compares them with the profile's current values.
        /// </summary>
        private bool initialRequirePedalHem;
        private bool initialRequirePedalRadius;
        private bool initialAllowClampJog;
        private bool initialAllowBendingBeamJog;
        private bool initialRequireBendPedal;

        /// <summary>
        /// Set by Dispose so that CleanupControls and the components cleanup run at most once on
        /// the UI thread.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Mirrors Enabled: it starts true, the Load handler applies it, and the
        /// AreControlsEditable setter changes it.
        /// </summary>
        private bool areControlsEditable;

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeUI fills, and
        /// InitializeInstanceVariables must run before InitializeUI because the pedal selections
        /// are read from the copied flags.
        /// </summary>
        public AdvancedSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Initialize any instance constructors after InitializeComponent
            //
            InitializeInstanceVariables();
            InitializeUI();

            // Handler attachment, row hiding and text setting are left to Load.
            this.Load += new EventHandler(AdvancedSettings_Load);
        }

        /// <summary>
        /// Reads each operation flag from the profile once; the copies are not refreshed later.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.areControlsEditable = true;

            this.initialRequirePedalHem = MachineProfile.Instance.OperationRequirePedalToFinishHemClose;
            this.initialRequirePedalRadius = MachineProfile.Instance.OperationRequirePedalToStampRadius;
            this.initialAllowClampJog = MachineProfile.Instance.OperationAllowPedalJogClampingBeamDown;
            this.initialAllowBendingBeamJog = MachineProfile.Instance.OperationAllowPedalJogBendingBeam;
            this.initialRequireBendPedal = MachineProfile.Instance.OperationRequireSustainedPedalToBend;
        }

        /// <summary>
        /// Each list gets No and then Yes, so index 0 means false and index 1 means true. Every
        /// SelectedIndexChanged handler relies on this mapping; for example,
        /// OperationRequirePedalToStampRadius true selects index 1, which shows Yes.
        /// </summary>
        private void InitializeUI()
        {
            this.showTitleBarComboBox.Items.Add(FormResource.No);
            this.showTitleBarComboBox.Items.Add(FormResource.Yes);

            this.requirePedalHemComboBox.Items.Add(FormResource.No);
            this.requirePedalHemComboBox.Items.Add(FormResource.Yes);

            this.requirePedalRadiusComboBox.Items.Add(FormResource.No);
            this.requirePedalRadiusComboBox.Items.Add(FormResource.Yes);

            this.allowClampDownJogComboBox.Items.Add(FormResource.No);
            this.allowClampDownJogComboBox.Items.Add(FormResource.Yes);

            this.allowBendJogComboBox.Items.Add(FormResource.No);
            this.allowBendJogComboBox.Items.Add(FormResource.Yes);

            this.requireBendPedalComboBox.Items.Add(FormResource.No);
            this.requireBendPedalComboBox.Items.Add(FormResource.Yes);

            // Seeds the editor with the profile's current auto-shutoff time and the shared format.
            this.intEditPowerOffDelay.InitData(MachineProfile.Instance.ControllerAutoShutoffTime, intFormat, false);

            // The title bar setting is read directly from the profile rather than copied, because
            // CloseControl does not compare it.
            this.showTitleBarComboBox.SelectedIndex = MachineProfile.Instance.ShowTitleBar ? 1 : 0;

            this.requirePedalHemComboBox.SelectedIndex = initialRequirePedalHem ? 1 : 0;
            this.requirePedalRadiusComboBox.SelectedIndex = initialRequirePedalRadius ? 1 : 0;
            this.allowClampDownJogComboBox.SelectedIndex = initialAllowClampJog ? 1 : 0;
            this.allowBendJogComboBox.SelectedIndex = initialAllowBendingBeamJog ? 1 : 0;
            this.requireBendPedalComboBox.SelectedIndex = initialRequireBendPedal ? 1 : 0;
        }

        /// <summary>
        /// Attaches one handler to each button, the editor and every combo box; UnregisterUIEvents
        /// must detach the same set.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
            this.changeConnectionButton.Click += new EventHandler(changeConnectionButton_Click);
            this.changeMachineButton.Click += new EventHandler(changeMachineButton_Click);
            this.intEditPowerOffDelay.ValueUpdated += new Int32Delegate(intEditPowerOffDelay_ValueUpdated);
            this.showTitleBarComboBox.SelectedIndexChanged += new EventHandler(showTitleBarComboBox_SelectedIndexChanged);
            this.requirePedalHemComboBox.SelectedIndexChanged += new EventHandler(requirePedalHemComboBox_SelectedIndexChanged);
            this.requirePedalRadiusComboBox.SelectedIndexChanged += new EventHandler(requirePedalRadiusComboBox_SelectedIndexChanged);
            this.allowClampDownJogComboBox.SelectedIndexChanged += new EventHandler(allowClampDownJogComboBox_SelectedIndexChanged);
            this.allowBendJogComboBox.SelectedIndexChanged += new EventHandler(allowBendJogComboBox_SelectedIndexChanged);
            this.requireBendPedalComboBox.SelectedIndexChanged += new EventHandler(requireBendPedalComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Trunk and Head black boxes do not use the pedal options, so the five label and combo
        /// pairs are removed from the table. Rows 2 to 6 are kept but set to height 0, which leaves
        /// the row indices of the machine and connection rows (7 and 8) unchanged. The removed
        /// combos still exist and keep their handlers, but the user can no longer reach them.
        /// </summary>
        private void InitializeOnLoad()
        {
            if (GeneralInformation.Instance.CurrentBlackBoxType == Utilities.Enums.DRADEREXBlackBox.Trunk || GeneralInformation.Instance.CurrentBlackBoxType == Utilities.Enums.DRADEREXBlackBox.Head)
            {
                this.mainTableLayoutPanel.Controls.Remove(this.requirePedalHemTextLabel);
                this.mainTableLayoutPanel.Controls.Remove(this.requirePedalRadiusTextLabel);
                this.mainTableLayoutPanel.Controls.Remove(this.allowClampDownJogTextLabel);
                this.mainTableLayoutPanel.Controls.Remove(this.allowBendJogTextLabel);
                this.mainTableLayoutPanel.Controls.Remove(this.requireBendPedalTextLabel);

                this.mainTableLayoutPanel.Controls.Remove(this.requirePedalHemComboBox);
                this.mainTableLayoutPanel.Controls.Remove(this.requirePedalRadiusComboBox);
                this.mainTableLayoutPanel.Controls.Remove(this.allowClampDownJogComboBox);
                this.mainTableLayoutPanel.Controls.Remove(this.allowBendJogComboBox);
                this.mainTableLayoutPanel.Controls.Remove(this.requireBendPedalComboBox);

                this.mainTableLayoutPanel.RowStyles[0].Height = 20f;
                this.mainTableLayoutPanel.RowStyles[1].Height = 20f;
                this.mainTableLayoutPanel.RowStyles[2].Height = 0;
                this.mainTableLayoutPanel.RowStyles[3].Height = 0;
                this.mainTableLayoutPanel.RowStyles[4].Height = 0;
                this.mainTableLayoutPanel.RowStyles[5].Height = 0;
                this.mainTableLayoutPanel.RowStyles[6].Height = 0;
                this.mainTableLayoutPanel.RowStyles[7].Height = 30f;
                this.mainTableLayoutPanel.RowStyles[8].Height = 30f;
            }
            // Applied for every black-box type, so a value set before Load also takes effect here.
            this.Enabled = this.areControlsEditable;
        }

        /// <summary>
        /// Replaces the designer's default English texts with resource strings. It also sets the
        /// texts of labels that InitializeOnLoad may have just removed, which has no visible
        /// effect.
        /// </summary>
        private void TranslateUIText()
        {
            this.showTitleBarTextLabel.Text = FormResource.Advanced_ShowTitleBar;
            this.powerOffDelayTextLabel.Text = FormResource.Advanced_ControllerDelay;
            this.requirePedalHemTextLabel.Text = FormResource.Advanced_RequirePedalHem;
            this.requirePedalRadiusTextLabel.Text = FormResource.Advanced_RequirePedalRadius;
            this.allowClampDownJogTextLabel.Text = FormResource.Advanced_AllowClampIdle;
            this.allowBendJogTextLabel.Text = FormResource.Advanced_AllowBendIdle;
            this.requireBendPedalTextLabel.Text = FormResource.Advanced_RequrePedalContinuous;
            this.machineTypeTextLabel.Text = FormResource.Advanced_MachineTypeConfig;
            this.changeMachineButton.Text = FormResource.Advanced_ChangeMachineType;
            this.connectionTypeTextLabel.Text = FormResource.Advanced_ConnectionTypeConfig;
            this.changeConnectionButton.Text = FormResource.Advanced_ChangeConnectionType;
        }

        /// <summary>
        /// Runs only when Dispose was not called, and passes false so the components container is
        /// not disposed.
        /// </summary>
        ~AdvancedSettings()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the control and detaches its handlers before disposing the two buttons and the
        /// integer editor, so no handler fires on a control that is being disposed.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            UnregisterUIEvents();
            if (this.changeMachineButton != null)
            {
                this.changeMachineButton.Dispose();
            }
            if (this.changeConnectionButton != null)
            {
                this.changeConnectionButton.Dispose();
            }
            if (this.intEditPowerOffDelay != null)
            {
                this.intEditPowerOffDelay.Dispose();
            }
        }

        /// <summary>
        /// Removing with a newly created delegate works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            this.changeConnectionButton.Click -= new EventHandler(changeConnectionButton_Click);
            this.changeMachineButton.Click -= new EventHandler(changeMachineButton_Click);
            this.intEditPowerOffDelay.ValueUpdated -= new Int32Delegate(intEditPowerOffDelay_ValueUpdated);
            this.showTitleBarComboBox.SelectedIndexChanged -= new EventHandler(showTitleBarComboBox_SelectedIndexChanged);
            this.requirePedalHemComboBox.SelectedIndexChanged -= new EventHandler(requirePedalHemComboBox_SelectedIndexChanged);
            this.requirePedalRadiusComboBox.SelectedIndexChanged -= new EventHandler(requirePedalRadiusComboBox_SelectedIndexChanged);
            this.allowClampDownJogComboBox.SelectedIndexChanged -= new EventHandler(allowClampDownJogComboBox_SelectedIndexChanged);
            this.allowBendJogComboBox.SelectedIndexChanged -= new EventHandler(allowBendJogComboBox_SelectedIndexChanged);
            this.requireBendPedalComboBox.SelectedIndexChanged -= new EventHandler(requireBendPedalComboBox_SelectedIndexChanged);
        }

        #region Public Members

        /// <summary>
        /// The setter acts only on a real change, so assigning the current value again does not
        /// reapply Enabled.
        /// </summary>
        public bool AreControlsEditable
        {
            get
            {
                return this.areControlsEditable;
            }
            set
            {
                if (value != this.areControlsEditable)
                {
                    this.areControlsEditable = value;
                    UpdateControlsEditable(this.areControlsEditable);
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-enters itself through the synchronous Invoke. The
        /// caller waits until the else branch has set Enabled on the UI thread.
        /// </summary>
        private void UpdateControlsEditable(bool areControlsEditable)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate del = new BoolDelegate(UpdateControlsEditable);
                this.Invoke(del, areControlsEditable);
            }
            else
            {
                this.Enabled = areControlsEditable;
            }
        }

        /// <summary>
        /// Sends UpdateOperationFunctions at most once, and only if at least one of the five flags
        /// now differs from its copy. For example, if the hem flag starts false and the user picks
        /// Yes and then No, the values match and nothing is sent. The title bar and shutoff time
        /// are not compared. Because the copies are never refreshed, calling this twice after a
        /// change sends the update twice.
        /// </summary>
        public void CloseControl()
        {
            if (this.initialRequireBendPedal != MachineProfile.Instance.OperationRequireSustainedPedalToBend ||
                this.initialRequirePedalHem != MachineProfile.Instance.OperationRequirePedalToFinishHemClose ||
                this.initialRequirePedalRadius != MachineProfile.Instance.OperationRequirePedalToStampRadius ||
                this.initialAllowBendingBeamJog != MachineProfile.Instance.OperationAllowPedalJogBendingBeam ||
                this.initialAllowClampJog != MachineProfile.Instance.OperationAllowPedalJogClampingBeamDown)
            {
                MachineManager.Instance.CommunicationProxy.UpdateOperationFunctions();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handlers are attached before rows are removed and before the texts are set.
        /// </summary>
        private void AdvancedSettings_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Index 1 (Yes) gives true, and any other index, including -1 for no selection, gives
        /// false; the same holds for the handlers below.
        /// </summary>
        private void showTitleBarComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.ShowTitleBar = this.showTitleBarComboBox.SelectedIndex == 1;
        }

        private void requireBendPedalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.OperationRequireSustainedPedalToBend = this.requireBendPedalComboBox.SelectedIndex == 1;
        }

        private void allowBendJogComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.OperationAllowPedalJogBendingBeam = this.allowBendJogComboBox.SelectedIndex == 1;
        }

        private void allowClampDownJogComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.OperationAllowPedalJogClampingBeamDown = this.allowClampDownJogComboBox.SelectedIndex == 1;
        }

        private void requirePedalRadiusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.OperationRequirePedalToStampRadius = this.requirePedalRadiusComboBox.SelectedIndex == 1;
        }

        private void requirePedalHemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.OperationRequirePedalToFinishHemClose = this.requirePedalHemComboBox.SelectedIndex == 1;
        }

        /// <summary>
        /// Writes to the profile only when the edited value differs from the stored one, so
        /// re-confirming the same time causes no write.
        /// </summary>
        private void intEditPowerOffDelay_ValueUpdated(int value)
        {
            if (value != MachineProfile.Instance.ControllerAutoShutoffTime)
            {
                MachineProfile.Instance.ControllerAutoShutoffTime = value;
            }
        }

        /// <summary>
        /// Checked for null so that a click with no subscriber does nothing.
        /// </summary>
        private void changeMachineButton_Click(object sender, EventArgs e)
        {
            if (this.ChangeMachineTypeRequested != null)
            {
                this.ChangeMachineTypeRequested();
            }
        }

        /// <summary>
        /// Seeds the wizard with the current connection settings from GeneralInformation. Only an
        /// OK result copies all five values back and raises ConnectionInfoChanged; on any other
        /// result nothing changes. Passing false as the first argument marks this as a
        /// reconfiguration rather than a first setup.
        /// </summary>
        private void changeConnectionButton_Click(object sender, EventArgs e)
        {
            bool isFirstConfiguration = false;

            DatabaseConnectionMode connectionMode = DatabaseConnectionMode.Offline;
            string sharedInstance = String.Empty;
            string sharedName = "PathfinderShared";
            string machineName = String.Empty;
            string machinePassword = String.Empty;

            // These reads replace the defaults set above, so the wizard always starts from
            // GeneralInformation's values.
            connectionMode = GeneralInformation.Instance.CurrentConnectionMode;
            sharedInstance = GeneralInformation.Instance.CurrentSharedDatabaseInstance;
            sharedName = GeneralInformation.Instance.CurrentSharedDatabaseName;
            machineName = GeneralInformation.Instance.CurrentMachineName;
            machinePassword = GeneralInformation.Instance.CurrentMachinePassword;

            ConnectionWizardDialog wizard = new ConnectionWizardDialog(isFirstConfiguration, false);
            wizard.ConnectionMode = connectionMode;
            wizard.SharedDatabaseInstance = sharedInstance;
            wizard.SharedDatabaseName = sharedName;
            wizard.MachineName = machineName;
            wizard.MachinePassword = machinePassword;

            // ShowDialog blocks this handler until the wizard closes.
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                GeneralInformation.Instance.CurrentConnectionMode = wizard.ConnectionMode;
                GeneralInformation.Instance.CurrentSharedDatabaseInstance = wizard.SharedDatabaseInstance;
                GeneralInformation.Instance.CurrentSharedDatabaseName = wizard.SharedDatabaseName;
                GeneralInformation.Instance.CurrentMachineName = wizard.MachineName;
                GeneralInformation.Instance.CurrentMachinePassword = wizard.MachinePassword;

                if (this.ConnectionInfoChanged != null)
                {
                    this.ConnectionInfoChanged();
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever the result.
            wizard.Dispose();
        }

        #endregion

        #region Must Be Here
        /// <summary>
        /// Off the UI thread, disposal is queued with the asynchronous BeginInvoke, so the caller
        /// returns before cleanup runs. On the UI thread, CleanupControls runs only while
        /// isDisposed is false, and components is disposed only when disposing is true. isDisposed
        /// is then set and base.Dispose is called on every call that reaches this branch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                DisposeDelegate del = new DisposeDelegate(Dispose);
                this.BeginInvoke(del, disposing);
            }
            else
            {
                if (!this.isDisposed)
                {
                    this.CleanupControls();

                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }

                this.isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.requireBendPedalComboBox = new System.Windows.Forms.ComboBox();
            this.allowBendJogComboBox = new System.Windows.Forms.ComboBox();
            this.allowClampDownJogComboBox = new System.Windows.Forms.ComboBox();
            this.requirePedalRadiusComboBox = new System.Windows.Forms.ComboBox();
            this.requireBendPedalTextLabel = new System.Windows.Forms.Label();
            this.allowBendJogTextLabel = new System.Windows.Forms.Label();
            this.allowClampDownJogTextLabel = new System.Windows.Forms.Label();
            this.requirePedalRadiusTextLabel = new System.Windows.Forms.Label();
            this.requirePedalHemTextLabel = new System.Windows.Forms.Label();
            this.changeConnectionButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.connectionTypeTextLabel = new System.Windows.Forms.Label();
            this.machineTypeTextLabel = new System.Windows.Forms.Label();
            this.showTitleBarTextLabel = new System.Windows.Forms.Label();
            this.changeMachineButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.powerOffDelayTextLabel = new System.Windows.Forms.Label();
            this.showTitleBarComboBox = new System.Windows.Forms.ComboBox();
            this.intEditPowerOffDelay = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.requirePedalHemComboBox = new System.Windows.Forms.ComboBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.mainTableLayoutPanel.Controls.Add(this.requireBendPedalComboBox, 1, 6);
            this.mainTableLayoutPanel.Controls.Add(this.allowBendJogComboBox, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.allowClampDownJogComboBox, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.requirePedalRadiusComboBox, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.requireBendPedalTextLabel, 0, 6);
            this.mainTableLayoutPanel.Controls.Add(this.allowBendJogTextLabel, 0, 5);
            this.mainTableLayoutPanel.Controls.Add(this.allowClampDownJogTextLabel, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.requirePedalRadiusTextLabel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.requirePedalHemTextLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.changeConnectionButton, 1, 8);
            this.mainTableLayoutPanel.Controls.Add(this.connectionTypeTextLabel, 0, 8);
            this.mainTableLayoutPanel.Controls.Add(this.machineTypeTextLabel, 0, 7);
            this.mainTableLayoutPanel.Controls.Add(this.showTitleBarTextLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.changeMachineButton, 1, 7);
            this.mainTableLayoutPanel.Controls.Add(this.powerOffDelayTextLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.showTitleBarComboBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.intEditPowerOffDelay, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.requirePedalHemComboBox, 1, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 9;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(557, 553);
            this.mainTableLayoutPanel.TabIndex = 17;
            // 
            // requireBendPedalComboBox
            // 
            this.requireBendPedalComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requireBendPedalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.requireBendPedalComboBox.FormattingEnabled = true;
            this.requireBendPedalComboBox.Location = new System.Drawing.Point(362, 335);
            this.requireBendPedalComboBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.requireBendPedalComboBox.Name = "requireBendPedalComboBox";
            this.requireBendPedalComboBox.Size = new System.Drawing.Size(195, 27);
            this.requireBendPedalComboBox.TabIndex = 29;
            // 
            // allowBendJogComboBox
            // 
            this.allowBendJogComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allowBendJogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.allowBendJogComboBox.FormattingEnabled = true;
            this.allowBendJogComboBox.Location = new System.Drawing.Point(362, 280);
            this.allowBendJogComboBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.allowBendJogComboBox.Name = "allowBendJogComboBox";
            this.allowBendJogComboBox.Size = new System.Drawing.Size(195, 27);
            this.allowBendJogComboBox.TabIndex = 28;
            // 
            // allowClampDownJogComboBox
            // 
            this.allowClampDownJogComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allowClampDownJogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.allowClampDownJogComboBox.FormattingEnabled = true;
            this.allowClampDownJogComboBox.Location = new System.Drawing.Point(362, 225);
            this.allowClampDownJogComboBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.allowClampDownJogComboBox.Name = "allowClampDownJogComboBox";
            this.allowClampDownJogComboBox.Size = new System.Drawing.Size(195, 27);
            this.allowClampDownJogComboBox.TabIndex = 27;
            // 
            // requirePedalRadiusComboBox
            // 
            this.requirePedalRadiusComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requirePedalRadiusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.requirePedalRadiusComboBox.FormattingEnabled = true;
            this.requirePedalRadiusComboBox.Location = new System.Drawing.Point(362, 170);
            this.requirePedalRadiusComboBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.requirePedalRadiusComboBox.Name = "requirePedalRadiusComboBox";
            this.requirePedalRadiusComboBox.Size = new System.Drawing.Size(195, 27);
            this.requirePedalRadiusComboBox.TabIndex = 26;
            // 
            // requireBendPedalTextLabel
            // 
            this.requireBendPedalTextLabel.AutoSize = true;
            this.requireBendPedalTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requireBendPedalTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.requireBendPedalTextLabel.Location = new System.Drawing.Point(3, 333);
            this.requireBendPedalTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.requireBendPedalTextLabel.Name = "requireBendPedalTextLabel";
            this.requireBendPedalTextLabel.Size = new System.Drawing.Size(356, 49);
            this.requireBendPedalTextLabel.TabIndex = 24;
            this.requireBendPedalTextLabel.Text = "Require Continuous Pedal Down To Bend";
            this.requireBendPedalTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // allowBendJogTextLabel
            // 
            this.allowBendJogTextLabel.AutoSize = true;
            this.allowBendJogTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allowBendJogTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.allowBendJogTextLabel.Location = new System.Drawing.Point(3, 278);
            this.allowBendJogTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.allowBendJogTextLabel.Name = "allowBendJogTextLabel";
            this.allowBendJogTextLabel.Size = new System.Drawing.Size(356, 49);
            this.allowBendJogTextLabel.TabIndex = 23;
            this.allowBendJogTextLabel.Text = "Allow Bend Pedal Jog in IDLE";
            this.allowBendJogTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // allowClampDownJogTextLabel
            // 
            this.allowClampDownJogTextLabel.AutoSize = true;
            this.allowClampDownJogTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allowClampDownJogTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.allowClampDownJogTextLabel.Location = new System.Drawing.Point(3, 223);
            this.allowClampDownJogTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.allowClampDownJogTextLabel.Name = "allowClampDownJogTextLabel";
            this.allowClampDownJogTextLabel.Size = new System.Drawing.Size(356, 49);
            this.allowClampDownJogTextLabel.TabIndex = 22;
            this.allowClampDownJogTextLabel.Text = "Allow Clamp Down Pedal Jog in IDLE";
            this.allowClampDownJogTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // requirePedalRadiusTextLabel
            // 
            this.requirePedalRadiusTextLabel.AutoSize = true;
            this.requirePedalRadiusTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requirePedalRadiusTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.requirePedalRadiusTextLabel.Location = new System.Drawing.Point(3, 168);
            this.requirePedalRadiusTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.requirePedalRadiusTextLabel.Name = "requirePedalRadiusTextLabel";
            this.requirePedalRadiusTextLabel.Size = new System.Drawing.Size(356, 49);
            this.requirePedalRadiusTextLabel.TabIndex = 21;
            this.requirePedalRadiusTextLabel.Text = "Require Pedal for Radius in Stamping Mode";
            this.requirePedalRadiusTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // requirePedalHemTextLabel
            // 
            this.requirePedalHemTextLabel.AutoSize = true;
            this.requirePedalHemTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requirePedalHemTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.requirePedalHemTextLabel.Location = new System.Drawing.Point(3, 113);
            this.requirePedalHemTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.requirePedalHemTextLabel.Name = "requirePedalHemTextLabel";
            this.requirePedalHemTextLabel.Size = new System.Drawing.Size(356, 49);
            this.requirePedalHemTextLabel.TabIndex = 20;
            this.requirePedalHemTextLabel.Text = "Require Pedal to Finish Hem Close";
            this.requirePedalHemTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // changeConnectionButton
            // 
            this.changeConnectionButton.BackColor = System.Drawing.SystemColors.Control;
            this.changeConnectionButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeConnectionButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.changeConnectionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.changeConnectionButton.Location = new System.Drawing.Point(362, 470);
            this.changeConnectionButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.changeConnectionButton.Name = "changeConnectionButton";
            this.changeConnectionButton.Size = new System.Drawing.Size(195, 80);
            this.changeConnectionButton.TabIndex = 19;
            this.changeConnectionButton.Text = "Change Connection Type";
            this.changeConnectionButton.UseVisualStyleBackColor = true;
            // 
            // connectionTypeTextLabel
            // 
            this.connectionTypeTextLabel.AutoSize = true;
            this.connectionTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTypeTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.connectionTypeTextLabel.Location = new System.Drawing.Point(3, 470);
            this.connectionTypeTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.connectionTypeTextLabel.Name = "connectionTypeTextLabel";
            this.connectionTypeTextLabel.Size = new System.Drawing.Size(356, 80);
            this.connectionTypeTextLabel.TabIndex = 18;
            this.connectionTypeTextLabel.Text = "Connection Type / Configuration";
            this.connectionTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // machineTypeTextLabel
            // 
            this.machineTypeTextLabel.AutoSize = true;
            this.machineTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineTypeTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.machineTypeTextLabel.Location = new System.Drawing.Point(3, 388);
            this.machineTypeTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.machineTypeTextLabel.Name = "machineTypeTextLabel";
            this.machineTypeTextLabel.Size = new System.Drawing.Size(356, 76);
            this.machineTypeTextLabel.TabIndex = 17;
            this.machineTypeTextLabel.Text = "Machine Type / Configuration";
            this.machineTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // showTitleBarTextLabel
            // 
            this.showTitleBarTextLabel.AutoSize = true;
            this.showTitleBarTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showTitleBarTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.showTitleBarTextLabel.Location = new System.Drawing.Point(3, 3);
            this.showTitleBarTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.showTitleBarTextLabel.Name = "showTitleBarTextLabel";
            this.showTitleBarTextLabel.Size = new System.Drawing.Size(356, 49);
            this.showTitleBarTextLabel.TabIndex = 11;
            this.showTitleBarTextLabel.Text = "Show Title Bar On Main Form";
            this.showTitleBarTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // changeMachineButton
            // 
            this.changeMachineButton.BackColor = System.Drawing.SystemColors.Control;
            this.changeMachineButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeMachineButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.changeMachineButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.changeMachineButton.Location = new System.Drawing.Point(362, 388);
            this.changeMachineButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.changeMachineButton.Name = "changeMachineButton";
            this.changeMachineButton.Size = new System.Drawing.Size(195, 76);
            this.changeMachineButton.TabIndex = 3;
            this.changeMachineButton.Text = "Change Machine Type";
            this.changeMachineButton.UseVisualStyleBackColor = true;
            // 
            // powerOffDelayTextLabel
            // 
            this.powerOffDelayTextLabel.AutoSize = true;
            this.powerOffDelayTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerOffDelayTextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.powerOffDelayTextLabel.Location = new System.Drawing.Point(3, 58);
            this.powerOffDelayTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.powerOffDelayTextLabel.Name = "powerOffDelayTextLabel";
            this.powerOffDelayTextLabel.Size = new System.Drawing.Size(356, 49);
            this.powerOffDelayTextLabel.TabIndex = 7;
            this.powerOffDelayTextLabel.Text = "Controller Power Off Delay";
            this.powerOffDelayTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // showTitleBarComboBox
            // 
            this.showTitleBarComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showTitleBarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.showTitleBarComboBox.FormattingEnabled = true;
            this.showTitleBarComboBox.Location = new System.Drawing.Point(362, 7);
            this.showTitleBarComboBox.Margin = new System.Windows.Forms.Padding(0, 7, 0, 3);
            this.showTitleBarComboBox.Name = "showTitleBarComboBox";
            this.showTitleBarComboBox.Size = new System.Drawing.Size(195, 27);
            this.showTitleBarComboBox.TabIndex = 0;
            // 
            // intEditPowerOffDelay
            // 
            this.intEditPowerOffDelay.AllowNegative = false;
            this.intEditPowerOffDelay.AllowZeroPassThrough = false;
            this.intEditPowerOffDelay.AutoSize = true;
            this.intEditPowerOffDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.intEditPowerOffDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intEditPowerOffDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.intEditPowerOffDelay.InitialValue = 0;
            this.intEditPowerOffDelay.Location = new System.Drawing.Point(362, 62);
            this.intEditPowerOffDelay.LowerLimit = 0;
            this.intEditPowerOffDelay.Margin = new System.Windows.Forms.Padding(0, 7, 0, 3);
            this.intEditPowerOffDelay.Name = "intEditPowerOffDelay";
            this.intEditPowerOffDelay.Size = new System.Drawing.Size(195, 45);
            this.intEditPowerOffDelay.TabIndex = 1;
            this.intEditPowerOffDelay.UpperLimit = 0;
            this.intEditPowerOffDelay.ValueChanged = false;
            // 
            // requirePedalHemComboBox
            // 
            this.requirePedalHemComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requirePedalHemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.requirePedalHemComboBox.FormattingEnabled = true;
            this.requirePedalHemComboBox.Location = new System.Drawing.Point(362, 115);
            this.requirePedalHemComboBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.requirePedalHemComboBox.Name = "requirePedalHemComboBox";
            this.requirePedalHemComboBox.Size = new System.Drawing.Size(195, 27);
            this.requirePedalHemComboBox.TabIndex = 25;
            // 
            // AdvancedSettings
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "AdvancedSettings";
            this.Size = new System.Drawing.Size(557, 553);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Disposed in Dispose(true) only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label powerOffDelayTextLabel;
        private System.Windows.Forms.Label showTitleBarTextLabel;
        private System.Windows.Forms.ComboBox showTitleBarComboBox;
        private DRADEREXGenericButton changeMachineButton;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label machineTypeTextLabel;
        private DRADEREXIntegerEditControl intEditPowerOffDelay;
        private DRADEREXGenericButton changeConnectionButton;
        private System.Windows.Forms.Label connectionTypeTextLabel;
        private System.Windows.Forms.Label requirePedalHemTextLabel;
        private System.Windows.Forms.ComboBox requireBendPedalComboBox;
        private System.Windows.Forms.ComboBox allowBendJogComboBox;
        private System.Windows.Forms.ComboBox allowClampDownJogComboBox;
        private System.Windows.Forms.ComboBox requirePedalRadiusComboBox;
        private System.Windows.Forms.Label requireBendPedalTextLabel;
        private System.Windows.Forms.Label allowBendJogTextLabel;
        private System.Windows.Forms.Label allowClampDownJogTextLabel;
        private System.Windows.Forms.Label requirePedalRadiusTextLabel;
        private System.Windows.Forms.ComboBox requirePedalHemComboBox;
    }
}
