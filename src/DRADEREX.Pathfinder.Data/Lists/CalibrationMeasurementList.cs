using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Data.Lists
{
    public class CalibrationMeasurementList : System.ComponentModel.BindingList<ICalibrationMeasurement>
    {
        # region Public Properties

        /// <summary>
        /// Internal List without a BindingContainer
        /// </summary>
        public List<ICalibrationMeasurement> List
        {
            get
            {
                List<ICalibrationMeasurement> retVal = new List<ICalibrationMeasurement>();
                foreach (ICalibrationMeasurement cms in Items)
                {
                    retVal.Add(cms);
                }
                return retVal;
            }
        }

        # endregion

        # region Public Functions

        /// <summary>
        /// finds the point where the specified measurement exists within the list
        /// if it's not there, it returns -1
        /// </summary>
        /// <param name="measurement"></param>
        /// <returns></returns>
        public int FindMeasurement(float measurement)
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                if (Items[i].Measurement == measurement)
                    return i;
            }

            return -1;
        }
        /// <summary>
        /// Call this function when you insert a new measurement already onto the end of the list
        /// The function will take care of the work to figure out where it goes and where it is finally.
        /// The last item in the list must be the newly added measurement.
        /// </summary>
        /// <returns>the new measurement's position or -1 if it has no valid position</returns>
        public int ReshuffleList()
        {
            int validIndex = ValidLocationInList(Items[Items.Count - 1]);
            if (-1 != validIndex)
            {
                ICalibrationMeasurement toInsert = Items[Items.Count - 1];
                for (int i = validIndex; i < Items.Count; ++i)
                {
                    ICalibrationMeasurement retVal;
                    retVal = Items[i];
                    Items[i] = toInsert;
                    toInsert = retVal;
                }
                ResetBindings();
            }

            return validIndex;
        }
        # endregion
        #region Private Functions
        /// <summary>
        /// Looks through the list to find where the specified measurement belongs
        /// based on its value
        /// </summary>
        /// <param name="measurementToInsert"></param>
        /// <returns>index if the position is valid; -1 otherwise</returns>
        private int ValidLocationInList(ICalibrationMeasurement measurementToInsert)
        {
            int index = -99;

            for (int i = 0; i < Items.Count - 1; ++i)
            {
                if (measurementToInsert.Measurement < Items[i].Measurement)
                {
                    // found a slot
                    index = i;
                    break;
                }
            }

            if (-99 == index)
                index = Items.Count - 1;

            // these special checks handle the case where there's two items in the list, or where this item
            // will have an invalid count (either greater or less than one of its neighbors, and those neighbors exist)
            if (Items.Count == 2 && measurementToInsert.Count == Items[0].Count)
                index = -1;
            if (Items.Count > 2)
            {
                // standing at the top of the list
                if (index == 0)
                {
                    if (measurementToInsert.Count >= Items[index].Count)
                        index = -1;
                }
                // standing at the bottom of the list
                else if ((Items.Count - 1) == index)
                {
                    if (measurementToInsert.Count <= Items[index - 1].Count)
                        index = -1;
                }
                else
                {
                    if (measurementToInsert.Count >= Items[index].Count ||
                        measurementToInsert.Count <= Items[index - 1].Count)
                        index = -1;
                }
            }

            return index;
        }
        #endregion
    }
}
