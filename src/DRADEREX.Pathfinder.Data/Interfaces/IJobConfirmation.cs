/*
 * Records one confirmation of a job by a machine, named by GUID and name, with its date and the
 * quantities confirmed and added.
 */
using System;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IJobConfirmation
    {
        int JobID { get; set; }
        Guid MachineGUID { get; set; }
        string MachineName { get; set; }
        DateTime ConfirmationDate { get; set; }
        int QuantityConfirmed { get; set; }
        int QuantityAdded { get; set; }
    }
}
