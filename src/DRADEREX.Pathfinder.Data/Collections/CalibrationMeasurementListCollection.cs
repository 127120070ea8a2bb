namespace DRADEREX.Pathfinder.Data.Collections
{
    using System.Collections.Generic;
    using DRADEREX.Pathfinder.Data.DataObjects;
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Data.Lists;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// Represents a collection of the lists for the calibration measurements
    /// </summary>
    public class CalibrationMeasurementListCollection
    {
        private bool isInitialized;
        private List<CalibrationMeasurementList> measurementsList;
        private List<int> maximumMeasurementCountList;

        /// <summary>
        /// Initializes a new instance of the CalibrationMeasurementListCollection class
        /// </summary>
        public CalibrationMeasurementListCollection()
        {
            this.isInitialized = false;
            this.measurementsList = new List<CalibrationMeasurementList>();
            this.measurementsList.Add(new CalibrationMeasurementList());
            this.measurementsList.Add(new CalibrationMeasurementList());
            this.measurementsList.Add(new CalibrationMeasurementList());
            this.measurementsList.Add(new CalibrationMeasurementList());
            this.measurementsList.Add(new CalibrationMeasurementList());
            this.maximumMeasurementCountList = new List<int>();
            this.maximumMeasurementCountList.Add(20);
            this.maximumMeasurementCountList.Add(20);
            this.maximumMeasurementCountList.Add(20);
            this.maximumMeasurementCountList.Add(20);
            this.maximumMeasurementCountList.Add(20);
            if (GeneralInformation.Instance.CurrentMachineType == MachineType.None)
            {
                this.ResetCalibrationLists();
            }
            else
            {
                this.InitializeCalibrationLists();
            }
        }

        /// <summary>
        /// Delegate to be called when a calibration measurement list has committed its values to the database
        /// </summary>
        public event Int32Delegate MeasurementsCommitted;

        /// <summary>
        /// Indexer into the collection of calibration measurements
        /// </summary>
        /// <param name="axis">The axis to index on</param>
        /// <returns>The calibration measurements for the given axis</returns>
        public CalibrationMeasurementList this[MachineAxisType axis]
        {
            get
            {
                if (this.isInitialized)
                {
                    return this.measurementsList[(int)axis];
                }

                return null;
            }
        } 

        /// <summary>
        /// The method to retrieve the current maximum number of measurements
        /// </summary>
        /// <param name="axis">The axis to retrieve the number for</param>
        /// <returns>The maximum number of measurements</returns>
        public int GetMaximumNumberOfMeasurements(MachineAxisType axis)
        {
            if (this.isInitialized)
            {
                return this.maximumMeasurementCountList[(int)axis];
            }

            return 20;
        }

        /// <summary>
        /// The method to set the maximum number of measurements
        /// </summary>
        /// <param name="axis">The axis to set the number for</param>
        /// <param name="maximum">The maximum number of measurements</param>
        public void SetMaximumNumberOfMeasurements(MachineAxisType axis, int maximum)
        {
            this.maximumMeasurementCountList[(int)axis] = maximum;
        }

        /// <summary>
        /// The method to commit the measurements in the database
        /// </summary>
        /// <param name="axis">The axis to commit the measurements for</param>
        public void CommitMeasurements(MachineAxisType axis)
        {
            DatabaseTransactionManager.Instance.CommitCalibrationMeasurementList(axis, this[axis].List);

            if (this.MeasurementsCommitted != null)
            {
                this.MeasurementsCommitted.Invoke((int)axis);
            }
        }

        private void InitializeCalibrationLists()
        {
            if (GeneralInformation.Instance.CurrentMachineType == MachineType.Jorns
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.Premel
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.JouanelHydraulic
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.ASC
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.Tensol)
            {
                this.FillCalibrationMeasurements(MachineAxisType.ClampingBeamPressure);
            }

            this.FillCalibrationMeasurements(MachineAxisType.ClampingBeamPosition);
            this.FillCalibrationMeasurements(MachineAxisType.BendingBeam);
            this.FillCalibrationMeasurements(MachineAxisType.Backgauge);

            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.RADIUSADJUSTMENT) > 0)
            {
                this.FillCalibrationMeasurements(MachineAxisType.RadiusAdjustment);
            }

            this.isInitialized = true;
        }

        private void ResetCalibrationLists() 
        {
            foreach (CalibrationMeasurementList list in this.measurementsList)
            {
                list.Clear();
            }

            this.isInitialized = false;
        }

        private void FillCalibrationMeasurements(MachineAxisType axisToFill)
        {
            IList<ICalibrationMeasurement> measurements = DatabaseLoadManager.Instance.GetCalibrationMeasurements(axisToFill);

            foreach (ICalibrationMeasurement m in measurements)
            {
                this.measurementsList[(int)axisToFill].Add(m);
            }
        }
    }
}
