/*
 * One operation: the machine settings for a step (backgauge, angles, clamp positions and pressure,
 * radius, arc, quality, timer), its batch state and its sub-step counters. Read-only members point
 * back to the profile, the sequence and the step index it belongs to. PropertyChanged uses the
 * standard EventHandler signature.
 */
using System;

using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IOperation
    {
        OperationType OperationType { get; set; }
        bool IsBatchStop { get; set; }
        bool IsEnabled { get; set; }
        bool IsHemClosedInside { get; set; }
        float BackgaugePosition { get; set; }
        float BendingAngle { get; set; }
        float OverbendAngle { get; set; }
        float ClampOpenPosition { get; set; }
        float ClampClosedPosition { get; set; }
        int ClampPressure { get; set; }
        float Radius { get; set; }
        float Arc { get; set; }
        Quality Quality { get; set; }
        float BlankWidth { get; set; }
        int ForwardTimerPercentage { get; set; }

        bool IsInCurrentBatch { get; set; }
        float BackgaugeOffset { get; set; }
        float HemOffset { get; set; }

        /// <summary>
        /// Both counters are plain ints, and the interface enforces no range between them.
        /// </summary>
        int NumberOfSubSteps { get; set; }
        int CurrentSubStep { get; set; }

        /// <summary>
        /// This member has a getter only, unlike the settable BackgaugePosition and
        /// BackgaugeOffset.
        /// </summary>
        float CombinedBackgaugePosition { get; }

        IProfile RelativeProfile { get; }
        ISequence RelativeSequence { get; }
        int RelativeSequenceStepIndex { get; }

        event EventHandler PropertyChanged;
    }
}
