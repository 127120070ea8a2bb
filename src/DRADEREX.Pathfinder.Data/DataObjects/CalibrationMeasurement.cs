/*
 * Holds one calibration pair: a float measurement and the integer input count recorded with it,
 * which CalibrationDAC stores as MeasuredValue and InputCount.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Represents a phyiscal distance measurement and associated input count for calibration.
    /// </summary>
    internal class CalibrationMeasurement : ICalibrationMeasurement
    {
        // ===========================================================================
        #region Variables
        // ===========================================================================

        private float measurement;
        /// <summary>
        /// Stored in the InputCount column; no range is enforced, so negative values are accepted.
        /// </summary>
        private int count;

        #endregion
        // ===========================================================================
        #region Instance Creation / Destruction
        // ===========================================================================
        public CalibrationMeasurement()
            : this(0.0f, 0)
        { }

        /// <summary>
        /// Stores both values as given, without validation; the parameterless constructor chains
        /// here with 0.0f and 0.
        /// </summary>
        public CalibrationMeasurement(float measurement, int count)
        {
            this.measurement = measurement;
            this.count = count;
        }
        #endregion
        // ===========================================================================
        #region Properties
        // ===========================================================================
        public float Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        /// <summary>
        /// Setters are open, so a measurement can be changed after construction and before it is
        /// inserted.
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        #endregion
        #region Public Methods
        // ===========================================================================
        public override string ToString()
        {
            // Formats as measurement, then count, separated by " - "; a measurement of 2.5 with a
            // count of 100 gives "2.5 - 100" under a culture that uses a period as the decimal
            // separator.
            return string.Format("{0} - {1}", measurement, count);
        }

        #endregion
    }
}
