/*
 * Adapts the shared parameter set for this machine type: each Bind override lets its base binding
 * run and then deletes keys from parameterCollection. The backgauge override also changes one
 * default after its removals. The public accessors read clamping beam, bending beam slow start and
 * AutoHydPumpShutoff entries from the same collection once binding has run, casting with `as` so
 * that an entry of another type comes back as null.
 */
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionTensol : ParameterCollectionBase
	{
		/// <summary>
		/// Every backgauge key named below is deleted after the base binding, and this class
		/// defines no backgauge accessor.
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

			// The entry under numeric key 126 must still be present after the removals above and
			// must be a ValueParameter<float>. If the stored object is another type, `as` gives
			// null and the next line throws NullReferenceException.
			ValueParameter<float> param = parameterCollection[126] as ValueParameter<float>;
			// Only DefaultValue is set here. Because it is assigned after the base binding, any
			// default the base gave this entry is replaced with 75.
			param.DefaultValue = 75;
		}

		/// <summary>
		/// BendingBeamStoppingSlowStart is not in the bending removal list, so this getter reads an
		/// entry that binding keeps.
		/// </summary>
		public ValueParameter<float> BendingBeamStoppingSlowStart
		{
			get { return parameterCollection[Parameters.BendingBeamStoppingSlowStart] as ValueParameter<float>; }
		}

		/// <summary>
		/// The removals take out the power-mode speed, both stopping reaction times and the
		/// power-mode acceleration time. The power-mode deceleration time is not in this list and
		/// stays.
		/// </summary>
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();
			
			this.parameterCollection.Remove(Parameters.BendingBeamPowerModeSpeed);
			this.parameterCollection.Remove(Parameters.BendingBeamStoppingReactionTimeDown);
			this.parameterCollection.Remove(Parameters.BendingBeamStoppingReactionTimeUp);
			this.parameterCollection.Remove(Parameters.BendingBeamPowerModeAccelerationTime);
		}

		/// <summary>
		/// None of the seven clamping beam keys exposed here are removed, since
		/// BindClampingBeamParameters drops only the two vent entries.
		/// </summary>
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

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();

			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentTime);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentDelay);
		}

		/// <summary>
		/// No radius accessor is defined here, and every radius key named is deleted. Radius
		/// positions-per-second is removed in BindGeneralParameters.
		/// </summary>
		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();

			this.parameterCollection.Remove(Parameters.RadiusEncoderDirection);
			this.parameterCollection.Remove(Parameters.RadiusMinimumPosition);
			this.parameterCollection.Remove(Parameters.RadiusMaximumPosition);
			this.parameterCollection.Remove(Parameters.RadiusStoppingMode);
			this.parameterCollection.Remove(Parameters.RadiusStoppingReaction);
			this.parameterCollection.Remove(Parameters.RadiusStoppingReactionTimeUp);
			this.parameterCollection.Remove(Parameters.RadiusStoppingReactionTimeDown);
			this.parameterCollection.Remove(Parameters.RadiusFastSpeed);
			this.parameterCollection.Remove(Parameters.RadiusSlowSpeed);
			this.parameterCollection.Remove(Parameters.RadiusSlowDistance);
		}

		protected override void BindShearParameters()
        {
            base.BindShearParameters();

			this.parameterCollection.Remove(Parameters.ShearOffsetDirection);
			this.parameterCollection.Remove(Parameters.ShearOffsetDistance);
			this.parameterCollection.Remove(Parameters.ShearFastSpeed);
			this.parameterCollection.Remove(Parameters.ShearSlowSpeed);
			this.parameterCollection.Remove(Parameters.ShearSlowDistance);
			this.parameterCollection.Remove(Parameters.ShearSlowDelay);
			this.parameterCollection.Remove(Parameters.ShearSlowTime);
		}

		/// <summary>
		/// AutoHydPumpShutoff is not in this class's general removal list, so this getter reads an
		/// entry that binding keeps.
		/// </summary>
		public ValueParameter<float> AutoHydPumpShutoff
		{
			get { return parameterCollection[Parameters.AutoHydPumpShutoff] as ValueParameter<float>; }
		}

		/// <summary>
		/// Positions-per-second keys for backgauge, radius and shear are removed here rather than
		/// in the per-axis overrides.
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
			// This is a numeric key, not a named constant, so a search by constant name will not
			// find it.
			this.parameterCollection.Remove(908);
		}
	}
}
