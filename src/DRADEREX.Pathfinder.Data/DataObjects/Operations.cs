/*
 * Models the individual machine operations of a bending program as subclasses of one base class
 * that stores every setting any of them may need. When an operation is built with a sequence, a
 * step index and a profile, several property setters raise a single untyped PropertyChanged event
 * and then copy the new value into that sequence step or into the profile feature the step points
 * to; with ignoreUpdates set, only the local value changes. The Radius and Arc setters, and the
 * Quality setter on radius bends, rederive the sub-step count and bending angle from a step length
 * read from shared parameters.
 */
using System;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Math;

namespace DRADEREX.Pathfinder.Data.DataObjects {
   #region OperationBase

   public abstract class OperationBase : IOperation
   {
      #region PropertyChangedDelegate Members

      public event EventHandler PropertyChanged;

      #endregion

      #region Class Private Vars

      /// <summary>
      /// Defaults applied by the subclasses' parameterless constructors: a normal bend starts at 45
      /// degrees, a radius bend at radius 1 and arc 90 with medium quality, and a shear with a
      /// forward timer of 100.
      /// </summary>
      internal static float NORMAL_BEND_BENDING_ANGLE = 45;

      internal static float RADIUS_BEND_RADIUS = 1;
      internal static float RADIUS_BEND_ARC = 90;
      internal static Quality RADIUS_BEND_QUALITY = Quality.Medium;
      internal static int SHEAR_FORWARD_TIMER = 100;

      /// <summary>
      /// Protected so subclasses can read the type directly; assigning through the OperationType
      /// property instead also raises PropertyChanged.
      /// </summary>
      protected OperationType operationType;

      private bool isBatchStop;
      private bool isEnabled;
      private bool isHemClosedInside;
      private float backgaugePosition;
      private float bendingAngle;
      private float overbendAngle;
      private float clampOpenPosition;
      private float clampClosedPosition;
      private int clampPressure;
      private float radius;             // In inches
      private float arc;                // In degrees
      private Quality quality;          // If Radius Bend is during a BendRadiusOperation
      private float blankWidth;         // If Shear Operation

      private int forwardTimerPercentage;    // If Shear Operation

      /// <summary>
      /// isInCurrentBatch starts true and, like hemOffset, is changed without raising
      /// PropertyChanged or touching the linked step.
      /// </summary>
      private bool isInCurrentBatch;
      private float backgaugeOffset;
      private float hemOffset;

      /// <summary>
      /// numberOfSubSteps stays 0 until UpdateRadiusInternals runs, which sets it to 1 when radius,
      /// arc or step length is zero and otherwise to the count from MathFunctions; currentSubStep
      /// counts from 1.
      /// </summary>
      private int numberOfSubSteps;
      private int currentSubStep;

      /// <summary>
      /// Set only by constructors; with a null sequence and profile and index -1 the operation is
      /// free-standing, and setters write nowhere else.
      /// </summary>
      private IProfile relativeProfile = null;
      private ISequence relativeSequence = null;
      private int relativeSequenceStepIndex = -1;

      /// <summary>
      /// When true, ValidSequenceDefined and ValidProfileDefined both report false, so setters
      /// still change local state and raise events but never write back.
      /// </summary>
      private bool ignoreUpdates = false;

      #endregion

      #region Constructors

      /// <summary>
      /// Sets every field to its neutral default; the linking constructors chain here first and
      /// then overwrite only the link fields, so no setting is read back from the sequence.
      /// </summary>
      public OperationBase(OperationType operationType)
      {
         this.operationType = operationType;
         isBatchStop = false;
         isEnabled = true;
         isHemClosedInside = true;
         backgaugePosition = 0;
         bendingAngle = 0;
         overbendAngle = 0;
         clampOpenPosition = 0;
         clampClosedPosition = 0;
         clampPressure = 0;
         radius = 0;
         arc = 0;
         quality = Quality.Medium;
         blankWidth = 0;
         forwardTimerPercentage = 0;
         isInCurrentBatch = true;
         backgaugeOffset = 0;
         hemOffset = 0;
         numberOfSubSteps = 0;
         currentSubStep = 1;
         relativeProfile = null;
         relativeSequence = null;
         relativeSequenceStepIndex = -1;
         ignoreUpdates = false;
      }

