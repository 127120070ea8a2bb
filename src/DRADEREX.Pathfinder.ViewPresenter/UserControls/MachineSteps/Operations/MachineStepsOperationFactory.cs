/*
 * Turns a data-layer operation into the view-layer step object for the machine steps list, picking
 * a concrete step type from the operation's type and copying the fields that type shows. Normal
 * bends, radius bends, shears and close hems carry backgauge and clamp settings. Flip, rotate and
 * flip-and-rotate all become one empty step type that differs only by its kind. After the switch,
 * the sequence number and the enabled and batch-stop flags are copied and selection state is
 * reset; any other operation type yields null.
 */
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    class MachineStepsOperationFactory
    {
        /// <summary>
        /// Returns null when OperationType matches none of the seven cases, so callers must check
        /// the result. A null operation throws at the switch, before any step is built.
        /// </summary>
        public static MachineStepsOperationBase GetMachineStepsOperation(IOperation operation)
        {
            MachineStepsOperationBase msOperation = null;

            switch (operation.OperationType)
            {
                case DRADEREX.Pathfinder.Data.Enums.OperationType.NormalBend:

                    // Backgauge position comes from CombinedBackgaugePosition, and the offset is
                    // copied as a separate value. Every step type except the empty one does the
                    // same.
                    msOperation = new MachineStepsOperationNormalBend()
                    {
                        BendAngle = operation.BendingAngle,
                        OverbendAngle = operation.OverbendAngle,
                        BackgaugePosition = operation.CombinedBackgaugePosition,
                        BackgaugeOffset = operation.BackgaugeOffset,
                        ClampOpenPosition = operation.ClampOpenPosition,
                        ClampClosedPosition = operation.ClampClosedPosition,
                        ClampPressure = operation.ClampPressure,
                    };

                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.RadiusBend:

                    // Besides the clamp and backgauge fields, a radius bend copies radius, arc and
                    // quality. NumberOfSteps takes NumberOfSubSteps and CurrentStep takes
                    // CurrentSubStep, so the step shows how far through its sub-steps the bend is.
                    msOperation = new MachineStepsOperationRadiusBend()
                    {
                        OverbendAngle = operation.OverbendAngle,
                        BackgaugePosition = operation.CombinedBackgaugePosition,
                        BackgaugeOffset = operation.BackgaugeOffset,
                        ClampOpenPosition = operation.ClampOpenPosition,
                        ClampClosedPosition = operation.ClampClosedPosition,
                        ClampPressure = operation.ClampPressure,
                        Radius = operation.Radius,
                        Arc = operation.Arc,
                        Quality = operation.Quality,
                        NumberOfSteps = operation.NumberOfSubSteps,
                        CurrentStep = operation.CurrentSubStep,
                        BendAngle = operation.BendingAngle
                    };
                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.Shear:

                    // ShearTimer is filled from the forward timer percentage. BlankWidth is copied
                    // unchanged.
                    msOperation = new MachineStepsOperationShear()
                    {
                        ShearTimer = operation.ForwardTimerPercentage,
                        BlankWidth = operation.BlankWidth,
                        BackgaugePosition = operation.CombinedBackgaugePosition,
                        BackgaugeOffset = operation.BackgaugeOffset,
                        ClampOpenPosition = operation.ClampOpenPosition,
                        ClampClosedPosition = operation.ClampClosedPosition,
                        ClampPressure = operation.ClampPressure,
                    };
                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.CloseHem:

                    // The hem step adds HemOffset and whether the hem is closed inside the
                    // machine, which is read from IsHemClosedInside.
                    msOperation = new MachineStepsOperationCloseHem()
                    {
                        BackgaugePosition = operation.CombinedBackgaugePosition,
                        BackgaugeOffset = operation.BackgaugeOffset,
                        HemOffset = operation.HemOffset,
                        ClampOpenPosition = operation.ClampOpenPosition,
                        ClampClosedPosition = operation.ClampClosedPosition,
                        ClampPressure = operation.ClampPressure,
                        IsCloseInsideMachine = operation.IsHemClosedInside,
                    };
                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.Flip:

                    msOperation = new MachineStepsOperationEmpty()
                    {
                        OperationType = EmptyOperationType.Flip
                    };
                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.Rotate:

                    msOperation = new MachineStepsOperationEmpty()
                    {
                        OperationType = EmptyOperationType.Rotate
                    };
                    break;

                case DRADEREX.Pathfinder.Data.Enums.OperationType.FlipAndRotate:

                    // FlipAndRotate is shown as the Turn kind, not as a separate flip step and
                    // rotate step.
                    msOperation = new MachineStepsOperationEmpty()
                    {
                        OperationType = EmptyOperationType.Turn
                    };
                    break;
            }

            // Skipped when no case matched, so the common fields are never set on a null
            // reference.
            if (msOperation != null)
            {
                // The step number is the operation's relative index within its sequence.
                msOperation.SequenceStepNumber = operation.RelativeSequenceStepIndex;
                msOperation.IsEnabled = operation.IsEnabled;
                msOperation.IsBatchStop = operation.IsBatchStop;

                // Every step built here starts unselected and not current, whatever state the
                // source operation had.
                msOperation.IsSelected = false;
                msOperation.IsCurrent = false;
            }

            return msOperation;
        }
    }
}
