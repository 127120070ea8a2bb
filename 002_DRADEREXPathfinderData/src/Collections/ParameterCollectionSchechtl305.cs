using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.PlcObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionSchechtl305 : ParameterCollectionBase, IStoppingModeProvider
	{

		public ListParameter<EncoderDirection> BackgaugeEncoderDirection
		{
			get { return parameterCollection[PF.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		public ValueParameter<float> BackgaugeSlowDistance
		{
			get { return parameterCollection[PF.BackgaugeSlowDistance] as ValueParameter<float>; }
		}

		public ListParameter<StoppingMode> BackgaugeStoppingMode
		{
			get { return parameterCollection[PF.BackgaugeStoppingMode] as ListParameter<StoppingMode>; }
		}

		public ValueParameter<float> BackgaugeStoppingReaction
		{
			get { return parameterCollection[PF.BackgaugeStoppingReaction] as ValueParameter<float>; }
		}

		public ValueParameter<float> BackgaugePositionTolerance
		{
			get { return parameterCollection[PF.BackgaugePositionTolerance] as ValueParameter<float>; }
		}

		public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
		{
			get { return parameterCollection[PF.BackgaugeToleranceTestingMode] as ListParameter<ToleranceTestMode>; }
		}

		public ValueParameter<float> BackgaugeOvershootDistance
		{
			get { return parameterCollection[PF.BackgaugeOvershootDistance] as ValueParameter<float>; }
		}

		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();

			this.parameterCollection.Remove(PF.BackgaugeFastSpeed);
			this.parameterCollection.Remove(PF.BackgaugeSlowSpeed);
			this.parameterCollection.Remove(PF.BackgaugeAccelerationTime);
			this.parameterCollection.Remove(PF.BackgaugeDecelerationTime);			
			this.parameterCollection.Remove(PF.BackgaugeClampDistance);
			this.parameterCollection.Remove(PF.BackgaugeFullStopDistance);
			this.parameterCollection.Remove(PF.BackgaugeFollowUpDistance);
			this.parameterCollection.Remove(PF.BackgaugeFollowUpDelay);
			this.parameterCollection.Remove(PF.BackgaugeFollowDeadTime);
			this.parameterCollection.Remove(PF.BackgaugeToleranceTestDelay);
			this.parameterCollection.Remove(PF.BackgaugeToleranceTestWindow);
		}

		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[PF.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		public ValueParameter<float> BendingBeamFastSpeed
		{
			get { return parameterCollection[PF.BendingBeamFastSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> BendingBeamSlowSpeed
		{
			get { return parameterCollection[PF.BendingBeamSlowSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> BendingBeamPowerModeSpeed
		{
			get { return parameterCollection[PF.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
		}

		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();

			this.parameterCollection.Remove(PF.BendingBeamSlowDelay);
			this.parameterCollection.Remove(PF.BendingBeamPowerModeAccelerationTime);
			this.parameterCollection.Remove(PF.BendingBeamPowerModeDecelerationTime);
			this.parameterCollection.Remove(PF.BendingBeamPositionsPerSecond);
		}

		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[PF.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		public ValueParameter<float> ClampingBeamFastSpeed
		{
			get { return parameterCollection[PF.ClampingBeamFastSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowSpeed
		{
			get { return parameterCollection[PF.ClampingBeamSlowSpeed] as ValueParameter<float>; }
		}

		public ValueParameter<float> ClampingBeamSlowDistance
		{
			get { return parameterCollection[PF.ClampingBeamSlowDistance] as ValueParameter<float>; }
		}
		
		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[PF.ClampingBeamStoppingReactionTimeUp] as ValueParameter<float>; }
		}

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();

			this.parameterCollection.Remove(PF.ClampingBeamSlowDelay);
			this.parameterCollection.Remove(PF.ClampingBeamPositionsPerSecond);

			this.parameterCollection.Remove(PF.ClampingBeamMaximumOpeningHeight);
			this.parameterCollection.Remove(PF.ClampingBeamMinimumClampPressure);
			this.parameterCollection.Remove(PF.ClampingBeamPressurePerSecond);
			this.parameterCollection.Remove(PF.ClampingBeamPressureHysteresis);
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

		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();

			this.parameterCollection.Remove(PF.AutoHydPumpShutoff);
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
