/*
 * Confirmed and unconfirmed quantities for one job on one machine, which is named by GUID and
 * name.
 */
using System;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IJobProfileCompletionSummary
    {
        int JobID { get; set; }
        Guid MachineGUID { get; set; }
        string MachineName { get; set; }
        int QuantityConfirmed { get; set; }
        int QuantityUnconfirmed { get; set; }
    }
}
