/*
 * Holds a machine parameter whose value is one member of the enum T, kept as an integer selected
 * index in the base class. CurrentValue turns that index back into the enum member, and the two
 * Transpose overrides translate between a position in the list of valid values and the stored
 * index. The mapping is chosen by the runtime type of defaultValue and, for OutputVoltage, by the
 * current machine type in GeneralInformation. SaveUpdatedValues writes the index through
 * DatabaseStoreManager and reports data-layer failures as a log event and a false result.
 */
using System;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class ListParameter<T> : ListParameterBase
    {
        #region Private Variables
        /// <summary>
        /// Besides supplying the default, the runtime type of this value selects the index mapping
        /// in both Transpose overrides, so T alone decides which branch runs.
        /// </summary>
        private T defaultValue;
        #endregion Private Variables

        #region Constructors

        /// <summary>
        /// Leaves defaultValue at default(T) and the selected index at whatever the base class
        /// starts it with.
        /// </summary>
        public ListParameter() : base() { }
        public ListParameter( int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled, T defaultValue, int currentSelectedIndex )
            : base( parameterID, name, description, measurementType, sendToController, isEnabled )
        {
            this.defaultValue = defaultValue;
            // The index is stored as given; it is not passed through
            // TransposeValidValueIndexIntoSelectedIndex, so callers must supply a stored index
            // rather than a list position.
            this.currentSelectedIndex = currentSelectedIndex;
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
            // Enum.ToObject throws ArgumentException when T is not an enum; for an enum, an index
            // with no matching member still converts, yielding an unnamed value such as 7.
            get { return (T)Enum.ToObject( typeof( T ), this.currentSelectedIndex ); }
        }

        #endregion Properties

        #region Public Methods

        public override string ToString()
        {
            return string.Format( "Parameter {0} - {1}", this.ID, this.CurrentValue.ToString() );
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Converts a position in the valid-value list into the index that is stored. For every
        /// enum in the first list the position is the index unchanged, while unmapped types or
        /// positions yield -1.
        /// </summary>
        protected override int TransposeValidValueIndexIntoSelectedIndex( int validValueIndex )
        {
            if( defaultValue.GetType() == typeof( EncoderDirection ) ||
                defaultValue.GetType() == typeof( StoppingMode ) ||
                defaultValue.GetType() == typeof( RaiseTime ) ||
                defaultValue.GetType() == typeof( OperatorMode ) ||
                defaultValue.GetType() == typeof( Choice ) ||
                defaultValue.GetType() == typeof( Polarity ) ||
                defaultValue.GetType() == typeof( ADCInputType ) ||
                defaultValue.GetType() == typeof( DRADEREXBlackBox ) ||
                defaultValue.GetType() == typeof( DateFormat ) ||
                defaultValue.GetType() == typeof( TimeFormat ) ||
                defaultValue.GetType() == typeof( DateSeparator ) ||
                defaultValue.GetType() == typeof( DecimalSeparator ) ||
                defaultValue.GetType() == typeof( ProfileAngleMode ) ||
                defaultValue.GetType() == typeof( ToleranceTestMode ) ||
                defaultValue.GetType() == typeof( SpringbackMode ) ||
                defaultValue.GetType() == typeof( ProfileSketchSnapTo ) )
                return validValueIndex;
            // This test must precede the plain OutputVoltage test below, which would otherwise
            // catch it. On Premel machines every position maps to index 1.
            if( defaultValue.GetType() == typeof( OutputVoltage ) && GeneralInformation.Instance.CurrentMachineType == MachineType.Premel )
                return 1;
            if( defaultValue.GetType() == typeof( OutputVoltage ) )
                return validValueIndex;
            if( defaultValue.GetType() == typeof( DisplayFormat ) )
            {
                // DisplayFormat lists only two valid values: position 0 stores index 1, and
                // position 1 stores index 3; any other position falls through to -1.
                if( validValueIndex == 0 )
                    return 1;
                if( 1 == validValueIndex )
                    return 3;
            }
            return -1;
        }

        /// <summary>
        /// Inverse of the method above, reading currentSelectedIndex: for DisplayFormat, index 1
        /// gives position 0 and index 3 gives position 1, so position 1 round-trips through index 3
        /// back to 1. For OutputVoltage on Premel machines every index gives position 0.
        /// </summary>
        protected override int TransposeSelectedIndexIntoValidValueIndex()
        {
            if( defaultValue.GetType() == typeof( EncoderDirection ) ||
                defaultValue.GetType() == typeof( StoppingMode ) ||
                defaultValue.GetType() == typeof( RaiseTime ) ||
                defaultValue.GetType() == typeof( OperatorMode ) ||
                defaultValue.GetType() == typeof( Choice ) ||
                defaultValue.GetType() == typeof( Polarity ) ||
                defaultValue.GetType() == typeof( ADCInputType ) ||
                defaultValue.GetType() == typeof( DRADEREXBlackBox ) ||
                defaultValue.GetType() == typeof( DateFormat ) ||
                defaultValue.GetType() == typeof( TimeFormat ) ||
                defaultValue.GetType() == typeof( DateSeparator ) ||
                defaultValue.GetType() == typeof( DecimalSeparator ) ||
                defaultValue.GetType() == typeof( ProfileAngleMode ) ||
                defaultValue.GetType() == typeof( ToleranceTestMode ) ||
                defaultValue.GetType() == typeof( SpringbackMode ) ||
                defaultValue.GetType() == typeof( ProfileSketchSnapTo ) )
                return this.currentSelectedIndex;
            if( defaultValue.GetType() == typeof( OutputVoltage ) && GeneralInformation.Instance.CurrentMachineType == MachineType.Premel )
                return 0;
            if( defaultValue.GetType() == typeof( OutputVoltage ) )
                return this.currentSelectedIndex;
            if( defaultValue.GetType() == typeof( DisplayFormat ) )
            {
                if( 1 == this.currentSelectedIndex )
                    return 0;
                if( 3 == this.currentSelectedIndex )
                    return 1;
            }
            return -1;
        }

        protected override string CurrentValueAsString
        {
            // Gives the raw stored number, for example "3", not the enum member name that ToString
            // shows.
            get { return currentSelectedIndex.ToString(); }
        }

        protected override bool SaveUpdatedValues()
        {
            bool returnStatus = false;
            try
            {
                // A list parameter has no limits or default to store, so those three arguments are
                // zero and the index travels as a float in the last slot.
                returnStatus = DatabaseStoreManager.Instance.UpdateMachineParameter( this.ID, this.GetMachineTypeForParameter(), this.IsEnabled, 0, 0, 0, (float)this.currentSelectedIndex );
            }
            catch( DRADEREXDataLayerException e )
            {
                // Only DRADEREXDataLayerException is caught here; any other exception from the
                // store propagates to the caller.
                FireLogMessageEvent( e.Message );
                returnStatus = false;
            }
            return returnStatus;
        }

        #endregion Private Methods
    }
}
