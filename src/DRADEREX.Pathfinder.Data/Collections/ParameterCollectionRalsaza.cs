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

		// 2.0.41
		public ValueParameter<float> BackgaugeOvershootDistance
		{
			get { return parameterCollection[Parameters.BackgaugeOvershootDistance] as ValueParameter<float>; }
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
			
			parameterCollection.Remove(Parameters.BackgaugeIsJogDirectionReversed);
			parameterCollection.Remove(Parameters.BackgaugeHasDirectionalMoves);
			parameterCollection.Remove(Parameters.BackgaugeMotorJogShortPause);
			parameterCollection.Remove(Parameters.BackgaugeMotorJogMediumPause);
			parameterCollection.Remove(Parameters.BackgaugeMotorJogLongPause);
			parameterCollection.Remove(Parameters.BackgaugeCapacitanceSensingMode); // 2.0.17
			parameterCollection.Remove(Parameters.BackgaugeCapacitanceMoveDirection);
			parameterCollection.Remove(Parameters.BackgaugeCapacitanceSensingState);
			parameterCollection.Remove(Parameters.BackgaugeSensitivityCriteriaValue); // 2.0.17
			parameterCollection.Remove(Parameters.BackgaugeSensitivityCriteriaMode);
			
			parameterCollection.Remove(Parameters.BackgaugeEccentricOffsetX);
			
			// Update min and max range values to be MBL02 (TT) specific.
			// This is also updated in MBL01 and MBL02 parameter collections, (and any customer specific machines).
			// The base collection binds neither of these two (no limit to set then).
			if (parameterCollection.ContainsKey(Parameters.BackgaugeFastTransferDistance))
			{
			ValueParameter<float> backgaugeFastTransferDistance = parameterCollection[Parameters.BackgaugeFastTransferDistance] as ValueParameter<float>;
            backgaugeFastTransferDistance.UpperLimit = 275;
			}

			if (parameterCollection.ContainsKey(Parameters.BackgaugePointOfNoReturn))
			{
			ValueParameter<float> backgaugePointOfNoReturnDistance = parameterCollection[Parameters.BackgaugePointOfNoReturn] as ValueParameter<float>;
            backgaugePointOfNoReturnDistance.UpperLimit = 275;
			}

		}

		
		
		// Property Name: BendingBeamEncoderDirection
		// Range: List values defined in database.
		// Default: Encoder Up
		
		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
		{
			get { return parameterCollection[Parameters.BendingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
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
			get { return parameterCollection[Parameters.BendingBeamFastSpeed] as ValueParameter<float>; }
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
			get { return parameterCollection[Parameters.BendingBeamSlowSpeed] as ValueParameter<float>; }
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
			get { return parameterCollection[Parameters.BendingBeamPowerModeSpeed] as ValueParameter<float>; }
		}
		
		protected override void BindBendingBeamParameters()
		{
			base.BindBendingBeamParameters();
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove(Parameters.BendingBeamHalfPositionLightsPosition);
			parameterCollection.Remove(Parameters.BendingBeamLowerBump);
			parameterCollection.Remove(Parameters.BendingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove(Parameters.BendingBeamLowerGaugingIfPowerModeEnabled);
		}
		
		
		/// <summary>
		/// This is the ClampingBeamEncoderDirection.
		/// </summary>
		public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
		{
			get { return parameterCollection[Parameters.ClampingBeamEncoderDirection] as ListParameter<EncoderDirection>; }
		}
			
		/// <summary>
		/// This is the ClampingBeamStoppingReactionTimeUp.
		/// 2.0.40
		/// </summary>
		public ValueParameter<float> ClampingBeamStoppingReactionTimeUp
		{
			get { return parameterCollection[Parameters.ClampingBeamStoppingReactionUp] as ValueParameter<float>; }
		}

		protected override void BindClampingBeamParameters()
		{
			base.BindClampingBeamParameters();
			
			//-------------------------------------------
			// 2.0.40
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureDownPressure);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureDownFlow);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureDownStart);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureDownStop);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureDownPulseOverlap);
			parameterCollection.Remove(Parameters.ClampingBeamHalfPositionLightsPosition);
			parameterCollection.Remove(Parameters.ClampingBeamLowerBump);
			parameterCollection.Remove(Parameters.ClampingBeamLowerBumpIfPowerModeEnabled);
			parameterCollection.Remove(Parameters.ClampingBeamLowerGaugingIfPowerModeEnabled);
			
			// Clean up reaction time params.
			parameterCollection.Remove(Parameters.ClampingBeamStoppingReactionDown);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureUpFlow);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureUpStart);
			parameterCollection.Remove(Parameters.ClampingBeamHydraulicPressureUpStop);
			//-------------------------------------------
		}
		
		// 2.0.39 - have to override this because it adds the Backgauge Delay Parameter, which houses this now unnecessary param.
		protected override void BindRadiusAdjustmentParameters()
		{
			base.BindRadiusAdjustmentParameters();
			parameterCollection.Remove(Parameters.BackgaugeDelayRadiusedBend);
			
			//-------------------------------------------
			// 2.0.40 - Remove the Backgauge Delay/Radius Tweak parameters for MBL02.
			 parameterCollection.Remove(Parameters.BendingBeamRadiusCalculation);
			 parameterCollection.Remove(Parameters.BackgaugeSpeedProfileRadiusFirstBendFront);
			 parameterCollection.Remove(Parameters.BackgaugeSpeedProfileRadiusFirstBendRear);
			 parameterCollection.Remove(Parameters.BackgaugeSpeedProfileRadiusOtherBendsFront);
			 parameterCollection.Remove(Parameters.BackgaugeSpeedProfileRadiusOtherBendsRear);
			 parameterCollection.Remove(Parameters.BackgaugeBendingBeamSensorsForTimer);
			 parameterCollection.Remove(Parameters.BackgaugeBendingBeamSensorsForTimerTiming);
			 parameterCollection.Remove(Parameters.RadiusCriticalUpperLimit);
			 parameterCollection.Remove(Parameters.RadiusMaximumIterations);
			//-------------------------------------------
		}
		
		protected override void BindShearParameters()
		{
			base.BindShearParameters();
			
			//-------------------------------------------
			// 2.0.33
			// MBL02 (TT) does not have Shear.
			
			// Remove parameters that are not in MBL02 (TT).
			parameterCollection.Remove(Parameters.ShearPartLength);
			parameterCollection.Remove(Parameters.ShearKnifeGap);
			parameterCollection.Remove(Parameters.ShearBackgaugePauseTime);
			parameterCollection.Remove(Parameters.ShearOffsetTime);
			parameterCollection.Remove(Parameters.ShearClampingBeamChatter);
			parameterCollection.Remove(Parameters.ShearBendingBeamChatter);
			parameterCollection.Remove(Parameters.ShearBackgaugeChatter);
			//-------------------------------------------
		}
		
		// 2.0.37
		protected override void BindGeneralParameters()
		{
			base.BindGeneralParameters();
			
			//-------------------------------------------
			// 2.0.37
			// These params are not available in MBL02 (TT).
			parameterCollection.Remove(Parameters.FollowMotorMinimumDistance);
			
			// 2.0.40
			parameterCollection.Remove(Parameters.FeatureDevelopmentMode);
			parameterCollection.Remove(Parameters.FeatureLiftRelease);
			
			// 2.0.41
			parameterCollection.Remove(Parameters.OverstrokeAmountThreshold);
			parameterCollection.Remove(Parameters.OverstrokePressureThreshold);
			parameterCollection.Remove(Parameters.OverstrokeBackPressureThreshold);
			parameterCollection.Remove(Parameters.OverstrokeCheckingEnabled);
			parameterCollection.Remove(Parameters.OverstrokeToolingClearance);
			parameterCollection.Remove(Parameters.OverstrokePressureCheckingEnabled);
			parameterCollection.Remove(Parameters.OverstrokeBackPressureCheckingEnabled);
			//-------------------------------------------
		}
		
		public ParameterCollectionRalsaza()
		{
		}
	}
}