      /// <summary>
      /// Links the operation to one step of a sequence and, through that step, to a profile
      /// feature; later setter calls write into those objects.
      /// </summary>
      public OperationBase(OperationType operationType, IProfile profile, ISequence sequence, int sequenceStepIndex)
         : this(operationType)
      {
         relativeProfile = profile;
         relativeSequence = sequence;
         relativeSequenceStepIndex = sequenceStepIndex;
      }

      public OperationBase(OperationType operationType, IProfile profile, ISequence sequence, int sequenceStepIndex, bool ignoreUpdates)
         : this(operationType)
      {
         relativeProfile = profile;
         relativeSequence = sequence;
         relativeSequenceStepIndex = sequenceStepIndex;
         this.ignoreUpdates = ignoreUpdates;
      }

      #endregion

      #region IOperation Members

      public OperationType OperationType
      {
         get { return operationType; }
         set
         {
            // Setters compare before assigning, so an equal value neither raises PropertyChanged
            // nor writes to the linked step; floats are compared exactly.
            if (value != operationType)
            {
               operationType = value;
               SendPropertyChanged();
            }
         }
      }

      public bool IsBatchStop
      {
         get { return isBatchStop; }
         set
         {
            if (value != isBatchStop)
            {
               isBatchStop = value;
               SendPropertyChanged();
               // Only the BatchEndCode bit of the step's Manipulation flags is set or cleared,
               // leaving any other flags on the step as they were.
               if (ValidSequenceDefined == true)
               {
                  if (isBatchStop)
                     relativeSequence.Steps[relativeSequenceStepIndex].Manipulation |= SequenceStepManipulation.BatchEndCode;
                  else
                     relativeSequence.Steps[relativeSequenceStepIndex].Manipulation &= ~SequenceStepManipulation.BatchEndCode;
               }
            }
         }
      }

      public bool IsEnabled
      {
         get { return isEnabled; }
         set
         {
            if (value != isEnabled)
            {
               isEnabled = value;
               SendPropertyChanged();
            }
         }
      }

      /// <summary>
      /// No change event and no write-back; the value lives only on this object.
      /// </summary>
      public bool IsHemClosedInside
      {
         get { return isHemClosedInside; }
         set { isHemClosedInside = value; }
      }

      public float BackgaugePosition
      {
         get { return backgaugePosition; }
         set
         {
            if (value != backgaugePosition)
            {
               backgaugePosition = value;
               SendPropertyChanged();
               if (ValidSequenceDefined == true)
               {
                  relativeSequence.Steps[relativeSequenceStepIndex].BackgaugePosition = backgaugePosition;
               }
            }
         }
      }

      public float BendingAngle
      {
         get { return bendingAngle; }
         set
         {
            if (value != bendingAngle)
            {
               bendingAngle = value;
               SendPropertyChanged();
            }
         }
      }

      public float OverbendAngle
      {
         get { return overbendAngle; }
         set
         {
            if (value != overbendAngle)
            {
               overbendAngle = value;
               SendPropertyChanged();
               // The overbend angle is stored on the profile feature picked by the linked step's
               // ProfileFeatureIndex, not on the step itself.
               if (ValidProfileDefined == true)
               {
                  relativeProfile.ProfileFeatures[relativeSequence.Steps[relativeSequenceStepIndex].ProfileFeatureIndex].OverbendAngle = overbendAngle;
               }
            }
         }
      }

      public float ClampOpenPosition
      {
         get { return clampOpenPosition; }
         set
         {
            if (value != clampOpenPosition)
            {
               clampOpenPosition = value;
               SendPropertyChanged();
               if( ValidSequenceDefined == true )
               {
                  relativeSequence.Steps[relativeSequenceStepIndex].ClampOpenPosition = clampOpenPosition;
               }
            }
         }
      }

