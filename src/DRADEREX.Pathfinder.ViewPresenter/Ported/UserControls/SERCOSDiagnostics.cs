/*
 * Shows diagnostics for a SERCOS drive and sends phase-change and reference-position commands to
 * it. The constructor builds the controls and sets defaults, while the Load handler wires the UI
 * handlers, creates a SERCOSManager, applies the stored edit state and swaps in localized text.
 * The manager is given three callbacks that write the current phase, class 1 diagnostics and drive
 * status strings into read-only text boxes. The reference-position edit control stores its value
 * in referencePosition, and the send button later passes it to the communication proxy. After
 * either command is sent, the view switches back to the drive information tab.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal class SERCOSDiagnostics : DRADEREXUserControlBase
    {
        #region Instance Variables

        /// <summary>
        /// Latest value reported by the edit control's ValueUpdated event, starting at 0. It is
        /// sent unchanged when the reference-position button is clicked.
        /// </summary>
        private float referencePosition;
        /// <summary>
        /// Stays null until Load runs InitializeOnLoad. The phase tab's Enter handler reads
        /// CurrentPhase from it.
        /// </summary>
        private SERCOSManager manager;
        /// <summary>
        /// Lets Dispose run the cleanup only once, no matter how many times it is called.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Defaults to true. It gates the same nine input controls at load time and whenever the
        /// AreControlsEditable property changes.
        /// </summary>
        private bool areControlsEditable;
        private System.ComponentModel.IContainer components;
        
        #endregion

        #region Construction & Destruction

        public SERCOSDiagnostics()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            // Handler registration, manager creation and text translation wait until Load, so they
            // run once the control is being shown rather than in the constructor.
            Load += SERCOSDiagnostics_Load;
        }

        private void InitializeInstanceVariables()
        {
            manager = null;

            referencePosition = 0.0f;
            

            areControlsEditable = true; 
        }

        private void InitializeUI()
        {
            fpEditRefPosition.InitData(referencePosition, NumericTextDisplayFormats.BackgaugePositionFormat, false);
        }

        /// <summary>
        /// Called from the Load handler. UnregisterUIEvents removes these same four handlers, so
        /// any handler added here must also be removed there.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            changePhaseTab.Enter += changePhaseTab_Enter;
            phaseSendButton.Click += btnChangePhase_Click;
            refPositionSendButton.Click += btnSetRefPos_Click;
            fpEditRefPosition.ValueUpdated += fpEditRefPosition_ValueUpdated;
        }

        private void InitializeOnLoad()
        {
            // The three method groups are handed to the manager as callbacks. Each one writes its
            // string straight into a text box without checking InvokeRequired.
            manager = new SERCOSManager(this, UpdateCurrentPhase, UpdateClass1Diag, UpdateDriveStatus);

            // Applies the stored editability, including a value set through the property before
            // Load. This list must stay in step with SetAreControlsEditable.
            enterReferenceTextLabel.Enabled = areControlsEditable;
            fpEditRefPosition.Enabled = areControlsEditable;
            refPositionSendButton.Enabled = areControlsEditable;
            phase0RadioButton.Enabled = areControlsEditable;
            phase1RadioButton.Enabled = areControlsEditable;
            phase2RadioButton.Enabled = areControlsEditable;
            phase3RadioButton.Enabled = areControlsEditable;
            phase4RadioButton.Enabled = areControlsEditable;
            phaseSendButton.Enabled = areControlsEditable;
                         
        }

        /// <summary>
        /// Replaces the designer's default English text with resource strings. It runs last in
        /// Load.
        /// </summary>
        private void TranslateUIText()
        {
            mainGroupBox.Text = FormResource.SERCOSDiagnostics_Header;
            driveInfoTab.Text = FormResource.SERCOSDiagnostics_DriveInfo;
            currentPhaseTextLabel.Text = FormResource.SERCOSDiagnostics_CurrentPhase;
            driveStatusTextLabel.Text = FormResource.SERCOSDiagnostics_DriveStatus;
            class1TextLabel.Text = FormResource.SERCOSDiagnostics_Class1Diagnostics;
            changePhaseTab.Text = FormResource.SERCOSDiagnostics_ChangePhase;
            selectPhaseGroupBox.Text = FormResource.SERCOSDiagnostics_SelectNewPhase;
            phase0RadioButton.Text = FormResource.SERCOSDiagnostics_Phase0;
            phase1RadioButton.Text = FormResource.SERCOSDiagnostics_Phase1;
            phase2RadioButton.Text = FormResource.SERCOSDiagnostics_Phase2;
            phase3RadioButton.Text = FormResource.SERCOSDiagnostics_Phase3;
            phase4RadioButton.Text = FormResource.SERCOSDiagnostics_Phase4;
            phaseSendButton.Text = FormResource.SERCOSDiagnostics_SendCommand;
            setReferenceTab.Text = FormResource.SERCOSDiagnostics_SetRefPosition;
            enterReferenceTextLabel.Text = FormResource.SERCOSDiagnostics_EnterNewRefPosition;
            refPositionSendButton.Text = FormResource.SERCOSDiagnostics_SendCommand;

        }

        /// <summary>
        /// The finalizer passes false, so Dispose skips CleanupControls and the components
        /// container and only marks the control disposed before calling the base.
        /// </summary>
        ~SERCOSDiagnostics()
        {
            Dispose(false);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Reached only from Dispose(true), once, because of the isDisposed guard. It hides the
        /// control, detaches the handlers, then disposes the edit control and the manager.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            UnregisterUIEvents();

            if (fpEditRefPosition != null)
            {
                fpEditRefPosition.Dispose();
            }

            if (manager != null)
            {
                manager.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            changePhaseTab.Enter -= changePhaseTab_Enter;
            phaseSendButton.Click -= btnChangePhase_Click;
            refPositionSendButton.Click -= btnSetRefPos_Click;
            fpEditRefPosition.ValueUpdated -= fpEditRefPosition_ValueUpdated;
        }
        #endregion

        #region Public Methods
        public bool AreControlsEditable
        {
            set
            {
                // Assigning the current value again does nothing, and the controls are not
                // touched.
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    SetAreControlsEditable(value);
                }
            }

            get
            {
                return areControlsEditable;
            }
        }

        private void SetAreControlsEditable(bool areControlsEditable)
        {
            // When called off the UI thread, this re-enters itself on the UI thread through a
            // synchronous Invoke, so the caller waits until the controls are updated.
            if (InvokeRequired)
            {
                BoolDelegate DelegateControlsEditable = SetAreControlsEditable;

                Invoke(DelegateControlsEditable, areControlsEditable);

                return;
            }

            enterReferenceTextLabel.Enabled = areControlsEditable;
            fpEditRefPosition.Enabled = areControlsEditable;
            refPositionSendButton.Enabled = areControlsEditable;
            phase0RadioButton.Enabled = areControlsEditable;
            phase1RadioButton.Enabled = areControlsEditable;
            phase2RadioButton.Enabled = areControlsEditable;
            phase3RadioButton.Enabled = areControlsEditable;
            phase4RadioButton.Enabled = areControlsEditable;
            phaseSendButton.Enabled = areControlsEditable;
        }

        #endregion
        #region Private Methods
        private void SERCOSDiagnostics_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
            fpEditRefPosition.Focus();
        }

        /// <summary>
        /// Only stores the value; nothing reaches the drive until the send button is clicked.
        /// </summary>
        private void fpEditRefPosition_ValueUpdated(float newValue)
        {
            referencePosition = newValue;

        }

        private void UpdateCurrentPhase(string currentPhase)
        {
            currentPhaseTextBox.Text = currentPhase;
        }

        private void UpdateDriveStatus(string driveStatus)
        {
            driveStatusTextBox.Text = driveStatus;

        }

        private void UpdateClass1Diag(string class1Value)
        {
            class1TextBox.Text = class1Value;
        }

        private void btnChangePhase_Click(object sender, EventArgs e)
        {
            // Phase 0 is the fallback, so it is sent both when phase 0 is checked and when no
            // radio button is checked. For example, if only phase 3 is checked, the chain stops at
            // the third test and sends 3.
            int newPhase = 0;

            if (phase1RadioButton.Checked)
            {
                newPhase = 1;
            }
            else if (phase2RadioButton.Checked)
            {
                newPhase = 2;
            }
            else if (phase3RadioButton.Checked)
            {
                newPhase = 3;
            }
            else if (phase4RadioButton.Checked)
            {
                newPhase = 4;
            }

            MachineManager.Instance.CommunicationProxy.ChangeSERCOSPhase(newPhase);

            tabControl.SelectTab(driveInfoTab);
        }

        private void btnSetRefPos_Click(object sender, EventArgs e)
        {
            // Sends the last value stored by fpEditRefPosition_ValueUpdated, or 0 if the edit
            // control never reported one.
            MachineManager.Instance.CommunicationProxy.SetSERCOSReferencePosition(referencePosition);

            tabControl.SelectTab(driveInfoTab);
        }

        private void changePhaseTab_Enter(object sender, EventArgs e)
        {
            // Preselects the radio button for the phase the manager reports, each time the tab is
            // entered. A value outside 0 to 4 leaves the previous selection as it was.
            switch (manager.CurrentPhase)
            {
                case 0:
                    phase0RadioButton.Checked = true;
                    break;
                case 1:
                    phase1RadioButton.Checked = true;
                    break;
                case 2:
                    phase2RadioButton.Checked = true;
                    break;
                case 3:
                    phase3RadioButton.Checked = true;
                    break;
                case 4:
                    phase4RadioButton.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Off the UI thread, this queues itself with BeginInvoke and returns at once, so the
        /// caller does not wait for disposal. On the UI thread, cleanup runs only for the first
        /// call with disposing true. isDisposed is set and base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // void Invokes
            if (InvokeRequired)
            {
                DisposeDelegate DelegateDispose = Dispose;

                BeginInvoke(DelegateDispose, disposing);

                return;
            }

            if (!isDisposed)
            {
                if (disposing)
                {
                    CleanupControls();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            isDisposed = true;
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
            mainGroupBox = new GroupBox();
            tabControl = new TabControl();
            driveInfoTab = new TabPage();
            driveTableLayoutPanel = new TableLayoutPanel();
            currentPhaseTextLabel = new Label();
            class1TextBox = new TextBox();
            class1TextLabel = new Label();
            currentPhaseTextBox = new TextBox();
            driveStatusTextLabel = new Label();
            driveStatusTextBox = new TextBox();
            changePhaseTab = new TabPage();
            selectPhaseGroupBox = new GroupBox();
            phase4RadioButton = new RadioButton();
            phaseSendButton = new Button();
            phase3RadioButton = new RadioButton();
            phase2RadioButton = new RadioButton();
            phase1RadioButton = new RadioButton();
            phase0RadioButton = new RadioButton();
            setReferenceTab = new TabPage();
            fpEditRefPosition = new DRADEREXFloatingPointEditControl();
            enterReferenceTextLabel = new Label();
            refPositionSendButton = new Button();
            mainGroupBox.SuspendLayout();
            tabControl.SuspendLayout();
            driveInfoTab.SuspendLayout();
            driveTableLayoutPanel.SuspendLayout();
            changePhaseTab.SuspendLayout();
            selectPhaseGroupBox.SuspendLayout();
            setReferenceTab.SuspendLayout();
            SuspendLayout();
            // 
            // mainGroupBox
            // 
            mainGroupBox.Controls.Add(tabControl);
            mainGroupBox.Dock = DockStyle.Fill;
            mainGroupBox.Location = new System.Drawing.Point(0, 0);
            mainGroupBox.Name = "mainGroupBox";
            mainGroupBox.Size = new System.Drawing.Size(700, 600);
            mainGroupBox.TabIndex = 0;
            mainGroupBox.TabStop = false;
            mainGroupBox.Text = "SERCOS Backgauge Diagnostics";
            // 
            // tabControl
            // 
            tabControl.Controls.Add(driveInfoTab);
            tabControl.Controls.Add(changePhaseTab);
            tabControl.Controls.Add(setReferenceTab);
            tabControl.Dock = DockStyle.Fill;
            tabControl.ItemSize = new System.Drawing.Size(92, 35);
            tabControl.Location = new System.Drawing.Point(3, 16);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(694, 581);
            tabControl.TabIndex = 1;
            // 
            // driveInfoTab
            // 
            driveInfoTab.Controls.Add(driveTableLayoutPanel);
            driveInfoTab.Location = new System.Drawing.Point(4, 39);
            driveInfoTab.Name = "driveInfoTab";
            driveInfoTab.Padding = new Padding(3);
            driveInfoTab.Size = new System.Drawing.Size(686, 538);
            driveInfoTab.TabIndex = 0;
            driveInfoTab.Text = "Drive Information";
            driveInfoTab.UseVisualStyleBackColor = true;
            // 
            // driveTableLayoutPanel
            // 
            driveTableLayoutPanel.ColumnCount = 2;
            driveTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            driveTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            driveTableLayoutPanel.Controls.Add(currentPhaseTextLabel, 0, 0);
            driveTableLayoutPanel.Controls.Add(class1TextBox, 0, 5);
            driveTableLayoutPanel.Controls.Add(class1TextLabel, 0, 4);
            driveTableLayoutPanel.Controls.Add(currentPhaseTextBox, 0, 1);
            driveTableLayoutPanel.Controls.Add(driveStatusTextLabel, 0, 2);
            driveTableLayoutPanel.Controls.Add(driveStatusTextBox, 0, 3);
            driveTableLayoutPanel.Dock = DockStyle.Fill;
            driveTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            driveTableLayoutPanel.Name = "driveTableLayoutPanel";
            driveTableLayoutPanel.RowCount = 6;
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.RowStyles.Add(new RowStyle());
            driveTableLayoutPanel.Size = new System.Drawing.Size(680, 532);
            driveTableLayoutPanel.TabIndex = 6;
            // 
            // currentPhaseTextLabel
            // 
            currentPhaseTextLabel.AutoSize = true;
            currentPhaseTextLabel.Location = new System.Drawing.Point(3, 0);
            currentPhaseTextLabel.Name = "currentPhaseTextLabel";
            currentPhaseTextLabel.Size = new System.Drawing.Size(74, 13);
            currentPhaseTextLabel.TabIndex = 0;
            currentPhaseTextLabel.Text = "Current Phase";
            currentPhaseTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // class1TextBox
            // 
            class1TextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            driveTableLayoutPanel.SetColumnSpan(class1TextBox, 2);
            class1TextBox.Location = new System.Drawing.Point(3, 149);
            class1TextBox.Multiline = true;
            class1TextBox.Name = "class1TextBox";
            class1TextBox.ReadOnly = true;
            class1TextBox.Size = new System.Drawing.Size(674, 75);
            class1TextBox.TabIndex = 4;
            // 
            // class1TextLabel
            // 
            class1TextLabel.AutoSize = true;
            class1TextLabel.Location = new System.Drawing.Point(3, 133);
            class1TextLabel.Name = "class1TextLabel";
            class1TextLabel.Size = new System.Drawing.Size(99, 13);
            class1TextLabel.TabIndex = 5;
            class1TextLabel.Text = "Class 1 Diagnostics";
            class1TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // currentPhaseTextBox
            // 
            currentPhaseTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            currentPhaseTextBox.Location = new System.Drawing.Point(3, 16);
            currentPhaseTextBox.Name = "currentPhaseTextBox";
            currentPhaseTextBox.ReadOnly = true;
            currentPhaseTextBox.Size = new System.Drawing.Size(334, 20);
            currentPhaseTextBox.TabIndex = 1;
            currentPhaseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // driveStatusTextLabel
            // 
            driveStatusTextLabel.AutoSize = true;
            driveStatusTextLabel.Location = new System.Drawing.Point(3, 39);
            driveStatusTextLabel.Name = "driveStatusTextLabel";
            driveStatusTextLabel.Size = new System.Drawing.Size(65, 13);
            driveStatusTextLabel.TabIndex = 3;
            driveStatusTextLabel.Text = "Drive Status";
            driveStatusTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // driveStatusTextBox
            // 
            driveStatusTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            driveTableLayoutPanel.SetColumnSpan(driveStatusTextBox, 2);
            driveStatusTextBox.Location = new System.Drawing.Point(3, 55);
            driveStatusTextBox.Multiline = true;
            driveStatusTextBox.Name = "driveStatusTextBox";
            driveStatusTextBox.ReadOnly = true;
            driveStatusTextBox.Size = new System.Drawing.Size(674, 75);
            driveStatusTextBox.TabIndex = 2;
            // 
            // changePhaseTab
            // 
            changePhaseTab.Controls.Add(selectPhaseGroupBox);
            changePhaseTab.Location = new System.Drawing.Point(4, 39);
            changePhaseTab.Name = "changePhaseTab";
            changePhaseTab.Padding = new Padding(3);
            changePhaseTab.Size = new System.Drawing.Size(686, 538);
            changePhaseTab.TabIndex = 1;
            changePhaseTab.Text = "Change Phase";
            changePhaseTab.UseVisualStyleBackColor = true;
            // 
            // selectPhaseGroupBox
            // 
            selectPhaseGroupBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            selectPhaseGroupBox.AutoSize = true;
            selectPhaseGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            selectPhaseGroupBox.Controls.Add(phase4RadioButton);
            selectPhaseGroupBox.Controls.Add(phaseSendButton);
            selectPhaseGroupBox.Controls.Add(phase3RadioButton);
            selectPhaseGroupBox.Controls.Add(phase2RadioButton);
            selectPhaseGroupBox.Controls.Add(phase1RadioButton);
            selectPhaseGroupBox.Controls.Add(phase0RadioButton);
            selectPhaseGroupBox.Location = new System.Drawing.Point(213, 90);
            selectPhaseGroupBox.Name = "selectPhaseGroupBox";
            selectPhaseGroupBox.Size = new System.Drawing.Size(194, 329);
            selectPhaseGroupBox.TabIndex = 3;
            selectPhaseGroupBox.TabStop = false;
            selectPhaseGroupBox.Text = "Select New Phase";
            // 
            // phase4RadioButton
            // 
            phase4RadioButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phase4RadioButton.AutoSize = true;
            phase4RadioButton.Location = new System.Drawing.Point(67, 231);
            phase4RadioButton.Name = "phase4RadioButton";
            phase4RadioButton.Size = new System.Drawing.Size(64, 17);
            phase4RadioButton.TabIndex = 4;
            phase4RadioButton.TabStop = true;
            phase4RadioButton.Text = "Phase 4";
            phase4RadioButton.UseVisualStyleBackColor = true;
            // 
            // phaseSendButton
            // 
            phaseSendButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phaseSendButton.AutoSize = true;
            phaseSendButton.Location = new System.Drawing.Point(58, 270);
            phaseSendButton.Name = "phaseSendButton";
            phaseSendButton.Size = new System.Drawing.Size(92, 40);
            phaseSendButton.TabIndex = 2;
            phaseSendButton.Text = "Send Command";
            phaseSendButton.UseVisualStyleBackColor = true;
            // 
            // phase3RadioButton
            // 
            phase3RadioButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phase3RadioButton.AutoSize = true;
            phase3RadioButton.Location = new System.Drawing.Point(67, 185);
            phase3RadioButton.Name = "phase3RadioButton";
            phase3RadioButton.Size = new System.Drawing.Size(64, 17);
            phase3RadioButton.TabIndex = 3;
            phase3RadioButton.TabStop = true;
            phase3RadioButton.Text = "Phase 3";
            phase3RadioButton.UseVisualStyleBackColor = true;
            // 
            // phase2RadioButton
            // 
            phase2RadioButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phase2RadioButton.AutoSize = true;
            phase2RadioButton.Location = new System.Drawing.Point(67, 139);
            phase2RadioButton.Name = "phase2RadioButton";
            phase2RadioButton.Size = new System.Drawing.Size(64, 17);
            phase2RadioButton.TabIndex = 2;
            phase2RadioButton.TabStop = true;
            phase2RadioButton.Text = "Phase 2";
            phase2RadioButton.UseVisualStyleBackColor = true;
            // 
            // phase1RadioButton
            // 
            phase1RadioButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phase1RadioButton.AutoSize = true;
            phase1RadioButton.Location = new System.Drawing.Point(67, 93);
            phase1RadioButton.Name = "phase1RadioButton";
            phase1RadioButton.Size = new System.Drawing.Size(64, 17);
            phase1RadioButton.TabIndex = 1;
            phase1RadioButton.TabStop = true;
            phase1RadioButton.Text = "Phase 1";
            phase1RadioButton.UseVisualStyleBackColor = true;
            // 
            // phase0RadioButton
            // 
            phase0RadioButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            phase0RadioButton.AutoSize = true;
            phase0RadioButton.Location = new System.Drawing.Point(67, 47);
            phase0RadioButton.Name = "phase0RadioButton";
            phase0RadioButton.Size = new System.Drawing.Size(64, 17);
            phase0RadioButton.TabIndex = 0;
            phase0RadioButton.TabStop = true;
            phase0RadioButton.Text = "Phase 0";
            phase0RadioButton.UseVisualStyleBackColor = true;
            // 
            // setReferenceTab
            // 
            setReferenceTab.Controls.Add(fpEditRefPosition);
            setReferenceTab.Controls.Add(enterReferenceTextLabel);
            setReferenceTab.Controls.Add(refPositionSendButton);
            setReferenceTab.Location = new System.Drawing.Point(4, 39);
            setReferenceTab.Name = "setReferenceTab";
            setReferenceTab.Size = new System.Drawing.Size(686, 538);
            setReferenceTab.TabIndex = 2;
            setReferenceTab.Text = "Set Reference Position";
            setReferenceTab.UseVisualStyleBackColor = true;
            // 
            // fpEditRefPosition
            // 
            fpEditRefPosition.InitialValue = 0F;
            fpEditRefPosition.Location = new System.Drawing.Point(104, 95);
            fpEditRefPosition.LowerLimit = float.NegativeInfinity;
            fpEditRefPosition.Margin = new Padding(0);
            fpEditRefPosition.Name = "fpEditRefPosition";
            fpEditRefPosition.Size = new System.Drawing.Size(152, 35);
            fpEditRefPosition.TabIndex = 12;
            fpEditRefPosition.UpperLimit = float.PositiveInfinity;
            // 
            // enterReferenceTextLabel
            // 
            enterReferenceTextLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            enterReferenceTextLabel.AutoSize = true;
            enterReferenceTextLabel.Location = new System.Drawing.Point(104, 67);
            enterReferenceTextLabel.Name = "enterReferenceTextLabel";
            enterReferenceTextLabel.Size = new System.Drawing.Size(150, 13);
            enterReferenceTextLabel.TabIndex = 11;
            enterReferenceTextLabel.Text = "Enter New Reference Position";
            // 
            // refPositionSendButton
            // 
            refPositionSendButton.AutoSize = true;
            refPositionSendButton.Location = new System.Drawing.Point(104, 178);
            refPositionSendButton.Name = "refPositionSendButton";
            refPositionSendButton.Size = new System.Drawing.Size(134, 40);
            refPositionSendButton.TabIndex = 1;
            refPositionSendButton.Text = "Send Command";
            refPositionSendButton.UseVisualStyleBackColor = true;
            // 
            // UCSercosBackgaugeDiagnostics
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(mainGroupBox);
            Name = "UCSercosBackgaugeDiagnostics";
            Size = new System.Drawing.Size(700, 600);
            mainGroupBox.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            driveInfoTab.ResumeLayout(false);
            driveTableLayoutPanel.ResumeLayout(false);
            driveTableLayoutPanel.PerformLayout();
            changePhaseTab.ResumeLayout(false);
            changePhaseTab.PerformLayout();
            selectPhaseGroupBox.ResumeLayout(false);
            selectPhaseGroupBox.PerformLayout();
            setReferenceTab.ResumeLayout(false);
            setReferenceTab.PerformLayout();
            ResumeLayout(false);
        }

        private GroupBox mainGroupBox;
        private Button phaseSendButton;
        private Label currentPhaseTextLabel;
        private TextBox currentPhaseTextBox;
        private Label driveStatusTextLabel;
        private TextBox driveStatusTextBox;
        private Label class1TextLabel;
        private TextBox class1TextBox;
        private TabControl tabControl;
        private TabPage driveInfoTab;
        private TabPage changePhaseTab;
        private TabPage setReferenceTab;
        private Label enterReferenceTextLabel;
        private Button refPositionSendButton;
        private GroupBox selectPhaseGroupBox;
        private RadioButton phase4RadioButton;
        private RadioButton phase3RadioButton;
        private RadioButton phase2RadioButton;
        private RadioButton phase1RadioButton;
        private RadioButton phase0RadioButton;
        /// <summary>
        /// Created with limits of negative and positive infinity, then given the backgauge position
        /// format and an initial value of 0 in InitializeUI.
        /// </summary>
        private DRADEREXFloatingPointEditControl fpEditRefPosition;
        private TableLayoutPanel driveTableLayoutPanel;
        #endregion
    }
}
