using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical {
    /// <summary>
    /// This user control allows the user to select an operation to add in the check list
    /// </summary>
    internal class NonGraphicalOperationSelection : DRADEREXUserControlBase {
        #region Events
        /// <summary>
        /// delegate is fired when a new operation is to be added
        /// </summary>
        public event OperationDelegate AddOperation;

        /// <summary>
        /// Delegate is fired when the control is entered/or users the combo box
        /// </summary>
        public event StringDelegate StatusTextChanged;

        /// <summary>
        /// Delegate is fired when the control is entered
        /// </summary>
        public event EventHandler ControlSelected;
        #endregion

        #region Member Variables
        /// <summary>
        /// variable used to track change in disposable state
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// indicates if the shear operation is enabled or not
        /// </summary>
        private bool isShearEnabled;

        /// <summary>
        /// the components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// the combo box holding the operation selections
        /// </summary>
        private ComboBox operationComboBox;
        #endregion

        #region Constructors
        /// <summary>
        /// default cons
        /// </summary>
        public NonGraphicalOperationSelection() {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            Load += new EventHandler(NonGraphicalOperationSelection_Load);
        }

        /// <summary>
        /// Sets the initial values for member variables
        /// </summary>
        private void InitializeInstanceVariables() {
            isShearEnabled = false;
        }

        /// <summary>
        /// Initializes the values in UI, etc.
        /// </summary>
        private void InitializeUI() {
            InitializeOperationSelections();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// registers the UI events
        /// </summary>
        protected override void RegisterUIEvents() {
            base.RegisterUIEvents();

            Leave += new EventHandler(NonGraphicalOperationSelection_Leave);
            Enter += new EventHandler(NonGraphicalOperationSelection_Enter);
            operationComboBox.KeyDown += new KeyEventHandler(operationComboBox_KeyDown);
            operationComboBox.SelectedIndexChanged += new EventHandler(operationComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Initializes the values on loading
        /// </summary>
        private void InitializeOnLoad() {

        }

        /// <summary>
        /// translates the UI text for this form on loading
        /// </summary>
        private void TranslateUIText() {

        }
        #endregion

        #region Other Events
        #region Methods
        ~NonGraphicalOperationSelection() {
            Dispose(false);
        }

        /// <summary>
        /// Cleans-up the controls held by this view.
        /// </summary>
        protected override void CleanupControls() {
            base.CleanupControls();

            this.Visible = false;
            UnregisterUIEvents();
        }

        /// <summary>
        /// unregisters the UI events
        /// </summary>
        protected override void UnregisterUIEvents() {
            Leave -= new EventHandler(NonGraphicalOperationSelection_Leave);
            Enter -= new EventHandler(NonGraphicalOperationSelection_Enter);
            operationComboBox.KeyDown -= new KeyEventHandler(operationComboBox_KeyDown);
            operationComboBox.SelectedIndexChanged -= new EventHandler(operationComboBox_SelectedIndexChanged);
        }

        #endregion
        #endregion

        #region Public Properties
        /// <summary>
        /// Indicates if the shear operation is enabled or not
        /// </summary>
        public bool IsShearEnabled {
            get { return isShearEnabled; }
            set {
                if (value != isShearEnabled) {
                    isShearEnabled = value;
                    InitializeOperationSelections();
                }
            }
        }

        /// <summary>
        /// Gets / sets the selected index of  this control
        /// </summary>
        public eUCNonGraphicalOperationSelections SelectedIndex {
            get { return (eUCNonGraphicalOperationSelections)operationComboBox.SelectedIndex; }
            set { operationComboBox.SelectedIndex = (int)value; }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the Load event for this control.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void NonGraphicalOperationSelection_Load(object sender, EventArgs e) {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Handles the Enter event for this component.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void NonGraphicalOperationSelection_Enter(object sender, EventArgs e) {
            BackColor = SystemColors.ControlDark;
            operationComboBox.Focus();

            if (ControlSelected != null)
                ControlSelected(this, new EventArgs());

            if (StatusTextChanged != null)
                StatusTextChanged(this.StatusText);
        }

        /// <summary>
        /// Handles the Leave event for this component.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void NonGraphicalOperationSelection_Leave(object sender, EventArgs e) {
            BackColor = Color.Transparent;
        }

        //status text needs to change if the selected index changes...
        private void operationComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (StatusTextChanged != null && operationComboBox.Focused)
                StatusTextChanged(this.StatusText);
        }

        /// <summary>
        /// Handles the KeyDown event for this component
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void operationComboBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Enter) {
                AddNewOperation();
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// adds a new operation to the list based on currently selected index
        /// </summary>
        private void AddNewOperation() {
            if (AddOperation != null) {
                switch (operationComboBox.SelectedIndex) {
                    case 0:
                        AddOperation(OperationType.NormalBend);
                        break;
                    case 1:
                        AddOperation(OperationType.CloseHem);
                        break;
                    case 2:
                        AddOperation(OperationType.RadiusBend);
                        break;
                    case 3:
                        AddOperation(OperationType.Flip);
                        break;
                    case 4:
                        AddOperation(OperationType.Rotate);
                        break;
                    case 5:
                        AddOperation(OperationType.FlipAndRotate);
                        break;
                    case 6:
                        AddOperation(OperationType.Shear);
                        break;
                }
            }

            operationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// initializes the items for operation selections
        /// </summary>
        private void InitializeOperationSelections() {
            operationComboBox.Items.Clear();
            operationComboBox.Items.AddRange(new object[] {
                "1 - " + FormResource.OperationBend,
                "2 - " + FormResource.OperationHem,
                "3 - " + FormResource.OperationRadius,
                "4 - " + FormResource.OperationFlip,
                "5 - " + FormResource.OperationRotate,
                "6 - " + FormResource.OperationTurn});

            if (isShearEnabled) {
                operationComboBox.Items.Add("7 - " + FormResource.OperationShear);
            }

            operationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// gets the instructional status text based on the current index
        /// </summary>
        private string StatusText {
            get {
                string retval = string.Empty;

                switch (operationComboBox.SelectedIndex) {
                    case 0:
                        retval = FormResource.OperationAddBendStatus;
                        break;
                    case 1:
                        retval = FormResource.OperationAddHemStatus;
                        break;
                    case 2:
                        retval = FormResource.OperationAddRadiusStatus;
                        break;
                    case 3:
                        retval = FormResource.OperationAddFlipStatus;
                        break;
                    case 4:
                        retval = FormResource.OperationAddRotateStatus;
                        break;
                    case 5:
                        retval = FormResource.OperationAddTurnStatus;
                        break;
                    case 6:
                        retval = FormResource.OperationAddShearStatus;
                        break;
                }

                return retval;
            }
        }
        #endregion

        #region Disposable
        #region Methods
        protected override void Dispose(bool disposing) {
            if (InvokeRequired) {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }

            if (!isDisposed) {
                CleanupControls();

                if (disposing && (components != null)) {
                    components.Dispose();
                }
            }

            isDisposed = true;

            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Component Designer generated code
        private void InitializeComponent() {
            this.operationComboBox = new ComboBox();
            this.SuspendLayout();
            // 
            // operationComboBox
            // 
            this.operationComboBox.DropDownHeight = 200;
            this.operationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.operationComboBox.FormattingEnabled = true;
            this.operationComboBox.IntegralHeight = false;
            this.operationComboBox.Location = new Point(10, 17);
            this.operationComboBox.Margin = new Padding(0);
            this.operationComboBox.Name = "operationComboBox";
            this.operationComboBox.Size = new Size(300, 27);
            this.operationComboBox.TabIndex = 0;
            // 
            // NonGraphicalOperationSelection
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.operationComboBox);
            this.Name = "UCNonGraphicalOperationSelection";
            this.Padding = new Padding(10, 17, 10, 0);
            this.Size = new Size(320, 60);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
