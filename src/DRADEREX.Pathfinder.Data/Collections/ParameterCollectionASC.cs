namespace DRADEREX.Pathfinder.Data.Collections
{
    using DRADEREX.Pathfinder.Data.DataObjects;
    using DRADEREX.Pathfinder;
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Interfaces;

    /// <summary>
    /// Parameter collection of parameter objects compatible with ASC controllers.
    /// </summary>
    public class ParameterCollectionASC : ParameterCollectionBase
    {
        #region Backgauge Parameter Accesssors

        /// <summary>
        /// Gets the backgauge encoder direction.
        /// </summary>
        /// <value>The backgauge encoder direction.</value>
        public ListParameter<EncoderDirection> BackgaugeEncoderDirection
        {
            get { return parameterCollection[Parameters.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
        }
        #endregion

        protected override void BindBackgaugeParameters()
        {
            base.BindBackgaugeParameters();

            parameterCollection.Remove(Parameters.BackgaugeSERCOSFastSpeed);
            parameterCollection.Remove(Parameters.BackgaugeSERCOSSlowSpeed);
            parameterCollection.Remove(Parameters.BackgaugeSlowDistance);
            parameterCollection.Remove(Parameters.BackgaugeStoppingMode);
            parameterCollection.Remove(Parameters.BackgaugeStoppingReaction);
            parameterCollection.Remove(Parameters.BackgaugePositionTolerance);
            parameterCollection.Remove(Parameters.BackgaugeToleranceTestingMode);
            parameterCollection.Remove(Parameters.BackgaugeRetractDistance);
            parameterCollection.Remove(Parameters.BackgaugeRetractTime);
            parameterCollection.Remove(Parameters.BackgaugeFingerTime);
            parameterCollection.Remove(Parameters.BackgaugeOvershootDistance);
            parameterCollection.Remove(Parameters.BackgaugeDLSEnable);
            parameterCollection.Remove(Parameters.BackgaugeDLSAutoLearn);
            parameterCollection.Remove(Parameters.BackgaugeDLSOffset);
            parameterCollection.Remove(Parameters.BackgaugeDLSTolerance);
        }
        #region Bending Beam Parameters Accessors

        /// <summary>
        /// Gets the beamdown encoder direction.
        /// </summary>
        /// <value>The beamdown encoder direction.</value>
        public ListParameter<EncoderDirection> BendingBeamEncoderDirection
        {
            get { return parameterCollection[Parameters.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
        }

        protected override void BindBendingBeamParameters()
        {
            base.BindBendingBeamParameters();

            parameterCollection.Remove(Parameters.BendingBeamStoppingReaction);
            parameterCollection.Remove(Parameters.BendingBeamPowerModeSpeed);
            parameterCollection.Remove(Parameters.BendingBeamStoppingFastStart);
        }
        #endregion

        #region Clamping Beam Accesssors

        /// <summary>
        /// Gets the clamping beam encoder direction.
        /// </summary>
        /// <value>The clamping beam encoder direction.</value>
        public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
        {
            get { return parameterCollection[Parameters.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
        }
        /// <summary>
        /// Gets the clamping beam fast speed.
        /// </summary>
        /// <value>The clamping beam fast speed.</value>
        public ValueParameter<float> ClampingBeamFastSpeed
        {
            get { return parameterCollection[Parameters.ClampingBeamFastSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping beam slow speed.
        /// </summary>
        /// <value>The clamping beam slow speed.</value>
        public ValueParameter<float> ClampingBeamSlowSpeed
        {
            get { return parameterCollection[Parameters.ClampingBeamSlowSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping Beam slow distance.
        /// </summary>
        /// <value>The clamping Beam slow distance.</value>
        public ValueParameter<float> ClampingBeamSlowDistance
        {
            get { return parameterCollection[Parameters.ClampingBeamSlowDistance] as ValueParameter<float>; }
        }

        /// <summary>
        /// Gets the clamping Beam slow start.
        /// </summary>
        /// <value>The clamping Beam slow start.</value>
        public ValueParameter<float> ClampingBeamSlowStart
        {
            get { return parameterCollection[Parameters.ClampingBeamSlowStart] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping Beam stopping reaction time up.
        /// </summary>
        /// <value>The clamping Beam stopping reaction time up.</value>
        public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
        {
            get { return parameterCollection[Parameters.ClampingBeamStoppingReactionTimeUp] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping Beam Maximum Opening Height.
        /// </summary>
        /// <value>The clamping Beam Max Opening height.</value>
        public ValueParameter<float> ClampingBeamMaximumOpeningHeight
        {
            get { return parameterCollection[Parameters.ClampingBeamMaximumOpeningHeight] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping Beam Pressure Relief Time.
        /// </summary>
        /// <value>The clamping Beam Pressure Relief Time.</value>
        public ValueParameter<float> ClampingBeamPressureReliefTime
        {
            get { return parameterCollection[Parameters.ClampingBeamPressureReliefTime] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping minimum clamp pressure.
        /// </summary>
        /// <value>The clamping beam minimum clamp pressure.</value>
        public ValueParameter<float> ClampingBeamMinimumClampPressure
        {
            get { return parameterCollection[Parameters.ClampingBeamMinimumClampPressure] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the clamping clamp pressure hysterisis.
        /// </summary>
        /// <value>The clamping beam clamp pressure hysterisis.</value>
        public ValueParameter<float> ClampingBeamClampPressureHysteresis
        {
            get { return parameterCollection[Parameters.ClampingBeamClampPressureHysteresis] as ValueParameter<float>; }
        }
        #endregion

        protected override void BindClampingBeamParameters()
        {
            base.BindClampingBeamParameters();

            parameterCollection.Remove(Parameters.ClampingBeamPressureReliefTime);
            
            parameterCollection.Remove(Parameters.ClampingBeamMaximumClampTime);
            parameterCollection.Remove(Parameters.ClampingBeamMaximumOutputPressture);
        }
        #region Radius Adjustment Parameter Accessors

        /// <summary>
        /// Gets the radius encoder direction.
        /// </summary>
        /// <value>The radius encoder direction.</value>
        public ListParameter<EncoderDirection> RadiusEncoderDirection
        {
            get { return parameterCollection[Parameters.RadiusEncoderDirection] as ListParameter<EncoderDirection>; }
        }
        /// <summary>
        /// Gets the radius minimum position.
        /// </summary>
        /// <value>The radius minimum position.</value>
        public ValueParameter<float> RadiusMinimumPosition
        {
            get { return parameterCollection[Parameters.RadiusMinimumPosition] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the radius maximum position.
        /// </summary>
        /// <value>The radius maximum position.</value>
        public ValueParameter<float> RadiusMaximumPosition
        {
            get { return parameterCollection[Parameters.RadiusMaximumPosition] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the radius stopping mode.
        /// </summary>
        /// <value>The radius stopping mode.</value>
        public ListParameter<StoppingMode> RadiusStoppingMode
        {
            get { return parameterCollection[Parameters.RadiusStoppingMode] as ListParameter<StoppingMode>; }
        }
        /// <summary>
        /// Gets the radius stopping reaction.
        /// </summary>
        /// <value>The radius stopping reaction.</value>
        public ValueParameter<float> RadiusStoppingReaction
        {
            get { return parameterCollection[Parameters.RadiusStoppingReaction] as ValueParameter<float>; }
        }
        #endregion

        protected override void BindRadiusAdjustmentParameters()
        {
            base.BindRadiusAdjustmentParameters();

            parameterCollection.Remove(Parameters.RadiusSlowDistance);
        }
        #region Shear Parameter Accessors

        /// <summary>
        /// Gets the shear offset distance.
        /// </summary>
        /// <value>The shear offset distance.</value>
        public ValueParameter<float> ShearOffsetDistance
        {
            get { return parameterCollection[Parameters.ShearOffsetDistance] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the shear fast speed.
        /// </summary>
        /// <value>The shear fast speed.</value>
        public ValueParameter<float> ShearFastSpeed
        {
            get { return parameterCollection[Parameters.ShearFastSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the shear slow speed.
        /// </summary>
        /// <value>The shear slow speed.</value>
        public ValueParameter<float> ShearSlowSpeed
        {
            get { return parameterCollection[Parameters.ShearSlowSpeed] as ValueParameter<float>; }
        }
        #endregion

        protected override void BindShearParameters()
        {
            base.BindShearParameters();

            parameterCollection.Remove(Parameters.ShearEncoderDirection);
            parameterCollection.Remove(Parameters.ShearReverseMaximumTime);
        }
        #region General Parameter Accessors

        /// <summary>
        /// Gets the auto hyd pump shutoff.
        /// </summary>
        /// <value>The auto hyd pump shutoff.</value>
        public ValueParameter<float> AutoHydPumpShutoff
        {
            get { return parameterCollection[Parameters.AutoHydPumpShutoff] as ValueParameter<float>; }
        }
        #endregion
        protected override void BindGeneralParameters()
        {
            base.BindGeneralParameters();

            parameterCollection.Remove(Parameters.ControllerOutputType);
            parameterCollection.Remove(Parameters.ControllerOutputPolarity);
            parameterCollection.Remove(Parameters.ADCInputTwoType);
            parameterCollection.Remove(Parameters.ADCInputFourType);
            parameterCollection.Remove(Parameters.ADCInputOnePolarity);
            parameterCollection.Remove(Parameters.ADCInputTwoPolarity);
            parameterCollection.Remove(Parameters.ADCInputThreePolarity);
            parameterCollection.Remove(Parameters.ADCInputFourPolarity);
            parameterCollection.Remove(Parameters.ControllerOutputVoltage);
        }
    }
}
