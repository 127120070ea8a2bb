/*
 * One sequence step: its step and bend type, manipulation options, the profile feature and
 * adjacent feature it indexes, backgauge and clamp settings, and a radius index. It is cloneable
 * and raises PropertyChanged.
 */
using System;

using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface ISequenceStep : ICloneable
    {
        event EventHandler PropertyChanged;

        SequenceStepType StepType { get; set; }
        SequenceBendType BendType { get; set; }
        /// <summary>
        /// SequenceStepManipulation is a [Flags] enum, so several options can be combined in this
        /// one value.
        /// </summary>
        SequenceStepManipulation Manipulation { get; set; }
        int ProfileFeatureIndex { get; set; }
        int AdjacentProfileFeatureIndex { get; set; }

        float BackgaugePosition { get; set; }
        float BackgaugeOffset { get; set; }
        float ClampOpenPosition { get; set; }
        float ClampClosedPosition { get; set; }
        int ClampPressure { get; set; }

        int RadiusIndex { get; set; }
    }
}
