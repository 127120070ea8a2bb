using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.PlcObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
	public class ParameterCollectionThalmann : ParameterCollectionBase
	{

		public ListParameter<EncoderDirection> BackgaugeEncoderDirection
		{
			get { return parameterCollection[PF.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}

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
		}

		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[PF.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}

		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();

			this.parameterCollection.Remove(PF.BendingBeamPowerModeSpeed);
			this.parameterCollection.Remove(PF.BendingBeamStoppingReactionTimeDown);
			this.parameterCollection.Remove(PF.BendingBeamStoppingReactionTimeUp);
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

			this.parameterCollection.Remove(PF.ClampingBeamPressureReliefTime);
			this.parameterCollection.Remove(PF.ClampingBeamMinimumClampPressure);
			this.parameterCollection.Remove(PF.ClampingBeamPressureVentTime);
			this.parameterCollection.Remove(PF.ClampingBeamPressureVentDelay);
			this.parameterCollection.Remove(PF.ClampingBeamClampPressureHysteresis);
		}

		public ListParameter<EncoderDirection> RadiusEncoderDirection
        {
            get { return this.parameterCollection[PF.RadiusEncoderDirection] as ListParameter<EncoderDirection>; }
        }

        public ValueParameter<float> RadiusMinimumPosition
        {
            get { return this.parameterCollection[PF.RadiusMinimumPosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> RadiusMaximumPosition
        {
            get { return this.parameterCollection[PF.RadiusMaximumPosition] as ValueParameter<float>; }
        }

        public ListParameter<StoppingMode> RadiusStoppingMode
        {
            get { return this.parameterCollection[PF.RadiusStoppingMode] as ListParameter<StoppingMode>; }
        }

        public ValueParameter<float> RadiusStoppingReaction
        {
            get { return this.parameterCollection[PF.RadiusStoppingReaction] as ValueParameter<float>; }
        }

		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();

			this.parameterCollection.Remove(PF.RadiusStoppingReactionTimeDown);			
		}
		public ValueParameter<float> ShearOffsetDistance
        {
            get { return parameterCollection[PF.ShearOffsetDistance] as ValueParameter<float>; }
        }

        public ValueParameter<float> ShearFastSpeed
        {
            get { return parameterCollection[PF.ShearFastSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> ShearSlowSpeed
        {
            get { return parameterCollection[PF.ShearSlowSpeed] as ValueParameter<float>; }
        }

        protected override void BindShearParameters()
        {
            base.BindShearParameters();

            this.parameterCollection.Remove(PF.ShearSlowDistance);
            this.parameterCollection.Remove(PF.ShearSlowDelay);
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
