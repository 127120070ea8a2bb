/*
 * Holds one bend sequence: a name, a default flag, a cost and an ordered list of steps, all
 * exposed through ISequence. Every setter that really changes a value raises PropertyChanged, and
 * edits inside any step come back through the step list's ListItemPropertyChanged hook, so one
 * subscription on the sequence hears both. Clone builds a deep copy, Equals compares every field
 * and each step by position, and the == operator falls through to Equals after its null handling.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// A Pathfinder Sequence
    /// </summary>
    internal class Sequence : ISequence, ICloneable
    {
        #region fields

        private EventHandler propertyChanged;
        private EventHandler stepListItemAddedOrRemoved;

        private string name;
        private bool isDefault;
        private float cost;
        private bool hasChanged;

        private SequenceStepList steps;

        #endregion

        #region events

        /// <summary>
        /// Property changed event
        /// </summary>
        public event EventHandler PropertyChanged
        {
            // Lock-free subscribe: reads the current delegate, builds the combined one, and swaps
            // it in only if the field still holds what was read; if another thread changed it
            // meanwhile, the loop retries with the new value, so no subscription is lost.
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

            // Same compare-and-swap retry as add, using Delegate.Remove; removing a handler that
            // was never added leaves the list as it was.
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

        /// <summary>
        /// Sequence Step Item Added Or Removed
        /// </summary>
        public event EventHandler StepListItemAddedOrRemoved
        {
            add
            {
                for (; ; )
                {
                    EventHandler tempHandler = stepListItemAddedOrRemoved;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(tempHandler, value);

                    if (System.Threading.Interlocked.CompareExchange(ref stepListItemAddedOrRemoved, combinedHandler, tempHandler) == tempHandler)
                        break;
                }
            }

            remove
            {
                for (; ; )
                {
                    EventHandler tempHandler = stepListItemAddedOrRemoved;
                    EventHandler removedHandler = (EventHandler)System.Delegate.Remove(tempHandler, value);

                    if (System.Threading.Interlocked.CompareExchange(ref stepListItemAddedOrRemoved, removedHandler, tempHandler) == tempHandler)
                        break;
                }
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Ctor
        /// </summary>
        public Sequence()
        {
            name = String.Empty;
            isDefault = false;
            cost = 0.0f;
            hasChanged = false;

            steps = new SequenceStepList();
            // The step list is hooked once, here, so step edits reach this sequence's subscribers;
            // the list is never replaced, since Steps has no setter.
            steps.ListItemPropertyChanged += this.steps_ListItemPropertyChanged;
        }

        #endregion

        #region methods

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        private void SendPropertyChanged()
        {
            // The sender is this sequence and the arguments are empty, so listeners learn only
            // that something changed and must read the properties again.
            if (propertyChanged != null)
                propertyChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Steps Properties Changed
        /// </summary>
        private void steps_ListItemPropertyChanged(object sender, EventArgs e)
        {
            // Re-raises with the sequence, not the step, as sender.
            SendPropertyChanged();
        }

        #endregion

        #region properties

        /// <summary>
        /// Setters raise the event only when the value differs, so assigning the same name twice
        /// fires once.
        /// </summary>
        public string Name { get { return name; } set { if (value != name) { name = value; SendPropertyChanged(); } } }
        public bool IsDefault { get { return isDefault; } set { if (value != isDefault) { isDefault = value; SendPropertyChanged(); } } }
        public float Cost { get { return cost; } set { if (value != cost) { cost = value; SendPropertyChanged(); } } }
        /// <summary>
        /// Plain flag with no event and no equality check; it takes no part in Equals or Clone.
        /// </summary>
        public bool HasChanged { get { return hasChanged; } set { hasChanged = value; } }
        public SequenceStepList Steps { get { return steps; } }

        #endregion

        #region operators

        #region ICloneable Members

        /// <summary>
        /// Fields are written directly, so building the copy raises no PropertyChanged, and
        /// hasChanged stays false in it. Each step is cloned rather than shared, so editing a
        /// copied step leaves the source untouched.
        /// </summary>
        public object Clone()
        {
            Sequence c = new Sequence();
            c.cost = cost;
            c.isDefault = isDefault;
            c.name = name;

            foreach(ISequenceStep s in steps)
                c.steps.Add(s.Clone() as ISequenceStep);

            return c;
        }

        #endregion

        /// <summary>
        /// Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact runtime type match, so a derived instance never equals a plain Sequence even
            // with the same data.
            if (this.GetType() != obj.GetType())
                return false;

            // Object.Equals counts two null names as equal, and float.Equals used for cost counts
            // two NaN costs as equal.
            Sequence other = (Sequence)obj;

            // Name
            if (!Object.Equals(this.name, other.name))
                return false;

            // Cost
            if (!this.cost.Equals(other.cost))
                return false;

            // IsDefault
            if (!this.isDefault.Equals(other.isDefault))
                return false;

            // Steps
            if (this.steps.Count != other.steps.Count)
                return false;
            for (int i = 0; i < this.steps.Count; i++)
            {
                // Steps are compared by position, so the order A, B differs from B, A even with
                // the same steps.
                if (!Object.Equals(this.steps[i], other.steps[i]))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Truncates the cost, e.g. 2.7f gives 2; equal sequences share a cost and so a hash,
            // though many unequal ones collide.
            return (int)cost;
        }

        public static bool operator ==(Sequence a, Sequence b)
        {
            if (System.Object.ReferenceEquals(a, b))
                return true;

            // Each null test re-enters this operator: with a null, the inner ReferenceEquals(null,
            // null) returns true; with a set, the inner call reaches its own null test, where null
            // == null is true, and returns false. So the test is true only for a real null and
            // recursion stops after one level.
            if (((Sequence)null == a) || ((Sequence)null == b))
                return false;

            return (a.Equals(b));
        }

        public static bool operator !=(Sequence a, Sequence b)
        {
            // Defined through == so the two operators always agree.
            return !(a == b);
        }

        #endregion
    }
}
