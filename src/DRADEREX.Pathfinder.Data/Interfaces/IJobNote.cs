/*
 * A note on a job, ordered by SequenceNumber; flags mark the label note, whether Pathfinder
 * created it and whether it has been read.
 */
using System;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IJobNote
    {
        int JobID { get; set; }
        int SequenceNumber { get; set; }
        bool IsLabelNote { get; set; }
        DateTime CreationDate { get; set; }
        string CreationMachineName { get; set; }
        string Text { get; set; }
        bool IsCreatedByPathfinder { get; set; }
        bool HasBeenRead { get; set; }
    }
}
