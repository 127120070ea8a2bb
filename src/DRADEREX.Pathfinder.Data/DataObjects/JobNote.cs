using System;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Class serves as an implementation of the IJobNote class. Objects of this type contain information about a job note.
    /// </summary>
    internal class JobNote : IJobNote
    {
        // Member variables
        private int jobID;
        private int sequenceNumber;
        private Boolean isLabelNote;
        private Boolean isCreatedByPathfinder;
        private Boolean hasBeenRead;
        private String creationMachineName;
        private DateTime creationDate;
        private String text;
        
        /// <summary>
        /// Constructor - default.
        /// </summary>
        public JobNote()
        {
            this.jobID = -1;
            this.sequenceNumber = -1;
            this.isLabelNote = false;
            this.isCreatedByPathfinder = false;
            this.hasBeenRead = false;
            this.creationMachineName = String.Empty;
            this.creationDate = DateTime.MinValue;
            this.text = String.Empty;
        } // JobNote

        /// <summary>
        /// Constructor - specific.
        /// </summary>
        /// <param name="jobID">The database identifier of the job.</param>
        /// <param name="sequenceNumber">The sequence number of the job note.</param>
        /// <param name="isLabelNote">Flag indicating if the job note is a label note.</param>
        /// <param name="creationMachineName">The machine name of the machine that created the job note.</param>
        /// <param name="creationDate">The creation date of the job note.</param>
        /// <param name="text">The text of the job note.</param>
        public JobNote(int jobID, int sequenceNumber, Boolean isLabelNote, String creationMachineName, DateTime creationDate, String text)
            : this()
        {
            this.jobID = jobID;
            this.sequenceNumber = sequenceNumber;
            this.isLabelNote = isLabelNote;
            this.creationMachineName = creationMachineName;
            this.creationDate = creationDate;
            this.text = text;
        } // JobNote

        /// <summary>
        /// Read/write property exposing the job ID.
        /// </summary>
        public int JobID
        {
            get
            {
                return this.jobID;
            }
            set
            {
                this.jobID = value;
            }
        } // JobID

        /// <summary>
        /// Read/write property exposing the sequence number of the job note.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                return this.sequenceNumber;
            }
            set
            {
                this.sequenceNumber = value;
            }
        } // SequenceNumber
        
        /// <summary>
        /// Read/write property exposing the flag indicating if the note is a label note.
        /// </summary>
        public Boolean IsLabelNote
        {
            get
            {
                return this.isLabelNote;
            }
            set
            {
                this.isLabelNote = value;
            }
        } // IsLabelNote

        /// <summary>
        /// Read/write property exposing the creation machine name of the note.
        /// </summary>
        public String CreationMachineName
        {
            get
            {
                return this.creationMachineName;
            }
            set
            {
                this.creationMachineName = value;
            }
        } // CreationMachineName

        /// <summary>
        /// Read/write property exposing the creation date of the note.
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return this.creationDate;
            }
            set
            {
                this.creationDate = value;
            }
        } // CreationDate

        /// <summary>
        /// Read/write property exposing the text of the note.
        /// </summary>
        public String Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        } // Text

        /// <summary>
        /// Read/write property exposing the flag indicating if the note was created by Pathfinder.
        /// </summary>
        public Boolean IsCreatedByPathfinder
        {
            get
            {
                return this.isCreatedByPathfinder;
            }
            set
            {
                this.isCreatedByPathfinder = value;
            }
        } // IsCreatedByPathfinder

        /// <summary>
        /// Read/write property exposing the flag indicating if the note has been read.
        /// </summary>
        public Boolean HasBeenRead
        {
            get
            {
                return this.hasBeenRead;
            }
            set
            {
                this.hasBeenRead = value;
            }
        } // HasBeenRead
        
        /// <summary>
        /// Overridden to provide more information about the object.
        /// </summary>
        /// <returns>The string representation of the object.</returns>
        public override String ToString()
        {
            return String.Format("JobNote (ID {0}, Sequence {1}) - IsLabelNote '{2}'",
                                    this.jobID, this.sequenceNumber, this.isLabelNote ? "TRUE" : "FALSE");
        } // ToString

    }
}
