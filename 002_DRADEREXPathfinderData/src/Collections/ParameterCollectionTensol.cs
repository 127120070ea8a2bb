using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.PlcObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionTensol : ParameterCollectionBase
	{
		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();

			this.parameterCollection.Remove(PF.BackgaugeFastSpeed);
			this.parameterCollection.Remove(PF.BackgaugeSlowSpeed);
			this.parameterCollection.Remove(PF.BackgaugeSlowDistance);
			this.parameterCollection.Remove(PF.BackgaugeStoppingMode);
			this.parameterCollection.Remove(PF.BackgaugeStoppingReaction);
			this.parameterCollection.Remove(PF.BackgaugePositionTolerance);
			this.parameterCollection.Remove(PF.BackgaugeToleranceTestingMode);
			this.parameterCollection.Remove(PF.BackgaugeAccelerationTime);
			this.parameterCollection.Remove(PF.BackgaugeDecelerationTime);
			this.parameterCollection.Remove(PF.BackgaugeClampDistance);
			this.parameterCollection.Remove(PF.BackgaugeFullStopDistance);
			this.parameterCollection.Remove(PF.BackgaugeOvershootDistance);
			this.parameterCollection.Remove(PF.BackgaugeFollowUpDistance);
			this.parameterCollection.Remove(PF.BackgaugeFollowUpDelay);
			this.parameterCollection.Remove(PF.BackgaugeFollowDeadTime);
			this.parameterCollection.Remove(PF.BackgaugeToleranceTestDelay);
			this.parameterCollection.Remove(PF.BackgaugeToleranceTestWindow);

			ValueParameter<float> param = parameterCollection[126] as ValueParameter<float>;
			param.DefaultValue = 75;
		}

		public ValueParameter<float> BendingBeamStoppingSlowStart
		{
			get { return parameterCollection[PF.BendingBeamStoppingSlowStart] as ValueParameter<float>; }
		}

		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();
			
			this.parameterCollection.Remove(PF.BendingBeamPowerModeSpeed);
			this.parameterCollection.Remove(PF.BendingBeamStoppingReactionTimeDown);
			this.parameterCollection.Remove(PF.BendingBeamStoppingReactionTimeUp);
			this.parameterCollection.Remove(PF.BendingBeamPowerModeAccelerationTime);
		}

		public ValueParameter<float> ClampingBeamSlowDistance
		{
			get { return parameterCollection[PF.ClampingBeamSlowDistance] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowStart
		{
			get { return parameterCollection[PF.ClampingBeamSlowStart] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[PF.ClampingBeamStoppingReactionTimeUp] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamMaximumOpeningHeight
		{
			get { return parameterCollection[PF.ClampingBeamMaximumOpeningHeight] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamPressureReliefTime
		{
			get { return parameterCollection[PF.ClampingBeamPressureReliefTime] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamMinimumClampPressure
		{
			get { return parameterCollection[PF.ClampingBeamMinimumClampPressure] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamClampPressureHysteresis
		{
			get { return parameterCollection[PF.ClampingBeamClampPressureHysteresis] as ValueParameter<float>; }
		}

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();

			this.parameterCollection.Remove(PF.ClampingBeamPressureVentTime);
			this.parameterCollection.Remove(PF.ClampingBeamPressureVentDelay);
		}

		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();

			this.parameterCollection.Remove(PF.RadiusEncoderDirection);
			this.parameterCollection.Remove(PF.RadiusMinimumPosition);
			this.parameterCollection.Remove(PF.RadiusMaximumPosition);
			this.parameterCollection.Remove(PF.RadiusStoppingMode);
			this.parameterCollection.Remove(PF.RadiusStoppingReaction);
			this.parameterCollection.Remove(PF.RadiusStoppingReactionTimeUp);
			this.parameterCollection.Remove(PF.RadiusStoppingReactionTimeDown);
			this.parameterCollection.Remove(PF.RadiusFastSpeed);
			this.parameterCollection.Remove(PF.RadiusSlowSpeed);
			this.parameterCollection.Remove(PF.RadiusSlowDistance);
		}

		protected override void BindShearParameters()
        {
            base.BindShearParameters();

			this.parameterCollection.Remove(PF.ShearOffsetDirection);
			this.parameterCollection.Remove(PF.ShearOffsetDistance);
			this.parameterCollection.Remove(PF.ShearFastSpeed);
			this.parameterCollection.Remove(PF.ShearSlowSpeed);
			this.parameterCollection.Remove(PF.ShearSlowDistance);
			this.parameterCollection.Remove(PF.ShearSlowDelay);
			this.parameterCollection.Remove(PF.ShearSlowTime);
		}

		public ValueParameter<float> AutoHydPumpShutoff
		{
			get { return parameterCollection[PF.AutoHydPumpShutoff] as ValueParameter<float>; }
		}

		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();

			this.parameterCollection.Remove(PF.BackgaugePositionsPerSecond);
			this.parameterCollection.Remove(PF.RadiusPositionsPerSecond);
			this.parameterCollection.Remove(PF.ShearPositionsPerSecond);			
			this.parameterCollection.Remove(PF.ProgHoldTime);			
			this.parameterCollection.Remove(PF.ProgPauseTime);			
			this.parameterCollection.Remove(PF.ProgRetractTime);			
			this.parameterCollection.Remove(PF.ProgRetractDistance);			
			this.parameterCollection.Remove(PF.ProgShearDwellTime);
			this.parameterCollection.Remove(908);
		}
	}
}
