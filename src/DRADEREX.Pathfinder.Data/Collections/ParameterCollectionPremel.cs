/*
 * Tailors the shared parameter set to the Premel machine, and goes further than pruning. After
 * each section's base binding it removes unused keys. In the general section it also replaces the
 * valid values of controller output voltage (901) and polarity (902), and gives the voltage a
 * default. Typed properties fetch entries from the inherited parameterCollection by key on every
 * get, and cast with as, so a type mismatch yields null. Separately, BackgaugeKeys is overridden
 * to hand callers a shorter key list than the base provides. That list is filtered independently
 * of what the Bind overrides leave in parameterCollection.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.Collections
{
	/// <summary>
	/// Alongside the base class it declares IStoppingModeProvider. The StoppingMode-typed entries
	/// it keeps are BackgaugeStoppingMode (128) and RadiusStoppingMode (403), and neither Bind
	/// override removes them.
	/// </summary>
	public class ParameterCollectionPremel : ParameterCollectionBase, IStoppingModeProvider
	{
		/// <summary>
		/// Starts from the base list and drops 134, 140 and 141. List&lt;int&gt;.Remove deletes
		/// only the first occurrence and simply returns false when a key is absent, so a missing
		/// key causes no error. Only the returned list is filtered: key 134 stays in
		/// parameterCollection, and BackgaugeFingerOffset below still reads it.
		/// </summary>
		public override List<int> BackgaugeKeys
		{
			get
			{
				List<int> keys = base.BackgaugeKeys;

				keys.Remove(134);
				keys.Remove(140);
				keys.Remove(141);

				return keys;
			}
		}

        #region Backgauge
            #region Properties
                /// <summary>
                /// Key 101. Unlike the bending beam, clamping beam and radius encoder directions,
                /// this one is not removed by its Bind override, so the backgauge is the only
                /// section here that keeps an encoder direction.
                /// </summary>
                public ListParameter<EncoderDirection> BackgaugeEncoderDirection
                {
                    get { return parameterCollection[101] as ListParameter<EncoderDirection>; }
                }

                /// <summary>
                /// Slow distance, stopping mode, stopping reaction, position tolerance and
                /// tolerance testing mode (127 to 133) are kept for Premel, though the Jouanel and
                /// Roper collections remove these same keys.
                /// </summary>
                public ValueParameter<Single> BackgaugeSlowDistance
                {
                    get { return parameterCollection[127] as ValueParameter<Single>; }
                }

                public ListParameter<StoppingMode> BackgaugeStoppingMode
                {
                    get { return parameterCollection[128] as ListParameter<StoppingMode>; }
                }

                public ValueParameter<Single> BackgaugeStoppingReaction
                {
                    get { return parameterCollection[130] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BackgaugePositionTolerance
                {
                    get { return parameterCollection[132] as ValueParameter<Single>; }
                }

                public ListParameter<ToleranceTestMode> BackgaugeToleranceTestingMode
                {
                    get { return parameterCollection[133] as ListParameter<ToleranceTestMode>; }
                }

                /// <summary>
                /// Key 134 is still bound in parameterCollection even though BackgaugeKeys leaves
                /// it out of the list it returns.
                /// </summary>
                public ValueParameter<Single> BackgaugeFingerOffset
                {
                    get { return parameterCollection[134] as ValueParameter<Single>; }
                }

                /// <summary>
                /// Forward and reverse acceleration and deceleration times (148 to 151), plus
                /// overshoot distance (152), all remain available for the backgauge on this
                /// machine.
                /// </summary>
                public ValueParameter<Single> BackgaugeForwardAccelerationTime
                {
                    get { return parameterCollection[148] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BackgaugeForwardDecelerationTime
                {
                    get { return parameterCollection[149] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BackgaugeReverseAccelerationTime
                {
                    get { return parameterCollection[150] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BackgaugeReverseDecelerationTime
                {
                    get { return parameterCollection[151] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BackgaugeOvershootDistance
                {
                    get { return parameterCollection[152] as ValueParameter<Single>; }
                }
            #endregion

            #region Methods
            /// <summary>
            /// BindBackgaugeParameters
            /// </summary>
            protected override void BindBackgaugeParameters()
            {
                // The base binding must run first; the six removals below prune the section it
                // produced.
                base.BindBackgaugeParameters();

                // Key 146 is removed here too, so this class has a finger offset (134) but, unlike
                // the Jouanel and Roper collections, no finger distance accessor.
                parameterCollection.Remove(124);    //BackgaugeMaximumPosition
                parameterCollection.Remove(125);    //BackgaugeMinimumPosition
                parameterCollection.Remove(135);    //BackgaugeMidFingerOffset
                parameterCollection.Remove(136);    //BackgaugeMidFingerDistance
                parameterCollection.Remove(145);    //BackgaugeHoldTime
                parameterCollection.Remove(146);    //BackgaugeFingerDistance
            }
            #endregion
        #endregion

        #region Bending Beam
            #region Properties
                /// <summary>
                /// Bending beam exposes only speeds (204, 205) and ramp times (216, 217). These are
                /// the keys the Jouanel and Roper collections remove or leave without ramp
                /// accessors.
                /// </summary>
                public ValueParameter<Single> BendingBeamFastSpeed
                {
                    get { return parameterCollection[204] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BendingBeamSlowSpeed
                {
                    get { return parameterCollection[205] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BendingBeamAccelerationTime
                {
                    get { return parameterCollection[216] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> BendingBeamDecelrationTime
                {
                    get { return parameterCollection[217] as ValueParameter<Single>; }
                }
            #endregion

            #region Methods
            /// <summary>
            /// BindBendingBeamParameters
            /// </summary>
            protected override void BindBendingBeamParameters()
            {
                // Base binding first; the pruning below then removes encoder direction, power-mode
                // speed, stopping slow start and hold time.
                base.BindBendingBeamParameters();
                
                // Encoder direction 201 goes, so no bending beam property here reads it.
                parameterCollection.Remove(201);    //BendingBeamEncoderDirection
                parameterCollection.Remove(206);    //BendingBeamPowerModeSpeed
                parameterCollection.Remove(208);    //BendingBeamStoppingSlowStart
                parameterCollection.Remove(221);    //BendingBeamHoldTime
            }
            #endregion
        #endregion

        #region Clamping Beam
            #region Properties
                /// <summary>
                /// Clamping beam keeps speeds, slow distance, opening height, minimum pressure,
                /// ramp times and hysteresis. Acceleration and deceleration (326, 327) survive
                /// here, although the Jouanel collection removes them.
                /// </summary>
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

                public ValueParameter<Single> ClampingBeamMaximumOpeningHeight
                {
                    get { return parameterCollection[313] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ClampingBeamMinimumClampPressure
                {
                    get { return parameterCollection[320] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ClampingBeamAccelerationTime
                {
                    get { return parameterCollection[326] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ClampingBeamDecelerationTime
                {
                    get { return parameterCollection[327] as ValueParameter<Single>; }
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
                // The removals below prune the result of the base clamping-beam binding, so they
                // must follow it.
                base.BindClampingBeamParameters();

                // Five keys are removed: encoder direction, slow start, reaction time, relief time
                // and hold time. None of them has an accessor above.
                parameterCollection.Remove(301);    //ClampingBeamEncoderDirection
                parameterCollection.Remove(307);    //ClampingBeamSlowStart
                parameterCollection.Remove(309);    //ClampingBeamStoppingReactionTimeUp
                parameterCollection.Remove(316);    //ClampingBeamPressureReliefTime
                parameterCollection.Remove(324);    //ClampingBeamHoldTime
            }
            #endregion
        #endregion

        #region Radius Adjustment
            #region Properties
                /// <summary>
                /// Radius keeps limits (401, 402), stopping settings (403, 404), slow speed (407)
                /// and acceleration time (408).
                /// </summary>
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

                public ValueParameter<Single> RadiusSlowSpeed
                {
                    get { return parameterCollection[407] as ValueParameter<Single>; }
                }

                /// <summary>
                /// Key 408 is kept while deceleration 409 is removed in
                /// BindRadiusAdjustmentParameters, so only the acceleration ramp has an accessor.
                /// </summary>
                public ValueParameter<Single> RadiusAccelerationTime
                {
                    get { return parameterCollection[408] as ValueParameter<Single>; }
                }
            #endregion

            #region Methods
            /// <summary>
            /// BindRadiusAdjustmentParameters
            /// </summary>
            protected override void BindRadiusAdjustmentParameters()
            {
                // Base binding runs before the four radius removals.
                base.BindRadiusAdjustmentParameters();

                // Encoder direction, the tolerance pair (405, 406) and deceleration time (409) are
                // removed; the six keys read above stay.
                parameterCollection.Remove(400);    //RadiusEncoderDirection
                parameterCollection.Remove(405);    //RadiusPositionTolerance
                parameterCollection.Remove(406);    //RadiusToleranceTestingMode
                parameterCollection.Remove(409);    //RadiusDecelerationTime
            }
            #endregion
        #endregion

        #region Shear
            #region Properties
                /// <summary>
                /// Shear exposes offset distance and the speed and ramp keys 453 to 456. The
                /// Jouanel collection removes those speed and ramp keys, and keeps 452 instead.
                /// </summary>
                public ValueParameter<Single> ShearOffsetDistance
                {
                    get { return parameterCollection[451] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ShearFastSpeed
                {
                    get { return parameterCollection[453] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ShearSlowSpeed
                {
                    get { return parameterCollection[454] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ShearAccelerationTime
                {
                    get { return parameterCollection[455] as ValueParameter<Single>; }
                }

                public ValueParameter<Single> ShearDecelerationTime
                {
                    get { return parameterCollection[456] as ValueParameter<Single>; }
                }
            #endregion

            #region Methods
            /// <summary>
            /// BindShearParameters
            /// </summary>
            protected override void BindShearParameters()
            {
                // The base call first produces the shear section that the removals prune.
                base.BindShearParameters();
                
                // Forward maximum time (452) and preload time (457) are removed. Neither has an
                // accessor here.
                parameterCollection.Remove(452);    //ShearForwardMaximumTime
                parameterCollection.Remove(457);    //ShearPreLoadTime
            }
            #endregion
        #endregion

        #region General
            #region Properties
				/// <summary>
				/// Keys 901 to 908 stay bound for Premel, while the Jouanel and Roper collections
				/// remove all of them. They cover controller output voltage and polarity, and ADC
				/// input types and polarities.
				/// </summary>
				public ListParameter<OutputVoltage> ControllerOutputVoltage
                {
                    get { return parameterCollection[901] as ListParameter<OutputVoltage>; }
                }

				public ListParameter<Polarity> ControllerOutputPolarity
				{
					get { return parameterCollection[902] as ListParameter<Polarity>; }
				}

				public ListParameter<ADCInputType> ADCInputTwoType
				{
					get { return parameterCollection[903] as ListParameter<ADCInputType>; }
				}

				public ListParameter<ADCInputType> ADCInputFourType
				{
					get { return parameterCollection[904] as ListParameter<ADCInputType>; }
				}

				public ListParameter<Polarity> ADCInputOnePolarity
				{
					get { return parameterCollection[905] as ListParameter<Polarity>; }
				}

				public ListParameter<Polarity> ADCInputTwoPolarity
				{
					get { return parameterCollection[906] as ListParameter<Polarity>; }
				}

				public ListParameter<Polarity> ADCInputThreePolarity
				{
					get { return parameterCollection[907] as ListParameter<Polarity>; }
				}

				public ListParameter<Polarity> ADCInputFourPolarity
				{
					get { return parameterCollection[908] as ListParameter<Polarity>; }
				}
            #endregion

            #region Methods
	            /// <summary>
	            /// BindGeneralParameters
	            /// </summary>
	            protected override void BindGeneralParameters()
	            {
                    // The base call must come first, so that entries 901 and 902 exist when they
                    // are looked up and adjusted below.
                    base.BindGeneralParameters();

                    // Only key 705 is removed from the general section, so the 900-range entries
                    // read by the properties above survive.
                    parameterCollection.Remove(705);    //AutoHydPumpShutoff

					// The as cast yields null if entry 901 is not a ListParameter<OutputVoltage>,
					// and the next line would then throw a NullReferenceException. This step
					// relies on the base binding having created 901 with that type.
					ListParameter<OutputVoltage> vOut = parameterCollection[901] as ListParameter<OutputVoltage>;
					// Replaces whatever valid values the base gave key 901 with the set
					// EnumUtilities.Model3SpecificEnumValues returns for the OutputVoltage enum
					// type.
					vOut.ValidValues = EnumUtilities.Model3SpecificEnumValues(typeof(OutputVoltage));
					// The default is assigned after ValidValues is replaced. Only the voltage gets
					// a new default here.
					vOut.DefaultValue = OutputVoltage.ZeroToPlusTen;

					// Same reliance on the base binding's type as for 901. The polarity entry gets
					// the same ValidValues narrowing, but its DefaultValue is left as the base
					// bound it.
					ListParameter<Polarity> dOptoOut = parameterCollection[902] as ListParameter<Polarity>;
					dOptoOut.ValidValues = EnumUtilities.Model3SpecificEnumValues(typeof(Polarity));
				}
            #endregion
        #endregion
	}
}
