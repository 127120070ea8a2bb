/*
 * Configures the shared parameter set for the Roper machine by pruning alone. Each Bind override
 * runs the base binding for its section and then removes keys. Every key from 400 to 409 and from
 * 451 to 457 goes, and the general section loses 705, 800 and 901 to 908. The remaining typed
 * properties cover only backgauge, bending beam and clamping beam entries. They fetch from the
 * inherited parameterCollection by key on each get and cast with as, so a mismatched type yields
 * null.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
    /// <summary>
    /// Represents a collection of Pathfinder configuration parameters for an Roper machine.
    /// </summary>
    public class ParameterCollectionRoper : ParameterCollectionBase
    {
		#region Backgauge
			#region Properties
				/// <summary>
				/// Backgauge keeps encoder direction plus both finger pairs, 134/146 and 135/136,
				/// the mid-finger pair that the Jouanel and Premel collections remove.
				/// </summary>
				public ListParameter<EncoderDirection> BackgaugeEncoderDirection
				{
					get { return parameterCollection[101] as ListParameter<EncoderDirection>; }
				}

        		public ValueParameter<Single> BackgaugeFingerOffset
        		{
        			get { return parameterCollection[134] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> BackgaugeMidFingerOffset
        		{
        			get { return parameterCollection[135] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> BackgaugeMidFingerDistance
        		{
        			get { return parameterCollection[136] as ValueParameter<Single>; }
        		}

				public ValueParameter<Single> BackgaugeFingerDistance
				{
					get { return parameterCollection[146] as ValueParameter<Single>; }
				}
        	#endregion

			#region Methods
			/// <summary>
			/// Binds the backgage parameters.
			/// </summary>
			protected override void BindBackgaugeParameters()
			{
				// The base call first binds the backgauge section that the removals below prune.
				base.BindBackgaugeParameters();

				// Thirteen keys are removed; the accessors' keys 101, 134, 135, 136 and 146 are
				// not among them.
				parameterCollection.Remove(124);	//BackgaugeMaximumPosition
				parameterCollection.Remove(125);	//BackgaugeMinimumPosition
				parameterCollection.Remove(127);	//BackgaugeSlowDistance
				parameterCollection.Remove(128);	//BackgaugeStoppingMode
				parameterCollection.Remove(130);	//BackgaugeStoppingReaction
				parameterCollection.Remove(132);	//BackgaugePositionTolerance
				parameterCollection.Remove(133);	//BackgaugeToleranceTestingMode
				parameterCollection.Remove(145);	//BackgaugeHoldTime
				parameterCollection.Remove(148);    //BackgaugeForwardAcceleratonTime
				parameterCollection.Remove(149);    //BackgaugeForwardDecelerationTime
				parameterCollection.Remove(150);    //BackgaugeReverseAccelerationTime
				parameterCollection.Remove(151);    //BackgaugeReverseDecelerationTime
				parameterCollection.Remove(152);    //BackgaugeOvershootDistance
			}
        	#endregion
		#endregion

        #region Bending Beam
			#region Properties
        		/// <summary>
        		/// Bending beam exposes encoder direction and the three speeds (201, 204 to 206).
        		/// Stopping slow start, ramp times and hold time are removed below.
        		/// </summary>
        		public ListParameter<EncoderDirection> BendingBeamEncoderDirection
        		{
        			get { return parameterCollection[201] as ListParameter<EncoderDirection>; }
        		}

				public ValueParameter<Single> BendingBeamFastSpeed
        		{
        			get { return parameterCollection[204] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> BendingBeamSlowSpeed
        		{
        			get { return parameterCollection[205] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> BendingBeamPowerModeSpeed
        		{
        			get { return parameterCollection[206] as ValueParameter<Single>; }
        		}
        	#endregion

			#region Methods
			/// <summary>
			/// Binds the bending beam parameters.
			/// </summary>
			protected override void BindBendingBeamParameters()
			{
				// Base binding runs before the four bending-beam removals.
				base.BindBendingBeamParameters();

				parameterCollection.Remove(208);    //BendingBeamStoppingSlowStart
				parameterCollection.Remove(216);    //BendingBeamAccelerationTime
				parameterCollection.Remove(217);    //BendingBeamDecelrationTime
				parameterCollection.Remove(221);    //BendingBeamHoldTime
			}
		#endregion
        #endregion

        #region Clamping Beam
			#region Properties
				/// <summary>
				/// Clamping beam keeps only encoder direction, slow distance, reaction time and
				/// opening height (301, 306, 309, 313). Both speeds and every pressure-related key
				/// are removed below.
				/// </summary>
				public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
				{
					get { return parameterCollection[301] as ListParameter<EncoderDirection>; }
				}

        		public ValueParameter<Single> ClampingBeamSlowDistance
        		{
        			get { return parameterCollection[306] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> ClampingBeamStoppingReactionTimeUp
        		{
        			get { return parameterCollection[309] as ValueParameter<Single>; }
        		}

        		public ValueParameter<Single> ClampingBeamMaximumOpeningHeight
        		{
        			get { return parameterCollection[313] as ValueParameter<Single>; }
        		}
        	#endregion

			#region Methods
			/// <summary>
			/// Binds the clamping beam parameters.
			/// </summary>
			protected override void BindClampingBeamParameters()
			{
				// The removals below prune what the base clamping-beam binding produced.
				base.BindClampingBeamParameters();

				// Eleven keys go, including fast and slow speed, the clutching and minimum-clamp
				// settings, and hysteresis; none of the four keys read above is removed.
				parameterCollection.Remove(304);    //ClampingBeamFastSpeed
				parameterCollection.Remove(305);    //ClampingBeamSlowSpeed
				parameterCollection.Remove(307);    //ClampingBeamSlowStart
				parameterCollection.Remove(316);    //ClampingBeamPressureReliefTime
				parameterCollection.Remove(318);    //ClampingBeamStartClutching
				parameterCollection.Remove(319);    //ClampingBeamMinimumClampTime
				parameterCollection.Remove(320);    //ClampingBeamMinimumClampPressure
				parameterCollection.Remove(324);    //ClampingBeamHoldTime
				parameterCollection.Remove(326);    //ClampingBeamAccelerationTime
				parameterCollection.Remove(327);    //ClampingBeamDecelerationTime
				parameterCollection.Remove(328);    //ClampingBeamClampPressureHysteresis
			}
		#endregion
		#endregion

        #region Radius Adjustment
			#region Methods
			/// <summary>
			/// Binds the radius adjustment parameters.
			/// </summary>
			protected override void BindRadiusAdjustmentParameters()
			{
				// No radius properties are declared, because every radius key from 400 to 409 is
				// removed right after the base binding.
				base.BindRadiusAdjustmentParameters();
				
				parameterCollection.Remove(400);    //RadiusEncoderDirection
				parameterCollection.Remove(401);    //RadiusMinimumPosition
				parameterCollection.Remove(402);    //RadiusMaximumPosition
				parameterCollection.Remove(403);    //RadiusStoppingMode
				parameterCollection.Remove(404);    //RadiusStoppingReaction
				parameterCollection.Remove(405);    //RadiusPositionTolerance
				parameterCollection.Remove(406);    //RadiusToleranceTestingMode
				parameterCollection.Remove(407);    //RadiusSlowSpeed
				parameterCollection.Remove(408);    //RadiusAccelerationTime
				parameterCollection.Remove(409);    //RadiusDecelerationTime
			}
		#endregion
		#endregion

        #region Shear
			#region Methods
			/// <summary>
			/// Binds the shear parameters.
			/// </summary>
			protected override void BindShearParameters()
			{
				// With no shear properties declared, every shear key from 451 to 457 is removed
				// after the base binding.
				base.BindShearParameters();
				
				parameterCollection.Remove(451);    //ShearOffsetDistance
				parameterCollection.Remove(452);    //ShearForwardMaximumTime
				parameterCollection.Remove(453);    //ShearFastSpeed
				parameterCollection.Remove(454);    //ShearSlowSpeed
				parameterCollection.Remove(455);    //ShearAccelerationTime
				parameterCollection.Remove(456);    //ShearDecelerationTime
				parameterCollection.Remove(457);    //ShearPreLoadTime
			}
		#endregion
		#endregion

        #region General
			#region Methods
			/// <summary>
			/// Binds the general parameters.
			/// </summary>
			protected override void BindGeneralParameters()
			{
				// The base general binding must run before the removals so that they act on its
				// result.
				base.BindGeneralParameters();

				// Removes 705 and 800 plus the whole controller output and ADC block, 901 to 908.
				// The other general keys the base binds stay in place.
				parameterCollection.Remove(705);	//AutoHydPumpShutoff
				parameterCollection.Remove(800);	//UseHybridBackgaugeInterface
				parameterCollection.Remove(901);    //ControllerOutputVoltage
                parameterCollection.Remove(902);    //ControllerOutputPolarity
                parameterCollection.Remove(903);    //ADCInputTwoType
                parameterCollection.Remove(904);    //ADCInputFourType
                parameterCollection.Remove(905);    //ADCInputOnePolarity
                parameterCollection.Remove(906);    //ADCInputTwoPolarity
                parameterCollection.Remove(907);    //ADCInputThreePolarity
                parameterCollection.Remove(908);    //ADCInputFourPolarity
			}
		#endregion
		#endregion
    }
}
