using System.Drawing;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Represents a backgauge finger and its position limits.
    /// </summary>
    internal class BackgaugeFinger : IBackgaugeFinger
    {
        // ===========================================================================
        #region Variables
        // ===========================================================================

        private int id;
        private string name;
        private string description;
        private bool isSelected;
        private float fingerLength;
        private float minimumPosition;
        private float maximumPosition;
        private Image thumbnail;

        #endregion
        // ===========================================================================
        #region Instance Creation / Destruction
        // ===========================================================================

        /// <summary>
        /// Initializes a new instance of the <see cref="BackgaugeFinger"/> class.
        /// </summary>
        public BackgaugeFinger()
        {
            name = string.Empty;
            description = string.Empty;
            isSelected = false;
            fingerLength = 0.0f;
            minimumPosition = 0.0f;
            maximumPosition = 0.0f;
            thumbnail = null;
        }

        #endregion
        // ===========================================================================
        #region Public Methods
        // ===========================================================================

        public override string ToString()
        {
            return string.Format("{0} - {1} - {2}", fingerLength, minimumPosition, maximumPosition);
        }
        #endregion
        // ===========================================================================
        #region Properties
        // ===========================================================================

        /// <summary>
        /// Gets or sets the unique identifier for the finger.
        /// </summary>
        /// <value>An integer.</value>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets the name of the finger as entered by a user.
        /// </summary>
        /// <value>A string.</value>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the description of the finger as entered by a user.
        /// </summary>
        /// <value>A string.</value>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating that the backgauge finger is selected in the profile; TRUE if it is, FALSE if it's not.
        /// </summary>
        /// <value>A boolean.</value>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Gets or sets the length of the finger in inches.
        /// </summary>
        /// <value>A float.</value>
        public float FingerLength
        {
            get { return fingerLength; }
            set { fingerLength = value; }
        }

        /// <summary>
        /// Gets or sets the minimum position for this finger.
        /// </summary>
        /// <value>A float.</value>
        public float MinimumPosition
        {
            get { return minimumPosition; }
            set { minimumPosition = value; }
        }

        /// <summary>
        /// Gets or sets the maximum position for this finger.
        /// </summary>
        /// <value>A float.</value>
        public float MaximumPosition
        {
            get { return maximumPosition; }
            set { maximumPosition = value; }
        }
      
        #endregion
    }
 }