      public float ClampClosedPosition
      {
         get { return clampClosedPosition; }
         set
         {
            if (value != clampClosedPosition)
            {
               clampClosedPosition = value;
               SendPropertyChanged();
               // Bend operations store the closed clamp position on the sequence step, and every
               // other type stores it on the step's profile feature; a bend with no valid sequence
               // link falls to the profile branch, which also needs a valid sequence, so nothing
               // is written.
               if ( (operationType == OperationType.NormalBend || operationType == OperationType.RadiusBend) && ValidSequenceDefined == true )
               {
                  relativeSequence.Steps[relativeSequenceStepIndex].ClampClosedPosition = clampClosedPosition;
               } else if (ValidProfileDefined == true)
               {
                  relativeProfile.ProfileFeatures[relativeSequence.Steps[relativeSequenceStepIndex].ProfileFeatureIndex].ClampClosedPosition = clampClosedPosition;
               }
            }
         }
      }
   

      public int ClampPressure
      {
         get { return clampPressure; }
         set
         {
            if(value != clampPressure)
            {
               clampPressure = value;
               SendPropertyChanged();
               if( ValidSequenceDefined == true )
               {
                  relativeSequence.Steps[relativeSequenceStepIndex].ClampPressure = clampPressure;
               }
            }
         }
      }

      public float Radius
      {
         get { return radius; }
         set
         {
            if (value != radius)
            {
               radius = value;
               // Recomputed before the event fires so listeners see the new sub-step count and
               // bending angle; this runs for every operation type, unlike in the Quality setter.
               UpdateRadiusInternals();
               SendPropertyChanged();
            }
         }
      }

      public float Arc
      {
         get { return arc; }
         set
         {
            if (value != arc)
            {
               arc = value;
               UpdateRadiusInternals();
               SendPropertyChanged();
            }
         }
      }

      public Quality Quality
      {
         get { return quality; }
         set
         {
            if (value != quality)
            {
               quality = value;
               // Only radius bends rederive sub-steps here, since quality selects the step length
               // used by UpdateRadiusInternals; the new quality is still written to the profile
               // feature for any type.
               if (operationType == OperationType.RadiusBend)
                  UpdateRadiusInternals();
               SendPropertyChanged();
               if (ValidProfileDefined == true)
               {
                  relativeProfile.ProfileFeatures[relativeSequence.Steps[relativeSequenceStepIndex].ProfileFeatureIndex].Quality = quality;
               }
            }
         }
      }

      public float BlankWidth
      {
         get { return blankWidth; }
         set
         {
            if (value != blankWidth)
            {
               blankWidth = value;
               SendPropertyChanged();
            }
         }
      }

      public int ForwardTimerPercentage
      {
         get { return forwardTimerPercentage; }
         set
         {
            if (value != forwardTimerPercentage)
            {
               forwardTimerPercentage = value;
               SendPropertyChanged();
            }
         }
      }

      public bool IsInCurrentBatch
      {
         get { return isInCurrentBatch; }
         set { isInCurrentBatch = value; }
      }

      public float BackgaugeOffset
      {
         get { return backgaugeOffset; }
         set
         {
            // This setter has no equality check, so every assignment raises PropertyChanged and
            // writes to the step.
            backgaugeOffset = value;
            SendPropertyChanged();
            if (ValidSequenceDefined == true)
            {
               relativeSequence.Steps[relativeSequenceStepIndex].BackgaugeOffset = value;
            }
         }
      }

      public float HemOffset
      {
         get { return hemOffset; }
         set { hemOffset = value; }
      }

      public int NumberOfSubSteps
      {
         get { return numberOfSubSteps; }
         set { numberOfSubSteps = value; }
      }

      public int CurrentSubStep
      {
         get { return currentSubStep; }
         set
         {
            // Values of zero or below are ignored, so the sub-step counter never drops below 1.
            if (value > 0)
               currentSubStep = value;
         }
      }

      public float CombinedBackgaugePosition
      {
         // Position plus offset: a backgauge position of 10 with an offset of 0.25 gives 10.25.
         get { return backgaugePosition + backgaugeOffset; }
      }

