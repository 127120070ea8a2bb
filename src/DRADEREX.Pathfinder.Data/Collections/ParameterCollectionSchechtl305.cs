/*
 * Narrows the shared parameter set for this machine variant and exposes typed accessors for the
 * entries it keeps. Each Bind override runs its base binding and then deletes keys from
 * parameterCollection. The accessors read that same collection, so they see its state after
 * binding. Radius and shear lose every key named in their overrides, while the clamping beam keeps
 * its speed and slow-distance entries. The class also implements IStoppingModeProvider, whose
 * members must be met by this class or its base.
 */
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionSchechtl305 : ParameterCollectionBase, IStoppingModeProvider
	{

		/// <summary>
		/// Each getter looks up its key and casts with `as`, so a stored entry of another parameter
		/// type yields null instead of an exception.
		/// </summary>
		public ListParameter<EncoderDirection> BackgaugeEncoderDirection
		{
			get { return parameterCollection[Parameters.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		public ValueParameter<float> BackgaugeSlowDistance
		{
			get { return parameterCollection[Parameters.BackgaugeSlowDistance] as ValueParameter<float>; }
		}

		public ListParameter<StoppingMode> BackgaugeStoppingMode
		{
			get { return parameterCollection[Parameters.BackgaugeStoppingMode] as ListParameter<StoppingMode>; }
		}

		public ValueParameter<float> BackgaugeStoppingReaction
		{
			get { return parameterCollection[Parameters.BackgaugeStoppingReaction] as ValueParameter<float>; }
		}

		public ValueParameter<float> BackgaugePositionTolerance
		{
			get { return parameterCollection[Parameters.BackgaugePositionTolerance] as ValueParameter<float>; }
		}

		public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
		{
			get { return parameterCollection[Parameters.BackgaugeToleranceTestingMode] as ListParameter<ToleranceTestMode>; }
		}

		public ValueParameter<float> BackgaugeOvershootDistance
		{
			get { return parameterCollection[Parameters.BackgaugeOvershootDistance] as ValueParameter<float>; }
		}

		/// <summary>
		/// The base binding runs before the removals, so they act on the collection as the base
		/// leaves it. None of the seven backgauge keys exposed above appear in this list.
		/// </summary>
		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();

			// Fast and slow speed are removed while BackgaugeSlowDistance stays exposed, so the
			// backgauge keeps a slow-zone distance with no speed entries of its own here.
			this.parameterCollection.Remove(Parameters.BackgaugeFastSpeed);
			this.parameterCollection.Remove(Parameters.BackgaugeSlowSpeed);
			this.parameterCollection.Remove(Parameters.BackgaugeAccelerationTime);
			this.parameterCollection.Remove(Parameters.BackgaugeDecelerationTime);			
			this.parameterCollection.Remove(Parameters.BackgaugeClampDistance);
			this.parameterCollection.Remove(Parameters.BackgaugeFullStopDistance);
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

		public ValueParameter<float> BendingBeamFastSpeed
		{
			get { return parameterCollection[Parameters.BendingBeamFastSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> BendingBeamSlowSpeed
		{
			get { return parameterCollection[Parameters.BendingBeamSlowSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> BendingBeamPowerModeSpeed
		{
			get { return parameterCollection[Parameters.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
		}

		/// <summary>
		/// Only the slow delay, the power-mode ramp times and the positions-per-second entry are
		/// removed. The three speeds exposed above, power-mode speed included, stay in the
		/// collection.
		/// </summary>
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();

			this.parameterCollection.Remove(Parameters.BendingBeamSlowDelay);
			this.parameterCollection.Remove(Parameters.BendingBeamPowerModeAccelerationTime);
			this.parameterCollection.Remove(Parameters.BendingBeamPowerModeDecelerationTime);
			this.parameterCollection.Remove(Parameters.BendingBeamPositionsPerSecond);
		}

		/// <summary>
		/// These five clamping beam keys are absent from the removal list in
		/// BindClampingBeamParameters, so each still has an entry after binding.
		/// </summary>
		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[Parameters.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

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
		
		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[Parameters.ClampingBeamStoppingReactionTimeUp] as ValueParameter<float>; }
		}

		/// <summary>
		/// ClampingBeamAccelerationTime and ClampingBeamDecelerationTime are not in this removal
		/// list. Whatever the base binding placed under those keys stays, with no typed property
		/// reading it.
		/// </summary>
		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();

			this.parameterCollection.Remove(Parameters.ClampingBeamSlowDelay);
			this.parameterCollection.Remove(Parameters.ClampingBeamPositionsPerSecond);

			// From here on, the opening-height and pressure entries are cleared.
			this.parameterCollection.Remove(Parameters.ClampingBeamMaximumOpeningHeight);
			this.parameterCollection.Remove(Parameters.ClampingBeamMinimumClampPressure);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressurePerSecond);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureHysteresis);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentTime);
			this.parameterCollection.Remove(Parameters.ClampingBeamPressureVentDelay);
		}

		/// <summary>
		/// No radius accessor exists in this class, and every radius key named here is deleted.
		/// Radius positions-per-second is removed separately in BindGeneralParameters.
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

		/// <summary>
		/// All shear keys named here are removed and no shear accessor is defined. Shear
		/// positions-per-second is handled in BindGeneralParameters.
		/// </summary>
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
		/// The positions-per-second keys for backgauge, radius and shear are removed here, not in
		/// the per-axis overrides. Edits to an axis's removals may therefore need a matching change
		/// in this method.
		/// </summary>
		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();

			this.parameterCollection.Remove(Parameters.AutoHydPumpShutoff);
			this.parameterCollection.Remove(Parameters.BackgaugePositionsPerSecond);
			this.parameterCollection.Remove(Parameters.RadiusPositionsPerSecond);
			this.parameterCollection.Remove(Parameters.ShearPositionsPerSecond);			
			this.parameterCollection.Remove(Parameters.ProgHoldTime);			
			this.parameterCollection.Remove(Parameters.ProgPauseTime);			
			this.parameterCollection.Remove(Parameters.ProgRetractTime);			
			this.parameterCollection.Remove(Parameters.ProgRetractDistance);			
			this.parameterCollection.Remove(Parameters.ProgShearDwellTime);
			// This is a numeric key rather than a named Parameters constant, so a search by
			// constant name will not find it.
			this.parameterCollection.Remove(908);
		}
	}
}
