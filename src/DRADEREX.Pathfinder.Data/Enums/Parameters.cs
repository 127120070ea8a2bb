/*
 * Gives each machine parameter an int id, grouped by machine section: backgauge 101-181, bending
 * beam 201-239, clamping beam 301-359, radius adjustment 400-427, shear 451-474, machine 500-514,
 * three preferences 718-720, and analog inputs and outputs 901-910. Several ids have a second name
 * assigned from the first, so both names give the same number. Because these are public consts,
 * their values are compiled into each caller, and a changed value only takes effect in code
 * rebuilt against it.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    /// <summary>
    /// Parameter ids: the ParameterID keys of the Parameter table and of ParameterCollectionBase. Every machine
    /// type's parameter collection uses this one id set; a name that another collection uses for the same
    /// parameter stands beside it as the same value.
    /// </summary>
    /// <remarks>Preferences with their own enums (DateTimeParameters, MathematicalParameters, PreferenceParameters) use 600-800.</remarks>
    public static class Parameters
    {
        #region Backgauge

        /// <summary>
        /// The backgauge block begins at 101, and each id from 101 to 145 is taken.
        /// </summary>
        public const int EncoderDirection = 101;
        /// <summary>
        /// This alias equals EncoderDirection (101). A switch cannot list both names as case
        /// labels, because the compiler sees a duplicate case value.
        /// </summary>
        public const int BackgaugeEncoderDirection = EncoderDirection;
        public const int BackgaugeAccelerationTime = 102;
        public const int BackgaugeBendingBeamSensorsForTimer = 103;
        public const int BackgaugeBendingBeamSensorsForTimerTiming = 104;
        public const int BackgaugeCapacitanceMoveDirection = 105;
        public const int BackgaugeCapacitanceSensingMode = 106;
        public const int BackgaugeCapacitanceSensingState = 107;
        public const int BackgaugeClampDistance = 108;
        public const int BackgaugeDLSAutoLearn = 109;
        public const int BackgaugeDLSEnable = 110;
        public const int BackgaugeDLSOffset = 111;
        public const int BackgaugeDLSTolerance = 112;
        public const int BackgaugeDecelerationTime = 113;
        public const int BackgaugeDelayRadiusedBend = 114;
        public const int BackgaugeEccentricOffsetX = 115;
        public const int BackgaugeFastTransferDistance = 116;
        public const int BackgaugeFingerDistance = 117;
        public const int BackgaugeFingerOffset = 118;
        public const int BackgaugeFingerTime = 119;
        public const int BackgaugeFollowDeadTime = 120;
        public const int BackgaugeFollowUpDelay = 121;
        public const int BackgaugeHomePosition = 122;
        public const int BackgaugeFastSpeed = 123;
        public const int BackgaugeUnloadSpeed = 124;
        public const int BackgaugeTippingSpeed = 125;
        public const int BackgaugeReferenceSpeed = 126;
        public const int BackgaugeSlowDistance = 127;
        public const int BackgaugeStoppingMode = 128;
        public const int BackgaugeSlowSpeed = 129;
        public const int BackgaugeStoppingReaction = 130;
        public const int BackgaugeResolution = 131;
        public const int BackgaugeAccuracy = 132;
        /// <summary>
        /// ToleranceTestMode and the ToleranceAbsoluteNegative through ToleranceSlowspeed ids
        /// (133-138) sit inside the backgauge block although their names carry no Backgauge prefix.
        /// </summary>
        public const int ToleranceTestMode = 133;
        /// <summary>
        /// This is the same id as ToleranceTestMode (133).
        /// </summary>
        public const int BackgaugeToleranceTestingMode = ToleranceTestMode;
        public const int ToleranceAbsoluteNegative = 134;
        public const int TolerancePositiveExtended = 135;
        public const int ToleranceArmNotBack = 136;
        public const int ToleranceFastspeed = 137;
        public const int ToleranceSlowspeed = 138;
        public const int BackgaugeFollowUpDistance = 139;
        public const int BackgaugeMinimumPosition = 140;
        public const int BackgaugeMaximumPosition = 141;
        /// <summary>
        /// ParameterBase.GetMachineTypeForParameter lists 142 among the ids it maps to
        /// MachineType.Unassigned. It is the only backgauge id in that list, so changing this value
        /// without changing that list breaks the mapping.
        /// </summary>
        public const int BackgaugeOutsideHemClosePosition = 142;
        public const int BackgaugeFullStopDistance = 143;
        public const int BackgaugeHasDirectionalMoves = 144;
        public const int ElectricEstopDistance = 145;
        /// <summary>
        /// The numbering goes from 145 to 148, and no name in this class uses 146 or 147.
        /// </summary>
        public const int DutyCaused = 148;
        public const int BackgaugeEccentricity = 149;
        public const int BackgaugeEccentricityPosition = 150;
        public const int DelayBackgauge = 151;
        public const int BackgaugeParkingPosition = 152;
        public const int BackgaugeRadiusAdjustmentFine = 153;
        public const int BackgaugeRadiusAdjustmentMedium = 154;
        public const int BackgaugeRadiusAdjustmentCoarse = 155;
        /// <summary>
        /// 156 to 181 continue the backgauge block without gaps. UnloadContinuous (181) is its
        /// highest id.
        /// </summary>
        public const int BackgaugeIsJogDirectionReversed = 156;
        public const int BackgaugeMaximumPositionNegative = 157;
        public const int BackgaugeMotorJogLongPause = 158;
        public const int BackgaugeMotorJogMediumPause = 159;
        public const int BackgaugeMotorJogShortPause = 160;
        public const int BackgaugeOvershootDistance = 161;
        public const int BackgaugePLCScalingFactor = 162;
        public const int BackgaugePointOfNoReturn = 163;
        public const int BackgaugePositionTolerance = 164;
        public const int BackgaugePositionsPerSecond = 165;
        public const int BackgaugeRetractDistance = 166;
        public const int BackgaugeRetractTime = 167;
        public const int BackgaugeSERCOSFastSpeed = 168;
        public const int BackgaugeSERCOSSlowSpeed = 169;
        public const int BackgaugeSensitivityCriteriaMode = 170;
        public const int BackgaugeSensitivityCriteriaValue = 171;
        public const int BackgaugeSpeedProfileRadiusFirstBendFront = 172;
        public const int BackgaugeSpeedProfileRadiusFirstBendRear = 173;
        public const int BackgaugeSpeedProfileRadiusOtherBendsFront = 174;
        public const int BackgaugeSpeedProfileRadiusOtherBendsRear = 175;
        public const int BackgaugeToleranceTestDelay = 176;
        public const int BackgaugeToleranceTestWindow = 177;
        public const int FollowMotorMinimumDistance = 178;
        public const int MovableRearSupportsByExtent = 179;
        public const int MovableRearSupportsMaximumExtent = 180;
        public const int UnloadContinuous = 181;

        #endregion

        #region Bending beam

        /// <summary>
        /// The bending beam block starts at 201. Its first id also carries the name
        /// BendingBeamEncoderDirection.
        /// </summary>
        public const int MachineDirectionDown = 201;
        /// <summary>
        /// This alias equals MachineDirectionDown (201). It follows the same pattern as the other
        /// blocks' encoder-direction aliases: 101, 301 and 400.
        /// </summary>
        public const int BendingBeamEncoderDirection = MachineDirectionDown;
        public const int MoveToBendAngle = 202;
        public const int BendingBeamFastSpeed = 203;
        public const int BendAngleFast = 204;
        public const int BendAngleReference = 205;
        public const int BendAngleSlow = 206;
        public const int SlowSpeedStartDown = 207;
        public const int SlowSpeedStartUp = 208;
        /// <summary>
        /// The ids go from 208 to 210, and no name here uses 209.
        /// </summary>
        public const int StopReactionTimeUp = 210;
        public const int BendingBeamHalfPositionLightsPosition = 211;
        public const int SearchDeadpointReferenceSpeed = 212;
        public const int SearchDeadpointFastSpeed = 213;
        public const int SearchDeadpointSlowSpeed = 214;
        public const int DelayDeadpoint = 215;
        public const int TiePoint = 216;
        public const int DelayBlankHolderClose = 217;
        public const int DelayRaiseClampOverlap = 218;
        public const int SlowSpeedEndDown = 219;
        public const int StopReactionTimeDown = 220;
        public const int MoveToMaxDownDistance = 221;
        /// <summary>
        /// 222 to 239 run without gaps to the end of the bending beam block.
        /// </summary>
        public const int BendingBeamLowerBump = 222;
        public const int BendingBeamLowerBumpIfPowerModeEnabled = 223;
        public const int BendingBeamLowerGaugingIfPowerModeEnabled = 224;
        public const int BendingBeamPositionsPerSecond = 225;
        public const int BendingBeamPowerModeAccelerationTime = 226;
        public const int BendingBeamPowerModeDecelerationTime = 227;
        public const int BendingBeamPowerModeSpeed = 228;
        public const int BendingBeamRadiusCalculation = 229;
        public const int BendingBeamSlowDelay = 230;
        public const int BendingBeamSlowSpeed = 231;
        public const int BendingBeamStoppingFastStart = 232;
        public const int BendingBeamStoppingMaxPressure = 233;
        public const int BendingBeamStoppingMinPressure = 234;
        public const int BendingBeamStoppingReaction = 235;
        public const int BendingBeamStoppingReactionTimeDown = 236;
        public const int BendingBeamStoppingReactionTimeUp = 237;
        public const int BendingBeamStoppingSetpoint = 238;
        public const int BendingBeamStoppingSlowStart = 239;

        #endregion

        #region Clamping beam

        /// <summary>
        /// The clamping beam block starts at 301. Its first id also carries the name
        /// ClampingBeamEncoderDirection.
        /// </summary>
        public const int ClampBeamDirection = 301;
        public const int ClampingBeamEncoderDirection = ClampBeamDirection;
        public const int ClampingBeamSurfaceDimension = 302;
        public const int ClampingBeamAccelerationTime = 303;
        public const int ClampFastSpeed = 304;
        public const int ClampReferenceSpeed = 305;
        public const int ClampSlowSpeed = 306;
        public const int ClampRelaxation = 307;
        /// <summary>
        /// The ids go from 307 to 309, and no name here uses 308.
        /// </summary>
        public const int StoppingReactionTimeDown = 309;
        public const int ClampRelaxationStoppingReaction = 310;
        public const int ClampingBeamClampPressure = 311;
        public const int ClampingBeamMinimumOpeningHeight = 312;
        public const int ClampingBeamStartingHeight = 313;
        public const int ClampingBeamClampPressureHysteresis = 314;
        public const int ClampingBeamRaiseOnEStop = 315;
        public const int ClampingBeamWorkingHeightAfterRaiseOnEStop = 316;
        public const int ClampingBeamSafetyStopHeight = 317;
        public const int EnableDuty = 318;
        public const int ClampingBeamDuty = 319;
        public const int ClampingBeamSearchingHeight = 320;
        public const int ClampingBeamDecelerationTime = 321;
        public const int ClampingBeamFastSpeed = 322;
        public const int ClampingBeamHalfPositionLightsPosition = 323;
        public const int ClampEccentricity = 324;
        public const int ClampingBeamClampCrisisDistance = 325;
        /// <summary>
        /// These two ids are named only by their number. The name is no guide to their meaning, so
        /// look up their use before relying on them.
        /// </summary>
        public const int Parameter326 = 326;
        public const int Parameter327 = 327;
        public const int DelayClampOpening = 328;
        public const int ClampingBeamHydraulicPressureDownFlow = 329;
        public const int ClampingBeamHydraulicPressureDownPressure = 330;
        public const int ClampingBeamHydraulicPressureDownPulseOverlap = 331;
        public const int ClampingBeamHydraulicPressureDownStart = 332;
        public const int ClampingBeamHydraulicPressureDownStop = 333;
        public const int ClampingBeamHydraulicPressureUpFlow = 334;
        public const int ClampingBeamHydraulicPressureUpStart = 335;
        public const int ClampingBeamHydraulicPressureUpStop = 336;
        /// <summary>
        /// 329 to 359 run without gaps to the end of the clamping beam block.
        /// </summary>
        public const int ClampingBeamLowerBump = 337;
        public const int ClampingBeamLowerBumpIfPowerModeEnabled = 338;
        public const int ClampingBeamLowerGaugingIfPowerModeEnabled = 339;
        public const int ClampingBeamMaximumClampTime = 340;
        public const int ClampingBeamMaximumOpeningHeight = 341;
        public const int ClampingBeamMaximumOutputPressture = 342;
        public const int ClampingBeamMinimumClampPressure = 343;
        public const int ClampingBeamPositionsPerSecond = 344;
        public const int ClampingBeamPressureHysteresis = 345;
        public const int ClampingBeamPressurePerSecond = 346;
        public const int ClampingBeamPressureRampTime = 347;
        public const int ClampingBeamPressureReliefTime = 348;
        public const int ClampingBeamPressureVentDelay = 349;
        public const int ClampingBeamPressureVentTime = 350;
        public const int ClampingBeamRelaxationDistance = 351;
        public const int ClampingBeamRelaxationTime = 352;
        public const int ClampingBeamSlowDelay = 353;
        public const int ClampingBeamSlowDistance = 354;
        public const int ClampingBeamSlowSpeed = 355;
        public const int ClampingBeamSlowStart = 356;
        public const int ClampingBeamStoppingReactionDown = 357;
        public const int ClampingBeamStoppingReactionTimeUp = 358;
        public const int ClampingBeamStoppingReactionUp = 359;

        #endregion

        #region Radius adjustment

        /// <summary>
        /// Unlike the other blocks, radius adjustment starts at 400 rather than x01.
        /// RadiusEncoderDirection is the same id.
        /// </summary>
        public const int ReleaseDirectionUp = 400;
        /// <summary>
        /// This alias equals ReleaseDirectionUp (400).
        /// </summary>
        public const int RadiusEncoderDirection = ReleaseDirectionUp;
        public const int MinimumAdjustmentDistance = 401;
        public const int CrownEccentricty = 402;
        public const int BlankCrownMode = 403;
        public const int BlankCrownStartingPoint = 404;
        public const int CrownMovement = 405;
        public const int UseCrown = 406;
        public const int VoltageAtMaxCrownMovement = 407;
        public const int MaxDeviationRequestable = 408;
        public const int CrownOffset = 409;
        /// <summary>
        /// 408 to 427 run without gaps to the end of the radius block.
        /// </summary>
        public const int RadiusCriticalUpperLimit = 410;
        public const int RadiusFastSpeed = 411;
        public const int RadiusMaxSpeed = 412;
        public const int RadiusMaxTipSpeed = 413;
        public const int RadiusMaximumIterations = 414;
        public const int RadiusMaximumPosition = 415;
        public const int RadiusMaximumSpeed = 416;
        public const int RadiusMinimumPosition = 417;
        public const int RadiusOvershootDistance = 418;
        public const int RadiusPositionTolerance = 419;
        public const int RadiusPositionsPerSecond = 420;
        public const int RadiusSlowDistance = 421;
        public const int RadiusSlowSpeed = 422;
        public const int RadiusSlowdownSpeed = 423;
        public const int RadiusStoppingMode = 424;
        public const int RadiusStoppingReaction = 425;
        public const int RadiusStoppingReactionTimeDown = 426;
        public const int RadiusStoppingReactionTimeUp = 427;

        #endregion

        #region Shear

        /// <summary>
        /// Shear shares the 400 hundred with radius adjustment, starting at 451. A new radius id
        /// must stay below 451 to avoid reusing a shear id.
        /// </summary>
        public const int ShearOffsetDistance = 451;
        public const int ShearReferenceSpeed = 452;
        public const int ShearFastSpeed = 453;
        public const int ShearSlowSpeed = 454;
        public const int DelayCutting = 455;
        public const int ShearEccentricity = 456;
        public const int ShearUpdateTime = 457;
        public const int IGSShearLengthonEntry = 458;
        public const int ShearBackgaugeChatter = 459;
        public const int ShearBackgaugePauseTime = 460;
        public const int ShearBendingBeamChatter = 461;
        public const int ShearClampingBeamChatter = 462;
        /// <summary>
        /// ShearEncoderDirection has its own id (463) and is not an alias like the other sections'
        /// encoder directions.
        /// </summary>
        public const int ShearEncoderDirection = 463;
        public const int ShearForwardMaximumTime = 464;
        public const int ShearKnifeGap = 465;
        public const int ShearOffsetDirection = 466;
        public const int ShearOffsetTime = 467;
        public const int ShearPartLength = 468;
        public const int ShearPositionsPerSecond = 469;
        public const int ShearReturnDelay = 470;
        public const int ShearReverseMaximumTime = 471;
        public const int ShearSlowDelay = 472;
        public const int ShearSlowDistance = 473;
        public const int ShearSlowTime = 474;

        #endregion

        #region Machine

        /// <summary>
        /// The machine block runs from 500 to 514 without gaps.
        /// </summary>
        public const int AutoHydPumpShutoff = 500;
        public const int FeatureDevelopmentMode = 501;
        public const int FeatureLiftRelease = 502;
        public const int OverstrokeAmountThreshold = 503;
        public const int OverstrokeBackPressureCheckingEnabled = 504;
        public const int OverstrokeBackPressureThreshold = 505;
        public const int OverstrokeCheckingEnabled = 506;
        public const int OverstrokePressureCheckingEnabled = 507;
        public const int OverstrokePressureThreshold = 508;
        public const int OverstrokeToolingClearance = 509;
        public const int ProgHoldTime = 510;
        public const int ProgPauseTime = 511;
        public const int ProgRetractDistance = 512;
        public const int ProgRetractTime = 513;
        public const int ProgShearDwellTime = 514;

        #endregion

        #region Preferences

        /// <summary>
        /// These ids fall in the 600-800 preference range named in the remarks.
        /// GetMachineTypeForParameter's list stops at 717, so 718, 719 and 720 resolve to the
        /// current machine type.
        /// </summary>
        public const int DatabaseLayupRejectEntry = 718;
        public const int DatabaseProductionMode = 719;
        public const int ProphetOperatorWarning = 720;

        #endregion

        #region Analog inputs and outputs

        /// <summary>
        /// The analog block starts at 901. Its output voltage and polarity each also have a
        /// Controller-prefixed name.
        /// </summary>
        public const int OutputVoltage = 901;
        /// <summary>
        /// This alias equals OutputVoltage (901).
        /// </summary>
        public const int ControllerOutputVoltage = OutputVoltage;
        public const int OutputPolarity = 902;
        /// <summary>
        /// This alias equals OutputPolarity (902).
        /// </summary>
        public const int ControllerOutputPolarity = OutputPolarity;
        /// <summary>
        /// InputType1 (903) has no second name, unlike most of the ids around it.
        /// </summary>
        public const int InputType1 = 903;
        public const int InputType2 = 904;
        /// <summary>
        /// This alias equals InputType2 (904).
        /// </summary>
        public const int ADCInputTwoType = InputType2;
        public const int InputPolarity1 = 905;
        /// <summary>
        /// This alias equals InputPolarity1 (905).
        /// </summary>
        public const int ADCInputOnePolarity = InputPolarity1;
        public const int InputPolarity2 = 906;
        /// <summary>
        /// This alias equals InputPolarity2 (906).
        /// </summary>
        public const int ADCInputTwoPolarity = InputPolarity2;
        public const int InputType3 = 907;
        /// <summary>
        /// Assigned from InputType3, so it is 907.
        /// </summary>
        public const int ADCInputThreePolarity = InputType3;
        public const int InputType4 = 908;
        /// <summary>
        /// Assigned from InputType4, so it is 908.
        /// </summary>
        public const int ADCInputFourPolarity = InputType4;
        /// <summary>
        /// 909 and 910 exist under one name each and end the analog block.
        /// </summary>
        public const int ADCInputFourType = 909;
        public const int ControllerOutputType = 910;

        #endregion
    }
}
