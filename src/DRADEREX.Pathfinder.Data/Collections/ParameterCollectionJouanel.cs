/*
 * Fits the shared parameter set to the Jouanel controller by overriding each group's Bind step:
 * each override runs the base binding and then deletes from parameterCollection the keys this
 * controller does not use. The typed properties read the entries that survive that pruning, and
 * each one reads a key that none of the overrides removes. Radius, shear and general groups keep
 * no accessors here because their overrides strip the listed keys. That includes every radius key
 * and the shear offset, forward-time and speed keys.
 */
namespace DRADEREX.Pathfinder.Data.Collections
{
    using DRADEREX.Pathfinder.Data.DataObjects;
    using DRADEREX.Pathfinder;
    using DRADEREX.Pathfinder.Data.Enums;

    /// <summary>
    /// Parameter collection of parameter objects compatible with Jouanel controllers.
    /// </summary>
    public class ParameterCollectionJouanel : ParameterCollectionBase
    {
        #region Backgauge Parameter Accesssors

        /// <summary>
        /// Gets the encoder direction.
        /// </summary>
        /// <value>The backgauge encoder direction.</value>
        public ListParameter<EncoderDirection> BackgaugeEncoderDirection
        {
            // The `as` cast yields null rather than throwing if the stored entry is not a
            // ListParameter<EncoderDirection>, so callers should expect a possible null.
            get { return parameterCollection[Parameters.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
        }
        #endregion

        /// <summary>
        /// Of the backgauge keys handled by the overrides in this class, only the encoder direction
        /// stays, which is why this group has a single accessor.
        /// </summary>
        protected override void BindBackgaugeParameters()
        {
            // Base runs first so that the removals below act on what the base call leaves in
            // parameterCollection. Removing before it would let the base binding put those keys
            // back into effect.
            base.BindBackgaugeParameters();

            // Seventeen keys are pruned here: SERCOS speeds, stopping, tolerance, finger, retract,
            // DLS and overshoot settings.
            parameterCollection.Remove(Parameters.BackgaugeSERCOSFastSpeed);
            parameterCollection.Remove(Parameters.BackgaugeSERCOSSlowSpeed);
            parameterCollection.Remove(Parameters.BackgaugeSlowDistance);
            parameterCollection.Remove(Parameters.BackgaugeStoppingMode);
            parameterCollection.Remove(Parameters.BackgaugeStoppingReaction);
            parameterCollection.Remove(Parameters.BackgaugePositionTolerance);
            parameterCollection.Remove(Parameters.BackgaugeToleranceTestingMode);
            parameterCollection.Remove(Parameters.BackgaugeFingerOffset);
            parameterCollection.Remove(Parameters.BackgaugeFingerDistance);
            parameterCollection.Remove(Parameters.BackgaugeFingerTime);
            parameterCollection.Remove(Parameters.BackgaugeRetractDistance);
            parameterCollection.Remove(Parameters.BackgaugeRetractTime);
            parameterCollection.Remove(Parameters.BackgaugeDLSEnable);
            parameterCollection.Remove(Parameters.BackgaugeDLSAutoLearn);
            parameterCollection.Remove(Parameters.BackgaugeDLSOffset);
            parameterCollection.Remove(Parameters.BackgaugeDLSTolerance);
            parameterCollection.Remove(Parameters.BackgaugeOvershootDistance);
        }
        #region Bending Beam Parameters Accessors

        /// <summary>
        /// Gets the encoder direction.
        /// </summary>
        /// <value>The beamdown encoder direction.</value>
        public ListParameter<EncoderDirection> BendingBeamEncoderDirection
        {
            get { return parameterCollection[Parameters.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
        }
        /// <summary>
        /// Gets the beamdown fast speed.
        /// </summary>
        /// <value>The beamdown fast speed.</value>
        public ValueParameter<float> BendingBeamFastSpeed
        {
            // Like the other accessors, this returns null through the `as` cast if the entry under
            // the key is a different parameter type.
            get { return parameterCollection[Parameters.BendingBeamFastSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the beamdown slow speed.
        /// </summary>
        /// <value>The beamdown slow speed.</value>
        public ValueParameter<float> BendingBeamSlowSpeed
        {
            get { return parameterCollection[Parameters.BendingBeamSlowSpeed] as ValueParameter<float>; }
        }
        /// <summary>
        /// Gets the beamdown power mode speed.
        /// </summary>
        /// <value>The beamdown power mode speed.</value>
        public ValueParameter<float> BendingBeamPowerModeSpeed
        {
            get { return parameterCollection[Parameters.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
        }

        /// <summary>
        /// The bending beam keeps its encoder direction and three speeds, which match the four
        /// accessors above, and loses only its stopping settings.
        /// </summary>
        protected override void BindBendingBeamParameters()
        {
            // Called before the removals so they prune the base call's result rather than being
            // undone by it.
            base.BindBendingBeamParameters();

            // Only the stopping reaction and the slow and fast stopping starts are dropped for the
            // bending beam.
            parameterCollection.Remove(Parameters.BendingBeamStoppingReaction);
            parameterCollection.Remove(Parameters.BendingBeamStoppingSlowStart);
            parameterCollection.Remove(Parameters.BendingBeamStoppingFastStart);
        }
        #endregion

        #region Clamping Beam Accesssors

        /// <summary>
        /// Gets the encoder direction.
        /// </summary>
        /// <value>The clamping beam encoder direction.</value>
        public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
        {
            // The six clamping accessors match the clamping keys that the override below leaves in
            // place.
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
        #endregion

        /// <summary>
        /// Clamping keeps encoder direction, fast and slow speed, slow distance, stopping reaction
        /// time up and maximum opening height. It drops the pressure, timing and slow-start keys.
        /// </summary>
        protected override void BindClampingBeamParameters()
        {
            // Base binding first, then pruning, the same order as every other override in this
            // class.
            base.BindClampingBeamParameters();

            // Removing slow start, pressure relief time, the clamp-pressure keys and maximum clamp
            // time leaves no pressure-related clamping parameters in this collection.
            parameterCollection.Remove(Parameters.ClampingBeamSlowStart);
            parameterCollection.Remove(Parameters.ClampingBeamPressureReliefTime);
            parameterCollection.Remove(Parameters.ClampingBeamMinimumClampPressure);
            parameterCollection.Remove(Parameters.ClampingBeamMaximumClampTime);
            parameterCollection.Remove(Parameters.ClampingBeamMaximumOutputPressture);
            parameterCollection.Remove(Parameters.ClampingBeamClampPressureHysteresis);
        }
        #region Radius Adjustment Parameter Accessors

        #endregion

        /// <summary>
        /// Every radius key listed here is removed, so the Radius Adjustment accessor region is
        /// empty.
        /// </summary>
        protected override void BindRadiusAdjustmentParameters()
        {
            // Kept first so that the ten removals below always apply after the base radius
            // binding.
            base.BindRadiusAdjustmentParameters();

            // Ten radius keys are dropped, covering encoder direction, position limits, stopping,
            // speeds, tolerance and overshoot.
            parameterCollection.Remove(Parameters.RadiusEncoderDirection);
            parameterCollection.Remove(Parameters.RadiusMinimumPosition);
            parameterCollection.Remove(Parameters.RadiusMaximumPosition);
            parameterCollection.Remove(Parameters.RadiusStoppingMode);
            parameterCollection.Remove(Parameters.RadiusSlowDistance);
            parameterCollection.Remove(Parameters.RadiusStoppingReaction);
            parameterCollection.Remove(Parameters.RadiusMaximumSpeed);
            parameterCollection.Remove(Parameters.RadiusSlowdownSpeed);
            parameterCollection.Remove(Parameters.RadiusPositionTolerance);
            parameterCollection.Remove(Parameters.RadiusOvershootDistance);
        }
        #region Shear Parameter Accessors

        #endregion

        /// <summary>
        /// All seven shear keys named here are removed, so this class exposes no shear accessors.
        /// </summary>
        protected override void BindShearParameters()
        {
            // The base shear binding runs first, and the removals then prune its result.
            base.BindShearParameters();
            // Offset distance and forward maximum time are removed here as well as the speed,
            // delay and direction keys below.
            parameterCollection.Remove(Parameters.ShearOffsetDistance);
            parameterCollection.Remove(Parameters.ShearForwardMaximumTime);

            parameterCollection.Remove(Parameters.ShearFastSpeed);
            parameterCollection.Remove(Parameters.ShearSlowSpeed);
            parameterCollection.Remove(Parameters.ShearReturnDelay);
            parameterCollection.Remove(Parameters.ShearReverseMaximumTime);
            parameterCollection.Remove(Parameters.ShearEncoderDirection);
        }
        #region General Parameter Accessors

        #endregion
        /// <summary>
        /// In the general group, every key named here is removed, so the General accessor region is
        /// empty.
        /// </summary>
        protected override void BindGeneralParameters()
        {
            // Base general binding first, so the ten removals that follow act on its result.
            base.BindGeneralParameters();


            // AutoHydPumpShutoff is removed here along with the output and ADC input type and
            // polarity keys, so no general setting named here is exposed.
            parameterCollection.Remove(Parameters.AutoHydPumpShutoff);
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
