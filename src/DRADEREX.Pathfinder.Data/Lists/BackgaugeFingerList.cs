using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Data.Lists
{
    public class BackgaugeFingerList : System.ComponentModel.BindingList<IBackgaugeFinger>
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BackgaugeFingerList()
        {
            Clear();
            InitializeFingerList();
        }
        #region Public Functions
        public bool Commit()
        {
            return DatabaseTransactionManager.Instance.CommitBackgaugeFingerList(List);
        }
        #endregion

        # region Public Properties

        /// <summary>
        /// Internal List without a BindingContainer
        /// </summary>
        public List<IBackgaugeFinger> List
        {
            get
            {
                List<IBackgaugeFinger> retVal = new List<IBackgaugeFinger>();
                foreach (IBackgaugeFinger bgf in Items)
                {
                    retVal.Add(bgf);
                }
                return retVal;
            }
        }

        /// <summary>
        /// Finds the backgauge finger that is currently selected (if one is selected)
        /// </summary>
        public IBackgaugeFinger SelectedBackgaugeFinger
        {
            get
            {
                IBackgaugeFinger retVal = null;
                foreach (IBackgaugeFinger finger in Items)
                {
                    if (finger.IsSelected)
                    {
                        retVal = finger;
                        break;
                    }
                }

                return retVal;
            }
        }
        # endregion

        # region Public Functions

        /// <summary>
        /// finds the point where the specified finger length exists within the backgauge finger list
        /// if it's not there, it returns -1
        /// </summary>
        /// <param name="fingerLength"></param>
        /// <returns></returns>
        public int FindBackgaugeFinger(float fingerLength)
        {
            for (int i = 0; i < Items.Count; ++i)
            {
                if (Items[i].FingerLength == fingerLength)
                    return i;
            }

            return -1;
        }
        /// <summary>
        /// Call this function when you insert a new Backgauge Finger already onto the end of the list
        /// The function will take care of the work to figure out where it goes and where it is finally.
        /// The last item in the list must be the newly added backgauge finger.
        /// </summary>
        /// <returns>the new backgauge finger's position</returns>
        public int ReshuffleList()
        {
            int validIndex = ValidLocationInList(Items[Items.Count - 1]);
            if (-1 != validIndex)
            {
                IBackgaugeFinger toInsert = Items[Items.Count - 1];
                for (int i = validIndex; i < Items.Count; ++i)
                {
                    IBackgaugeFinger retVal;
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
        /// Looks through the list to find where the specified finger belongs
        /// based on its length
        /// </summary>
        /// <param name="fingerToInsert"></param>
        /// <returns>the index where the finger belongs</returns>
        private int ValidLocationInList(IBackgaugeFinger fingerToInsert)
        {
            int index = -99;

            for (int i = 0; i < Items.Count-1; ++i)
            {
                if (fingerToInsert.FingerLength < Items[i].FingerLength)
                {
                    // found a slot
                    index = i;
                    break;
                }
            }

            if (-99 == index)
                index = Items.Count - 1;

            
            return index;
        }
        /// <summary>
        /// constructor functions
        /// </summary>
        private void InitializeFingerList()
        {
            IList<IBackgaugeFinger> backgaugesQuery = DatabaseLoadManager.Instance.GetBackgaugeFingers();

            foreach (IBackgaugeFinger backgaugeObject in backgaugesQuery)
            {
                Add(backgaugeObject);
            }
        }
        #endregion
    }
}
