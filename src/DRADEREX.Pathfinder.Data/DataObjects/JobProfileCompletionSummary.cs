using System;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Class serves as an implementation of the IJobProfileCompletionSummary class. 
    /// Objects of this type contain information about job profile completions.
    /// </summary>
    internal class JobProfileCompletionSummary : IJobProfileCompletionSummary
    {
        // Member variables
        private int jobID;
        private Guid machineGUID;
        private String machineName;
        private int quantityConfirmed;
        private int quantityUnconfirmed;

        /// <summary>
        /// Constructor - default.
        /// </summary>
        public JobProfileCompletionSummary()
        {
            this.jobID = -1;
            this.machineGUID = Guid.Empty;
            this.machineName = String.Empty;
            this.quantityConfirmed = 0;
            this.quantityUnconfirmed = 0;
        }

        /// <summary>
        /// Read/write property exposing the job ID.
        /// </summary>
        public int JobID
        {
            get { return jobID; }
            set
            {
                if (value != jobID)
                {
                    jobID = value;
                }
            }
        }

        /// <summary>
        /// Read/write property exposing the machine GUID.
        /// </summary>
        public Guid MachineGUID
        {
            get { return machineGUID; }
            set
            {
                if (value != machineGUID)
                {
                    machineGUID = value;
                }
            }
        }

        /// <summary>
        /// Read/write property exposing the machine name.
        /// </summary>
        public String MachineName
        {
            get { return machineName; }
            set
            {
                if (value != machineName)
                {
                    machineName = value;
                }
            }
        }

        /// <summary>
        /// Read/write property exposing the confirmed quantity.
        /// </summary>
        public int QuantityConfirmed
        {
            get { return quantityConfirmed; }
            set
            {
                if (value != quantityConfirmed)
                {
                    quantityConfirmed = value;
                }
            }
        }

        /// <summary>
        /// Read/write property exposing the unconfirmed quantity.
        /// </summary>
        public int QuantityUnconfirmed
        {
            get { return quantityUnconfirmed; }
            set
            {
                if (value != quantityUnconfirmed)
                {
                    quantityUnconfirmed = value;
                }
            }
        }
        
        /// <summary>
        /// Overridden to provide more information about the object.
        /// </summary>
        /// <returns>The string representation of the object.</returns>
        public override String ToString()
        {
            return String.Format("Job Profile Completion Summary {0}, Machine'{1}', Confirmed{2}, Unconfirmed{3}", 
                                    this.jobID, this.machineName, this.quantityConfirmed, this.quantityUnconfirmed);
        }
    }
}
