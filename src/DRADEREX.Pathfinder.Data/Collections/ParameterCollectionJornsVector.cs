namespace DRADEREX.Pathfinder.Data.Collections
{
	using DRADEREX.Pathfinder.Data.DataObjects;
	using DRADEREX.Pathfinder;
	using DRADEREX.Pathfinder.Data.Enums;
	using DRADEREX.Pathfinder.Data.Interfaces;

	/// <summary>
	/// Parameter collection of parameter objects compatible with JornsVector controllers.
	/// </summary>
    public class ParameterCollectionJornsVector : ParameterCollectionBase, IStoppingModeProvider
	{
        /// <summary>
        /// Gets the backgauge SERCOS fast speed.
        /// </summary>
        /// <value>The backgauge SERCOS fast speed.</value>
        public ValueParameter<float> BackgaugeSERCOSFastSpeed
        {
            get { return parameterCollection[Parameters.BackgaugeSERCOSFastSpeed] as ValueParameter<float>; }
        }

        /// <summary>
        /// Gets the backgauge SERCOS slow speed.
        /// </summary>
        /// <value>The backgauge SERCOS slow speed.</value>
        public ValueParameter<float> BackgaugeSERCOSSlowSpeed
        {
            get { return parameterCollection[Parameters.BackgaugeSERCOSSlowSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the backgauge slow distance.
        /// </summary>
        /// <value>The backgauge slow distance.</value>
        public ValueParameter<float> BackgaugeSlowDistance
        {
            get { return parameterCollection[Parameters.BackgaugeSlowDistance] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the backgauge stopping mode.
        /// </summary>
        /// <value>The backgauge stopping mode.</value>
        public ListParameter<StoppingMode> BackgaugeStoppingMode
        {
            get { return parameterCollection[Parameters.BackgaugeStoppingMode] as ListParameter<StoppingMode>; }
        }
        /// <summary>
        /// Gets the backgauge stopping reaction.
        /// </summary>
        /// <value>The backgauge stopping reaction.</value>
        public ValueParameter<float> BackgaugeStoppingReaction
        {
            get { return parameterCollection[Parameters.BackgaugeStoppingReaction] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the position tolerance.
        /// </summary>
        /// <value>The position tolerance.</value>
        public ValueParameter<float> BackgaugePositionTolerance
        {
            get { return parameterCollection[Parameters.BackgaugePositionTolerance] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the backgauge tolerance testing mode.
        /// </summary>
        /// <value>The backgauge tolerance testing mode.</value>
        public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
        {
            get { return parameterCollection[Parameters.BackgaugeToleranceTestingMode] as ListParameter<ToleranceTestMode>; }
        }
        /// <summary>
        /// Gets the backgauge finger offset.
        /// </summary>
        /// <value>The backgauge finger offset.</value>
        public ValueParameter<float> BackgaugeFingerOffset
        {
            get { return parameterCollection[Parameters.BackgaugeFingerOffset] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the backgauge finger distance.
        /// </summary>
        /// <value>The backgauge finger distance.</value>
        public ValueParameter<float> BackgaugeFingerDistance
        {
            get { return parameterCollection[Parameters.BackgaugeFingerDistance] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the backgauge overshoot distance.
        /// </summary>
        /// <value>The backgauge overshoot distance.</value>
        public ValueParameter<float> BackgaugeOvershootDistance
        {
            get { return parameterCollection[Parameters.BackgaugeOvershootDistance] as ValueParameter<float>; }
        }

		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();

			parameterCollection.Remove(Parameters.BackgaugeRetractDistance);
			parameterCollection.Remove(Parameters.BackgaugeRetractTime);
			parameterCollection.Remove(Parameters.BackgaugeFingerTime);
			parameterCollection.Remove(Parameters.BackgaugeDLSEnable);
			parameterCollection.Remove(Parameters.BackgaugeDLSAutoLearn);
			parameterCollection.Remove(Parameters.BackgaugeDLSOffset);
			parameterCollection.Remove(Parameters.BackgaugeDLSTolerance);
			ValueParameter<float> backgaugeFastSpeed = parameterCollection[Parameters.BackgaugeFastSpeed] as ValueParameter<float>;
			backgaugeFastSpeed.DefaultValue = 75;
		}
        /// <summary>
        /// Gets the beamdown stopping slow start.
        /// </summary>
        /// <value>The beamdown stopping slow start.</value>
        public ValueParameter<float> BendingBeamStoppingSlowStart
        {
            get { return parameterCollection[Parameters.BendingBeamStoppingSlowStart] as ValueParameter<float>; }
        }

		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();

			parameterCollection.Remove(Parameters.BendingBeamFastSpeed);
			parameterCollection.Remove(Parameters.BendingBeamSlowSpeed);
			parameterCollection.Remove(Parameters.BendingBeamPowerModeSpeed);
			parameterCollection.Remove(Parameters.BendingBeamStoppingReaction);
			parameterCollection.Remove(Parameters.BendingBeamStoppingMinPressure);
			parameterCollection.Remove(Parameters.BendingBeamStoppingSetpoint);
			parameterCollection.Remove(Parameters.BendingBeamStoppingMaxPressure);
			parameterCollection.Remove(Parameters.BendingBeamStoppingFastStart);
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

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();
			parameterCollection.Remove(Parameters.ClampingBeamFastSpeed);
			parameterCollection.Remove(Parameters.ClampingBeamSlowSpeed);
			parameterCollection.Remove(Parameters.ClampingBeamMaximumClampTime);
			parameterCollection.Remove(Parameters.ClampingBeamRelaxationDistance);
			parameterCollection.Remove(Parameters.ClampingBeamMaximumOutputPressture);
			parameterCollection.Remove(Parameters.ClampingBeamRelaxationTime);
			parameterCollection.Remove(Parameters.ClampingBeamPressureRampTime);
			// The base binds no clamp pressure (311); the Jorns machine has one, so it is bound here.
			ValueParameter<float> clampingBeamClampPressure = new ValueParameter<float>();
			clampingBeamClampPressure.ID = Parameters.ClampingBeamClampPressure;
			parameterCollection.Add(Parameters.ClampingBeamClampPressure, clampingBeamClampPressure);
			clampingBeamClampPressure.DefaultValue = 1.9f;
		}
        #region Radius Adjustment Parameter Accessors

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
			parameterCollection.Remove(Parameters.RadiusMaximumSpeed);
			parameterCollection.Remove(Parameters.RadiusSlowdownSpeed);
			parameterCollection.Remove(Parameters.RadiusOvershootDistance);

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
        /// Gets the shear forward maximum time.
        /// </summary>
        /// <value>The shear forward maximum time.</value>
        public ValueParameter<float> ShearForwardMaximumTime
        {
            get { return parameterCollection[Parameters.ShearForwardMaximumTime] as ValueParameter<float>; }
        }
        #endregion

		protected override void BindShearParameters()
		{
			base.BindShearParameters();
			parameterCollection.Remove(Parameters.ShearFastSpeed);
			parameterCollection.Remove(Parameters.ShearSlowSpeed);
			parameterCollection.Remove(Parameters.ShearReturnDelay);
			parameterCollection.Remove(Parameters.ShearReverseMaximumTime);
			parameterCollection.Remove(Parameters.ShearEncoderDirection);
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
        /// <summary>
        /// Gets the controller output voltage.
        /// </summary>
        /// <value>The controller output voltage.</value>
        public ListParameter<OutputVoltage> ControllerOutputVoltage
        {
            get { return parameterCollection[Parameters.ControllerOutputVoltage] as ListParameter<OutputVoltage>; }
        }
        /// <summary>
        /// Gets the controller output polarity.
        /// </summary>
        /// <value>The controller output polarity.</value>
        public ListParameter<Polarity> ControllerOutputPolarity
        {
            get { return parameterCollection[Parameters.ControllerOutputPolarity] as ListParameter<Polarity>; }
        }
        /// <summary>
        /// Gets the ADC input two type.
        /// </summary>
        /// <value>The ADC input two type.</value>
        public ListParameter<ADCInputType> ADCInputTwoType
        {
            get { return parameterCollection[Parameters.ADCInputTwoType] as ListParameter<ADCInputType>; }
        }
        /// <summary>
        /// Gets the ADC input four type.
        /// </summary>
        /// <value>The ADC input four type.</value>
        public ListParameter<ADCInputType> ADCInputFourType
        {
            get { return parameterCollection[Parameters.ADCInputFourType] as ListParameter<ADCInputType>; }
        }
        /// <summary>
        /// Gets the ADC input one polarity.
        /// </summary>
        /// <value>The ADC input one polarity.</value>
        public ListParameter<Polarity> ADCInputOnePolarity
        {
            get { return parameterCollection[Parameters.ADCInputOnePolarity] as ListParameter<Polarity>; }
        }
        /// <summary>
        /// Gets the ADC input two polarity.
        /// </summary>
        /// <value>The ADC input two polarity.</value>
        public ListParameter<Polarity> ADCInputTwoPolarity
        {
            get { return parameterCollection[Parameters.ADCInputTwoPolarity] as ListParameter<Polarity>; }
        }
        /// <summary>
        /// Gets the ADC input three polarity.
        /// </summary>
        /// <value>The ADC input three polarity.</value>
        public ListParameter<Polarity> ADCInputThreePolarity
        {
            get { return parameterCollection[Parameters.ADCInputThreePolarity] as ListParameter<Polarity>; }
        }
        /// <summary>
        /// Gets the ADC input four polarity.
        /// </summary>
        /// <value>The ADC input four polarity.</value>
        public ListParameter<Polarity> ADCInputFourPolarity
        {
            get { return parameterCollection[Parameters.ADCInputFourPolarity] as ListParameter<Polarity>; }
        }
        #endregion
	}
}
