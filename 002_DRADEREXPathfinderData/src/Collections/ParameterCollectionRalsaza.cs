namespace DRADEREX.Pathfinder.Data.Collections
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using DRADEREX.Pathfinder.Data.DataAccessClasses;
	using DRADEREX.Pathfinder.Data.DataObjects;
	using DRADEREX.Pathfinder.Data.Enums;
	using DRADEREX.Pathfinder.Data.Interfaces;
	
	public class ParameterCollectionRalsaza : ParameterCollectionBase, IStoppingModeProvider
	{
		public ListParameter<EncoderDirection> BackgaugeEncoderDirection
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}
		
		public ValueParameter<float> BackgaugeSlowDistance
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeSlowDistance] as ValueParameter<float>; }
		}
		
		public ListParameter<StoppingMode> BackgaugeStoppingMode
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeStoppingMode] as ListParameter<StoppingMode>; }
		}
		
		public ValueParameter<float> BackgaugeStoppingReaction
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeStoppingReaction] as ValueParameter<float>; }
		}
		
		public ValueParameter<float> BackgaugePositionTolerance
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugePositionTolerance] as ValueParameter<float>; }
		}
		
		public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeToleranceTestingMode] as ListParameter<ToleranceTestMode>; }
		}

		// 2.0.41
		public ValueParameter<float> BackgaugeOvershootDistance
		{
			get { return parameterCollection[(int)MachineParameter.BackgaugeOvershootDistance] as ValueParameter<float>; }
		}
		
		protected override void BindBackgaugeParameters()
		{
			base.BindBackgaugeParameters();
			
			// Remove parameters that are not in MBL02 (TT).
			// The following are not in MBL02 (TT) and not in PBL01 (TT).
			// Is Jog Direction Reversed
			// Has Directional Moves
			// Java Short Pause
			// Java Medium Pause
			// Java Long Pause
			// Capacitance Sensing Mode
			// Capacitance Move Direction
			// Capacitance Sensing
			// Sensitivity Criteria Value
			// Sensitivity Criteria Mode
			
			// The following are not in MBL01/02.
			// Eccentric Offset X
			
			parameterCollection.Remove((int)MachineParameter.BackgaugeIsJogDirectionReversed);
			parameterCollection.Remove((int)MachineParameter.BackgaugeHasDirectionalMoves);
			parameterCollection.Remove((int)MachineParameter.BackgaugeMotorJogShortPause);
			parameterCollection.Remove((int)MachineParameter.BackgaugeMotorJogMediumPause);
			parameterCollection.Remove((int)MachineParameter.BackgaugeMotorJogLongPause);
			parameterCollection.Remove((int)MachineParameter.BackgaugeCapacitanceSensingMode); // 2.0.17
			parameterCollection.Remove((int)MachineParameter.BackgaugeCapacitanceMoveDirection);
			parameterCollection.Remove((int)MachineParameter.BackgaugeCapacitanceSensingState);
			parameterCollection.Remove((int)MachineParameter.BackgaugeSensitivityCriteriaValue); // 2.0.17
			parameterCollection.Remove((int)MachineParameter.BackgaugeSensitivityCriteriaMode);
			
			parameterCollection.Remove((int)MachineParameter.BackgaugeEccentricOffsetX);
			
			// Update min and max range values to be MBL02 (TT) specific.
			// This is also updated in MBL01 and MBL02 parameter collections, (and any customer specific machines).
			ValueParameter<float> backgaugeFastTransferDistance = parameterCollection[(int)MachineParameter.BackgaugeFastTransferDistance] as ValueParameter<float>;
            backgaugeFastTransferDistance.UpperLimit = 275;

			ValueParameter<float> backgaugePointOfNoReturnDistance = parameterCollection[(int)MachineParameter.BackgaugePointOfNoReturn] as ValueParameter<float>;
            backgaugePointOfNoReturnDistance.UpperLimit = 275;

		}

		
		
		// Property Name: BendingBeamEncoderDirection
		// Range: List values defined in database.
		// Default: Encoder Up
		
		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[(int)MachineParameter.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}
		
		// Property Name: BendingBeamFastSpeed
		// Range: 1 - 300 mm/sec.
		// Default: 25 mm/sec.
		// MBL02 (TT) Manual Reference: Page 181. Not specifically mentioned in manual.
		//                              It is stated in manual that speed should be set to 25 mm/sec.
		/// <summary>
		/// This is the BendingBeamFastSpeed.
		/// </summary>
		public ValueParameter<float> BendingBeamFastSpeed
		{
			get { return parameterCollection[(int)MachineParameter.BendingBeamFastSpeed] as ValueParameter<float>; }
		}
		
		// Property Name: BendingBeamSlowSpeed
		// Range: 1 - 100 mm/sec.
		// Default: 5 mm/sec.
		// MBL02 (TT) Manual Reference: Page 186. Not specifically mentioned in manual.
		//                              It is stated in manual that speed should be set to 5 mm/sec.
		/// <summary>
		/// This is the BendingBeamSlowSpeed.
		/// </summary>
		public ValueParameter<float> BendingBeamSlowSpeed
		{
			get { return parameterCollection[(int)MachineParameter.BendingBeamSlowSpeed] as ValueParameter<float>; }
		}
		
		// Property Name: BendingBeamPowerModeSpeed
		// Range: 5 - 15 mm/sec.
		// Default: 10 mm/sec.
		// MBL02 (TT) Manual Reference: Page 186. Not specifically mentioned in manual.
		//                              It is stated in manual that speed should be set to 10 mm/sec.
		/// <summary>
		/// This is the BendingBeamPowerModeSpeed.
		/// </summary>
		public ValueParameter<float> BendingBeamPowerModeSpeed
		{
			get { return parameterCollection[(int)MachineParameter.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
		}
		
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)MachineParameter.BendingBeamHalfPositionLightsPosition);
			parameterCollection.Remove((int)MachineParameter.BendingBeamLowerBump);
			parameterCollection.Remove((int)MachineParameter.BendingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove((int)MachineParameter.BendingBeamLowerGaugingIfPowerModeEnabled);
		}
		
		
		/// <summary>
		/// This is the ClampingBeamEncoderDirection.
		/// </summary>
		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[(int)MachineParameter.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}
			
		/// <summary>
		/// This is the ClampingBeamStoppingReactionTimeUp.
		/// 2.0.40
		/// </summary>
		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[(int)MachineParameter.ClampingBeamStoppingReactionUp] as ValueParameter<float>; }
		}

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();
			
			//-------------------------------------------
			// 2.0.40
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureDownPressure);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureDownFlow);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureDownStart);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureDownStop);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureDownPulseOverlap);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHalfPositionLightsPosition);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamLowerBump);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamLowerGaugingIfPowerModeEnabled);
			
			// Clean up reaction time params.
			parameterCollection.Remove((int)MachineParameter.ClampingBeamStoppingReactionDown);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureUpFlow);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureUpStart);
			parameterCollection.Remove((int)MachineParameter.ClampingBeamHydraulicPressureUpStop);
			//-------------------------------------------
		}
		
		// 2.0.39 - have to override this because it adds the Backgauge Delay Parameter, which houses this now unnecessary param.
		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();
			parameterCollection.Remove((int)MachineParameter.BackgaugeDelayRadiusedBend);
			
			//-------------------------------------------
			// 2.0.40 - Remove the Backgauge Delay/Radius Tweak parameters for MBL02.
			 parameterCollection.Remove((int)MachineParameter.BendingBeamRadiusCalculation);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeSpeedProfileRadiusFirstBendFront);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeSpeedProfileRadiusFirstBendRear);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeSpeedProfileRadiusOtherBendsFront);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeSpeedProfileRadiusOtherBendsRear);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeBendingBeamSensorsForTimer);
			 parameterCollection.Remove((int)MachineParameter.BackgaugeBendingBeamSensorsForTimerTiming);
			 parameterCollection.Remove((int)MachineParameter.RadiusCriticalUpperLimit);
			 parameterCollection.Remove((int)MachineParameter.RadiusMaximumIterations);
			//-------------------------------------------
		}
		
		protected override void BindShearParameters()
		{
			base.BindShearParameters();
			
			//-------------------------------------------
			// 2.0.33
			// MBL02 (TT) does not have Shear.
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)MachineParameter.ShearPartLength);
			parameterCollection.Remove((int)MachineParameter.ShearKnifeGap);
			parameterCollection.Remove((int)MachineParameter.ShearBackgaugePauseTime);
			parameterCollection.Remove((int)MachineParameter.ShearOffsetTime);
			parameterCollection.Remove((int)MachineParameter.ShearClampingBeamChatter);
			parameterCollection.Remove((int)MachineParameter.ShearBendingBeamChatter);
			parameterCollection.Remove((int)MachineParameter.ShearBackgaugeChatter);
			//-------------------------------------------
		}
		
		// 2.0.37
		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();
			
			//-------------------------------------------
			// 2.0.37
			// These params are not available in MBL02 (TT).
			parameterCollection.Remove((int)MachineParameter.FollowMotorMinimumDistance);
			
			// 2.0.40
			parameterCollection.Remove((int)MachineParameter.FeatureDevelopmentMode);
			parameterCollection.Remove((int)MachineParameter.FeatureLiftRelease);
			
			// 2.0.41
			parameterCollection.Remove((int)MachineParameter.OverstrokeAmountThreshold);
			parameterCollection.Remove((int)MachineParameter.OverstrokePressureThreshold);
			parameterCollection.Remove((int)MachineParameter.OverstrokeBackPressureThreshold);
			parameterCollection.Remove((int)MachineParameter.OverstrokeCheckingEnabled);
			parameterCollection.Remove((int)MachineParameter.OverstrokeToolingClearance);
			parameterCollection.Remove((int)MachineParameter.OverstrokePressureCheckingEnabled);
			parameterCollection.Remove((int)MachineParameter.OverstrokeBackPressureCheckingEnabled);
			//-------------------------------------------
		}
		
		public ParameterCollectionRalsaza()
		{
		}
	}
}
