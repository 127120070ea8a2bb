/*
 * Holds the shared editable state of one profile feature and raises change notifications for it.
 * Most geometric setters follow one pattern. A new value, or any write made after sketch mode
 * ended with changes still pending, is stored. In sketch mode the write only marks
 * changedInSketchMode and raises nothing. Otherwise the flag is cleared and PropertyChanged, then
 * ProfileEditorFeatureChanged, are raised. Sequence-only values raise SequencePropertyChanged
 * instead, and subclasses supply direction flipping through PerformSwitch and
 * ReverseAngleDirection.
 */
using System;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public abstract class ProfileFeatureBase : IProfileFeature
    {
        #region Events
        /// <summary>
        /// Raised with the pair (criticalToProfile, forceCritical). The geometric setters pass true
        /// for the first argument and StepLength passes false. Angle and AngleDirection may also
        /// set forceCritical.
        /// </summary>
        public event BoolBoolDelegate PropertyChanged;
        /// <summary>
        /// Raised with no arguments by the setters for OverbendAngle and ClampPressure, and by
        /// ClampClosedPosition when the feature is not a hem.
        /// </summary>
        public event EmptyDelegate SequencePropertyChanged;
        /// <summary>
        /// Raised with this feature as its argument, always just after a PropertyChanged that is
        /// marked critical to the profile.
        /// </summary>
        public event ProfileFeatureDelegate ProfileEditorFeatureChanged;
        #endregion

        #region Members
        protected ProfileFeatureType featureType;
        private float length;
        private float angle;
        private int angleDirection;
        private float overbendAngle;
        private float clampClosedPosition;
        private int clampPressure;
        private float hemOffset;
        private float radius;
        private float arc;
        private Quality quality;
        private float stepLength;
        private string featureLabel;
        private SequenceStepType stepType;
        private SequenceBendType bendType;
        /// <summary>
        /// One flag shared by every sketch-aware setter. Any of them sets it when it stores a value
        /// in sketch mode, and the next one that publishes outside sketch mode clears it, whichever
        /// property that is.
        /// </summary>
        private bool changedInSketchMode;
        /// <summary>
        /// While true, sketch-aware setters store values silently. Setting it to false raises
        /// nothing by itself, so held-back edits are published only on the next sketch-aware
        /// property write.
        /// </summary>
        private bool isInSketchMode;
        #endregion

        #region Public Methods
        /// <summary>
        /// Fields are assigned directly, so no setter logic or event runs here. Derived
        /// constructors that go through property setters run after this, when no handler can yet be
        /// attached.
        /// </summary>
        public ProfileFeatureBase(ProfileFeatureType featureType)
        {
            this.featureType = featureType;
            this.isInSketchMode = false;
            this.length = 0;
            this.angle = 0;
            this.angleDirection = 0;
            this.overbendAngle = 0;
            this.clampClosedPosition = 0;
            this.clampPressure = 0;
            this.hemOffset = 0;
            this.radius = 0;
            this.arc = 0;
            this.quality = Quality.Medium;
            this.stepLength = 0;
            this.featureLabel = String.Empty;
            this.stepType = SequenceStepType.NOTSEQUENCE;
            this.bendType = SequenceBendType.FullBend;
            this.changedInSketchMode = false;
        }
        /// <summary>
        /// Both defaults do nothing; Segment relies on them, so flipping a segment leaves it
        /// unchanged.
        /// </summary>
        public virtual void PerformSwitch()
        {
        }
        public virtual void ReverseAngleDirection()
        {
        }
        #endregion

        #region Properties
        public ProfileFeatureType ProfileFeatureType { get { return this.featureType; } }
        public bool IsAngleOrHem { get { return this.IsAngle || this.IsHem; } }
        /// <summary>
        /// Covers all three hem types, unlike IsValidInternalHem, which leaves out TearDropHem.
        /// </summary>
        public bool IsHem { get { return this.featureType == ProfileFeatureType.ClosedHem || this.featureType == ProfileFeatureType.OpenHem || this.featureType == ProfileFeatureType.TearDropHem; } }
        public bool IsSegment { get { return this.featureType == ProfileFeatureType.Segment; } }
        public bool IsAngle { get { return this.featureType == ProfileFeatureType.Angle; } }
        public bool IsRadius { get { return this.featureType == ProfileFeatureType.Radius; } }
        public bool IsInSketchMode 
        { 
            get 
            { 
                return this.isInSketchMode; 
            } 
            set 
            { 
                this.isInSketchMode = value; 
            } 
        }
        public float Length 
        {
            get { return this.length; }
            set
            {
                // The second clause lets a write of the unchanged value, made after leaving sketch
                // mode, still publish edits held back during it. For example, assigning Length = 5
                // when it is already 5 raises both events if the flag is set.
                if (value != this.length
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.length = value;

                    // The value is kept but its events are deferred. Returning here also skips
                    // clearing the flag, so pending changes accumulate across properties.
                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    // The flag is cleared before the events, so a handler that writes back an
                    // unchanged value does not publish again.
                    this.changedInSketchMode = false;
                    SendPropertyChanged(true);
                    SendProfileEditorFeatureChanged();
                }
            }
        }
        public float Angle
        {
            get { return this.angle; }
            set
            {
                if (value != this.angle 
                    || (changedInSketchMode && !isInSketchMode))
                {
                    // True when the old and new angle share a sign, with zero counted as
                    // non-negative. For example, 30 to 45 gives true, but 30 to -30 or 0 to -10
                    // gives false. The negation is passed as forceCritical, so a sign flip is
                    // always forced critical.
                    bool unaffectedByDirectionChange =
                        (value == Math.Abs(value)) == (this.angle == Math.Abs(this.angle));


                    this.angle = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return; 
                    }
                    
                    this.changedInSketchMode = false;
                    SendPropertyChanged(true, !unaffectedByDirectionChange);
                    SendProfileEditorFeatureChanged();
                }
            }
        }
        public int AngleDirection
        {
            get { return this.angleDirection; }
            set 
            {
                if (value != this.angleDirection
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.angleDirection = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }
                    
                    this.changedInSketchMode = false;
                    // Any direction change is sent with forceCritical set.
                    SendPropertyChanged(true, true);
                    SendProfileEditorFeatureChanged();
                }
            }
        }
        public float OverbendAngle
        {
            get { return this.overbendAngle; }
            set
            {
                // This setter has no sketch-mode handling. It publishes at once, even in sketch
                // mode, and neither reads nor changes changedInSketchMode.
                if (value != this.overbendAngle)
                {
                    this.overbendAngle = value;
                    SendSequencePropertyChanged();
                }
            }
        }
        public float ClampClosedPosition
        {
            get { return this.clampClosedPosition; }
            set 
            {
                if (value != this.clampClosedPosition
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.clampClosedPosition = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    this.changedInSketchMode = false;
                    // For hems the clamp position is reported like geometry. For every other
                    // feature type it only raises the sequence event, though sketch-mode deferral
                    // still applies first.
                    if (this.IsHem)
                    {
                        this.SendPropertyChanged(true);
                        this.SendProfileEditorFeatureChanged();
                    }
                    else
                    {
                        this.SendSequencePropertyChanged();
                    }
                }
            }
        }
        public int ClampPressure
        {
            get { return this.clampPressure; }
            set
            {
                // Like OverbendAngle, this publishes immediately regardless of sketch mode.
                if (value != this.clampPressure)
                {
                    this.clampPressure = value;
                    this.SendSequencePropertyChanged();
                }
            }
        }
        public float HemOffset
        {
            get { return this.hemOffset; }
            set
            {
                if (value != this.hemOffset
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.hemOffset = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    this.changedInSketchMode = false;
                    this.SendPropertyChanged(true);
                    this.SendProfileEditorFeatureChanged();
                }
            }
        }
        public float Radius
        {
            get { return this.radius; }
            set
            {
                if (value != this.radius
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.radius = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    this.changedInSketchMode = false;
                    this.SendPropertyChanged(true);
                    this.SendProfileEditorFeatureChanged();
                }
            }
        }
        public float Arc
        {
            get { return this.arc; }
            set
            {
                if (value != this.arc
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.arc = value;
                   
                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    this.changedInSketchMode = false;
                    this.SendPropertyChanged(true);
                    this.SendProfileEditorFeatureChanged();
                }
            }
        }
        public Quality Quality 
        {
            get { return this.quality; }
            set 
            {
                if (value != this.quality
                    || (changedInSketchMode && !isInSketchMode))
                {
                    this.quality = value;

                    if (isInSketchMode)
                    {
                        changedInSketchMode = true;
                        return;
                    }

                    this.changedInSketchMode = false;
                    this.SendPropertyChanged(true);
                    this.SendProfileEditorFeatureChanged();
                }
            }
        }
        public float StepLength
        {
            get { return this.stepLength; }
            set
            {
                // The change is reported as not critical, with no editor event and no sketch-mode
                // deferral.
                if (value != this.stepLength)
                {
                    this.stepLength = value;
                    this.SendPropertyChanged(false);
                }
            }
        }
        /// <summary>
        /// Converts the signed Angle to 180 minus its magnitude: 30 and -30 both give 150, and 0
        /// gives 180.
        /// </summary>
        public float ActualBendingAngle
        {
            get
            {
                if (this.angle > 0)
                {
                    return (180 - this.angle);
                }
                else
                {
                    return (180 + this.angle);
                }
            }
            set 
            {
                // Keeps the current sign of Angle. With Angle at -30, setting 150 gives -30; with
                // Angle at 30 or 0, setting 150 gives 30. The value goes through the Angle setter,
                // so sketch-mode deferral and events apply.
                this.Angle = (this.angle < 0) ? (value - 180) : (180 - value);
            }
        }
        //For the programming of the kvalue, not for display
        public float ActualArc
        {
            get
            {
                //Arcs should be positive on the hardware
                //This gets applied upon hardware download
                return Math.Abs(this.arc);
            }
        }

        /// <summary>
        /// Narrower than IsHem because TearDropHem is excluded.
        /// </summary>
        public bool IsValidInternalHem
        {
            get
            {
                return this.featureType == ProfileFeatureType.ClosedHem || this.featureType == ProfileFeatureType.OpenHem;
            }
        }
        /// <summary>
        /// FeatureLabel, StepType and BendType are plain stored values. Writing them raises no
        /// event and ignores sketch mode.
        /// </summary>
        public string FeatureLabel
        {
            get
            {
                return this.featureLabel;
            }
            set
            {
                this.featureLabel = value;
            }
        }
        public SequenceStepType StepType
        {
            get
            {
                return this.stepType;
            }
            set
            {
                this.stepType = value;
            }
        }
        public SequenceBendType BendType
        {
            get
            {
                return this.bendType;
            }
            set
            {
                this.bendType = value;
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Shorthand that never forces critical.
        /// </summary>
        protected void SendPropertyChanged(bool criticalToProfile)
        {
            this.SendPropertyChanged(criticalToProfile, false);
        }
        protected void SendPropertyChanged(bool criticalToProfile, bool forceCritical)
        {
            // Does nothing when no handler is attached, as during construction.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(criticalToProfile, forceCritical);
            }
        }
        protected void SendSequencePropertyChanged()
        {
            if (this.SequencePropertyChanged != null)
            {
                this.SequencePropertyChanged();
            }
        }
        protected void SendProfileEditorFeatureChanged()
        {
            if (this.ProfileEditorFeatureChanged != null)
            {
                this.ProfileEditorFeatureChanged(this);
            }
        }
        #endregion
    }
}