      public IProfile RelativeProfile
      {
         get { return relativeProfile; }
      }

      public ISequence RelativeSequence
      {
         get { return relativeSequence; }
      }

      public int RelativeSequenceStepIndex
      {
         get { return relativeSequenceStepIndex; }
      }

      #endregion

      #region Private Methods

      protected void SendPropertyChanged()
      {
         // Fires with EventArgs.Empty, so subscribers learn that something changed but not which
         // property; with no subscriber nothing happens.
         if (PropertyChanged != null)
         {
            PropertyChanged(this, EventArgs.Empty);
         }
      }

      private bool ValidSequenceDefined
      {
         get
         {
            // The link counts as valid when a sequence is set, the step index is below its step
            // count and updates are not ignored; every write-back path checks this first.
            return (relativeSequence != null &&
                    relativeSequenceStepIndex < relativeSequence.Steps.Count &&
                    ignoreUpdates == false);
         }
      }

      private bool ValidProfileDefined
      {
         get
         {
            // Also requires a valid sequence link, because the profile feature is found through
            // the linked step's ProfileFeatureIndex.
            return (relativeProfile != null &&
                    ValidSequenceDefined == true &&
                    ignoreUpdates == false);
         }
      }

      /// <summary>
      /// Derives the sub-step count and bending angle from radius, arc and the step length for the
      /// current quality, writing the fields directly so that no extra event or write-back occurs.
      /// </summary>
      private void UpdateRadiusInternals()
      {
         // Reads the shared CollectionManager instance on every call, including during
         // OperationRadiusBend's parameterless constructor.
         float radiusStepLength = CollectionManager.Instance.Parameters.GetRadiusStepLength(this.quality);

         //Check to be sure the radius has been setup and theres a valid step length
         if (radius != 0 && arc != 0 && radiusStepLength != 0)
         {
            int tempSubSteps = 0;
            float tempLengthInArcBetweenSubSteps = 0;
            float tempAngle = 0;
            // MathFunctions returns the sub-step count and fills the arc length between sub-steps
            // and the per-step angle through the ref arguments.
            tempSubSteps =
               MathFunctions.CalculateRadiusStepLengthAngleAndSteps(radius, arc, radiusStepLength,
                                                                    ref tempLengthInArcBetweenSubSteps, ref tempAngle);
            numberOfSubSteps = tempSubSteps;

            //Try to apply this angle to the bendingAngle var
            this.bendingAngle = tempAngle;
         }
         else
         {
            // With any of the three inputs at zero, the operation is treated as a single step with
            // no bending angle; building a radius bend hits this branch first, when Radius is set
            // while Arc is still 0.
            numberOfSubSteps = 1;
            bendingAngle = 0;
         }
      }

      #endregion

   }  // Operation class

   #endregion

   #region OperationCloseHem

   /// <summary>
   /// Implementation of an operation object to represent a hem operation.
   /// </summary>
   public class OperationCloseHem : OperationBase
   {
      public OperationCloseHem() : base(OperationType.CloseHem)
      { }

      public OperationCloseHem(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex)
         : base(OperationType.CloseHem, part, sequence, sequenceStepIndex)     
      { }

      /// <summary>
      /// Only hems expose the ignoreUpdates variant; with it true, edits to this hem stay local.
      /// </summary>
      public OperationCloseHem(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex,
         bool ignoreUpdates)
         : base(OperationType.CloseHem, part, sequence, sequenceStepIndex, ignoreUpdates)
      { }

      public override string ToString()
      {
         // Formats like: Hem - 0.5", 0.25" Offset, Backgauge 10".
         return string.Format("Hem - {0}\", {1}\" Offset, Backgauge {2}\""
            , this.ClampClosedPosition, this.HemOffset, BackgaugePosition);
      }
   }

   #endregion

   #region OperationReclamp

   /// <summary>
   /// Implementation of an operation object to represent a reclamp operation.
   /// </summary>
   public class OperationReclamp : OperationBase
   {
      public OperationReclamp() : base(OperationType.Reclamp)
      { }

