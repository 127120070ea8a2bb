/*
 * Tailors the shared parameter set to this machine type and exposes typed accessors for encoder
 * directions, clamping beam, radius and shear settings, and AutoHydPumpShutoff. Each Bind override
 * calls its base binding and then removes keys from parameterCollection. The accessors read that
 * same collection afterwards. The backgauge loses every motion and tolerance key named in its
 * override, while radius and shear have only one and two keys removed. Each accessor casts with
 * `as`, so an entry of another parameter type comes back as null.
 */
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionThalmann : ParameterCollectionBase
	{

		/// <summary>
		/// BackgaugeEncoderDirection is not in the backgauge removal list, and it is the only
		/// backgauge accessor in this class.
		/// </summary>
		public ListParameter<EncoderDirection> BackgaugeEncoderDirection
		{
			get { return parameterCollection[Parameters.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		/// <summary>
		/// The base binding runs first, so the removals act on what it leaves. The speed, stopping,
		/// tolerance, ramp, clamp, overshoot and follow-up entries are all deleted.
		/// </summary>
		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();

			this.parameterCollection.Remove(Parameters.BackgaugeFastSpeed);
			this.parameterCollection.Remove(Parameters.BackgaugeSlowSpeed);
			this.parameterCollection.Remove(Parameters.BackgaugeSlowDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeStoppingMode);
			this.parameterCollection.Remove(Parameters.BackgaugeStoppingReaction);
			this.parameterCollection.Remove(Parameters.BackgaugePositionTolerance);
			this.parameterCollection.Remove(Parameters.BackgaugeToleranceTestingMode);
			this.parameterCollection.Remove(Parameters.BackgaugeAccelerationTime);
			this.parameterCollection.Remove(Parameters.BackgaugeDecelerationTime);
			this.parameterCollection.Remove(Parameters.BackgaugeClampDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeFullStopDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeOvershootDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeFollowUpDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeFollowUpDelay);
			this.parameterCollection.Remove(Parameters.BackgaugeFollowDeadTime);
			this.parameterCollection.Remove(Parameters.BackgaugeToleranceTestDelay);
			this.parameterCollection.Remove(Parameters.BackgaugeToleranceTestWindow);
		}

		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[Parameters.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		/// <summary>
		/// Only the power-mode speed and both stopping reaction times are removed. Other bending
		/// entries stay, with encoder direction the only one exposed here.
		/// </summary>
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();

			this.parameterCollection.Remove(Parameters.BendingBeamPowerModeSpeed);
			this.parameterCollection.Remove(Parameters.BendingBeamStoppingReactionTimeDown);
			this.parameterCollection.Remove(Parameters.BendingBeamStoppingReactionTimeUp);
		}

		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[Parameters.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		/// <summary>
		/// The fast speed, slow speed, slow distance and slow start keys are not in the clamping
		/// removal list, so these getters read entries that this class does not remove.
		/// </summary>
		public ValueParameter<float> ClampingBeamFastSpeed
		{
			get { return parameterCollection[Parameters.ClampingBeamFastSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowSpeed
		{
			get { return parameterCollection[Parameters.ClampingBeamSlowSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowDistance
		{
			get { return parameterCollection[Parameters.ClampingBeamSlowDistance] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowStart
		{
			get { return parameterCollection[Parameters.ClampingBeamSlowStart] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[Parameters.ClampingBeamStoppingReactionTimeUp] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamMaximumOpeningHeight
		{
			get { return parameterCollection[Parameters.ClampingBeamMaximumOpeningHeight] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamPressureReliefTime
		{
			get { return parameterCollection[Parameters.ClampingBeamPressureReliefTime] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamMinimumClampPressure
		{
			get { return parameterCollection[Parameters.ClampingBeamMinimumClampPressure] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamClampPressureHysteresis
		{
			get { return parameterCollection[Parameters.ClampingBeamClampPressureHysteresis] as ValueParameter<float>; }
		}

		/// <summary>
		/// The base clamping binding runs before these removals, so they act on the collection as
		/// the base leaves it.
		/// </summary>
		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();

			this.parameterCollection.Remove(Parameters.ClampingBeamPressureReliefTime);
			this.parameterCollection.Remove(Parameters.ClampingBeamMinimumClampPressure);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentTime);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentDelay);
			this.parameterCollection.Remove(Parameters.ClampingBeamClampPressureHysteresis);
		}

		/// <summary>
		/// None of the five radius keys exposed here are removed in BindRadiusAdjustmentParameters.
		/// </summary>
		public ListParameter<EncoderDirection> RadiusEncoderDirection
        {
            get { return this.parameterCollection[Parameters.RadiusEncoderDirection] as ListParameter<EncoderDirection>; }
        }

        public ValueParameter<float> RadiusMinimumPosition
        {
            get { return this.parameterCollection[Parameters.RadiusMinimumPosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> RadiusMaximumPosition
        {
            get { return this.parameterCollection[Parameters.RadiusMaximumPosition] as ValueParameter<float>; }
        }

        public ListParameter<StoppingMode> RadiusStoppingMode
        {
            get { return this.parameterCollection[Parameters.RadiusStoppingMode] as ListParameter<StoppingMode>; }
        }

        public ValueParameter<float> RadiusStoppingReaction
        {
            get { return this.parameterCollection[Parameters.RadiusStoppingReaction] as ValueParameter<float>; }
        }

		/// <summary>
		/// Only RadiusStoppingReactionTimeDown is deleted. RadiusStoppingReactionTimeUp and the
		/// radius speed and slow-distance keys are not removed, so any entries the base placed
		/// under them stay, with no typed property here.
		/// </summary>
		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();

			this.parameterCollection.Remove(Parameters.RadiusStoppingReactionTimeDown);			
		}
		/// <summary>
		/// These three shear keys are absent from the shear removal list.
		/// </summary>
		public ValueParameter<float> ShearOffsetDistance
        {
            get { return parameterCollection[Parameters.ShearOffsetDistance] as ValueParameter<float>; }
        }

        public ValueParameter<float> ShearFastSpeed
        {
            get { return parameterCollection[Parameters.ShearFastSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> ShearSlowSpeed
        {
            get { return parameterCollection[Parameters.ShearSlowSpeed] as ValueParameter<float>; }
        }

        /// <summary>
        /// Only the slow distance and slow delay are removed. ShearOffsetDirection and
        /// ShearSlowTime are not removed and have no accessor here, and shear positions-per-second
        /// is removed in BindGeneralParameters.
        /// </summary>
        protected override void BindShearParameters()
        {
            base.BindShearParameters();

            this.parameterCollection.Remove(Parameters.ShearSlowDistance);
            this.parameterCollection.Remove(Parameters.ShearSlowDelay);
        }

		/// <summary>
		/// AutoHydPumpShutoff is not in this class's general removal list.
		/// </summary>
		public ValueParameter<float> AutoHydPumpShutoff
		{
			get { return parameterCollection[Parameters.AutoHydPumpShutoff] as ValueParameter<float>; }
		}

		/// <summary>
		/// Positions-per-second keys for backgauge, radius and shear are removed here rather than
		/// in the per-axis overrides, so edits to an axis's removals may need a matching change
		/// here.
		/// </summary>
		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();

			this.parameterCollection.Remove(Parameters.BackgaugePositionsPerSecond);
			this.parameterCollection.Remove(Parameters.RadiusPositionsPerSecond);
			this.parameterCollection.Remove(Parameters.ShearPositionsPerSecond);			
			this.parameterCollection.Remove(Parameters.ProgHoldTime);			
			this.parameterCollection.Remove(Parameters.ProgPauseTime);			
			this.parameterCollection.Remove(Parameters.ProgRetractTime);			
			this.parameterCollection.Remove(Parameters.ProgRetractDistance);			
			this.parameterCollection.Remove(Parameters.ProgShearDwellTime);
			// This is a numeric key, not a named Parameters constant, so a search by constant name
			// will not find it.
			this.parameterCollection.Remove(908);
		}
	}
}
