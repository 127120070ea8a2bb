/*
 * Holds the settings for one bend step: step and bend type, manipulation flags, profile feature
 * indices, backgauge and clamp values, and a radius index. Setters raise PropertyChanged on real
 * changes so a listener can react to edits. Clone copies every field into a fresh step, Equals
 * compares them all, with manipulation compared only through a fixed flag mask, and the ==
 * operator routes through Equals after its null handling.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// A Pathfinder Sequence Step
    /// </summary>
    internal class SequenceStep : ISequenceStep, ICloneable
    {
        #region fields

        /// <summary>
        /// Backing delegate for PropertyChanged; null until a handler is added, which
        /// SendPropertyChanged checks for.
        /// </summary>
        private EventHandler propertyChanged;

        private SequenceStepType stepType;
        private SequenceBendType bendType;
        private SequenceStepManipulation manipulation;

        /// <summary>
        /// Any int is stored; no range is checked here.
        /// </summary>
        private int profileFeatureIndex;
        private int adjacentProfileFeatureIndex;

        private float backgaugePosition;
        private float backgaugeOffset;

        private float clampOpenPosition;
        private float clampClosedPosition;
        private int clampPressure;

        private int radiusIndex;

        #endregion

        #region events

        /// <summary>
        /// Property changed event
        /// </summary>
        public event EventHandler PropertyChanged
        {
            // Compare-and-swap loop: the new delegate is stored only if no other thread replaced
            // the field since it was read; otherwise it rereads and retries.
            add
            {
                for (; ; )
                {
                    EventHandler tempHandler = propertyChanged;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(tempHandler, value);

                    if (System.Threading.Interlocked.CompareExchange(ref propertyChanged, combinedHandler, tempHandler) == tempHandler)
                        break;
                }
            }

            // Removal retries the same way; Delegate.Remove drops the last matching occurrence, so
            // a handler added twice needs two removals.
            remove
            {
                for (; ; )
                {
                    EventHandler tempHandler = propertyChanged;
                    EventHandler removedHandler = (EventHandler)System.Delegate.Remove(tempHandler, value);

                    if (System.Threading.Interlocked.CompareExchange(ref propertyChanged, removedHandler, tempHandler) == tempHandler)
                        break;
                }
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Each setter compares before storing, so reassigning the current value raises nothing.
        /// </summary>
        public SequenceStepType StepType { get { return stepType; } set { if (value != stepType) { stepType = value; SendPropertyChanged(); } } }
        public SequenceBendType BendType { get { return bendType; } set { if (value != bendType) { bendType = value; SendPropertyChanged(); } } }
        public SequenceStepManipulation Manipulation { get { return manipulation; } set { if (value != manipulation) { manipulation = value; SendPropertyChanged(); } } }

        public int ProfileFeatureIndex { get { return profileFeatureIndex; } set { if (value != profileFeatureIndex) { profileFeatureIndex = value; SendPropertyChanged(); } } }
        public int AdjacentProfileFeatureIndex { get { return adjacentProfileFeatureIndex; } set { if (value != adjacentProfileFeatureIndex) { adjacentProfileFeatureIndex = value; SendPropertyChanged(); } } }

        public float BackgaugePosition { get { return backgaugePosition; } set { if (value != backgaugePosition) { backgaugePosition = value; SendPropertyChanged(); } } }
        public float BackgaugeOffset { get { return backgaugeOffset; } set { if (value != backgaugeOffset) { backgaugeOffset = value; SendPropertyChanged(); } } }

        public float ClampOpenPosition { get { return clampOpenPosition; } set { if (value != clampOpenPosition) { clampOpenPosition = value; SendPropertyChanged(); } } }
        public float ClampClosedPosition { get { return clampClosedPosition; } set { if (value != clampClosedPosition) { clampClosedPosition = value; SendPropertyChanged(); } } }
        public int ClampPressure { get { return clampPressure; } set { if (value != clampPressure) { clampPressure = value; SendPropertyChanged(); } } }

        public int RadiusIndex { get { return radiusIndex; } set { if (value != radiusIndex) { radiusIndex = value; SendPropertyChanged(); } } }

        #endregion

        #region methods

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        private void SendPropertyChanged()
        {
            // The sender is this step and the arguments are empty; no property name is passed, so
            // listeners must read the values again.
            if (propertyChanged != null)
                propertyChanged(this, EventArgs.Empty);
        }

        #endregion

        #region operators

        #region ICloneable Members

        /// <summary>
        /// Fields are copied directly, so the new step raises no events while it is built and
        /// starts with no subscribers; every member is a value type, so the copy shares nothing
        /// with the source.
        /// </summary>
        public object Clone()
        {
            SequenceStep c = new SequenceStep();

            c.adjacentProfileFeatureIndex = this.adjacentProfileFeatureIndex;
            c.backgaugeOffset = this.backgaugeOffset;
            c.backgaugePosition = this.backgaugePosition;

            c.clampOpenPosition = this.clampOpenPosition;
            c.clampClosedPosition = this.clampClosedPosition;
            c.clampPressure = this.clampPressure;

            c.manipulation = this.manipulation;

            c.profileFeatureIndex = this.profileFeatureIndex;
            c.radiusIndex = this.radiusIndex;
            c.bendType = this.bendType;
            c.stepType = stepType;

            return c;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact runtime type check, so a derived step never equals a plain one.
            if (this.GetType() != obj.GetType())
                return false;

            // Float fields are compared with !=, so values must match exactly: 1.5f and 1.5000001f
            // differ. Manipulation is masked with None | Flipped | Raised on both sides before
            // comparing, so steps whose manipulation differs only in bits outside that mask still
            // count as equal.
            SequenceStep other = (SequenceStep)obj;

            // Adjacent Profile Feature Index
            if (this.adjacentProfileFeatureIndex != other.adjacentProfileFeatureIndex)
                return false;

            // Backgauge Offset
            if (this.backgaugeOffset != other.backgaugeOffset)
                return false;

            // Backgauge Position
            if (this.backgaugePosition != other.backgaugePosition)
                return false;

            // Clamp Open Position
            if (this.clampOpenPosition != other.clampOpenPosition)
                return false;

            // Clamp Closed Position
            if (this.clampClosedPosition != other.clampClosedPosition)
                return false;

            // Clamp Pressure
            if (this.clampPressure != other.clampPressure)
                return false;

            // Profile Feature Index
            if (this.profileFeatureIndex != other.profileFeatureIndex)
                return false;

            // Radius Index
            if (this.radiusIndex != other.radiusIndex)
                return false;

            // Bend Type
            if (this.bendType != other.bendType)
                return false;

            // Step Type
            if (this.stepType != other.stepType)
                return false;

            // Manipulation
            if ((this.manipulation &
                (SequenceStepManipulation.None |
                SequenceStepManipulation.Flipped |
                SequenceStepManipulation.Raised)) != (other.manipulation &
                (SequenceStepManipulation.None |
                SequenceStepManipulation.Flipped |
                SequenceStepManipulation.Raised)))
                return false;

            // Reached only when every field and the masked manipulation match.
            return true;
        }

        public override int GetHashCode()
        {
            // Step type is one of the compared fields, so equal steps always hash alike, while all
            // steps of one type share a bucket.
            return (int)StepType;
        }

        public static bool operator ==(SequenceStep a, SequenceStep b)
        {
            if (System.Object.ReferenceEquals(a, b))
                return true;

            // Both null tests re-enter this operator and end at its ReferenceEquals check or at
            // null == null, so they are true only for an actual null and never loop.
            if (((SequenceStep)null == a) || ((SequenceStep)null == b))
                return false;

            return (a.Equals(b));
        }

        public static bool operator !=(SequenceStep a, SequenceStep b)
        {
            // Negates == so the two operators cannot disagree.
            return !(a == b);
        }

        #endregion
    }
}
