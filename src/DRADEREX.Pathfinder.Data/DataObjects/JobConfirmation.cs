using System;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Class serves as an implementation of the IJobConfirmation class. 
    /// Objects of this type contain information about job confirmations.
    /// </summary>
    internal class JobConfirmation : IJobConfirmation
    {
        // Member variables
        private int jobID;
        private Guid machineGUID;
        private String machineName;
        private DateTime confirmationDate;
        private int quantityConfirmed;
        private int quantityAdded;

        /// <summary>
        /// Constructor - default.
        /// </summary>
        public JobConfirmation()
        {
            this.jobID = -1;
            this.machineGUID = Guid.Empty;
            this.machineName = String.Empty;
            this.confirmationDate = DateTime.MaxValue;
            this.quantityConfirmed = 0;
            this.quantityAdded = 0;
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
        /// Read/write property exposing the confirmation date.
        /// </summary>
        public DateTime ConfirmationDate
        {
            get { return confirmationDate; }
            set
            {
                if (value != confirmationDate)
                {
                    confirmationDate = value;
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
        /// Read/write property exposing the additional quantity.
        /// </summary>
        public int QuantityAdded
        {
            get { return quantityAdded; }
            set
            {
                if (value != quantityAdded)
                {
                    quantityAdded = value;
                }
            }
        }
        
        /// <summary>
        /// Overridden to provide more information about the object.
        /// </summary>
        /// <returns>The string representation of the object.</returns>
        public override String ToString()
        {
            return String.Format("Job Confirmation {0}, Machine'{1}', Confirmed{2}, Added{3}",
                                    this.jobID, this.machineName, this.quantityConfirmed, this.quantityAdded);
        }
    }
}
