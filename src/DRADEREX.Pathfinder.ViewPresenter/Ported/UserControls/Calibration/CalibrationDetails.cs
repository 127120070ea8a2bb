using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    internal partial class CalibrationDetails : DRADEREXUserControlBase
    {    
        #region Data Members

        // Axis associated with the calibration details control
        private MachineAxisType measurementAxis;

        // Limit on the maximum number of measurements
        private int maximumMeasurements;

        // Binding source 
        private BindingSource measurementBindingSource;

        // Format used for the measurement column
        private FloatingPointFormat measurementFormat;

        // Flag indicating if the measurement format is applied
        private bool isFormatApplied;

        // The changed flag
        private bool calibrationDetailsChanged;

        // Flag indicating if our dispose routine has been called
        private bool isDisposed;

        #endregion        

        #region Constructor

        public CalibrationDetails()
        {
            // Required for the WinForm Desginer support
            InitializeComponent();

            // Initialize all of the instance variables
            InitializeInstanceVariables();

            // Initialize the UI
            InitializeUI();

            Load += new EventHandler(CalibrationDetails_Load);
        }

        private void InitializeInstanceVariables()
        {
            maximumMeasurements       = 0;
            measurementFormat         = null;

            isFormatApplied          = false;
            calibrationDetailsChanged = false;

            measurementBindingSource        = new BindingSource();
            measurementBindingSource.DataSource   = new CalibrationMeasurementList();
        }        

        private void InitializeUI()
        {
            deleteButton.Enabled = false;
        }

        protected override void RegisterUIEvents()
        {
            // Parent this code
            base.RegisterUIEvents();

            // Register for datagridview events
            measurementGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(measurementGridView_CellFormatting);
        }

        private void TranslateUIText()
        {
            // Language support for the concatenated strings from the resource string tables
            measurementGridView.Columns["measurementColumn"].HeaderText = FormResource.Measurement;
            measurementGridView.Columns["inputReadingColumn"].HeaderText = FormResource.InputReading;

            deleteButton.Text = FormResource.DeleteSelectedMeasurement;
        }

        #endregion 

        #region Disposable

        ~CalibrationDetails()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            // Parent the call
            base.CleanupControls();

            // Remove the user control from sight
            Visible = false;

            // Unregister for all the ui events
            UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
            measurementGridView.CellFormatting -= new DataGridViewCellFormattingEventHandler(measurementGridView_CellFormatting);
        }

        #endregion

        #region Internal Properties And Methods

        public FloatingPointFormat MeasurementFormat
        {
            set 
            { 
                measurementFormat = value;
                isFormatApplied   = (null != measurementFormat); 
            }
			get
			{
				return measurementFormat;
			}
        }

        public MachineAxisType MeasurementAxis
        {
            set 
            { 
                measurementAxis = value;

                // Create a new cal measurement list
                InitializeCalibrationList();
            }
			get
			{
				return measurementAxis;
			}
        }

        public bool AddMeasurement(ICalibrationMeasurement measurement)
        {
            // Look to see if we already have a matching measurement
            int index = MeasurementList.FindMeasurement(measurement.Measurement);

            // Check for a new measurement
            if (-1 == index)
            {
                // Verify that we did not exceed the max number of measurements
                if (MeasurementList.Count == maximumMeasurements)
                {
                    // Notify the user that we exceeded the maximum number of measurements
                    MessageDialogPresenter.ShowOKMessageDialog(String.Format(MessageResource.CalibrationMaximumMeasurements, 
                        Environment.NewLine, maximumMeasurements));

                    // We are done, they cannot add another measurement
                    return false;
                }
                
                // Add this new calibration measurement, rebuild the list and 
                // select this measurement
                ICalibrationMeasurement calibrationMeasurement = DatabaseLoadManager.Instance.GetNewCalibrationMeasurement();
                calibrationMeasurement.Measurement = measurement.Measurement;
                calibrationMeasurement.Count       = measurement.Count;

                measurementBindingSource.Add(calibrationMeasurement);

                int selectedIndex = MeasurementList.ReshuffleList();
                if (-1 == selectedIndex)
                {
                    // Found in the exceptionally odd case that we ran out of memory
                    measurementBindingSource.Remove(calibrationMeasurement);

                    // We are done
                    return false;
                }

                // Select the row associated with this new measurement
                measurementGridView.Rows[selectedIndex].Selected = true;
            }		
            // Already have this measurement, allow the user to change it or cancel
            else    
            {
                // Select the current row to show which one we are changing
                measurementGridView.Rows[index].Selected = true;

                // Ask if they wish to overwrite the previous reading
                bool yes = MessageDialogPresenter.ShowYesNoMessageDialog(String.Format(MessageResource.CalibrationDuplicateMeasurement,
                    Environment.NewLine, FormatFunctions.ConvertToFormattedString(measurement.Measurement, measurementFormat, true)));

                // Only overwrite if the user agreed
                if (yes)
                {
                    // Remove the previous calibration measurement and add this new one
                    measurementBindingSource.RemoveAt(index);
                    measurementBindingSource.Insert(index, measurement);

                    // Select the row associated with this new value
                    measurementGridView.Rows[index].Selected = true;
                }
                else
						{
                    // we are done
                    return false;
						}
            }	

            // Important if the user changed things and we leave
            calibrationDetailsChanged = true;

            return true;
        }

        public void ClearAllMeasurements()
        {
            // All done
            measurementBindingSource.Clear();
        }

        public bool CheckAndLeave(bool canCancel)
        {
            // Only prompt the user if things changed
            if (calibrationDetailsChanged)
            {
                // The default answer
                bool answer = false;

                // Are there any measurements at all
                if (MeasurementList.Count == 0)
                {
                    Nullable<bool> yes = MessageDialogPresenter.ShowYesNoCancelMessageDialog(String.Format(MessageResource.QuestionLeaveCalibration,
                        Environment.NewLine));

                    if      ((null != yes) && yes.Value) 
                        answer = true;
                    else if (null == yes)
                        return false;
                }
                // Only one measurement
                else if (MeasurementList.Count == 1)
                {
                    bool yes = MessageDialogPresenter.ShowYesNoMessageDialog(String.Format(MessageResource.QuestionLeaveCalibrationNotSaved,
                        Environment.NewLine));
					if (yes == false)
						return false;
                }
                // More than one, we are good to go
                else
                {
                    answer = true;
                }

                // Our success case
                if (answer)
                {
                    // Commit them back to the main list
                    UpdateMainCalibrationList();

                    // Make sure we update the database
                    CollectionManager.Instance.CalibrationMeasurements.CommitMeasurements(measurementAxis);
                }
        
                return true;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region Event Handlers

        private void CalibrationDetails_Load(object sender, EventArgs e)
        {
            // Register the UI event handlers
            RegisterUIEvents();

            // Update the UI all of the UI text as necessary
            TranslateUIText();

            // Add required columns and bind it to our BindingSource
            measurementGridView.Columns[0].DataPropertyName = "Measurement";
            measurementGridView.Columns[1].DataPropertyName = "Count";
            measurementGridView.DataSource = measurementBindingSource;
        }

        private void measurementGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (measurementGridView.SelectedRows.Count > 0)
            {
                deleteButton.Enabled = true;
            }
            else
            {
                deleteButton.Enabled = false;
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (measurementGridView.SelectedRows.Count == 1)
            {
                int index = measurementGridView.SelectedRows[0].Index;

                // Remove the item
                measurementBindingSource.RemoveAt(index);

                // Do we need to reselect a row in the list
                if (index < measurementGridView.Rows.Count)
                {
                    measurementGridView.Rows[index].Selected = true;
                }

                // Important if the user changed things and we leave
                calibrationDetailsChanged = true;
            }
        }

        private void measurementGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (null != e.Value)
            {
                // Get the index of the measurement column
                int measurementColumnIndex = measurementGridView.Columns["measurementColumn"].Index;

                // Do we need to format the measurement column
                if ((e.ColumnIndex == measurementColumnIndex) && isFormatApplied)
                {
                    float measurement = Convert.ToSingle(e.Value);
                    string measurementString = FormatFunctions.ConvertToFormattedString(measurement, measurementFormat, true);

                    // Stick it into the value
                    e.Value = measurementString;
                    e.FormattingApplied = true;
                }
            }
        }
        #endregion

        #region Private Properties and Methods

        private CalibrationMeasurementList MeasurementList
        {
            get
            {
                return measurementBindingSource.List as CalibrationMeasurementList;
            }
        }
		
        private void InitializeCalibrationList()
        {
            // Empty the list
            measurementBindingSource.List.Clear();

            // Copy all the measurements from the collection manager
            foreach (ICalibrationMeasurement measurement in CollectionManager.Instance.CalibrationMeasurements[measurementAxis])
            {
                // Add a new measurement
                measurementBindingSource.List.Add(measurement);
            }

            // Store the max # of measurements
            maximumMeasurements = CollectionManager.Instance.CalibrationMeasurements.GetMaximumNumberOfMeasurements(measurementAxis);

            // Important
            calibrationDetailsChanged = false;
        }

        private void UpdateMainCalibrationList()
        {
            // Empty the list
            CollectionManager.Instance.CalibrationMeasurements[measurementAxis].Clear();

            // Copy all the measurements back to the collection manager
            foreach (ICalibrationMeasurement measurement in MeasurementList)
            {
                // Add a new measurement
                CollectionManager.Instance.CalibrationMeasurements[measurementAxis].Add(measurement);
            }
        }

        private string AxisText
        {
            get
            {
                string text = String.Empty;

                switch (measurementAxis)
                {
                    case MachineAxisType.BackGauge:         text = FormResource.BackgaugePosition; break;
                    case MachineAxisType.Ram:               text = FormResource.BendingBeamPosition; break;
                    case MachineAxisType.ClampRam:          text = FormResource.ClampingBeamPosition; break;
                    case MachineAxisType.ClampRamPressure:  text = FormResource.ClampingBeamPressure; break;
                    case MachineAxisType.Radius:            text = FormResource.RadiusAdjustmentPosition; break;
                }

                // All done 
                return text;
            }
        }
        #endregion
        #region General Disposed - Must follow this supplied template ONLY !!

        /// <summary>
        /// Dispose with the parameter value of true when disposing explicitly, this also disposes of managed data.  The finalizer
        /// calls dispose with the parameter value of false, this indicates to not dispose of managed data.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This routine could be called from a thread other than the GUI...must check this out and if a different
            // thread is involved, use the Invoke method to call to a delegate version of this routine
            if (disposing && InvokeRequired)
            {
                // Use the delegate (cast through a generic delegate to invoke
                BeginInvoke((Utilities.Delegates.DisposeDelegate)this.Dispose, new object[] { disposing });
                return;
            }
            // Only dispose once !!
            else if (!this.isDisposed)
            {
                // Dispose of all managed objects 
                if (disposing)
                {
                    // Clean up the controls and their events
                    this.CleanupControls();
                    // Dispose of non-null objects only
                    if (null != this.components)
                    {
                        this.components.Dispose();
                    }
                }
            }

            // Very important to only allow dispose to be called once 
            this.isDisposed = true;

            // Always pass this on
            base.Dispose(disposing);
        }
        #endregion

    }
}
