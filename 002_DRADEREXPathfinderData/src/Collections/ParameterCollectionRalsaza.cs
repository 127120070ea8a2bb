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
			get { return parameterCollection[(int)Parameters.BackgaugeEncoderDirection] as ListParameter<EncoderDirection>; }
		}
		
		public ValueParameter<float> BackgaugeSlowDistance
		{
			get { return parameterCollection[(int)Parameters.BackgaugeSlowDistance] as ValueParameter<float>; }
		}
		
		public ListParameter<StoppingMode> BackgaugeStoppingMode
		{
			get { return parameterCollection[(int)Parameters.BackgaugeStoppingMode] as ListParameter<StoppingMode>; }
		}
		
		public ValueParameter<float> BackgaugeStoppingReaction
		{
			get { return parameterCollection[(int)Parameters.BackgaugeStoppingReaction] as ValueParameter<float>; }
		}
		
		public ValueParameter<float> BackgaugePositionTolerance
		{
			get { return parameterCollection[(int)Parameters.BackgaugePositionTolerance] as ValueParameter<float>; }
		}
		
		public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
		{
			get { return parameterCollection[(int)Parameters.BackgaugeToleranceTestingMode] as ListParameter<ToleranceTestMode>; }
		}

		// 2.0.41
		public ValueParameter<float> BackgaugeOvershootDistance
		{
			get { return parameterCollection[(int)Parameters.BackgaugeOvershootDistance] as ValueParameter<float>; }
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
			
			parameterCollection.Remove((int)Parameters.BackgaugeIsJogDirectionReversed);
			parameterCollection.Remove((int)Parameters.BackgaugeHasDirectionalMoves);
			parameterCollection.Remove((int)Parameters.BackgaugeMotorJogShortPause);
			parameterCollection.Remove((int)Parameters.BackgaugeMotorJogMediumPause);
			parameterCollection.Remove((int)Parameters.BackgaugeMotorJogLongPause);
			parameterCollection.Remove((int)Parameters.BackgaugeCapacitanceSensingMode); // 2.0.17
			parameterCollection.Remove((int)Parameters.BackgaugeCapacitanceMoveDirection);
			parameterCollection.Remove((int)Parameters.BackgaugeCapacitanceSensingState);
			parameterCollection.Remove((int)Parameters.BackgaugeSensitivityCriteriaValue); // 2.0.17
			parameterCollection.Remove((int)Parameters.BackgaugeSensitivityCriteriaMode);
			
			parameterCollection.Remove((int)Parameters.BackgaugeEccentricOffsetX);
			
			// Update min and max range values to be MBL02 (TT) specific.
			// This is also updated in MBL01 and MBL02 parameter collections, (and any customer specific machines).
			// The base collection binds neither of these two (no limit to set then).
			if (parameterCollection.ContainsKey((int)Parameters.BackgaugeFastTransferDistance))
			{
			ValueParameter<float> backgaugeFastTransferDistance = parameterCollection[(int)Parameters.BackgaugeFastTransferDistance] as ValueParameter<float>;
            backgaugeFastTransferDistance.UpperLimit = 275;
			}

			if (parameterCollection.ContainsKey((int)Parameters.BackgaugePointOfNoReturn))
			{
			ValueParameter<float> backgaugePointOfNoReturnDistance = parameterCollection[(int)Parameters.BackgaugePointOfNoReturn] as ValueParameter<float>;
            backgaugePointOfNoReturnDistance.UpperLimit = 275;
			}

		}

		
		
		// Property Name: BendingBeamEncoderDirection
		// Range: List values defined in database.
		// Default: Encoder Up
		
		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[(int)Parameters.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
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
			get { return parameterCollection[(int)Parameters.BendingBeamFastSpeed] as ValueParameter<float>; }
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
			get { return parameterCollection[(int)Parameters.BendingBeamSlowSpeed] as ValueParameter<float>; }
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
			get { return parameterCollection[(int)Parameters.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
		}
		
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)Parameters.BendingBeamHalfPositionLightsPosition);
			parameterCollection.Remove((int)Parameters.BendingBeamLowerBump);
			parameterCollection.Remove((int)Parameters.BendingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove((int)Parameters.BendingBeamLowerGaugingIfPowerModeEnabled);
		}
		
		
		/// <summary>
		/// This is the ClampingBeamEncoderDirection.
		/// </summary>
		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[(int)Parameters.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}
			
		/// <summary>
		/// This is the ClampingBeamStoppingReactionTimeUp.
		/// 2.0.40
		/// </summary>
		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[(int)Parameters.ClampingBeamStoppingReactionUp] as ValueParameter<float>; }
		}

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();
			
			//-------------------------------------------
			// 2.0.40
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureDownPressure);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureDownFlow);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureDownStart);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureDownStop);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureDownPulseOverlap);
			parameterCollection.Remove((int)Parameters.ClampingBeamHalfPositionLightsPosition);
			parameterCollection.Remove((int)Parameters.ClampingBeamLowerBump);
			parameterCollection.Remove((int)Parameters.ClampingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove((int)Parameters.ClampingBeamLowerGaugingIfPowerModeEnabled);
			
			// Clean up reaction time params.
			parameterCollection.Remove((int)Parameters.ClampingBeamStoppingReactionDown);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureUpFlow);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureUpStart);
			parameterCollection.Remove((int)Parameters.ClampingBeamHydraulicPressureUpStop);
			//-------------------------------------------
		}
		
		// 2.0.39 - have to override this because it adds the Backgauge Delay Parameter, which houses this now unnecessary param.
		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();
			parameterCollection.Remove((int)Parameters.BackgaugeDelayRadiusedBend);
			
			//-------------------------------------------
			// 2.0.40 - Remove the Backgauge Delay/Radius Tweak parameters for MBL02.
			 parameterCollection.Remove((int)Parameters.BendingBeamRadiusCalculation);
			 parameterCollection.Remove((int)Parameters.BackgaugeSpeedProfileRadiusFirstBendFront);
			 parameterCollection.Remove((int)Parameters.BackgaugeSpeedProfileRadiusFirstBendRear);
			 parameterCollection.Remove((int)Parameters.BackgaugeSpeedProfileRadiusOtherBendsFront);
			 parameterCollection.Remove((int)Parameters.BackgaugeSpeedProfileRadiusOtherBendsRear);
			 parameterCollection.Remove((int)Parameters.BackgaugeBendingBeamSensorsForTimer);
			 parameterCollection.Remove((int)Parameters.BackgaugeBendingBeamSensorsForTimerTiming);
			 parameterCollection.Remove((int)Parameters.RadiusCriticalUpperLimit);
			 parameterCollection.Remove((int)Parameters.RadiusMaximumIterations);
			//-------------------------------------------
		}
		
		protected override void BindShearParameters()
		{
			base.BindShearParameters();
			
			//-------------------------------------------
			// 2.0.33
			// MBL02 (TT) does not have Shear.
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove((int)Parameters.ShearPartLength);
			parameterCollection.Remove((int)Parameters.ShearKnifeGap);
			parameterCollection.Remove((int)Parameters.ShearBackgaugePauseTime);
			parameterCollection.Remove((int)Parameters.ShearOffsetTime);
			parameterCollection.Remove((int)Parameters.ShearClampingBeamChatter);
			parameterCollection.Remove((int)Parameters.ShearBendingBeamChatter);
			parameterCollection.Remove((int)Parameters.ShearBackgaugeChatter);
			//-------------------------------------------
		}
		
		// 2.0.37
		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();
			
			//-------------------------------------------
			// 2.0.37
			// These params are not available in MBL02 (TT).
			parameterCollection.Remove((int)Parameters.FollowMotorMinimumDistance);
			
			// 2.0.40
			parameterCollection.Remove((int)Parameters.FeatureDevelopmentMode);
			parameterCollection.Remove((int)Parameters.FeatureLiftRelease);
			
			// 2.0.41
			parameterCollection.Remove((int)Parameters.OverstrokeAmountThreshold);
			parameterCollection.Remove((int)Parameters.OverstrokePressureThreshold);
			parameterCollection.Remove((int)Parameters.OverstrokeBackPressureThreshold);
			parameterCollection.Remove((int)Parameters.OverstrokeCheckingEnabled);
			parameterCollection.Remove((int)Parameters.OverstrokeToolingClearance);
			parameterCollection.Remove((int)Parameters.OverstrokePressureCheckingEnabled);
			parameterCollection.Remove((int)Parameters.OverstrokeBackPressureCheckingEnabled);
			//-------------------------------------------
		}
		
		public ParameterCollectionRalsaza()
		{
		}
	}
}
