/*
 * Defines machine parameters that hold one typed value bounded by a lower and an upper limit.
 * ValueParameterBase adds only a SendAsInt flag to ParameterBase, and ValueParameter<T> adds the
 * default, current and limit values plus display settings. Assigning a different CurrentValue
 * saves all four values through DatabaseStoreManager and then raises the value-changed event, but
 * only once IsLoaded is true, so values assigned while loading are neither saved nor announced.
 * Callers use IsWithinLimits to vet a candidate beforehand, because the setter itself does not
 * check the limits.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Exceptions;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public abstract class ValueParameterBase : ParameterBase
    {
        #region Private Variables

        /// <summary>
        /// Both constructors set this to false; it changes only through the property.
        /// </summary>
        private bool sendAsInt;

        #endregion Private Variables

        #region Constructors

        public ValueParameterBase() : base() { sendAsInt = false; }
        public ValueParameterBase( int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled )
            : base( parameterID, name, description, measurementType, sendToController, isEnabled ) { sendAsInt = false; }

        #endregion Constructors

        #region Properties

        public bool SendAsInt
        {
            get { return sendAsInt; }
            set { sendAsInt = value; }
        }

        #endregion Properties
    }


    public class ValueParameter<T> : ValueParameterBase
    {
        #region Private Variables

        private T defaultValue;
        private T currentValue;
        private T upperLimit;
        private T lowerLimit;
        private int maxCharacterLength;
        private int fractionalDigits;
        /// <summary>
        /// No constructor sets this, so it keeps the enum's zero value until the property is
        /// assigned.
        /// </summary>
        private DisplayFormat displayFormat;

        #endregion Private Variables

        #region Constructors

        public ValueParameter() : base() { }
        /// <summary>
        /// Leaves every value at default(T), so both limits equal it and IsWithinLimits accepts
        /// only that value, for example 0 when T is float.
        /// </summary>
        public ValueParameter( int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled )
            : base( parameterID, name, description, measurementType, sendToController, isEnabled ) { }
        public ValueParameter( int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled,
                               T defaultValue, T currentValue, T upperLimit, T lowerLimit, int maxCharacterLength, int fractionalDigits )
            : base( parameterID, name, description, measurementType, sendToController, isEnabled )
        {
            this.defaultValue = defaultValue;
            this.currentValue = currentValue;
            this.upperLimit = upperLimit;
            this.lowerLimit = lowerLimit;
            this.maxCharacterLength = maxCharacterLength;
            this.fractionalDigits = fractionalDigits;
        }
        #endregion Constructors

        #region Properties

        public T DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public T CurrentValue
        {
            get { return currentValue; }
            set
            {
                // if the new value is different than the current value - change the current value and if this parameter is loaded - save the change and fire the value changed event
                if( !EqualityComparer<T>.Default.Equals( value, this.currentValue ) )
                {
                    this.currentValue = value;
                    // While the parameter is not yet loaded, the field is updated silently, with
                    // no database write and no event.
                    if( this.IsLoaded )
                    {
                        // The save runs before the event so listeners observe a stored value; the
                        // event is raised whatever SaveUpdatedValues returns.
                        this.SaveUpdatedValues();
                        this.FireValueChangedEvent();
                    }
                }
            }
        }

        public T UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }

        public T LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }

        public int MaxCharacterLength
        {
            get { return maxCharacterLength; }
            set { maxCharacterLength = value; }
        }

        public int FractionalDigits
        {
            get { return fractionalDigits; }
            set { fractionalDigits = value; }
        }

        public DisplayFormat DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// A method that allows you to check if a given value fits within the limits of this parameter.
        /// </summary>
        /// <param name="newValue"> the value to check, must be of a type compatible with the value held by this.CurrentValue</param>
        /// <returns>true if the passed value is within the limits, else false if it is out of bounds</returns>
        public bool IsWithinLimits( T newValue )
        {
            // Both bounds are inclusive: with limits 0 and 10, the values 0 and 10 pass and 10.5
            // fails. If the lower limit exceeds the upper, no value passes. Comparer<T>.Default
            // throws ArgumentException when T is not comparable.
            if( Comparer<T>.Default.Compare( this.lowerLimit, newValue ) <= 0 && Comparer<T>.Default.Compare( newValue, this.upperLimit ) <= 0 )
                return true;
            return false;
        }

        public override string ToString()
        {
            return string.Format( "Parameter {0} - {1}", this.ID, this.CurrentValue.ToString() );
        }
        #endregion Public Methods

        #region Private Methods

        protected override string CurrentValueAsString
        {
            get
            {
                // The test looks at the runtime type, so only float gets the width and fraction
                // formatting. A double or an int falls to ToString under the current culture.
                if( this.currentValue is float )
                    return ( (float)Convert.ChangeType( this.currentValue, typeof( float ) ) ).ToString( FormatFunctions.CreateFormatString( this.maxCharacterLength, this.fractionalDigits ) );
                else
                    return this.currentValue.ToString();
            }
        }

        protected override bool SaveUpdatedValues()
        {
            bool returnStatus = false;
            try
            {
                // Each (float)(object) cast unboxes, which succeeds only when T is exactly float;
                // any other T throws InvalidCastException, which the catch below does not handle.
                returnStatus = DatabaseStoreManager.Instance.UpdateMachineParameter( this.ID, this.GetMachineTypeForParameter(), this.IsEnabled, (float)(object)this.lowerLimit, 
                                                                                     (float)(object)this.upperLimit, (float)(object)this.defaultValue,
                                                                                     (float)(object)currentValue );
            }
            catch( DRADEREXDataLayerException e )
            {
                // The failure is reported as a log message instead of being thrown, and the caller
                // sees only false.
                FireLogMessageEvent( e.Message );
                returnStatus = false;
            }
            return returnStatus;
        }

        
        #endregion Private Methods
    }
}
