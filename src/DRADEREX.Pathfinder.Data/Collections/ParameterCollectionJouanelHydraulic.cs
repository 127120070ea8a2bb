/*
 * Narrows the shared parameter set for the Jouanel hydraulic machine. Each Bind override first
 * lets ParameterCollectionBase bind its section, then deletes the keys this machine does not use.
 * The typed properties read the remaining entries out of the inherited parameterCollection by
 * numeric key on every get, with no caching. Because they cast with as, an entry bound with a
 * different parameter type comes back as null rather than throwing. No property in this class
 * reads a key that its own section's Bind override removes.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
	/// <summary>
	/// Keys are grouped by section: the 100s for backgauge, 200s for bending beam, 300s for
	/// clamping beam, 400 to 409 for radius, 451 and up for shear, and 700 and above for general
	/// settings.
	/// </summary>
	public class ParameterCollectionJouanelHydraulic : ParameterCollectionBase
	{
		#region Backgauge
			#region Properties
				/// <summary>
				/// Key 101. Like every accessor here, it looks the entry up again on each get, so
				/// it reflects the collection as it stands after binding.
				/// </summary>
				public ListParameter<EncoderDirection> BackgaugeEncoderDirection
				{
					get { return parameterCollection[101] as ListParameter<EncoderDirection>; }
				}
				
				/// <summary>
				/// Key 134. Together with 146 below, this is the only finger geometry kept for this
				/// machine; the mid-finger keys 135 and 136 are removed in BindBackgaugeParameters.
				/// </summary>
				public ValueParameter<Single> BackgaugeFingerOffset
				{
					get { return parameterCollection[134] as ValueParameter<Single>; }
				}

				public ValueParameter<Single> BackgaugeFingerDistance
				{
					get { return parameterCollection[146] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
			/// BindBackgaugeParameters
			/// </summary>
			protected override void BindBackgaugeParameters()
			{
				// The base call comes first so that the removals below prune what it leaves.
				// Reversing the order would run them against a backgauge section that has not been
				// bound yet.
				base.BindBackgaugeParameters();
				
				// Fifteen backgauge keys are pruned, covering the position limits, stopping,
				// tolerance, hold time, ramp times and overshoot. Keys 101, 134 and 146, which the
				// properties above read, are not among them.
				parameterCollection.Remove(124);	//BackgaugeMaximumPosition
				parameterCollection.Remove(125);	//BackgaugeMinimumPosition
				parameterCollection.Remove(127);	//BackgaugeSlowDistance
				parameterCollection.Remove(128);	//BackgaugeStoppingMode
				parameterCollection.Remove(130);	//BackgaugeStoppingReaction
				parameterCollection.Remove(132);	//BackgaugePositionTolerance
				parameterCollection.Remove(133);	//BackgaugeToleranceTestingMode
				parameterCollection.Remove(135);	//BackgaugeMidFingerOffset
				parameterCollection.Remove(136);	//BackgaugeMidFingerDistance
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
				/// Bending beam keeps encoder direction, fast, slow and power-mode speeds, and
				/// stopping slow start (201, 204, 205, 206, 208).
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
								
				public ValueParameter<Single> BendingBeamStoppingSlowStart
				{
					get { return parameterCollection[208] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
			/// BindBendingBeamParameters
			/// </summary>
			protected override void BindBendingBeamParameters()
			{
				// Base binding first, then pruning, as in every Bind override here.
				base.BindBendingBeamParameters();
				
				// Only the two ramp times, 216 and 217, are removed, so none of the keys the
				// bending beam properties read is affected.
				parameterCollection.Remove(216);    //BendingBeamAccelerationTime
				parameterCollection.Remove(217);    //BendingBeamDecelrationTime
			}
			
		#endregion
		#endregion

		#region Clamping Beam
			#region Properties
				/// <summary>
				/// Clamping beam exposes ten keys from 301 to 328, covering speeds, slow distance
				/// and start, reaction time, opening height, relief time, pressure and hysteresis.
				/// </summary>
				public ListParameter<EncoderDirection> ClampingBeamEncoderDirection
				{
					get { return parameterCollection[301] as ListParameter<EncoderDirection>; }
				}
							
				public ValueParameter<Single> ClampingBeamFastSpeed
				{
					get { return parameterCollection[304] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamSlowSpeed
				{
					get { return parameterCollection[305] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamSlowDistance
				{
					get { return parameterCollection[306] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamSlowStart
				{
					get { return parameterCollection[307] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamStoppingReactionTimeUp
				{
					get { return parameterCollection[309] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamMaximumOpeningHeight
				{
					get { return parameterCollection[313] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> ClampingBeamPressureReliefTime
				{
					get { return parameterCollection[316] as ValueParameter<Single>; }
				}

				public ValueParameter<Single> ClampingBeamMinimumClampPressure
				{
					get { return parameterCollection[320] as ValueParameter<Single>; }
				}

				public ValueParameter<Single> ClampingBeamClampPressureHysteresis
				{
					get { return parameterCollection[328] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
        /// BindClampingBeamParameters
        /// </summary>
        protected override void BindClampingBeamParameters()
			{
				// The removals below act on what the base clamping-beam binding produced, so they
				// must follow it.
				base.BindClampingBeamParameters();
				
				// Only acceleration and deceleration times (326, 327) are dropped; every key read
				// by the properties above stays.
				parameterCollection.Remove(326);    //ClampingBeamAccelerationTime
				parameterCollection.Remove(327);    //ClampingBeamDecelerationTime
			}
		#endregion
		#endregion

		#region Radius Adjustment
			#region Properties
				/// <summary>
				/// Radius keeps encoder direction, position limits and stopping settings (400 to
				/// 404); BindRadiusAdjustmentParameters removes 405 to 409.
				/// </summary>
				public ListParameter<EncoderDirection> RadiusEncoderDirection
				{
					get { return parameterCollection[400] as ListParameter<EncoderDirection>; }
				}
							
				public ValueParameter<Single> RadiusMinimumPosition
				{
					get { return parameterCollection[401] as ValueParameter<Single>; }
				}
							
				public ValueParameter<Single> RadiusMaximumPosition
				{
					get { return parameterCollection[402] as ValueParameter<Single>; }
				}
							
				public ListParameter<StoppingMode> RadiusStoppingMode
				{
					get { return parameterCollection[403] as ListParameter<StoppingMode>; }
				}
							
				public ValueParameter<Single> RadiusStoppingReaction
				{
					get { return parameterCollection[404] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
			/// BindRadiusAdjustmentParameters
        /// </summary>
        protected override void BindRadiusAdjustmentParameters()
			{
				// Base binding runs before the radius keys 405 to 409 are pruned.
				base.BindRadiusAdjustmentParameters();
				
				parameterCollection.Remove(405);    //RadiusPositionTolerance
				parameterCollection.Remove(406);    //RadiusToleranceTestingMode
				parameterCollection.Remove(407);    //RadiusSlowSpeed
				parameterCollection.Remove(408);    //RadiusAccelerationTime
				parameterCollection.Remove(409);    //RadiusDecelerationTime
			}
		#endregion
		#endregion

		#region Shear
			#region Properties
				/// <summary>
				/// Shear keeps offset distance (451) and forward maximum time (452); speeds, ramps
				/// and preload (453 to 457) are removed below.
				/// </summary>
				public ValueParameter<Single> ShearOffsetDistance
				{
					get { return parameterCollection[451] as ValueParameter<Single>; }
				}

				public ValueParameter<Single> ShearForwardMaximumTime
				{
					get { return parameterCollection[452] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
			/// BindShearParameters
			/// </summary>
			protected override void BindShearParameters()
			{
				// The base call first produces the shear section that the removals below prune.
				base.BindShearParameters();
   			
    			parameterCollection.Remove(453);    //ShearFastSpeed
				parameterCollection.Remove(454);    //ShearSlowSpeed
				parameterCollection.Remove(455);    //ShearAccelerationTime
				parameterCollection.Remove(456);    //ShearDecelerationTime
				parameterCollection.Remove(457);    //ShearPreLoadTime
			}
		#endregion
		#endregion

		#region General
			#region Properties
				/// <summary>
				/// Key 705 is kept for this machine, whereas the Premel and Roper collections
				/// remove it in their general binding.
				/// </summary>
				public ValueParameter<Single> AutoHydPumpShutoff
				{
					get { return parameterCollection[705] as ValueParameter<Single>; }
				}
			#endregion

			#region Methods
			/// <summary>
			/// BindGeneralParameters
        /// </summary>
        protected override void BindGeneralParameters()
			{
				// The base general binding must run before the removals so they prune its result.
				base.BindGeneralParameters();
				
				// General pruning drops key 800 and the block 901 to 908. That block is the set
				// ParameterCollectionPremel exposes as controller output and ADC input settings.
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