      public OperationReclamp(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex)
         : base(OperationType.Reclamp, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
         return "RECLAMP";
      }
   }

   #endregion

   #region OperationRotate

   /// <summary>
   /// Implementation of an operation object to represent a rotate operation.
   /// </summary>
   public class OperationRotate : OperationBase
   {
      public OperationRotate() : base(OperationType.Rotate)
      { }

      public OperationRotate(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex)
         : base(OperationType.Rotate, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
         return "ROTATE";
      }
   }

   #endregion

   #region OpreationTurn

   /// <summary>
   /// Implementation of an operation object to represent a turn operation.
   /// </summary>
   public class OperationTurn : OperationBase
   {
      /// <summary>
      /// A turn is stored with the FlipAndRotate operation type.
      /// </summary>
      public OperationTurn() : base(OperationType.FlipAndRotate)
      { }

      public OperationTurn(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex)
         : base(OperationType.FlipAndRotate, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
         return "TURN";
      }
   }
   #endregion

   #region OperationFlip

   /// <summary>
   /// Implementation of an operation object to represent a flip operation.
   /// </summary>
   public class OperationFlip : OperationBase
   {
      public OperationFlip() : base(OperationType.Flip)
      { }

      public OperationFlip(
         IProfile part,
         ISequence sequence,
         int sequenceStepIndex)
         : base(OperationType.Flip, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
         return "FLIP";
      }
   }
   #endregion

   #region OperationShear

   public class OperationShear : OperationBase
   {
      public OperationShear() : base(OperationType.Shear)
      {
         // These assignments raise PropertyChanged before any subscriber can be attached, so they
         // only set the values; a shear starts disabled.
         this.ForwardTimerPercentage = SHEAR_FORWARD_TIMER;
         this.IsEnabled = false;
      }

      public OperationShear(float blankWidth, float backgaugePosition)
         : this()
      {
         this.BlankWidth = blankWidth;
         // This constructor gives no sequence link, so the backgauge position is kept only on the
         // operation.
         BackgaugePosition = backgaugePosition;
      }
   }
   #endregion

   #region OperationBendRadius

   public class OperationRadiusBend : OperationBase
   {
      public OperationRadiusBend() : base(OperationType.RadiusBend)
      {
         // Order matters: setting Radius while Arc is 0 leaves one sub-step and angle 0, then
         // setting Arc computes the real sub-steps with the default medium quality; Quality then
         // equals its default, so that setter does nothing.
         Radius = RADIUS_BEND_RADIUS;
         Arc = RADIUS_BEND_ARC;
         Quality = RADIUS_BEND_QUALITY;
      }

      /// <summary>
      /// The linked constructor applies no radius defaults and never calls UpdateRadiusInternals,
      /// so radius, arc and the sub-step count stay 0 until set.
      /// </summary>
      public OperationRadiusBend(IProfile part, ISequence sequence, int sequenceStepIndex)
        : base(OperationType.RadiusBend, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
        // Formats like: Radius - 90°, 1", Backgauge 0".
        return string.Format("Radius - {0}°, {1}\", Backgauge {2}\""
           , Arc, Radius, BackgaugePosition);
      }
   }
   #endregion

   #region OperationBend

   public class OperationNormalBend : OperationBase
   {
      public OperationNormalBend() : base(OperationType.NormalBend)
      {
         // Only the parameterless constructor applies the 45 degree default; the linked
         // constructor leaves the angle at 0.
         BendingAngle = NORMAL_BEND_BENDING_ANGLE;
      }

      public OperationNormalBend(IProfile part, ISequence sequence, int sequenceStepIndex)
         : base(OperationType.NormalBend, part, sequence, sequenceStepIndex)
      { }

      public override string ToString()
      {
        // Formats like: Bend - 45°, Backgauge - 10".
        return string.Format("Bend - {0}°, Backgauge - {1}\"", BendingAngle, BackgaugePosition);
      }
  }
 #endregion

}   // End of namespace DRADEREX.Pathfinder.Data.DataObjects
