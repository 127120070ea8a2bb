using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    /// <summary>
    /// Displays a list of all inputs and outputs and their current state.
    /// </summary>
    internal partial class IOStatus : DRADEREXUserControlBase
    {
        private IOStatusManager manager;
        private DataTable ioStatusDataTable;
        private int numberOfPorts;
        private bool isDisposed;
        private bool areControlsEditable;

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>Initializes the components of the control.</remarks>
        public IOStatus()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            this.Load += this.IOStatus_Load;
        }
        #endregion Constructors

        #region Initializers
        private void InitializeInstanceVariables()
        {
            // Initialize the I/O Manager
            this.manager = null;

            // IOStatus grid
            // set up datatable to hold the port status
            this.ioStatusDataTable = null;

            // Default of 24 ports
            this.numberOfPorts = 24;

            // build the data table structure
            this.ioStatusDataTable = new DataTable("PORTSTATUS");
            this.ioStatusDataTable.Columns.Add("ID", typeof(int)); // id (ie device number)
            this.ioStatusDataTable.Columns.Add("InputName", typeof(string)); // name of the input (ie Orientation Sensor)
            this.ioStatusDataTable.Columns.Add("InputValue", typeof(bool)); // input value (ie FALSE/TRUE)
            this.ioStatusDataTable.Columns.Add("OutputName", typeof(string)); // name of the output (ie Enable Motor)
            this.ioStatusDataTable.Columns.Add("OutputValue", typeof(bool)); // output value (ie FALSE/TRUE)

            // set the primary key columns
            this.ioStatusDataTable.PrimaryKey = new DataColumn[] { this.ioStatusDataTable.Columns[0] }; // set ID as the primary key

            // allow null values except in the primary key
            foreach (DataColumn column in this.ioStatusDataTable.Columns)
                column.AllowDBNull = (column.ColumnName == "ID" ? false : true);

            // Fills the table with default information and adds all rows
            for (int i = 0; i < this.numberOfPorts; i++)
                this.ioStatusDataTable.Rows.Add(i + 1, "", false, "", false);

            this.ioGridView.DataSource = ioStatusDataTable;

            this.areControlsEditable = true;
        }

        private void InitializeUI()
        {
        }

        protected override void RegisterUIEvents()
        {
            // Allow the base class to register common events
            base.RegisterUIEvents();

            this.ioGridView.DataError += this.InputOutputGrid_DataError;
        }

        private void InitializeOnLoad()
        {
            // Initialize the I/O Manager
            this.manager = new IOStatusManager(this, this.UpdateFunctionAssignments, this.UpdateActiveInputs, this.UpdateActiveOutputs);

            this.manager.IsViewLoaded = true;
        }

        private void TranslateUIText()
        {
            // Translate GroupBoxes.
            this.mainGroupBox.Text = FormResource.IO_Status;
           
            // Translate DataGrid.
            this.ioGridView.Columns["idColumn"].HeaderText = FormResource.ID;
            this.ioGridView.Columns["inputNameColumn"].HeaderText = FormResource.IO_InputName;
            this.ioGridView.Columns["inputOnColumn"].HeaderText = FormResource.On;
            this.ioGridView.Columns["outputNameColumn"].HeaderText = FormResource.IO_OutputName;
            this.ioGridView.Columns["outputOnColumn"].HeaderText = FormResource.On;
        }

        #endregion Initializers

        #region Destructor
        ~IOStatus()
        {
            this.Dispose(false);
        }
        #endregion Destructor

        #region Public Methods

        protected override void CleanupControls()
        {
            // Allow the base class to clean up common events
            base.CleanupControls();

            this.Visible = false;

            this.UnregisterUIEvents();

            if (this.manager != null)
                this.manager.Dispose();
        }

        protected override void UnregisterUIEvents()
        {
            this.ioGridView.DataError -= this.InputOutputGrid_DataError;
        }

        #endregion Public Methods

        #region Private Methods

        #region Delegate Implementations
        /// <summary>
        /// Sets whether the controls in the control are enabled or disabled.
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
                    this.UpdateControlsEditable(this.areControlsEditable);
                }
            }
        }

        private void UpdateControlsEditable(bool areControlsEditable)
        {
            if (this.InvokeRequired)
                Invoke(new BoolDelegate(this.UpdateControlsEditable), areControlsEditable);
        }
        #endregion Delegate Implementations

        #region Event Handlers
        /// <summary>
        /// Perform setup after the control has loaded.
        /// </summary>
        /// <param name="sender">The object that generated the Load event.</param>
        /// <param name="e"><see cref="System.EventArgs"/> containing the event data.</param>
        private void IOStatus_Load(object sender, System.EventArgs e)
        {
            this.RegisterUIEvents();

            this.InitializeOnLoad();

            this.TranslateUIText();
        }

        private void UpdateActiveInputs(uint iInputBits)
        {
            uint inputCheck = 1;

            // Cycles through each datarow updating input column cells.
            for (int i = 0; i < numberOfPorts; ++i)
            {
                // Updates the read only checkboxes in the dataset.
                if (((iInputBits & inputCheck) != 0))
                {
                    if ((ioStatusDataTable.Rows[i])["InputValue"].Equals(false))
                        (ioStatusDataTable.Rows[i])["InputValue"] = true;
                }
                else
                {
                    if ((ioStatusDataTable.Rows[i])["InputValue"].Equals(true))
                        (ioStatusDataTable.Rows[i])["InputValue"] = false;
                }

                // increments 1 bit up to the next power
                inputCheck <<= 1;
            }
        }

        private void UpdateActiveOutputs(uint iOutputBits)
        {
            uint outputCheck = 1;

            // Cycles through each datarow updating output column cells.
            for (int i = 0; i < this.numberOfPorts; ++i)
            {
                // Updates the read only checkboxes in the dataset.
                if (((iOutputBits & outputCheck) != 0))
                {
                    if ((this.ioStatusDataTable.Rows[i])["OutputValue"].Equals(false))
                        (this.ioStatusDataTable.Rows[i])["OutputValue"] = true;

                }
                else
                {
                    if ((this.ioStatusDataTable.Rows[i])["OutputValue"].Equals(true))
                        (this.ioStatusDataTable.Rows[i])["OutputValue"] = false;
                }

                // increments 1 bit up to the next power
                outputCheck <<= 1;
            }
        }

        //used to send function assignments to I/O status UserControl
        private void UpdateFunctionAssignments(List<string> inputs, List<string> outputs)
        {
            for (int i = 0; i < numberOfPorts; ++i)
            {
                ioStatusDataTable.Rows[i]["InputName"] = inputs[i];
                ioStatusDataTable.Rows[i]["OutputName"] = outputs[i];
            }
        }

        //DataError handler for I/O Grid
        private void InputOutputGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            LoggingManager.Instance.LogSystemEventString(DateTime.Now, String.Format("UCIOStatus InputOutputGrid Received an error for Column:{0}, Row:{1}", e.ColumnIndex, e.RowIndex));
            e.Cancel = true;
            e.ThrowException = false;
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new DisposeDelegate(Dispose), disposing);
            else
            {
                if (!this.isDisposed)
                {
                    this.CleanupControls();

                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }
                }

                this.isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

    }
}
