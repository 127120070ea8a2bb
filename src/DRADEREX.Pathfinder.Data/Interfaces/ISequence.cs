/*
 * A named sequence over a step list, with flags for default and changed and a cost; it is
 * cloneable and raises events for property and step-list changes.
 */
using System;

using DRADEREX.Pathfinder.Data.Lists;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface ISequence : ICloneable
    {
        event EventHandler PropertyChanged;
        event EventHandler StepListItemAddedOrRemoved;

        string Name { get; set; }
        bool IsDefault { get; set; }
        float Cost { get; set; }
        bool HasChanged { get; set; }
        SequenceStepList Steps { get; }
    }
}
