/*
 * Builds a keyed table of machine parameters in six groups (backgauge, bending beam, clamping
 * beam, radius adjustment, shear and general), loads their stored values, and exchanges them with
 * the controller box. The constructor runs the six virtual Bind methods to fill the shared
 * parameterCollection dictionary, sets the serial and network connection settings, and then calls
 * FillCurrentValues. FillCurrentValues copies database values in, subscribes to change events and
 * pushes the display formats into the static FormatFunctions settings. IsValidKey filters every
 * key list and the outgoing set against the current machine options, so one table yields different
 * visible and sent parameters per machine. SendParametersToBlackBox and GetValueTypeByParameterID
 * agree on how each value is encoded, and UpdateParametersFromBlackBox applies values coming back.
 */
namespace DRADEREX.Pathfinder.Data.Collections
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO.Ports;

    using DRADEREX.Pathfinder.Data.DataObjects;
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Data.Resources;
    using DRADEREX.Pathfinder.Utilities.Enums;
    using DRADEREX.Pathfinder.Utilities.Formatting;
    using DRADEREX.Pathfinder.Utilities.Formatting.Enums;

    #endregion

    /// <summary>
    /// Subclasses customize the table by overriding the Bind methods, BackgaugeKeys or
    /// FillCurrentValues. The constructor calls these virtual methods, and in C# an override called
    /// from a base constructor runs before the subclass constructor body. An override therefore
    /// must not depend on fields that the subclass constructor body sets, because they still hold
    /// their default values at that point.
    /// </summary>
    public class ParameterCollectionBase
    {
        #region Fields

        /// <summary>
        /// Keyed by parameter ID. Every Bind method adds entries with Dictionary.Add, which throws
        /// ArgumentException on a duplicate key, so IDs must be unique across all six groups,
        /// including in any subclass overrides. The typed properties below index this dictionary
        /// directly. They throw KeyNotFoundException if their entry was never bound, and they
        /// return null through "as" if the stored object has another type.
        /// </summary>
        protected readonly Dictionary<int, ParameterBase> parameterCollection = new Dictionary<int, ParameterBase>();

        /// <summary>
        /// Serial framing for the converter link. The constructor fixes these values instead of
        /// reading them from the parameter table; only the port number comes from a stored
        /// parameter, through ConverterPortNumber. The fields are protected, so a subclass can
        /// overwrite them after the base constructor returns.
        /// </summary>
        protected Parity converterParity;
        protected StopBits converterStopBits;
        protected int converterDataBits;
        protected int converterBaudRate;
        /// <summary>
        /// The TCP port and controller address come from appSettings in the constructor.
        /// connectUsingEthernet is chosen there from the black box type, and all three are read
        /// only through their getters below.
        /// </summary>
        protected int tcpPortNumber;
        protected string controllerIPAddress;
        protected bool connectUsingEthernet;

        #endregion

        #region Constructor

        /// <summary>
        /// The order is fixed. The Bind calls must fill the dictionary first, because the SERCOS
        /// assignments inside two of the Bind methods and FillCurrentValues both index entries that
        /// must already exist. The connection settings are independent of the table and are set in
        /// between.
        /// </summary>
        protected ParameterCollectionBase()
        {
            // Each Bind method adds its own block of IDs. Swapping or dropping a call changes
            // which entries exist when FillCurrentValues and UpdateGlobalUnits run. Removing
            // BindGeneralParameters would make UpdateGlobalUnits throw, because it reads five
            // entries bound there.
            BindBackgaugeParameters();
            BindBendingBeamParameters();
            BindClampingBeamParameters();
            BindRadiusAdjustmentParameters();
            BindShearParameters();
            BindGeneralParameters();

            // Even parity, one stop bit, eight data bits at 115200 baud, set here for every
            // instance regardless of box type or machine options.
            this.converterParity = Parity.Even;
            this.converterStopBits = StopBits.One;
            this.converterDataBits = 8;
            this.converterBaudRate = 115200;
            // the controller's port and address are program settings (appSettings), defaulting to the controller stand-in
            this.tcpPortNumber = Convert.ToInt32(ConfigurationManager.AppSettings["ControllerPortNumber"] ?? "1234");
            // If ControllerPortNumber is set but is not an integer, the Convert.ToInt32 call just
            // above throws FormatException and construction fails. The address string taken here
            // is passed on through ControllerIPAddress without any format check.
            this.controllerIPAddress = ConfigurationManager.AppSettings["ControllerIPAddress"] ?? "127.0.0.1";
            // Only the four box types in the first case group set connectUsingEthernet to true.
            // The two Powerless types and every other value, including any enum member added
            // later, get false. A new Ethernet box type therefore has to be listed in the first
            // group to connect over Ethernet.
            switch (GeneralInformation.Instance.CurrentBlackBoxType)
            {
                case DRADEREXBlackBox.GladiatorEthernetPower:
                case DRADEREXBlackBox.GuardianMarkIIEthernetPower:
                // the 5223/5225 boxes speak Foldbus over Ethernet (FlashTool_52XX reaches them on the same UDP port)
                case DRADEREXBlackBox.DRADEREX_5223_REV_A:
                case DRADEREXBlackBox.DRADEREX_5225_REV_A:
                    this.connectUsingEthernet = true;
                    break;
                case DRADEREXBlackBox.GladiatorPowerless:
                case DRADEREXBlackBox.GuardianMarkIIPowerless:
                    this.connectUsingEthernet = false;
                    break;
                default:
                    this.connectUsingEthernet = false;
                    break;
            }

            // Runs last because it touches every bound parameter and ends with UpdateGlobalUnits,
            // which needs the general formatting entries. As a virtual call it reaches a subclass
            // override before the subclass constructor body has run.
            this.FillCurrentValues();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Maps a step quality to one of the three radius adjustment parameters; any Quality value
        /// other than Coarse, Medium and Fine falls back to Medium. The values bound in
        /// BindBackgaugeParameters default to 0.25, 0.125 and 0.0625 for Coarse, Medium and Fine,
        /// each limited to 0.03125 to 1. Stored values replace these defaults once
        /// FillCurrentValues has loaded them. These three parameters have SendToController false,
        /// so this method is where they take effect.
        /// </summary>
        public float GetRadiusStepLength(Quality quality)
        {
            switch (quality)
            {
                case Quality.Coarse:
                    return this.BackgaugeRadiusAdjustmentCoarse.CurrentValue;
                case Quality.Medium:
                    return this.BackgaugeRadiusAdjustmentMedium.CurrentValue;
                case Quality.Fine:
                    return this.BackgaugeRadiusAdjustmentFine.CurrentValue;
                default:
                    return this.BackgaugeRadiusAdjustmentMedium.CurrentValue;
            }
        }

        /// <summary>
        /// Returns the blank width minus the shear offset, but only when ShearOffsetDistance passes
        /// IsValidKey for the current machine options. Otherwise the width comes back unchanged.
        /// Example: a blank width of 24 with an offset of 2 gives 22, and if the key is filtered
        /// out the result is 24. Nothing clamps the result, so an offset larger than the width
        /// gives a negative position.
        /// </summary>
        public float GetShearOffsetBlankWidthBackgaugePosition(float blankWidth)
        {
            float offset = 0;
            // ShearKeys builds a fresh filtered list on every call, so this check uses the machine
            // options current at call time rather than at construction.
            if (this.ShearKeys.Contains(Parameters.ShearOffsetDistance))
            {
                // Reads the dictionary entry directly instead of going through the
                // ShearOffsetDistance property; both reach the same entry and cast it to
                // ValueParameter<float>.
                offset = (this.parameterCollection[Parameters.ShearOffsetDistance] as ValueParameter<float>).CurrentValue;
            }
            return blankWidth - offset;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Plain lookup by ID with no machine-option filtering, so hidden parameters are still
        /// reachable here. An ID that was never bound throws KeyNotFoundException.
        /// </summary>
        public ParameterBase this[int key]
        {
            get { return this.parameterCollection[key]; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised from ParameterValueChanged with the arguments of the parameter's own change
        /// event. Only parameters that FillCurrentValues found in the database are subscribed, so
        /// changes to the others never reach this event.
        /// </summary>
        public event ParameterChangedDelegate ParameterChanged;

        #endregion

        #region Helpers

        /// <summary>
        /// Handler attached to each loaded parameter's CurrentValueChanged. For formatting
        /// parameters it first refreshes the static FormatFunctions settings, so ParameterChanged
        /// subscribers already see the new format when they run. The sender, ID, value text, state
        /// and send flag are passed through unchanged.
        /// </summary>
        private void ParameterValueChanged(object sender, int id, string currentValue, string state, bool sendToController)
        {
            // These five IDs are exactly the ones UpdateGlobalUnits reads. A formatting parameter
            // added to UpdateGlobalUnits has to be added to this test as well, or changes to it
            // would only take effect at the next FillCurrentValues.
            if ((int)DateTimeParameters.TimeDisplayFormat == id ||
                (int)DateTimeParameters.DateDisplayFormat == id ||
                (int)DateTimeParameters.DateSeparator == id ||
                (int)MathematicalParameters.DecimalSeparator == id ||
                (int)MathematicalParameters.NumericDisplayFormat == id)
            {
                this.UpdateGlobalUnits();
            }

            // With no subscribers the event field is null and the change is dropped after the
            // format refresh above.
            if (this.ParameterChanged != null)
            {
                this.ParameterChanged(sender, id, currentValue, state, sendToController);
            }
        }

        /// <summary>
        /// Applies values read from the controller, keyed by ushort IDs that are widened to int for
        /// the lookup. Unknown IDs are skipped. List parameters take the value rounded to an index,
        /// float parameters take it as is, and entries of any other type are ignored. The method
        /// does no range or machine-option check of its own, and an empty dictionary changes
        /// nothing.
        /// </summary>
        public void UpdateParametersFromBlackBox(Dictionary<ushort,float> parameters)
        {
            foreach (KeyValuePair<ushort,float> pair in parameters)
            {
                if (parameterCollection.ContainsKey(pair.Key))
                {
                    // List parameters are tested before the float cast because the two types need
                    // different conversions. Convert.ToInt32 rounds half to even, so 2.4 becomes
                    // index 2, 2.5 becomes 2 and 3.5 becomes 4.
                    ListParameterBase listParameter = parameterCollection[pair.Key] as ListParameterBase;
                    if (null != listParameter)
                        listParameter.CurrentSelectedIndex = Convert.ToInt32(pair.Value);
                    else
                    {
                        // Whatever the CurrentValue setter does with out-of-range input is left to
                        // ValueParameter; the controller value is stored without being compared
                        // with LowerLimit or UpperLimit here.
                        ValueParameter<float> valueParameter = parameterCollection[pair.Key] as ValueParameter<float>;
                        if (null != valueParameter)
                            valueParameter.CurrentValue = pair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ID-to-text map sent to the controller. A parameter is included only if it
        /// passes five checks: it is valid for the machine options, it is flagged SendToController,
        /// and it is not excluded by the three box-type and machine-type rules below. Each value is
        /// encoded the same way GetValueTypeByParameterID reports it: an index for lists, a rounded
        /// integer for SendAsInt floats, and decimal text otherwise. Entries appear in the
        /// dictionary's enumeration order.
        /// </summary>
        public Dictionary<int, string> SendParametersToBlackBox()
        {
            Dictionary<int, string> parameterList = new Dictionary<int, string>();

            foreach (ParameterBase parameter in parameterCollection.Values)
            {
                // IsValidKey looks the parameter up by its own ID. An entry stored under a key
                // that differs from its ID is therefore judged by whatever is stored under that
                // ID, or dropped if nothing is.
                if (IsValidKey(parameter.ID))
                {
                    if (parameter.SendToController)
                    {
                        // First exclusion: the fourteen IDs in this list are sent only when the
                        // box is neither of the two Powerless types. The test reads as "not in the
                        // list, or box not Powerless", so every other ID passes regardless of box
                        // type. Example: EnableDuty is dropped on a Powerless box, while
                        // BackgaugeFastSpeed is not affected by this check.
                        if (!(parameter.ID == Parameters.EncoderDirection ||
                            parameter.ID == Parameters.ToleranceFastspeed || parameter.ID == Parameters.ToleranceSlowspeed || parameter.ID == Parameters.MachineDirectionDown ||
                            parameter.ID == Parameters.SearchDeadpointFastSpeed || parameter.ID == Parameters.SearchDeadpointSlowSpeed || parameter.ID == Parameters.DelayRaiseClampOverlap || parameter.ID == Parameters.ClampBeamDirection ||
                            parameter.ID == Parameters.StoppingReactionTimeDown || parameter.ID == Parameters.EnableDuty || parameter.ID == Parameters.ClampingBeamDuty || parameter.ID == Parameters.ReleaseDirectionUp ||
                            parameter.ID == Parameters.UseCrown || parameter.ID == (int)PreferenceParameters.SpringbackMode) ||
                            (GeneralInformation.Instance.CurrentBlackBoxType != DRADEREXBlackBox.GladiatorPowerless &&
                            GeneralInformation.Instance.CurrentBlackBoxType != DRADEREXBlackBox.GuardianMarkIIPowerless))
                        {
                            // Second exclusion: on the two EthernetPower box types, the eight
                            // analog output and input configuration IDs are withheld. On every
                            // other box type, or for any other ID, this test passes.
                            if ((GeneralInformation.Instance.CurrentBlackBoxType != DRADEREXBlackBox.GladiatorEthernetPower
                                && GeneralInformation.Instance.CurrentBlackBoxType != DRADEREXBlackBox.GuardianMarkIIEthernetPower)
                                || !(parameter.ID == Parameters.OutputVoltage || parameter.ID == Parameters.InputType2
                                || parameter.ID == Parameters.OutputPolarity || parameter.ID == Parameters.InputType1
                                || parameter.ID == Parameters.InputPolarity1 || parameter.ID == Parameters.InputType3
                                || parameter.ID == Parameters.InputPolarity2 || parameter.ID == Parameters.InputType4))
                            {
                                // Third exclusion: these five backgauge IDs are withheld when the
                                // real machine type is either of the two MachineType values named
                                // here. This check uses RealMachineType, not the black box type
                                // used by the two checks above.
                                if (!((parameter.ID == Parameters.BackgaugeSlowDistance ||
                                    parameter.ID == Parameters.BackgaugeStoppingMode ||
                                    parameter.ID == Parameters.BackgaugeStoppingReaction ||
                                    parameter.ID == Parameters.ToleranceTestMode ||
                                    parameter.ID == Parameters.BackgaugeParkingPosition) &&
                                    (GeneralInformation.Instance.RealMachineType == MachineType.JornsFullWithInvertRelays ||
                                    GeneralInformation.Instance.RealMachineType == MachineType.JornsFull)))
                                {
                                    // If the parameter is neither a list nor a float parameter,
                                    // the empty string is still added under its ID.
                                    string parameterValue = string.Empty;
                                    ListParameterBase listParameter = parameter as ListParameterBase;
                                    if (null != listParameter)
                                    {
                                        // Lists go out as the zero-based selected index, not as
                                        // the enum name. For example, the second valid value is
                                        // sent as "1".
                                        parameterValue = listParameter.CurrentSelectedIndex.ToString();
                                    }
                                    else
                                    {
                                        ValueParameter<float> valueParameter = parameter as ValueParameter<float>;
                                        if (null != valueParameter)
                                        {
                                            if (valueParameter.SendAsInt)
                                            {
                                                // SendAsInt values are rounded with Convert.ToInt32,
                                                // which rounds half to even: 74.6 is sent as "75"
                                                // and 74.5 as "74".
                                                parameterValue = Convert.ToInt32(valueParameter.CurrentValue).ToString();
                                            }
                                            else
                                            {
                                                // The custom format always prints at least one
                                                // integer digit and one fractional digit, and up to
                                                // twenty more fractional digits with trailing zeros
                                                // dropped. For example, 3 becomes "3.0", 0.001
                                                // becomes "0.001" and 2.5 becomes "2.5".
                                                // float.ToString(string) uses the current culture,
                                                // so the decimal mark follows the thread culture.
                                                parameterValue = valueParameter.CurrentValue.ToString("###################0.0###################");
                                            }
                                        }
                                    }
                                    // Dictionary.Add would throw ArgumentException if two stored
                                    // parameters carried the same ID. The Bind methods keep IDs
                                    // unique, so each ID appears at most once.
                                    parameterList.Add(parameter.ID, parameterValue);
                                }
                            }
                        }
                    }
                }
            }

            return parameterList;
        }

        /// <summary>
        /// Tells a caller how to parse a value text for an ID, mirroring SendParametersToBlackBox:
        /// lists and SendAsInt floats give int, and other float parameters give float. This answer
        /// ignores machine options and SendToController, so it is returned even for parameters that
        /// are never sent.
        /// </summary>
        public Type GetValueTypeByParameterID(int parameterID)
        {
            if (parameterCollection.ContainsKey(parameterID))
            {
                if (parameterCollection[parameterID] is ListParameterBase)
                {
                    return typeof(int);
                }
                else if (parameterCollection[parameterID] is ValueParameter<float>)
                {
                    if ((parameterCollection[parameterID] as ValueParameter<float>).SendAsInt)
                    {
                        return typeof(int);
                    }
                    else
                    {
                        return typeof(float);
                    }
                }
            }
            // Reached for unbound IDs and for entries that are neither list nor float parameters.
            // Callers get object rather than an exception.
            return typeof(object);
        }

        /// <summary>
        /// Copies stored values from the database into every bound parameter found there,
        /// subscribes those parameters to ParameterValueChanged, marks them loaded, and then
        /// refreshes the global formats. Each call adds another handler to the loaded parameters,
        /// so a second call would make each change raise ParameterChanged twice.
        /// </summary>
        protected virtual void FillCurrentValues()
        {
            // Stored values arrive as floats keyed by ID; list selections are stored as float
            // indices and are converted back below.
            Dictionary<int, float> currentParameters = DatabaseLoadManager.Instance.GetParameters();

            foreach (int parameterID in parameterCollection.Keys)
            {
                // Parameters missing from the database keep their initial state. They are not
                // subscribed, so their changes never raise ParameterChanged, and IsLoaded is not
                // set for them.
                if (currentParameters.ContainsKey(parameterID))
                {
                    ValueParameterBase valueParameterBase = parameterCollection[parameterID] as ValueParameterBase;

                    if (valueParameterBase != null)
                    {
                        float currentParameterValue = currentParameters[parameterID];

                        // The result of this cast is used without a null check. Any value
                        // parameter bound here, including by a subclass, must therefore be a
                        // ValueParameter<float>, which holds for every value parameter bound in
                        // this class.
                        ValueParameter<float> fltParameter = valueParameterBase as ValueParameter<float>;
                        fltParameter.CurrentValue = currentParameterValue;
                        // The handler is attached after the value has been assigned, so an event
                        // raised by that assignment does not reach ParameterValueChanged. Loading
                        // therefore raises no ParameterChanged of its own.
                        fltParameter.CurrentValueChanged += new ParameterChangedDelegate(ParameterValueChanged);
                        fltParameter.IsLoaded = true;
                    }
                    else
                    {
                        // Anything that is not a ValueParameterBase is treated as a list. The
                        // float is rounded half to even, so a stored 1.0 selects index 1.
                        int currentParameterValue = Convert.ToInt32(currentParameters[parameterID]);

                        ListParameterBase listParameter = parameterCollection[parameterID] as ListParameterBase;
                        listParameter.CurrentSelectedIndex = currentParameterValue;
                        listParameter.CurrentValueChanged += new ParameterChangedDelegate(ParameterValueChanged);
                        listParameter.IsLoaded = true;
                    }
                }
            }

            // Called once after the loop, so the five formatting values are pushed to
            // FormatFunctions together rather than once per parameter.
            this.UpdateGlobalUnits();
        }

        /// <summary>
        /// Writes five current selections into static FormatFunctions settings, which are shared
        /// process-wide. The last instance to call this, or to have one of its formatting
        /// parameters change, decides the format for all formatting code. If any of the five
        /// entries is missing, the dictionary lookup throws; if one has a different list type, the
        /// cast yields null and the property access throws.
        /// </summary>
        private void UpdateGlobalUnits()
        {
            FormatFunctions.GlobalDisplayFormat = this.NumericDisplayFormat.CurrentValue;
            FormatFunctions.GlobalDecimalSeparator = this.DecimalSeparatorValue.CurrentValue;
            FormatFunctions.GlobalTimeFormat = this.TimeDisplayFormat.CurrentValue;
            FormatFunctions.GlobalDateFormat = this.DateDisplayFormat.CurrentValue;
            FormatFunctions.GlobalDateSeparator = this.DateSeparatorValue.CurrentValue;
        }

        /// <summary>
        /// Decides whether a parameter applies to the current machine. Unbound IDs give false, and
        /// parameters with MachineOptions NONE give true. Otherwise the result equals "machine has
        /// the option" compared with OnWithMachineOptions. Example: BackgaugeHomePosition (SERCOS,
        /// on=false) is hidden on a SERCOS machine and shown elsewhere, while BackgaugeUnloadSpeed
        /// (SERCOS, on=true) is shown only on SERCOS machines.
        /// </summary>
        private bool IsValidKey(int keyID)
        {
            if (parameterCollection.ContainsKey(keyID))
            {
                ParameterBase paramBase = parameterCollection[keyID];

                if (paramBase.MachineOptions != MachineOptions.NONE)
                {
                    // A bitwise AND, so a parameter tagged with several options counts as present
                    // if the machine has any one of them.
                    bool containsOption = (GeneralInformation.Instance.CurrentMachineOptions & paramBase.MachineOptions) != 0;

                    if (containsOption && paramBase.OnWithMachineOptions)
                    {
                        return true;
                    }
                    else if (containsOption && !paramBase.OnWithMachineOptions)
                    {
                        return false;
                    }
                    else if (!containsOption && paramBase.OnWithMachineOptions)
                    {
                        return false;
                    }

                    // Reached only when the machine lacks the option and OnWithMachineOptions is
                    // false, meaning the parameter is shown on machines without that option.
                    return true;
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Packs a float parameter's limits, character length, fractional digits, measurement type
        /// and display format into a FloatingPointFormat. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public FloatingPointFormat GetFormat(ValueParameter<float> floatParameter)
        {
            return new FloatingPointFormat(floatParameter.LowerLimit, floatParameter.UpperLimit, floatParameter.MaxCharacterLength, floatParameter.FractionalDigits, floatParameter.MeasurementType, floatParameter.DisplayFormat);
        }

        #endregion

        #region Backgauge

        /// <summary>
        /// Keys are returned in the order of this array, minus those IsValidKey rejects, as a new
        /// list on each call, so callers may change the list freely. This is the only key list
        /// marked virtual. Several entries here are SERCOS-tagged, so the length varies with the
        /// machine options.
        /// </summary>
        public virtual List<int> BackgaugeKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                Parameters.EncoderDirection,
                Parameters.BackgaugeHomePosition,
                Parameters.BackgaugeFastSpeed,
                Parameters.BackgaugeUnloadSpeed,
                Parameters.BackgaugeTippingSpeed,
                Parameters.BackgaugeReferenceSpeed,
                Parameters.BackgaugeSlowDistance,
                Parameters.BackgaugeStoppingMode,
                Parameters.BackgaugeSlowSpeed,
                Parameters.BackgaugeStoppingReaction,
                Parameters.BackgaugeResolution,
                Parameters.BackgaugeAccuracy,
                Parameters.ToleranceTestMode,
                Parameters.ToleranceAbsoluteNegative,
                Parameters.TolerancePositiveExtended,
                Parameters.ToleranceArmNotBack,
                Parameters.ToleranceFastspeed,
                Parameters.ToleranceSlowspeed,
                Parameters.BackgaugeMinimumPosition,
                Parameters.BackgaugeMaximumPosition,
                Parameters.BackgaugeOutsideHemClosePosition,
                Parameters.ElectricEstopDistance,
                146,
                147,
                Parameters.DutyCaused,
                Parameters.BackgaugeEccentricity,
                Parameters.BackgaugeEccentricityPosition,
                Parameters.DelayBackgauge,
                Parameters.BackgaugeParkingPosition,
                Parameters.BackgaugeRadiusAdjustmentFine,
                Parameters.BackgaugeRadiusAdjustmentMedium,
                Parameters.BackgaugeRadiusAdjustmentCoarse
                };

                // The same filter loop appears in every key-list property; each one checks the
                // options current at call time.
                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// The typed properties index the dictionary by ID and cast with "as". A wrong stored type
        /// gives null, and a missing ID throws KeyNotFoundException.
        /// </summary>
        public ValueParameter<float> BackgaugeHomePosition
        {
            get { return this.parameterCollection[Parameters.BackgaugeHomePosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeFastSpeed
        {
            get { return this.parameterCollection[Parameters.BackgaugeFastSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeReferenceSpeed
        {
            get { return this.parameterCollection[Parameters.BackgaugeReferenceSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeSlowSpeed
        {
            get { return this.parameterCollection[Parameters.BackgaugeSlowSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeResolution
        {
            get { return this.parameterCollection[Parameters.BackgaugeResolution] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeMinimumPosition
        {
            get { return this.parameterCollection[Parameters.BackgaugeMinimumPosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeMaximumPosition
        {
            get { return this.parameterCollection[Parameters.BackgaugeMaximumPosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeOutsideHemClosePosition
        {
            get { return this.parameterCollection[Parameters.BackgaugeOutsideHemClosePosition] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeCrisisDistance
        {
            get { return this.parameterCollection[147] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeRadiusAdjustmentFine
        {
            get { return this.parameterCollection[Parameters.BackgaugeRadiusAdjustmentFine] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeRadiusAdjustmentMedium
        {
            get { return this.parameterCollection[Parameters.BackgaugeRadiusAdjustmentMedium] as ValueParameter<float>; }
        }

        public ValueParameter<float> BackgaugeRadiusAdjustmentCoarse
        {
            get { return this.parameterCollection[Parameters.BackgaugeRadiusAdjustmentCoarse] as ValueParameter<float>; }
        }

        /// <summary>
        /// Builds the backgauge parameters, adds them to the dictionary, and then tags the
        /// SERCOS-dependent ones. Each value parameter gets ID, resource name and description,
        /// measurement type, send flags, default, limits, maximum character length and fractional
        /// digits. Each list parameter gets its enum's valid values and a default. An override that
        /// replaces this method without calling it also skips BackgaugeSERCOSAssignment, and
        /// BackgaugeKeys and GetRadiusStepLength would then throw on the missing entries.
        /// </summary>
        protected virtual void BindBackgaugeParameters()
        {
            // A list parameter, so it is sent as the selected index. It is also one of the IDs
            // withheld from Powerless boxes in SendParametersToBlackBox.
            ListParameter<EncoderDirection> encoder = new ListParameter<EncoderDirection>();
            encoder.ID = Parameters.EncoderDirection;
            encoder.Name = ParameterResource.Parameter101Name;
            encoder.Description = ParameterResource.Parameter101Description;
            encoder.MeasurementType = MeasurementType.NoMeasurement;
            encoder.SendToController = true;
            encoder.ValidValues = EnumUtilities.ParameterEnumValues(typeof(EncoderDirection));
            encoder.DefaultValue = EncoderDirection.CounterClockwise;

            // The only backgauge position allowed to go negative, down to -2. Three fractional
            // digits in eight characters fit values like "-2.000" and "99.999". SERCOS-tagged with
            // on=false, so it is hidden and not sent on SERCOS machines.
            ValueParameter<float> resetPosition = new ValueParameter<float>();
            resetPosition.ID = Parameters.BackgaugeHomePosition;
            resetPosition.Name = ParameterResource.Parameter122Name;
            resetPosition.Description = ParameterResource.Parameter122Description;
            resetPosition.MeasurementType = MeasurementType.Length;
            resetPosition.SendToController = true;
            resetPosition.DefaultValue = 0f;
            resetPosition.LowerLimit = -2f;
            resetPosition.UpperLimit = 99.999f;
            resetPosition.MaxCharacterLength = 8;
            resetPosition.FractionalDigits = 3;

            // Percent with SendAsInt and no fractional digits, so the default 75 is sent as "75".
            // The lower limit is 1, unlike the reference speed, which allows 0.
            ValueParameter<float> backGaugeFastSpeed = new ValueParameter<float>();
            backGaugeFastSpeed.ID = Parameters.BackgaugeFastSpeed;
            backGaugeFastSpeed.Name = ParameterResource.Parameter123Name;
            backGaugeFastSpeed.Description = ParameterResource.Parameter123Description;
            backGaugeFastSpeed.MeasurementType = MeasurementType.Percent;
            backGaugeFastSpeed.SendToController = true;
            backGaugeFastSpeed.SendAsInt = true;
            backGaugeFastSpeed.DefaultValue = 75f;
            backGaugeFastSpeed.LowerLimit = 1f;
            backGaugeFastSpeed.UpperLimit = 100f;
            backGaugeFastSpeed.MaxCharacterLength = 3;
            backGaugeFastSpeed.FractionalDigits = 0;

            // PercentFloat without SendAsInt, so this value goes through the decimal format: the
            // default 75 is sent as "75.0", whereas the fast speed sends "75". It is SERCOS-tagged
            // with on=true, so it appears only on SERCOS machines.
            ValueParameter<float> parameter124 = new ValueParameter<float>();
            parameter124.ID = Parameters.BackgaugeUnloadSpeed;
            parameter124.Name = ParameterResource.Parameter124Name;
            parameter124.Description = ParameterResource.Parameter124Description;
            parameter124.MeasurementType = MeasurementType.PercentFloat;
            parameter124.SendToController = true;
            parameter124.DefaultValue = 75f;
            parameter124.LowerLimit = 0f;
            parameter124.UpperLimit = 100f;
            parameter124.MaxCharacterLength = 3;
            parameter124.FractionalDigits = 0;

            // Same encoding as the unload speed: decimal text such as "25.0". It is also shown
            // only on SERCOS machines.
            ValueParameter<float> parameter125 = new ValueParameter<float>();
            parameter125.ID = Parameters.BackgaugeTippingSpeed;
            parameter125.Name = ParameterResource.Parameter125Name;
            parameter125.Description = ParameterResource.Parameter125Description;
            parameter125.MeasurementType = MeasurementType.PercentFloat;
            parameter125.SendToController = true;
            parameter125.DefaultValue = 25f;
            parameter125.LowerLimit = 0f;
            parameter125.UpperLimit = 100f;
            parameter125.MaxCharacterLength = 3;
            parameter125.FractionalDigits = 0;

            // SendAsInt percent with a lower limit of 0. It is hidden on SERCOS machines by
            // BackgaugeSERCOSAssignment.
            ValueParameter<float> backGaugeReferenceSpeed = new ValueParameter<float>();
            backGaugeReferenceSpeed.ID = Parameters.BackgaugeReferenceSpeed;
            backGaugeReferenceSpeed.Name = ParameterResource.Parameter126Name;
            backGaugeReferenceSpeed.Description = ParameterResource.Parameter126Description;
            backGaugeReferenceSpeed.MeasurementType = MeasurementType.Percent;
            backGaugeReferenceSpeed.SendToController = true;
            backGaugeReferenceSpeed.SendAsInt = true;
            backGaugeReferenceSpeed.DefaultValue = 25f;
            backGaugeReferenceSpeed.LowerLimit = 0f;
            backGaugeReferenceSpeed.UpperLimit = 100f;
            backGaugeReferenceSpeed.MaxCharacterLength = 3;
            backGaugeReferenceSpeed.FractionalDigits = 0;

            // Bound here with the named constant as ID but added below under the literal key 127;
            // the two must stay equal for lookups by ID to find it. It is one of the five IDs
            // withheld for the two machine types checked in SendParametersToBlackBox.
            ValueParameter<float> parameter127 = new ValueParameter<float>();
            parameter127.ID = Parameters.BackgaugeSlowDistance;
            parameter127.Name = ParameterResource.Parameter127Name;
            parameter127.Description = ParameterResource.Parameter127Description;
            parameter127.MeasurementType = MeasurementType.Length;
            parameter127.SendToController = true;
            parameter127.DefaultValue = 0f;
            parameter127.LowerLimit = 0f;
            parameter127.UpperLimit = 99.999f;
            parameter127.MaxCharacterLength = 8;
            parameter127.FractionalDigits = 3;

            // Added under the literal key 128. As a list it is sent as an index, and like the slow
            // distance it is withheld for the two machine types checked in
            // SendParametersToBlackBox.
            ListParameter<StoppingMode> parameter128 = new ListParameter<StoppingMode>();
            parameter128.ID = Parameters.BackgaugeStoppingMode;
            parameter128.Name = ParameterResource.Parameter128Name;
            parameter128.Description = ParameterResource.Parameter128Description;
            parameter128.MeasurementType = MeasurementType.NoMeasurement;
            parameter128.SendToController = true;
            parameter128.ValidValues = EnumUtilities.ParameterEnumValues(typeof(StoppingMode));
            parameter128.DefaultValue = StoppingMode.Automatic;

            // SendAsInt percent, 1 to 100, default 25, hidden on SERCOS machines.
            ValueParameter<float> backGaugeSlowSpeed = new ValueParameter<float>();
            backGaugeSlowSpeed.ID = Parameters.BackgaugeSlowSpeed;
            backGaugeSlowSpeed.Name = ParameterResource.Parameter129Name;
            backGaugeSlowSpeed.Description = ParameterResource.Parameter129Description;
            backGaugeSlowSpeed.MeasurementType = MeasurementType.Percent;
            backGaugeSlowSpeed.SendToController = true;
            backGaugeSlowSpeed.SendAsInt = true;
            backGaugeSlowSpeed.DefaultValue = 25f;
            backGaugeSlowSpeed.LowerLimit = 1f;
            backGaugeSlowSpeed.UpperLimit = 100f;
            backGaugeSlowSpeed.MaxCharacterLength = 3;
            backGaugeSlowSpeed.FractionalDigits = 0;

            // A time limited to 0 to 2 with three fractional digits; five characters fit the
            // widest value "2.000". It is added under the literal key 130 and withheld for the two
            // machine types checked in SendParametersToBlackBox.
            ValueParameter<float> parameter130 = new ValueParameter<float>();
            parameter130.ID = Parameters.BackgaugeStoppingReaction;
            parameter130.Name = ParameterResource.Parameter130Name;
            parameter130.Description = ParameterResource.Parameter130Description;
            parameter130.MeasurementType = MeasurementType.Time;
            parameter130.SendToController = true;
            parameter130.DefaultValue = 0f;
            parameter130.LowerLimit = 0f;
            parameter130.UpperLimit = 2f;
            parameter130.MaxCharacterLength = 5;
            parameter130.FractionalDigits = 3;

            // The widest value parameter in the group: limits 0.00004 to 0.5 with ten fractional
            // digits in twelve characters, exactly enough for "0." plus ten digits. It is sent
            // with the decimal format, so the default 0.001 goes out as "0.001".
            ValueParameter<float> backGaugeAccuracy = new ValueParameter<float>();
            backGaugeAccuracy.ID = Parameters.BackgaugeResolution;
            backGaugeAccuracy.Name = ParameterResource.Parameter131Name;
            backGaugeAccuracy.Description = ParameterResource.Parameter131Description;
            backGaugeAccuracy.MeasurementType = MeasurementType.Length;
            backGaugeAccuracy.SendToController = true;
            backGaugeAccuracy.DefaultValue = 0.001f;
            backGaugeAccuracy.LowerLimit = 0.00004f;
            backGaugeAccuracy.UpperLimit = 0.5f;
            backGaugeAccuracy.MaxCharacterLength = 12;
            backGaugeAccuracy.FractionalDigits = 10;

            // Length from 0 to 10 with default 1, sent as decimal text such as "1.0". Hidden on
            // SERCOS machines.
            ValueParameter<float> parameter132 = new ValueParameter<float>();
            parameter132.ID = Parameters.BackgaugeAccuracy;
            parameter132.Name = ParameterResource.Parameter132Name;
            parameter132.Description = ParameterResource.Parameter132Description;
            parameter132.MeasurementType = MeasurementType.Length;
            parameter132.SendToController = true;
            parameter132.DefaultValue = 1f;
            parameter132.LowerLimit = 0f;
            parameter132.UpperLimit = 10f;
            parameter132.MaxCharacterLength = 5;
            parameter132.FractionalDigits = 3;

            // List parameter defaulting to Disabled. It is hidden on SERCOS machines and withheld
            // for the two machine types checked in SendParametersToBlackBox.
            ListParameter<ToleranceTestMode> tolerance = new ListParameter<ToleranceTestMode>();
            tolerance.ID = Parameters.ToleranceTestMode;
            tolerance.Name = ParameterResource.Parameter133Name;
            tolerance.Description = ParameterResource.Parameter133Description;
            tolerance.MeasurementType = MeasurementType.NoMeasurement;
            tolerance.SendToController = true;
            tolerance.ValidValues = EnumUtilities.ParameterEnumValues(typeof(ToleranceTestMode));
            tolerance.DefaultValue = ToleranceTestMode.Disabled;

            // The next three tolerances share the same shape: a length of 0 to 99.999, default 20,
            // three fractional digits. None of them is SERCOS-tagged, so they are shown on every
            // machine.
            ValueParameter<float> absAndNegTolerance = new ValueParameter<float>();
            absAndNegTolerance.ID = Parameters.ToleranceAbsoluteNegative;
            absAndNegTolerance.Name = ParameterResource.Parameter134Name;
            absAndNegTolerance.Description = ParameterResource.Parameter134Description;
            absAndNegTolerance.MeasurementType = MeasurementType.Length;
            absAndNegTolerance.SendToController = true;
            absAndNegTolerance.DefaultValue = 20f;
            absAndNegTolerance.LowerLimit = 0f;
            absAndNegTolerance.UpperLimit = 99.999f;
            absAndNegTolerance.MaxCharacterLength = 8;
            absAndNegTolerance.FractionalDigits = 3;

            ValueParameter<float> negAndExtenTolerance = new ValueParameter<float>();
            negAndExtenTolerance.ID = Parameters.TolerancePositiveExtended;
            negAndExtenTolerance.Name = ParameterResource.Parameter135Name;
            negAndExtenTolerance.Description = ParameterResource.Parameter135Description;
            negAndExtenTolerance.MeasurementType = MeasurementType.Length;
            negAndExtenTolerance.SendToController = true;
            negAndExtenTolerance.DefaultValue = 20f;
            negAndExtenTolerance.LowerLimit = 0f;
            negAndExtenTolerance.UpperLimit = 99.999f;
            negAndExtenTolerance.MaxCharacterLength = 8;
            negAndExtenTolerance.FractionalDigits = 3;

            ValueParameter<float> armNotBackTol = new ValueParameter<float>();
            armNotBackTol.ID = Parameters.ToleranceArmNotBack;
            armNotBackTol.Name = ParameterResource.Parameter136Name;
            armNotBackTol.Description = ParameterResource.Parameter136Description;
            armNotBackTol.MeasurementType = MeasurementType.Length;
            armNotBackTol.SendToController = true;
            armNotBackTol.DefaultValue = 20f;
            armNotBackTol.LowerLimit = 0f;
            armNotBackTol.UpperLimit = 99.999f;
            armNotBackTol.MaxCharacterLength = 8;
            armNotBackTol.FractionalDigits = 3;

            // These two tolerance speeds are SendAsInt percents, hidden on SERCOS machines, and
            // also in the list withheld from Powerless boxes.
            ValueParameter<float> fastSpeedTolerance = new ValueParameter<float>();
            fastSpeedTolerance.ID = Parameters.ToleranceFastspeed;
            fastSpeedTolerance.Name = ParameterResource.Parameter137Name;
            fastSpeedTolerance.Description = ParameterResource.Parameter137Description;
            fastSpeedTolerance.MeasurementType = MeasurementType.Percent;
            fastSpeedTolerance.SendToController = true;
            fastSpeedTolerance.SendAsInt = true;
            fastSpeedTolerance.DefaultValue = 75f;
            fastSpeedTolerance.LowerLimit = 1f;
            fastSpeedTolerance.UpperLimit = 100f;
            fastSpeedTolerance.MaxCharacterLength = 3;
            fastSpeedTolerance.FractionalDigits = 0;

            ValueParameter<float> slowSpeedTolerance = new ValueParameter<float>();
            slowSpeedTolerance.ID = Parameters.ToleranceSlowspeed;
            slowSpeedTolerance.Name = ParameterResource.Parameter138Name;
            slowSpeedTolerance.Description = ParameterResource.Parameter138Description;
            slowSpeedTolerance.MeasurementType = MeasurementType.Percent;
            slowSpeedTolerance.SendToController = true;
            slowSpeedTolerance.SendAsInt = true;
            slowSpeedTolerance.DefaultValue = 25f;
            slowSpeedTolerance.LowerLimit = 1f;
            slowSpeedTolerance.UpperLimit = 100f;
            slowSpeedTolerance.MaxCharacterLength = 3;
            slowSpeedTolerance.FractionalDigits = 0;

            // The minimum allows 0 to 10 and the maximum allows 15 to 99.999. Because the ranges
            // do not overlap, any pair of values inside both limits keeps the minimum below the
            // maximum.
            ValueParameter<float> backGaugeMinimumPosition = new ValueParameter<float>();
            backGaugeMinimumPosition.ID = Parameters.BackgaugeMinimumPosition;
            backGaugeMinimumPosition.Name = ParameterResource.Parameter140Name;
            backGaugeMinimumPosition.Description = ParameterResource.Parameter140Description;
            backGaugeMinimumPosition.MeasurementType = MeasurementType.Length;
            backGaugeMinimumPosition.SendToController = true;
            backGaugeMinimumPosition.DefaultValue = 0f;
            backGaugeMinimumPosition.LowerLimit = 0f;
            backGaugeMinimumPosition.UpperLimit = 10f;
            backGaugeMinimumPosition.MaxCharacterLength = 8;
            backGaugeMinimumPosition.FractionalDigits = 3;

            ValueParameter<float> backGaugeMaximumPosition = new ValueParameter<float>();
            backGaugeMaximumPosition.ID = Parameters.BackgaugeMaximumPosition;
            backGaugeMaximumPosition.Name = ParameterResource.Parameter141Name;
            backGaugeMaximumPosition.Description = ParameterResource.Parameter141Description;
            backGaugeMaximumPosition.MeasurementType = MeasurementType.Length;
            backGaugeMaximumPosition.SendToController = true;
            backGaugeMaximumPosition.DefaultValue = 99.999f;
            backGaugeMaximumPosition.LowerLimit = 15f;
            backGaugeMaximumPosition.UpperLimit = 99.999f;
            backGaugeMaximumPosition.MaxCharacterLength = 8;
            backGaugeMaximumPosition.FractionalDigits = 3;

            // SendToController is false, so this value is kept locally and never appears in
            // SendParametersToBlackBox output, although it is still listed in BackgaugeKeys.
            ValueParameter<float> insideHemClosePosition = new ValueParameter<float>();
            insideHemClosePosition.ID = Parameters.BackgaugeOutsideHemClosePosition;
            insideHemClosePosition.Name = ParameterResource.Parameter142Name;
            insideHemClosePosition.Description = ParameterResource.Parameter142Description;
            insideHemClosePosition.MeasurementType = MeasurementType.Length;
            insideHemClosePosition.SendToController = false;
            insideHemClosePosition.DefaultValue = 0f;
            insideHemClosePosition.LowerLimit = 0f;
            insideHemClosePosition.UpperLimit = 10f;
            insideHemClosePosition.MaxCharacterLength = 8;
            insideHemClosePosition.FractionalDigits = 3;

            // Measured as time with limits 0 to 5 and three fractional digits.
            ValueParameter<float> machineDoingAHem = new ValueParameter<float>();
            machineDoingAHem.ID = Parameters.ElectricEstopDistance;
            machineDoingAHem.Name = ParameterResource.Parameter145Name;
            machineDoingAHem.Description = ParameterResource.Parameter145Description;
            machineDoingAHem.MeasurementType = MeasurementType.Time;
            machineDoingAHem.SendToController = true;
            machineDoingAHem.DefaultValue = 0f;
            machineDoingAHem.LowerLimit = 0f;
            machineDoingAHem.UpperLimit = 5f;
            machineDoingAHem.MaxCharacterLength = 5;
            machineDoingAHem.FractionalDigits = 3;

            // The ID is the literal 146 here, in the Add call below and in BackgaugeKeys; all
            // three must change together.
            ValueParameter<float> backgaugeCrisisDistance = new ValueParameter<float>();
            backgaugeCrisisDistance.ID = 146;
            backgaugeCrisisDistance.Name = ParameterResource.Parameter146Name;
            backgaugeCrisisDistance.Description = ParameterResource.Parameter146Description;
            backgaugeCrisisDistance.MeasurementType = MeasurementType.Length;
            backgaugeCrisisDistance.SendToController = true;
            backgaugeCrisisDistance.DefaultValue = 20f;
            backgaugeCrisisDistance.LowerLimit = 0f;
            backgaugeCrisisDistance.UpperLimit = 99.999f;
            backgaugeCrisisDistance.MaxCharacterLength = 8;
            backgaugeCrisisDistance.FractionalDigits = 3;

            // The ID is the literal 147 here, in the Add call, in BackgaugeKeys and in the
            // BackgaugeCrisisDistance property. The limit is 0 to 10 in seven characters, default
            // 1.5.
            ValueParameter<float> parameter147 = new ValueParameter<float>();
            parameter147.ID = 147;
            parameter147.Name = ParameterResource.Parameter147Name;
            parameter147.Description = ParameterResource.Parameter147Description;
            parameter147.MeasurementType = MeasurementType.Length;
            parameter147.SendToController = true;
            parameter147.DefaultValue = 1.5f;
            parameter147.LowerLimit = 0f;
            parameter147.UpperLimit = 10f;
            parameter147.MaxCharacterLength = 7;
            parameter147.FractionalDigits = 3;

            // The next four parameters share the time shape: 0 to 10, three fractional digits, six
            // characters, wide enough for "10.000".
            ValueParameter<float> parameter148 = new ValueParameter<float>();
            parameter148.ID = Parameters.DutyCaused;
            parameter148.Name = ParameterResource.Parameter148Name;
            parameter148.Description = ParameterResource.Parameter148Description;
            parameter148.MeasurementType = MeasurementType.Time;
            parameter148.SendToController = true;
            parameter148.DefaultValue = 0f;
            parameter148.LowerLimit = 0f;
            parameter148.UpperLimit = 10f;
            parameter148.MaxCharacterLength = 6;
            parameter148.FractionalDigits = 3;

            ValueParameter<float> parameter149 = new ValueParameter<float>();
            parameter149.ID = Parameters.BackgaugeEccentricity;
            parameter149.Name = ParameterResource.Parameter149Name;
            parameter149.Description = ParameterResource.Parameter149Description;
            parameter149.MeasurementType = MeasurementType.Time;
            parameter149.SendToController = true;
            parameter149.DefaultValue = 0f;
            parameter149.LowerLimit = 0f;
            parameter149.UpperLimit = 10f;
            parameter149.MaxCharacterLength = 6;
            parameter149.FractionalDigits = 3;

            ValueParameter<float> parameter150 = new ValueParameter<float>();
            parameter150.ID = Parameters.BackgaugeEccentricityPosition;
            parameter150.Name = ParameterResource.Parameter150Name;
            parameter150.Description = ParameterResource.Parameter150Description;
            parameter150.MeasurementType = MeasurementType.Time;
            parameter150.SendToController = true;
            parameter150.DefaultValue = 0f;
            parameter150.LowerLimit = 0f;
            parameter150.UpperLimit = 10f;
            parameter150.MaxCharacterLength = 6;
            parameter150.FractionalDigits = 3;

            ValueParameter<float> parameter151 = new ValueParameter<float>();
            parameter151.ID = Parameters.DelayBackgauge;
            parameter151.Name = ParameterResource.Parameter151Name;
            parameter151.Description = ParameterResource.Parameter151Description;
            parameter151.MeasurementType = MeasurementType.Time;
            parameter151.SendToController = true;
            parameter151.DefaultValue = 0f;
            parameter151.LowerLimit = 0f;
            parameter151.UpperLimit = 10f;
            parameter151.MaxCharacterLength = 6;
            parameter151.FractionalDigits = 3;

            // Length from 0 to 4, default 1. It is hidden on SERCOS machines and withheld for the
            // two machine types checked in SendParametersToBlackBox.
            ValueParameter<float> parameter152 = new ValueParameter<float>();
            parameter152.ID = Parameters.BackgaugeParkingPosition;
            parameter152.Name = ParameterResource.Parameter152Name;
            parameter152.Description = ParameterResource.Parameter152Description;
            parameter152.MeasurementType = MeasurementType.Length;
            parameter152.SendToController = true;
            parameter152.DefaultValue = 1f;
            parameter152.LowerLimit = 0f;
            parameter152.UpperLimit = 4f;
            parameter152.MaxCharacterLength = 7;
            parameter152.FractionalDigits = 3;

            // The three radius steps are not sent to the controller; GetRadiusStepLength reads
            // them instead. They share a lower limit of 0.03125 and an upper limit of 1, and their
            // defaults double from fine to coarse: 0.0625, 0.125, 0.25.
            ValueParameter<float> minimumAdjustmentFine = new ValueParameter<float>();
            minimumAdjustmentFine.ID = Parameters.BackgaugeRadiusAdjustmentFine;
            minimumAdjustmentFine.Name = ParameterResource.Parameter153Name;
            minimumAdjustmentFine.Description = ParameterResource.Parameter153Description;
            minimumAdjustmentFine.MeasurementType = MeasurementType.Length;
            minimumAdjustmentFine.SendToController = false;
            minimumAdjustmentFine.DefaultValue = 0.0625f;
            minimumAdjustmentFine.LowerLimit = 0.03125f;
            minimumAdjustmentFine.UpperLimit = 1f;
            minimumAdjustmentFine.MaxCharacterLength = 8;
            minimumAdjustmentFine.FractionalDigits = 3;

            ValueParameter<float> minimumAdjustmentNormal = new ValueParameter<float>();
            minimumAdjustmentNormal.ID = Parameters.BackgaugeRadiusAdjustmentMedium;
            minimumAdjustmentNormal.Name = ParameterResource.Parameter154Name;
            minimumAdjustmentNormal.Description = ParameterResource.Parameter154Description;
            minimumAdjustmentNormal.MeasurementType = MeasurementType.Length;
            minimumAdjustmentNormal.SendToController = false;
            minimumAdjustmentNormal.DefaultValue = 0.125f;
            minimumAdjustmentNormal.LowerLimit = 0.03125f;
            minimumAdjustmentNormal.UpperLimit = 1f;
            minimumAdjustmentNormal.MaxCharacterLength = 8;
            minimumAdjustmentNormal.FractionalDigits = 3;

            ValueParameter<float> minimumAdjustmentCoarse = new ValueParameter<float>();
            minimumAdjustmentCoarse.ID = Parameters.BackgaugeRadiusAdjustmentCoarse;
            minimumAdjustmentCoarse.Name = ParameterResource.Parameter155Name;
            minimumAdjustmentCoarse.Description = ParameterResource.Parameter155Description;
            minimumAdjustmentCoarse.MeasurementType = MeasurementType.Length;
            minimumAdjustmentCoarse.SendToController = false;
            minimumAdjustmentCoarse.DefaultValue = 0.25f;
            minimumAdjustmentCoarse.LowerLimit = 0.03125f;
            minimumAdjustmentCoarse.UpperLimit = 1f;
            minimumAdjustmentCoarse.MaxCharacterLength = 8;
            minimumAdjustmentCoarse.FractionalDigits = 3;

            // Insertion uses Add, so a second call of this method on the same instance, or an ID
            // clash with another group, throws ArgumentException. The literal keys 127, 128, 130,
            // 146 and 147 must equal the IDs set above, because SendParametersToBlackBox looks
            // parameters up by their ID.
            parameterCollection.Add(Parameters.EncoderDirection, encoder);
            parameterCollection.Add(Parameters.BackgaugeHomePosition, resetPosition);
            parameterCollection.Add(Parameters.BackgaugeFastSpeed, backGaugeFastSpeed);
            parameterCollection.Add(Parameters.BackgaugeUnloadSpeed, parameter124);
            parameterCollection.Add(Parameters.BackgaugeTippingSpeed, parameter125);
            parameterCollection.Add(Parameters.BackgaugeReferenceSpeed, backGaugeReferenceSpeed);
            parameterCollection.Add(127, parameter127);
            parameterCollection.Add(128, parameter128);
            parameterCollection.Add(Parameters.BackgaugeSlowSpeed, backGaugeSlowSpeed);
            parameterCollection.Add(130, parameter130);
            parameterCollection.Add(Parameters.BackgaugeResolution, backGaugeAccuracy);
            parameterCollection.Add(Parameters.BackgaugeAccuracy, parameter132);
            parameterCollection.Add(Parameters.ToleranceTestMode, tolerance);
            parameterCollection.Add(Parameters.ToleranceAbsoluteNegative, absAndNegTolerance);
            parameterCollection.Add(Parameters.TolerancePositiveExtended, negAndExtenTolerance);
            parameterCollection.Add(Parameters.ToleranceArmNotBack, armNotBackTol);
            parameterCollection.Add(Parameters.ToleranceFastspeed, fastSpeedTolerance);
            parameterCollection.Add(Parameters.ToleranceSlowspeed, slowSpeedTolerance);
            parameterCollection.Add(Parameters.BackgaugeMinimumPosition, backGaugeMinimumPosition);
            parameterCollection.Add(Parameters.BackgaugeMaximumPosition, backGaugeMaximumPosition);
            parameterCollection.Add(Parameters.BackgaugeOutsideHemClosePosition, insideHemClosePosition);
            parameterCollection.Add(Parameters.ElectricEstopDistance, machineDoingAHem);
            parameterCollection.Add(146, backgaugeCrisisDistance);
            parameterCollection.Add(147, parameter147);
            parameterCollection.Add(Parameters.DutyCaused, parameter148);
            parameterCollection.Add(Parameters.BackgaugeEccentricity, parameter149);
            parameterCollection.Add(Parameters.BackgaugeEccentricityPosition, parameter150);
            parameterCollection.Add(Parameters.DelayBackgauge, parameter151);
            parameterCollection.Add(Parameters.BackgaugeParkingPosition, parameter152);
            parameterCollection.Add(Parameters.BackgaugeRadiusAdjustmentFine, minimumAdjustmentFine);
            parameterCollection.Add(Parameters.BackgaugeRadiusAdjustmentMedium, minimumAdjustmentNormal);
            parameterCollection.Add(Parameters.BackgaugeRadiusAdjustmentCoarse, minimumAdjustmentCoarse);

            // Runs after the Adds because it indexes the dictionary; called any earlier, it would
            // throw KeyNotFoundException.
            BackgaugeSERCOSAssignment();
        }

        #endregion

        #region Bending Beam

        /// <summary>
        /// Not virtual, unlike BackgaugeKeys. The literal 209 must match the ID bound in
        /// BindBendingBeamParameters. No bending beam parameter is tagged with machine options
        /// here, so all nineteen keys come back unless a subclass tags some.
        /// </summary>
        public List<int> BendingBeamKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                Parameters.MachineDirectionDown,
                Parameters.MoveToBendAngle,
                Parameters.BendAngleFast,
                Parameters.BendAngleReference,
                Parameters.BendAngleSlow,
                Parameters.SlowSpeedStartDown,
                Parameters.SlowSpeedStartUp,
                209,
                Parameters.StopReactionTimeUp,
                Parameters.SearchDeadpointReferenceSpeed,
                Parameters.SearchDeadpointFastSpeed,
                Parameters.SearchDeadpointSlowSpeed,
                Parameters.DelayDeadpoint,
                Parameters.TiePoint,
                Parameters.DelayBlankHolderClose,
                Parameters.DelayRaiseClampOverlap,
                Parameters.SlowSpeedEndDown,
                Parameters.StopReactionTimeDown,
                Parameters.MoveToMaxDownDistance
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// Reads the MoveToBendAngle entry, bound with limits 0 to 180.
        /// </summary>
        public ValueParameter<float> BendingBeamMaximumAngle
        {
            get { return this.parameterCollection[Parameters.MoveToBendAngle] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamSlowDistanceUp
        {
            get { return this.parameterCollection[Parameters.SlowSpeedStartDown] as ValueParameter<float>; }
        }

        public ListParameter<StoppingMode> BendingBeamStoppingMode
        {
            get { return this.parameterCollection[209] as ListParameter<StoppingMode>; }
        }

        public ValueParameter<float> BendingBeamStopReactionUp
        {
            get { return this.parameterCollection[Parameters.StopReactionTimeUp] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamSwitchoverTime
        {
            get { return this.parameterCollection[Parameters.SearchDeadpointReferenceSpeed] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamDelayDeadpoint
        {
            get { return this.parameterCollection[Parameters.DelayDeadpoint] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamRaiseClampOverlap
        {
            get { return this.parameterCollection[Parameters.DelayRaiseClampOverlap] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamSlowDistanceDown
        {
            get { return this.parameterCollection[Parameters.SlowSpeedEndDown] as ValueParameter<float>; }
        }

        public ValueParameter<float> BendingBeamStopReactionDown
        {
            get { return this.parameterCollection[Parameters.StopReactionTimeDown] as ValueParameter<float>; }
        }

        /// <summary>
        /// Builds the bending beam parameters in the same shape as the backgauge group, with no
        /// SERCOS tagging. Several IDs here (direction, deadpoint search speeds, raise-clamp
        /// overlap) are withheld from Powerless boxes by SendParametersToBlackBox.
        /// </summary>
        protected virtual void BindBendingBeamParameters()
        {
            // A direction list defaulting to Clockwise, where the backgauge direction defaults to
            // CounterClockwise. It is sent as an index and withheld from Powerless boxes.
            ListParameter<EncoderDirection> encoder = new ListParameter<EncoderDirection>();
            encoder.ID = Parameters.MachineDirectionDown;
            encoder.Name = ParameterResource.Parameter201Name;
            encoder.Description = ParameterResource.Parameter201Description;
            encoder.MeasurementType = MeasurementType.NoMeasurement;
            encoder.SendToController = true;
            encoder.ValidValues = EnumUtilities.ParameterEnumValues(typeof(EncoderDirection));
            encoder.DefaultValue = EncoderDirection.Clockwise;

            // An angle from 0 to 180 with one fractional digit. Six characters leave room beyond
            // "180.0".
            ValueParameter<float> maximumAngle = new ValueParameter<float>();
            maximumAngle.ID = Parameters.MoveToBendAngle;
            maximumAngle.Name = ParameterResource.Parameter202Name;
            maximumAngle.Description = ParameterResource.Parameter202Description;
            maximumAngle.MeasurementType = MeasurementType.Angle;
            maximumAngle.SendToController = true;
            maximumAngle.DefaultValue = 180f;
            maximumAngle.LowerLimit = 0f;
            maximumAngle.UpperLimit = 180f;
            maximumAngle.MaxCharacterLength = 6;
            maximumAngle.FractionalDigits = 1;

            // The bend speeds are SendAsInt percents. Fast and reference speeds start at 1, while
            // the slow speed below allows 0.
            ValueParameter<float> parameter204 = new ValueParameter<float>();
            parameter204.ID = Parameters.BendAngleFast;
            parameter204.Name = ParameterResource.Parameter204Name;
            parameter204.Description = ParameterResource.Parameter204Description;
            parameter204.MeasurementType = MeasurementType.Percent;
            parameter204.SendToController = true;
            parameter204.SendAsInt = true;
            parameter204.DefaultValue = 75f;
            parameter204.LowerLimit = 1f;
            parameter204.UpperLimit = 100f;
            parameter204.MaxCharacterLength = 3;
            parameter204.FractionalDigits = 0;

            ValueParameter<float> parameter205 = new ValueParameter<float>();
            parameter205.ID = Parameters.BendAngleReference;
            parameter205.Name = ParameterResource.Parameter205Name;
            parameter205.Description = ParameterResource.Parameter205Description;
            parameter205.MeasurementType = MeasurementType.Percent;
            parameter205.SendToController = true;
            parameter205.SendAsInt = true;
            parameter205.DefaultValue = 25f;
            parameter205.LowerLimit = 1f;
            parameter205.UpperLimit = 100f;
            parameter205.MaxCharacterLength = 3;
            parameter205.FractionalDigits = 0;

            ValueParameter<float> parameter206 = new ValueParameter<float>();
            parameter206.ID = Parameters.BendAngleSlow;
            parameter206.Name = ParameterResource.Parameter206Name;
            parameter206.Description = ParameterResource.Parameter206Description;
            parameter206.MeasurementType = MeasurementType.Percent;
            parameter206.SendToController = true;
            parameter206.SendAsInt = true;
            parameter206.DefaultValue = 75f;
            parameter206.LowerLimit = 0f;
            parameter206.UpperLimit = 100f;
            parameter206.MaxCharacterLength = 3;
            parameter206.FractionalDigits = 0;

            // An angle from 0 to 45 with one fractional digit, sent as decimal text such as "0.0".
            ValueParameter<float> parameter207 = new ValueParameter<float>();
            parameter207.ID = Parameters.SlowSpeedStartDown;
            parameter207.Name = ParameterResource.Parameter207Name;
            parameter207.Description = ParameterResource.Parameter207Description;
            parameter207.MeasurementType = MeasurementType.Angle;
            parameter207.SendToController = true;
            parameter207.DefaultValue = 0f;
            parameter207.LowerLimit = 0f;
            parameter207.UpperLimit = 45f;
            parameter207.MaxCharacterLength = 6;
            parameter207.FractionalDigits = 1;

            // A time from 0 to 8, default 0.5, sent as "0.5".
            ValueParameter<float> parameter208 = new ValueParameter<float>();
            parameter208.ID = Parameters.SlowSpeedStartUp;
            parameter208.Name = ParameterResource.Parameter208Name;
            parameter208.Description = ParameterResource.Parameter208Description;
            parameter208.MeasurementType = MeasurementType.Time;
            parameter208.SendToController = true;
            parameter208.DefaultValue = 0.5f;
            parameter208.LowerLimit = 0f;
            parameter208.UpperLimit = 8f;
            parameter208.MaxCharacterLength = 5;
            parameter208.FractionalDigits = 3;

            // The ID is the literal 209 here, in the Add call, in BendingBeamKeys and in
            // BendingBeamStoppingMode. As a list it is sent as the selected index.
            ListParameter<StoppingMode> parameter209 = new ListParameter<StoppingMode>();
            parameter209.ID = 209;
            parameter209.Name = ParameterResource.Parameter209Name;
            parameter209.Description = ParameterResource.Parameter209Description;
            parameter209.MeasurementType = MeasurementType.NoMeasurement;
            parameter209.SendToController = true;
            parameter209.ValidValues = EnumUtilities.ParameterEnumValues(typeof(StoppingMode));
            parameter209.DefaultValue = StoppingMode.Automatic;

            // A time from 0 to 2, sized to five characters like the other stop reaction times.
            ValueParameter<float> parameter210 = new ValueParameter<float>();
            parameter210.ID = Parameters.StopReactionTimeUp;
            parameter210.Name = ParameterResource.Parameter210Name;
            parameter210.Description = ParameterResource.Parameter210Description;
            parameter210.MeasurementType = MeasurementType.Time;
            parameter210.SendToController = true;
            parameter210.DefaultValue = 0f;
            parameter210.LowerLimit = 0f;
            parameter210.UpperLimit = 2f;
            parameter210.MaxCharacterLength = 5;
            parameter210.FractionalDigits = 3;

            // Measured as time despite its ID constant's name, with limits 0 to 10 and default
            // 0.25. The BendingBeamSwitchoverTime property reads this entry.
            ValueParameter<float> parameter212 = new ValueParameter<float>();
            parameter212.ID = Parameters.SearchDeadpointReferenceSpeed;
            parameter212.Name = ParameterResource.Parameter212Name;
            parameter212.Description = ParameterResource.Parameter212Description;
            parameter212.MeasurementType = MeasurementType.Time;
            parameter212.SendToController = true;
            parameter212.DefaultValue = 0.25f;
            parameter212.LowerLimit = 0f;
            parameter212.UpperLimit = 10f;
            parameter212.MaxCharacterLength = 6;
            parameter212.FractionalDigits = 3;

            // These two SendAsInt percents are in the list withheld from Powerless boxes.
            ValueParameter<float> parameter213 = new ValueParameter<float>();
            parameter213.ID = Parameters.SearchDeadpointFastSpeed;
            parameter213.Name = ParameterResource.Parameter213Name;
            parameter213.Description = ParameterResource.Parameter213Description;
            parameter213.MeasurementType = MeasurementType.Percent;
            parameter213.SendToController = true;
            parameter213.SendAsInt = true;
            parameter213.DefaultValue = 75f;
            parameter213.LowerLimit = 1f;
            parameter213.UpperLimit = 100f;
            parameter213.MaxCharacterLength = 3;
            parameter213.FractionalDigits = 0;

            ValueParameter<float> parameter214 = new ValueParameter<float>();
            parameter214.ID = Parameters.SearchDeadpointSlowSpeed;
            parameter214.Name = ParameterResource.Parameter214Name;
            parameter214.Description = ParameterResource.Parameter214Description;
            parameter214.MeasurementType = MeasurementType.Percent;
            parameter214.SendToController = true;
            parameter214.SendAsInt = true;
            parameter214.DefaultValue = 25f;
            parameter214.LowerLimit = 1f;
            parameter214.UpperLimit = 100f;
            parameter214.MaxCharacterLength = 3;
            parameter214.FractionalDigits = 0;

            // A time from 0 to 10 with three fractional digits in five characters.
            ValueParameter<float> delayDeadpoint = new ValueParameter<float>();
            delayDeadpoint.ID = Parameters.DelayDeadpoint;
            delayDeadpoint.Name = ParameterResource.Parameter215Name;
            delayDeadpoint.Description = ParameterResource.Parameter215Description;
            delayDeadpoint.MeasurementType = MeasurementType.Time;
            delayDeadpoint.SendToController = true;
            delayDeadpoint.DefaultValue = 0f;
            delayDeadpoint.LowerLimit = 0f;
            delayDeadpoint.UpperLimit = 10f;
            delayDeadpoint.MaxCharacterLength = 5;
            delayDeadpoint.FractionalDigits = 3;

            ValueParameter<float> parameter216 = new ValueParameter<float>();
            parameter216.ID = Parameters.TiePoint;
            parameter216.Name = ParameterResource.Parameter216Name;
            parameter216.Description = ParameterResource.Parameter216Description;
            parameter216.MeasurementType = MeasurementType.Time;
            parameter216.SendToController = true;
            parameter216.DefaultValue = 0f;
            parameter216.LowerLimit = 0f;
            parameter216.UpperLimit = 10f;
            parameter216.MaxCharacterLength = 6;
            parameter216.FractionalDigits = 3;

            ValueParameter<float> parameter217 = new ValueParameter<float>();
            parameter217.ID = Parameters.DelayBlankHolderClose;
            parameter217.Name = ParameterResource.Parameter217Name;
            parameter217.Description = ParameterResource.Parameter217Description;
            parameter217.MeasurementType = MeasurementType.Time;
            parameter217.SendToController = true;
            parameter217.DefaultValue = 0f;
            parameter217.LowerLimit = 0f;
            parameter217.UpperLimit = 10f;
            parameter217.MaxCharacterLength = 6;
            parameter217.FractionalDigits = 3;

            // An angle from 0 to 90, default 30, withheld from Powerless boxes.
            ValueParameter<float> parameter218 = new ValueParameter<float>();
            parameter218.ID = Parameters.DelayRaiseClampOverlap;
            parameter218.Name = ParameterResource.Parameter218Name;
            parameter218.Description = ParameterResource.Parameter218Description;
            parameter218.MeasurementType = MeasurementType.Angle;
            parameter218.SendToController = true;
            parameter218.DefaultValue = 30f;
            parameter218.LowerLimit = 0f;
            parameter218.UpperLimit = 90f;
            parameter218.MaxCharacterLength = 6;
            parameter218.FractionalDigits = 1;

            ValueParameter<float> parameter219 = new ValueParameter<float>();
            parameter219.ID = Parameters.SlowSpeedEndDown;
            parameter219.Name = ParameterResource.Parameter219Name;
            parameter219.Description = ParameterResource.Parameter219Description;
            parameter219.MeasurementType = MeasurementType.Angle;
            parameter219.SendToController = true;
            parameter219.DefaultValue = 0f;
            parameter219.LowerLimit = 0f;
            parameter219.UpperLimit = 45f;
            parameter219.MaxCharacterLength = 6;
            parameter219.FractionalDigits = 1;

            // A time from 0 to 2; its ID is in the Powerless exclusion list.
            ValueParameter<float> parameter220 = new ValueParameter<float>();
            parameter220.ID = Parameters.StopReactionTimeDown;
            parameter220.Name = ParameterResource.Parameter220Name;
            parameter220.Description = ParameterResource.Parameter220Description;
            parameter220.MeasurementType = MeasurementType.Time;
            parameter220.SendToController = true;
            parameter220.DefaultValue = 0f;
            parameter220.LowerLimit = 0f;
            parameter220.UpperLimit = 2f;
            parameter220.MaxCharacterLength = 5;
            parameter220.FractionalDigits = 3;

            // A time from 0 to 5 with three fractional digits.
            ValueParameter<float> parameter221 = new ValueParameter<float>();
            parameter221.ID = Parameters.MoveToMaxDownDistance;
            parameter221.Name = ParameterResource.Parameter221Name;
            parameter221.Description = ParameterResource.Parameter221Description;
            parameter221.MeasurementType = MeasurementType.Time;
            parameter221.SendToController = true;
            parameter221.DefaultValue = 0f;
            parameter221.LowerLimit = 0f;
            parameter221.UpperLimit = 5f;
            parameter221.MaxCharacterLength = 5;
            parameter221.FractionalDigits = 3;

            // Every bending beam key is a named constant except 209; any ID clash with other
            // groups throws here.
            parameterCollection.Add(Parameters.MachineDirectionDown, encoder);
            parameterCollection.Add(Parameters.MoveToBendAngle, maximumAngle);
            parameterCollection.Add(Parameters.BendAngleFast, parameter204);
            parameterCollection.Add(Parameters.BendAngleReference, parameter205);
            parameterCollection.Add(Parameters.BendAngleSlow, parameter206);
            parameterCollection.Add(Parameters.SlowSpeedStartDown, parameter207);
            parameterCollection.Add(Parameters.SlowSpeedStartUp, parameter208);
            parameterCollection.Add(209, parameter209);
            parameterCollection.Add(Parameters.StopReactionTimeUp, parameter210);
            parameterCollection.Add(Parameters.SearchDeadpointReferenceSpeed, parameter212);
            parameterCollection.Add(Parameters.SearchDeadpointFastSpeed, parameter213);
            parameterCollection.Add(Parameters.SearchDeadpointSlowSpeed, parameter214);
            parameterCollection.Add(Parameters.DelayDeadpoint, delayDeadpoint);
            parameterCollection.Add(Parameters.TiePoint, parameter216);
            parameterCollection.Add(Parameters.DelayBlankHolderClose, parameter217);
            parameterCollection.Add(Parameters.DelayRaiseClampOverlap, parameter218);
            parameterCollection.Add(Parameters.SlowSpeedEndDown, parameter219);
            parameterCollection.Add(Parameters.StopReactionTimeDown, parameter220);
            parameterCollection.Add(Parameters.MoveToMaxDownDistance, parameter221);
        }

        #endregion

        #region Clamping Beam

        /// <summary>
        /// The literal 308 must match the ID bound in BindClampingBeamParameters. The list order
        /// here, not the dictionary order, is what callers receive.
        /// </summary>
        public List<int> ClampingBeamKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                Parameters.ClampBeamDirection,
                Parameters.ClampingBeamSurfaceDimension,
                Parameters.ClampFastSpeed,
                Parameters.ClampReferenceSpeed,
                Parameters.ClampSlowSpeed,
                Parameters.ClampRelaxation,
                308,
                Parameters.StoppingReactionTimeDown,
                Parameters.ClampRelaxationStoppingReaction,
                Parameters.ClampingBeamMinimumOpeningHeight,
                Parameters.ClampingBeamStartingHeight,
                Parameters.ClampingBeamRaiseOnEStop,
                Parameters.ClampingBeamWorkingHeightAfterRaiseOnEStop,
                Parameters.ClampingBeamSafetyStopHeight,
                Parameters.EnableDuty,
                Parameters.ClampingBeamDuty,
                Parameters.ClampingBeamSearchingHeight,
                Parameters.ClampEccentricity,
                Parameters.ClampingBeamClampCrisisDistance,
                Parameters.Parameter326,
                Parameters.Parameter327,
                Parameters.DelayClampOpening
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// Surface dimension is not sent to the controller; this property is how its value is read
        /// locally.
        /// </summary>
        public ValueParameter<float> ClampingBeamSurfaceDimension
        {
            get { return this.parameterCollection[Parameters.ClampingBeamSurfaceDimension] as ValueParameter<float>; }
        }

        public ListParameter<StoppingMode> ClampingBeamStoppingMode
        {
            get { return this.parameterCollection[308] as ListParameter<StoppingMode>; }
        }

        public ValueParameter<float> ClampingBeamStoppingReactionTimeDown
        {
            get { return this.parameterCollection[310] as ValueParameter<float>; }
        }

        public ValueParameter<float> ClampingBeamMinimumOpeningHeight
        {
            get { return this.parameterCollection[Parameters.ClampingBeamMinimumOpeningHeight] as ValueParameter<float>; }
        }

        public ListParameter<RaiseTime> ClampingBeamRaiseOnEStop
        {
            get { return this.parameterCollection[Parameters.ClampingBeamRaiseOnEStop] as ListParameter<RaiseTime>; }
        }

        public ValueParameter<float> ClampingBeamSafetyStopHeight
        {
            get { return this.parameterCollection[Parameters.ClampingBeamSafetyStopHeight] as ValueParameter<float>; }
        }

        public ValueParameter<float> ClampingBeamClampCrisisDistance
        {
            get { return this.parameterCollection[Parameters.ClampingBeamClampCrisisDistance] as ValueParameter<float>; }
        }

        /// <summary>
        /// Builds the clamping beam parameters in the same shape as the other groups, with no
        /// SERCOS tagging. Direction, stopping reaction down and the two duty percents are withheld
        /// from Powerless boxes by SendParametersToBlackBox.
        /// </summary>
        protected virtual void BindClampingBeamParameters()
        {
            // Direction list defaulting to Clockwise, sent as an index.
            ListParameter<EncoderDirection> encoder = new ListParameter<EncoderDirection>();
            encoder.ID = Parameters.ClampBeamDirection;
            encoder.Name = ParameterResource.Parameter301Name;
            encoder.Description = ParameterResource.Parameter301Description;
            encoder.MeasurementType = MeasurementType.NoMeasurement;
            encoder.SendToController = true;
            encoder.ValidValues = EnumUtilities.ParameterEnumValues(typeof(EncoderDirection));
            encoder.DefaultValue = EncoderDirection.Clockwise;

            // A length from 0 to 12 with default 0.5, kept locally because SendToController is
            // false.
            ValueParameter<float> height = new ValueParameter<float>();
            height.ID = Parameters.ClampingBeamSurfaceDimension;
            height.Name = ParameterResource.Parameter302Name;
            height.Description = ParameterResource.Parameter302Description;
            height.MeasurementType = MeasurementType.Length;
            height.SendToController = false;
            height.DefaultValue = 0.5f;
            height.LowerLimit = 0f;
            height.UpperLimit = 12f;
            height.MaxCharacterLength = 7;
            height.FractionalDigits = 3;

            // Fast and reference clamp speeds are SendAsInt percents from 1 to 100.
            ValueParameter<float> parameter304 = new ValueParameter<float>();
            parameter304.ID = Parameters.ClampFastSpeed;
            parameter304.Name = ParameterResource.Parameter304Name;
            parameter304.Description = ParameterResource.Parameter304Description;
            parameter304.MeasurementType = MeasurementType.Percent;
            parameter304.SendToController = true;
            parameter304.SendAsInt = true;
            parameter304.DefaultValue = 75f;
            parameter304.LowerLimit = 1f;
            parameter304.UpperLimit = 100f;
            parameter304.MaxCharacterLength = 3;
            parameter304.FractionalDigits = 0;

            ValueParameter<float> parameter305 = new ValueParameter<float>();
            parameter305.ID = Parameters.ClampReferenceSpeed;
            parameter305.Name = ParameterResource.Parameter305Name;
            parameter305.Description = ParameterResource.Parameter305Description;
            parameter305.MeasurementType = MeasurementType.Percent;
            parameter305.SendToController = true;
            parameter305.SendAsInt = true;
            parameter305.DefaultValue = 25f;
            parameter305.LowerLimit = 1f;
            parameter305.UpperLimit = 100f;
            parameter305.MaxCharacterLength = 3;
            parameter305.FractionalDigits = 0;

            // Unlike the fast and reference speeds, this entry is a length from 0 to 10 sent as
            // decimal text.
            ValueParameter<float> parameter306 = new ValueParameter<float>();
            parameter306.ID = Parameters.ClampSlowSpeed;
            parameter306.Name = ParameterResource.Parameter306Name;
            parameter306.Description = ParameterResource.Parameter306Description;
            parameter306.MeasurementType = MeasurementType.Length;
            parameter306.SendToController = true;
            parameter306.DefaultValue = 0f;
            parameter306.LowerLimit = 0f;
            parameter306.UpperLimit = 10f;
            parameter306.MaxCharacterLength = 8;
            parameter306.FractionalDigits = 3;

            // A time from 0 to 8, default 0.5, sent as "0.5".
            ValueParameter<float> parameter307 = new ValueParameter<float>();
            parameter307.ID = Parameters.ClampRelaxation;
            parameter307.Name = ParameterResource.Parameter307Name;
            parameter307.Description = ParameterResource.Parameter307Description;
            parameter307.MeasurementType = MeasurementType.Time;
            parameter307.SendToController = true;
            parameter307.DefaultValue = 0.5f;
            parameter307.LowerLimit = 0f;
            parameter307.UpperLimit = 8f;
            parameter307.MaxCharacterLength = 5;
            parameter307.FractionalDigits = 3;

            // The ID is the literal 308 here, in the Add call, in ClampingBeamKeys and in
            // ClampingBeamStoppingMode.
            ListParameter<StoppingMode> parameter308 = new ListParameter<StoppingMode>();
            parameter308.ID = 308;
            parameter308.Name = ParameterResource.Parameter308Name;
            parameter308.Description = ParameterResource.Parameter308Description;
            parameter308.MeasurementType = MeasurementType.NoMeasurement;
            parameter308.SendToController = true;
            parameter308.ValidValues = EnumUtilities.ParameterEnumValues(typeof(StoppingMode));
            parameter308.DefaultValue = StoppingMode.Automatic;

            // A time from 0 to 2, withheld from Powerless boxes.
            ValueParameter<float> parameter309 = new ValueParameter<float>();
            parameter309.ID = Parameters.StoppingReactionTimeDown;
            parameter309.Name = ParameterResource.Parameter309Name;
            parameter309.Description = ParameterResource.Parameter309Description;
            parameter309.MeasurementType = MeasurementType.Time;
            parameter309.SendToController = true;
            parameter309.DefaultValue = 0f;
            parameter309.LowerLimit = 0f;
            parameter309.UpperLimit = 2f;
            parameter309.MaxCharacterLength = 5;
            parameter309.FractionalDigits = 3;

            ValueParameter<float> parameter310 = new ValueParameter<float>();
            parameter310.ID = Parameters.ClampRelaxationStoppingReaction;
            parameter310.Name = ParameterResource.Parameter310Name;
            parameter310.Description = ParameterResource.Parameter310Description;
            parameter310.MeasurementType = MeasurementType.Time;
            parameter310.SendToController = true;
            parameter310.DefaultValue = 0f;
            parameter310.LowerLimit = 0f;
            parameter310.UpperLimit = 2f;
            parameter310.MaxCharacterLength = 5;
            parameter310.FractionalDigits = 3;

            // A length from 0.0625 to 5, default 0.25, three fractional digits.
            ValueParameter<float> parameter312 = new ValueParameter<float>();
            parameter312.ID = Parameters.ClampingBeamMinimumOpeningHeight;
            parameter312.Name = ParameterResource.Parameter312Name;
            parameter312.Description = ParameterResource.Parameter312Description;
            parameter312.MeasurementType = MeasurementType.Length;
            parameter312.SendToController = true;
            parameter312.DefaultValue = 0.25f;
            parameter312.LowerLimit = 0.0625f;
            parameter312.UpperLimit = 5f;
            parameter312.MaxCharacterLength = 8;
            parameter312.FractionalDigits = 3;

            // A length with limits 3 to 50, sent as decimal text.
            ValueParameter<float> parameter313 = new ValueParameter<float>();
            parameter313.ID = Parameters.ClampingBeamStartingHeight;
            parameter313.Name = ParameterResource.Parameter313Name;
            parameter313.Description = ParameterResource.Parameter313Description;
            parameter313.MeasurementType = MeasurementType.Length;
            parameter313.SendToController = true;
            parameter313.DefaultValue = 99.999f;
            parameter313.LowerLimit = 3f;
            parameter313.UpperLimit = 50f;
            parameter313.MaxCharacterLength = 8;
            parameter313.FractionalDigits = 3;

            // RaiseTime list defaulting to Disabled, sent as an index.
            ListParameter<RaiseTime> parameter315 = new ListParameter<RaiseTime>();
            parameter315.ID = Parameters.ClampingBeamRaiseOnEStop;
            parameter315.Name = ParameterResource.Parameter315Name;
            parameter315.Description = ParameterResource.Parameter315Description;
            parameter315.MeasurementType = MeasurementType.NoMeasurement;
            parameter315.SendToController = true;
            parameter315.ValidValues = EnumUtilities.ParameterEnumValues(typeof(RaiseTime));
            parameter315.DefaultValue = RaiseTime.Disabled;

            ValueParameter<float> parameter316 = new ValueParameter<float>();
            parameter316.ID = Parameters.ClampingBeamWorkingHeightAfterRaiseOnEStop;
            parameter316.Name = ParameterResource.Parameter316Name;
            parameter316.Description = ParameterResource.Parameter316Description;
            parameter316.MeasurementType = MeasurementType.Time;
            parameter316.SendToController = true;
            parameter316.DefaultValue = 0.25f;
            parameter316.LowerLimit = 0f;
            parameter316.UpperLimit = 10f;
            parameter316.MaxCharacterLength = 6;
            parameter316.FractionalDigits = 3;

            // A length from 0.1 to 10 with default 0.5; unlike most lengths here, the lower limit
            // is above zero.
            ValueParameter<float> parameter317 = new ValueParameter<float>();
            parameter317.ID = Parameters.ClampingBeamSafetyStopHeight;
            parameter317.Name = ParameterResource.Parameter317Name;
            parameter317.Description = ParameterResource.Parameter317Description;
            parameter317.MeasurementType = MeasurementType.Length;
            parameter317.SendToController = true;
            parameter317.DefaultValue = 0.5f;
            parameter317.LowerLimit = 0.1f;
            parameter317.UpperLimit = 10f;
            parameter317.MaxCharacterLength = 7;
            parameter317.FractionalDigits = 3;

            // This percent and the next are SendAsInt and both are in the Powerless exclusion
            // list.
            ValueParameter<float> parameter318 = new ValueParameter<float>();
            parameter318.ID = Parameters.EnableDuty;
            parameter318.Name = ParameterResource.Parameter318Name;
            parameter318.Description = ParameterResource.Parameter318Description;
            parameter318.MeasurementType = MeasurementType.Percent;
            parameter318.SendToController = true;
            parameter318.SendAsInt = true;
            parameter318.DefaultValue = 75f;
            parameter318.LowerLimit = 1f;
            parameter318.UpperLimit = 100f;
            parameter318.MaxCharacterLength = 3;
            parameter318.FractionalDigits = 0;

            ValueParameter<float> parameter319 = new ValueParameter<float>();
            parameter319.ID = Parameters.ClampingBeamDuty;
            parameter319.Name = ParameterResource.Parameter319Name;
            parameter319.Description = ParameterResource.Parameter319Description;
            parameter319.MeasurementType = MeasurementType.Percent;
            parameter319.SendToController = true;
            parameter319.SendAsInt = true;
            parameter319.DefaultValue = 25f;
            parameter319.LowerLimit = 1f;
            parameter319.UpperLimit = 100f;
            parameter319.MaxCharacterLength = 3;
            parameter319.FractionalDigits = 0;

            // SendAsInt is set although SendToController is false. GetValueTypeByParameterID still
            // reports int for this ID, even though it never appears in the outgoing set.
            ValueParameter<float> parameter320 = new ValueParameter<float>();
            parameter320.ID = Parameters.ClampingBeamSearchingHeight;
            parameter320.Name = ParameterResource.Parameter320Name;
            parameter320.Description = ParameterResource.Parameter320Description;
            parameter320.MeasurementType = MeasurementType.Percent;
            parameter320.SendToController = false;
            parameter320.SendAsInt = true;
            parameter320.DefaultValue = 0f;
            parameter320.LowerLimit = 0f;
            parameter320.UpperLimit = 100f;
            parameter320.MaxCharacterLength = 3;
            parameter320.FractionalDigits = 0;

            // The next three entries are times limited to 5 or 10 with three fractional digits.
            ValueParameter<float> parameter324 = new ValueParameter<float>();
            parameter324.ID = Parameters.ClampEccentricity;
            parameter324.Name = ParameterResource.Parameter324Name;
            parameter324.Description = ParameterResource.Parameter324Description;
            parameter324.MeasurementType = MeasurementType.Time;
            parameter324.SendToController = true;
            parameter324.DefaultValue = 0f;
            parameter324.LowerLimit = 0f;
            parameter324.UpperLimit = 5f;
            parameter324.MaxCharacterLength = 5;
            parameter324.FractionalDigits = 3;

            ValueParameter<float> parameter325 = new ValueParameter<float>();
            parameter325.ID = Parameters.ClampingBeamClampCrisisDistance;
            parameter325.Name = ParameterResource.Parameter325Name;
            parameter325.Description = ParameterResource.Parameter325Description;
            parameter325.MeasurementType = MeasurementType.Length;
            parameter325.SendToController = true;
            parameter325.DefaultValue = 1f;
            parameter325.LowerLimit = 0f;
            parameter325.UpperLimit = 10f;
            parameter325.MaxCharacterLength = 7;
            parameter325.FractionalDigits = 3;

            ValueParameter<float> parameter326 = new ValueParameter<float>();
            parameter326.ID = Parameters.Parameter326;
            parameter326.Name = ParameterResource.Parameter326Name;
            parameter326.Description = ParameterResource.Parameter326Description;
            parameter326.MeasurementType = MeasurementType.Time;
            parameter326.SendToController = true;
            parameter326.DefaultValue = 0f;
            parameter326.LowerLimit = 0f;
            parameter326.UpperLimit = 10f;
            parameter326.MaxCharacterLength = 6;
            parameter326.FractionalDigits = 3;

            ValueParameter<float> parameter327 = new ValueParameter<float>();
            parameter327.ID = Parameters.Parameter327;
            parameter327.Name = ParameterResource.Parameter327Name;
            parameter327.Description = ParameterResource.Parameter327Description;
            parameter327.MeasurementType = MeasurementType.Time;
            parameter327.SendToController = true;
            parameter327.DefaultValue = 0f;
            parameter327.LowerLimit = 0f;
            parameter327.UpperLimit = 10f;
            parameter327.MaxCharacterLength = 6;
            parameter327.FractionalDigits = 3;

            // SendAsInt percent limited to 1 to 99, default 10, sent as "10".
            ValueParameter<float> delayClampOpening = new ValueParameter<float>();
            delayClampOpening.ID = Parameters.DelayClampOpening;
            delayClampOpening.Name = ParameterResource.Parameter328Name;
            delayClampOpening.Description = ParameterResource.Parameter328Description;
            delayClampOpening.MeasurementType = MeasurementType.Percent;
            delayClampOpening.SendToController = true;
            delayClampOpening.SendAsInt = true;
            delayClampOpening.DefaultValue = 10f;
            delayClampOpening.LowerLimit = 1f;
            delayClampOpening.UpperLimit = 99f;
            delayClampOpening.MaxCharacterLength = 3;
            delayClampOpening.FractionalDigits = 0;

            // The last clamping beam key added is DelayClampOpening; a duplicate of an ID from
            // another group would throw ArgumentException here.
            parameterCollection.Add(Parameters.ClampBeamDirection, encoder);
            parameterCollection.Add(Parameters.ClampingBeamSurfaceDimension, height);
            parameterCollection.Add(Parameters.ClampFastSpeed, parameter304);
            parameterCollection.Add(Parameters.ClampReferenceSpeed, parameter305);
            parameterCollection.Add(Parameters.ClampSlowSpeed, parameter306);
            parameterCollection.Add(Parameters.ClampRelaxation, parameter307);
            parameterCollection.Add(308, parameter308);
            parameterCollection.Add(Parameters.StoppingReactionTimeDown, parameter309);
            parameterCollection.Add(Parameters.ClampRelaxationStoppingReaction, parameter310);
            parameterCollection.Add(Parameters.ClampingBeamMinimumOpeningHeight, parameter312);
            parameterCollection.Add(Parameters.ClampingBeamStartingHeight, parameter313);
            parameterCollection.Add(Parameters.ClampingBeamRaiseOnEStop, parameter315);
            parameterCollection.Add(Parameters.ClampingBeamWorkingHeightAfterRaiseOnEStop, parameter316);
            parameterCollection.Add(Parameters.ClampingBeamSafetyStopHeight, parameter317);
            parameterCollection.Add(Parameters.EnableDuty, parameter318);
            parameterCollection.Add(Parameters.ClampingBeamDuty, parameter319);
            parameterCollection.Add(Parameters.ClampingBeamSearchingHeight, parameter320);
            parameterCollection.Add(Parameters.ClampEccentricity, parameter324);
            parameterCollection.Add(Parameters.ClampingBeamClampCrisisDistance, parameter325);
            parameterCollection.Add(Parameters.Parameter326, parameter326);
            parameterCollection.Add(Parameters.Parameter327, parameter327);
            parameterCollection.Add(Parameters.DelayClampOpening, delayClampOpening);
        }

        #endregion

        #region Radius Adjustment

        /// <summary>
        /// All ten radius adjustment keys are named constants. None is tagged with machine options
        /// here, so all return unless a subclass tags them.
        /// </summary>
        public List<int> RadiusAdjustmentKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                Parameters.ReleaseDirectionUp,
                Parameters.MinimumAdjustmentDistance,
                Parameters.CrownEccentricty,
                Parameters.BlankCrownMode,
                Parameters.BlankCrownStartingPoint,
                Parameters.CrownMovement,
                Parameters.UseCrown,
                Parameters.VoltageAtMaxCrownMovement,
                Parameters.MaxDeviationRequestable,
                Parameters.CrownOffset
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// Builds the radius adjustment parameters. ReleaseDirectionUp and UseCrown are withheld
        /// from Powerless boxes; the rest follow only the general send rules.
        /// </summary>
        protected virtual void BindRadiusAdjustmentParameters()
        {
            // Direction list defaulting to Clockwise, sent as an index and withheld from Powerless
            // boxes.
            ListParameter<EncoderDirection> encoder = new ListParameter<EncoderDirection>();
            encoder.ID = Parameters.ReleaseDirectionUp;
            encoder.Name = ParameterResource.Parameter400Name;
            encoder.Description = ParameterResource.Parameter400Description;
            encoder.MeasurementType = MeasurementType.NoMeasurement;
            encoder.SendToController = true;
            encoder.ValidValues = EnumUtilities.ParameterEnumValues(typeof(EncoderDirection));
            encoder.DefaultValue = EncoderDirection.Clockwise;

            // A length from 0.01 to 0.25 with default 0.016, three fractional digits, sent as
            // "0.016".
            ValueParameter<float> parameter401 = new ValueParameter<float>();
            parameter401.ID = Parameters.MinimumAdjustmentDistance;
            parameter401.Name = ParameterResource.Parameter401Name;
            parameter401.Description = ParameterResource.Parameter401Description;
            parameter401.MeasurementType = MeasurementType.Length;
            parameter401.SendToController = true;
            parameter401.DefaultValue = 0.0160f;
            parameter401.LowerLimit = 0.01f;
            parameter401.UpperLimit = 0.25f;
            parameter401.MaxCharacterLength = 8;
            parameter401.FractionalDigits = 3;

            // A length from 0.01 to 0.25 with default 0.063.
            ValueParameter<float> fixedRadius = new ValueParameter<float>();
            fixedRadius.ID = Parameters.CrownEccentricty;
            fixedRadius.Name = ParameterResource.Parameter402Name;
            fixedRadius.Description = ParameterResource.Parameter402Description;
            fixedRadius.MeasurementType = MeasurementType.Length;
            fixedRadius.SendToController = true;
            fixedRadius.DefaultValue = 0.063f;
            fixedRadius.LowerLimit = 0.01f;
            fixedRadius.UpperLimit = 0.25f;
            fixedRadius.MaxCharacterLength = 8;
            fixedRadius.FractionalDigits = 3;

            // Reuses the StoppingMode enum for its valid values and defaults to Automatic.
            ListParameter<StoppingMode> auto = new ListParameter<StoppingMode>();
            auto.ID = Parameters.BlankCrownMode;
            auto.Name = ParameterResource.Parameter403Name;
            auto.Description = ParameterResource.Parameter403Description;
            auto.MeasurementType = MeasurementType.NoMeasurement;
            auto.SendToController = true;
            auto.ValidValues = EnumUtilities.ParameterEnumValues(typeof(StoppingMode));
            auto.DefaultValue = StoppingMode.Automatic;

            ValueParameter<float> parameter404 = new ValueParameter<float>();
            parameter404.ID = Parameters.BlankCrownStartingPoint;
            parameter404.Name = ParameterResource.Parameter404Name;
            parameter404.Description = ParameterResource.Parameter404Description;
            parameter404.MeasurementType = MeasurementType.Time;
            parameter404.SendToController = true;
            parameter404.DefaultValue = 0f;
            parameter404.LowerLimit = 0f;
            parameter404.UpperLimit = 8f;
            parameter404.MaxCharacterLength = 5;
            parameter404.FractionalDigits = 3;

            // This percent and the one below are SendAsInt, from 0 to 100, default 25.
            ValueParameter<float> parameter405 = new ValueParameter<float>();
            parameter405.ID = Parameters.CrownMovement;
            parameter405.Name = ParameterResource.Parameter405Name;
            parameter405.Description = ParameterResource.Parameter405Description;
            parameter405.MeasurementType = MeasurementType.Percent;
            parameter405.SendToController = true;
            parameter405.SendAsInt = true;
            parameter405.DefaultValue = 25f;
            parameter405.LowerLimit = 0f;
            parameter405.UpperLimit = 100f;
            parameter405.MaxCharacterLength = 3;
            parameter405.FractionalDigits = 0;

            // A float length from 0 to 1 despite its ID name. It is sent as decimal text, such as
            // "0.001" for the default, and withheld from Powerless boxes.
            ValueParameter<float> parameter406 = new ValueParameter<float>();
            parameter406.ID = Parameters.UseCrown;
            parameter406.Name = ParameterResource.Parameter406Name;
            parameter406.Description = ParameterResource.Parameter406Description;
            parameter406.MeasurementType = MeasurementType.Length;
            parameter406.SendToController = true;
            parameter406.DefaultValue = 0.001f;
            parameter406.LowerLimit = 0f;
            parameter406.UpperLimit = 1f;
            parameter406.MaxCharacterLength = 5;
            parameter406.FractionalDigits = 3;

            ValueParameter<float> parameter407 = new ValueParameter<float>();
            parameter407.ID = Parameters.VoltageAtMaxCrownMovement;
            parameter407.Name = ParameterResource.Parameter407Name;
            parameter407.Description = ParameterResource.Parameter407Description;
            parameter407.MeasurementType = MeasurementType.Percent;
            parameter407.SendToController = true;
            parameter407.SendAsInt = true;
            parameter407.DefaultValue = 25f;
            parameter407.LowerLimit = 0f;
            parameter407.UpperLimit = 100f;
            parameter407.MaxCharacterLength = 3;
            parameter407.FractionalDigits = 0;

            ValueParameter<float> parameter408 = new ValueParameter<float>();
            parameter408.ID = Parameters.MaxDeviationRequestable;
            parameter408.Name = ParameterResource.Parameter408Name;
            parameter408.Description = ParameterResource.Parameter408Description;
            parameter408.MeasurementType = MeasurementType.Time;
            parameter408.SendToController = true;
            parameter408.DefaultValue = 0f;
            parameter408.LowerLimit = 0f;
            parameter408.UpperLimit = 10f;
            parameter408.MaxCharacterLength = 6;
            parameter408.FractionalDigits = 3;

            ValueParameter<float> parameter409 = new ValueParameter<float>();
            parameter409.ID = Parameters.CrownOffset;
            parameter409.Name = ParameterResource.Parameter409Name;
            parameter409.Description = ParameterResource.Parameter409Description;
            parameter409.MeasurementType = MeasurementType.Time;
            parameter409.SendToController = true;
            parameter409.DefaultValue = 0f;
            parameter409.LowerLimit = 0f;
            parameter409.UpperLimit = 5f;
            parameter409.MaxCharacterLength = 5;
            parameter409.FractionalDigits = 3;

            // Adds the ten radius adjustment entries; IDs must not clash with other groups.
            parameterCollection.Add(Parameters.ReleaseDirectionUp, encoder);
            parameterCollection.Add(Parameters.MinimumAdjustmentDistance, parameter401);
            parameterCollection.Add(Parameters.CrownEccentricty, fixedRadius);
            parameterCollection.Add(Parameters.BlankCrownMode, auto);
            parameterCollection.Add(Parameters.BlankCrownStartingPoint, parameter404);
            parameterCollection.Add(Parameters.CrownMovement, parameter405);
            parameterCollection.Add(Parameters.UseCrown, parameter406);
            parameterCollection.Add(Parameters.VoltageAtMaxCrownMovement, parameter407);
            parameterCollection.Add(Parameters.MaxDeviationRequestable, parameter408);
            parameterCollection.Add(Parameters.CrownOffset, parameter409);
        }

        #endregion

        #region Shear

        /// <summary>
        /// GetShearOffsetBlankWidthBackgaugePosition relies on this list to decide whether the
        /// offset applies, so adding machine options to ShearOffsetDistance would also change that
        /// calculation.
        /// </summary>
        public List<int> ShearKeys
        {
            get
            {
                int[] keys = new int[] 
                { 
                Parameters.ShearOffsetDistance,
                Parameters.ShearReferenceSpeed,
                Parameters.ShearFastSpeed,
                Parameters.ShearSlowSpeed,
                Parameters.DelayCutting,
                Parameters.ShearEccentricity,
                Parameters.ShearUpdateTime
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        public ValueParameter<float> ShearOffsetDistance
        {
            get { return this.parameterCollection[Parameters.ShearOffsetDistance] as ValueParameter<float>; }
        }

        /// <summary>
        /// Builds the shear parameters. None is tagged with machine options or excluded by box
        /// type, so all seven are sent whenever SendToController is set.
        /// </summary>
        protected virtual void BindShearParameters()
        {
            // A length from 0 to 10 with default 2. It is subtracted from the blank width in
            // GetShearOffsetBlankWidthBackgaugePosition.
            ValueParameter<float> parameter451 = new ValueParameter<float>();
            parameter451.ID = Parameters.ShearOffsetDistance;
            parameter451.Name = ParameterResource.Parameter451Name;
            parameter451.Description = ParameterResource.Parameter451Description;
            parameter451.MeasurementType = MeasurementType.Length;
            parameter451.SendToController = true;
            parameter451.DefaultValue = 2f;
            parameter451.LowerLimit = 0f;
            parameter451.UpperLimit = 10f;
            parameter451.MaxCharacterLength = 7;
            parameter451.FractionalDigits = 3;

            // Measured as time with the widest time range here, 0 to 60, in six characters such as
            // "60.000".
            ValueParameter<float> parameter452 = new ValueParameter<float>();
            parameter452.ID = Parameters.ShearReferenceSpeed;
            parameter452.Name = ParameterResource.Parameter452Name;
            parameter452.Description = ParameterResource.Parameter452Description;
            parameter452.MeasurementType = MeasurementType.Time;
            parameter452.SendToController = true;
            parameter452.DefaultValue = 2f;
            parameter452.LowerLimit = 0f;
            parameter452.UpperLimit = 60f;
            parameter452.MaxCharacterLength = 6;
            parameter452.FractionalDigits = 3;

            // Both shear speeds are SendAsInt percents that allow 0.
            ValueParameter<float> parameter453 = new ValueParameter<float>();
            parameter453.ID = Parameters.ShearFastSpeed;
            parameter453.Name = ParameterResource.Parameter453Name;
            parameter453.Description = ParameterResource.Parameter453Description;
            parameter453.MeasurementType = MeasurementType.Percent;
            parameter453.SendToController = true;
            parameter453.SendAsInt = true;
            parameter453.DefaultValue = 75f;
            parameter453.LowerLimit = 0f;
            parameter453.UpperLimit = 100f;
            parameter453.MaxCharacterLength = 3;
            parameter453.FractionalDigits = 0;

            ValueParameter<float> parameter454 = new ValueParameter<float>();
            parameter454.ID = Parameters.ShearSlowSpeed;
            parameter454.Name = ParameterResource.Parameter454Name;
            parameter454.Description = ParameterResource.Parameter454Description;
            parameter454.MeasurementType = MeasurementType.Percent;
            parameter454.SendToController = true;
            parameter454.SendAsInt = true;
            parameter454.DefaultValue = 25f;
            parameter454.LowerLimit = 0f;
            parameter454.UpperLimit = 100f;
            parameter454.MaxCharacterLength = 3;
            parameter454.FractionalDigits = 0;

            // The remaining three are times from 0 to 10 or 0 to 5 with three fractional digits.
            ValueParameter<float> parameter455 = new ValueParameter<float>();
            parameter455.ID = Parameters.DelayCutting;
            parameter455.Name = ParameterResource.Parameter455Name;
            parameter455.Description = ParameterResource.Parameter455Description;
            parameter455.MeasurementType = MeasurementType.Time;
            parameter455.SendToController = true;
            parameter455.DefaultValue = 0f;
            parameter455.LowerLimit = 0f;
            parameter455.UpperLimit = 10f;
            parameter455.MaxCharacterLength = 6;
            parameter455.FractionalDigits = 3;

            ValueParameter<float> parameter456 = new ValueParameter<float>();
            parameter456.ID = Parameters.ShearEccentricity;
            parameter456.Name = ParameterResource.Parameter456Name;
            parameter456.Description = ParameterResource.Parameter456Description;
            parameter456.MeasurementType = MeasurementType.Time;
            parameter456.SendToController = true;
            parameter456.DefaultValue = 0f;
            parameter456.LowerLimit = 0f;
            parameter456.UpperLimit = 10f;
            parameter456.MaxCharacterLength = 6;
            parameter456.FractionalDigits = 3;

            ValueParameter<float> parameter457 = new ValueParameter<float>();
            parameter457.ID = Parameters.ShearUpdateTime;
            parameter457.Name = ParameterResource.Parameter457Name;
            parameter457.Description = ParameterResource.Parameter457Description;
            parameter457.MeasurementType = MeasurementType.Time;
            parameter457.SendToController = true;
            parameter457.DefaultValue = 0f;
            parameter457.LowerLimit = 0f;
            parameter457.UpperLimit = 5f;
            parameter457.MaxCharacterLength = 5;
            parameter457.FractionalDigits = 3;

            // Adds the seven shear entries under named constants.
            parameterCollection.Add(Parameters.ShearOffsetDistance, parameter451);
            parameterCollection.Add(Parameters.ShearReferenceSpeed, parameter452);
            parameterCollection.Add(Parameters.ShearFastSpeed, parameter453);
            parameterCollection.Add(Parameters.ShearSlowSpeed, parameter454);
            parameterCollection.Add(Parameters.DelayCutting, parameter455);
            parameterCollection.Add(Parameters.ShearEccentricity, parameter456);
            parameterCollection.Add(Parameters.ShearUpdateTime, parameter457);
        }

        #endregion

        #region General

        /// <summary>
        /// These three IDs are the date and time formatting parameters that ParameterValueChanged
        /// and UpdateGlobalUnits react to.
        /// </summary>
        public List<int> DateTimeKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                (int)DateTimeParameters.TimeDisplayFormat,
                (int)DateTimeParameters.DateDisplayFormat,
                (int)DateTimeParameters.DateSeparator
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// Contains BatchCount, which has no typed property and is reached only through the
        /// indexer. Of these keys, only SpringbackMode is in the Powerless exclusion list of
        /// SendParametersToBlackBox.
        /// </summary>
        public List<int> PreferenceKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                (int)MathematicalParameters.DecimalSeparator,
                (int)MathematicalParameters.NumericDisplayFormat,
                (int)PreferenceParameters.ApplicationOperatorMode,
                (int)PreferenceParameters.StampingMode,
                (int)PreferenceParameters.BatchMode,
                (int)PreferenceParameters.BatchCount,
                (int)PreferenceParameters.SmartPath,
                (int)PreferenceParameters.ProfileBendingAngleMode,
                (int)PreferenceParameters.KeepFavoriteSequences,
                (int)PreferenceParameters.SharedProfilesEditable,
                (int)PreferenceParameters.SpringbackMode,
                (int)PreferenceParameters.AddSecondHemClose,
                (int)PreferenceParameters.SecondHemCloseInsideOffset,
                (int)PreferenceParameters.AddSecondInsideHemBend,
                (int)PreferenceParameters.SecondHemCloseOutsideOffset,
                (int)PreferenceParameters.ProfileSketchSnapToLength,
                (int)PreferenceParameters.ProfileSketchSnapToAngle
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// A single-key list; it is filtered like the others, so it can come back empty if that key
        /// ever carries machine options that rule it out.
        /// </summary>
        public List<int> MainSearchKeys
        {
            get
            {
                int[] mainSearchKeys = new int[]
                {
                    (int)PreferenceParameters.UseProfileSearchIdentifier
                };

                List<int> keyList = new List<int>();
                foreach (int key in mainSearchKeys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// OutputVoltage and OutputPolarity are SERCOS-tagged with on=false, so on SERCOS machines
        /// this list shrinks from nine to seven keys. The input and output entries are also
        /// withheld from EthernetPower boxes when sending.
        /// </summary>
        public List<int> AdvancedKeys
        {
            get
            {
                int[] keys = new int[] 
                {
                (int)PreferenceParameters.ConverterPort,
                Parameters.OutputVoltage,
                Parameters.OutputPolarity,
                Parameters.InputType1,
                Parameters.InputType2,
                Parameters.InputPolarity1,
                Parameters.InputPolarity2,
                Parameters.InputType3,
                Parameters.InputType4
                };

                List<int> keyList = new List<int>();
                foreach (int key in keys)
                {
                    if (IsValidKey(key))
                        keyList.Add(key);
                }

                return keyList;
            }
        }

        /// <summary>
        /// These five formatting properties are read by UpdateGlobalUnits; a changed type here
        /// would make its casts yield null.
        /// </summary>
        public ListParameter<TimeFormat> TimeDisplayFormat
        {
            get { return this.parameterCollection[(int)DateTimeParameters.TimeDisplayFormat] as ListParameter<TimeFormat>; }
        }

        public ListParameter<DateFormat> DateDisplayFormat
        {
            get { return this.parameterCollection[(int)DateTimeParameters.DateDisplayFormat] as ListParameter<DateFormat>; }
        }

        public ListParameter<DateSeparator> DateSeparatorValue
        {
            get { return this.parameterCollection[(int)DateTimeParameters.DateSeparator] as ListParameter<DateSeparator>; }
        }

        public ListParameter<DecimalSeparator> DecimalSeparatorValue
        {
            get { return this.parameterCollection[(int)MathematicalParameters.DecimalSeparator] as ListParameter<DecimalSeparator>; }
        }

        public ListParameter<DisplayFormat> NumericDisplayFormat
        {
            get { return this.parameterCollection[(int)MathematicalParameters.NumericDisplayFormat] as ListParameter<DisplayFormat>; }
        }

        public ListParameter<OperatorMode> ApplicationOperatorMode
        {
            get { return this.parameterCollection[(int)PreferenceParameters.ApplicationOperatorMode] as ListParameter<OperatorMode>; }
        }

        public ListParameter<Choice> StampingMode
        {
            get { return this.parameterCollection[(int)PreferenceParameters.StampingMode] as ListParameter<Choice>; }
        }

        /// <summary>
        /// True only when the current selection is Choice.Yes; the same pattern backs each of the
        /// boolean helpers below.
        /// </summary>
        public bool IsStampingModeAllowed
        {
            get { return this.StampingMode.CurrentValue == Choice.Yes; }
        }

        public ListParameter<Choice> BatchMode
        {
            get { return this.parameterCollection[(int)PreferenceParameters.BatchMode] as ListParameter<Choice>; }
        }

        /// <summary>
        /// Reflects BatchMode only; BatchCount is a separate value parameter and is not consulted
        /// here.
        /// </summary>
        public bool IsBatchModeEnabled
        {
            get { return this.BatchMode.CurrentValue == Choice.Yes; }
        }

        public ListParameter<Choice> SmartPath
        {
            get { return this.parameterCollection[(int)PreferenceParameters.SmartPath] as ListParameter<Choice>; }
        }

        public bool IsSmartPathEnabled
        {
            get { return this.SmartPath.CurrentValue == Choice.Yes; }
        }

        public ListParameter<ProfileAngleMode> ProfileBendingAngleMode
        {
            get { return this.parameterCollection[(int)PreferenceParameters.ProfileBendingAngleMode] as ListParameter<ProfileAngleMode>; }
        }

        public ListParameter<Choice> KeepFavoriteSequences
        {
            get { return this.parameterCollection[(int)PreferenceParameters.KeepFavoriteSequences] as ListParameter<Choice>; }
        }

        public bool ShouldKeepFavoriteSequences
        {
            get { return this.KeepFavoriteSequences.CurrentValue == Choice.Yes; }
        }

        public ListParameter<Choice> SharedProfilesEditable
        {
            get { return this.parameterCollection[(int)PreferenceParameters.SharedProfilesEditable] as ListParameter<Choice>; }
        }

        public bool AreSharedProfilesEditable
        {
            get { return this.SharedProfilesEditable.CurrentValue == Choice.Yes; }
        }

        public ListParameter<SpringbackMode> BendingAngleSpringbackMode
        {
            get { return this.parameterCollection[(int)PreferenceParameters.SpringbackMode] as ListParameter<SpringbackMode>; }
        }

        public ListParameter<Choice> AddSecondHemClose
        {
            get { return this.parameterCollection[(int)PreferenceParameters.AddSecondHemClose] as ListParameter<Choice>; }
        }

        public bool ShouldAddSecondHemClose
        {
            get { return this.AddSecondHemClose.CurrentValue == Choice.Yes; }
        }

        public ValueParameter<float> SecondHemCloseInsideOffset
        {
            get { return this.parameterCollection[(int)PreferenceParameters.SecondHemCloseInsideOffset] as ValueParameter<float>; }
        }

        public ListParameter<Choice> AddSecondInsideHemBend
        {
            get { return this.parameterCollection[(int)PreferenceParameters.AddSecondInsideHemBend] as ListParameter<Choice>; }
        }

        public ValueParameter<float> SecondHemCloseOutsideOffset
        {
            get { return this.parameterCollection[(int)PreferenceParameters.SecondHemCloseOutsideOffset] as ValueParameter<float>; }
        }

        public bool ShouldAddSecondInsideHemBend
        {
            get { return this.AddSecondInsideHemBend.CurrentValue == Choice.Yes; }
        }

        public ListParameter<ProfileSketchSnapTo> ProfileSketchSnapToLength
        {
            get { return this.parameterCollection[(int)PreferenceParameters.ProfileSketchSnapToLength] as ListParameter<ProfileSketchSnapTo>; }
        }

        public ValueParameter<float> ProfileSketchSnapToAngle
        {
            get { return this.parameterCollection[(int)PreferenceParameters.ProfileSketchSnapToAngle] as ValueParameter<float>; }
        }

        public ListParameter<Choice> UseProfileSearchIdentifier
        {
            get { return this.parameterCollection[(int)PreferenceParameters.UseProfileSearchIdentifier] as ListParameter<Choice>; }
        }

        public bool ShouldUseProfileSearchIdentifier
        {
            get { return this.UseProfileSearchIdentifier.CurrentValue == Choice.Yes; }
        }

        /// <summary>
        /// Stored as a float from 1 to 99 and not sent to the controller. It is used through
        /// ConverterPortNumber.
        /// </summary>
        public ValueParameter<float> ConverterPort
        {
            get { return this.parameterCollection[(int)PreferenceParameters.ConverterPort] as ValueParameter<float>; }
        }

        /// <summary>
        /// Rounds half to even with Convert.ToInt32, so a stored 5.0 gives 5 and 4.5 gives 4.
        /// </summary>
        public int ConverterPortNumber
        {
            get { return Convert.ToInt32(this.ConverterPort.CurrentValue); }
        }

        /// <summary>
        /// The serial getters expose the fixed values set in the constructor, or whatever a
        /// subclass wrote into the protected fields.
        /// </summary>
        public Parity ConverterParity
        {
            get { return converterParity; }
        }

        public StopBits ConverterStopBits
        {
            get { return converterStopBits; }
        }

        public int ConverterDataBits
        {
            get { return converterDataBits; }
        }

        public int ConverterBaudRate
        {
            get { return converterBaudRate; }
        }

        /// <summary>
        /// Read from appSettings in the constructor, with a fallback when the setting is absent.
        /// </summary>
        public string ControllerIPAddress
        {
            get { return controllerIPAddress; }
        }

        public int TCPPortNumber
        {
            get { return tcpPortNumber; }
        }

        /// <summary>
        /// True only for the four box types in the constructor's first case group.
        /// </summary>
        public bool ConnectUsingEthernet
        {
            get { return connectUsingEthernet; }
        }

        /// <summary>
        /// Builds the display, preference, converter and analog input/output parameters, then tags
        /// the SERCOS-dependent outputs. The five formatting entries bound first are required by
        /// UpdateGlobalUnits, so an override must keep them under the same IDs and list types.
        /// </summary>
        protected virtual void BindGeneralParameters()
        {
            // Date, time and number formatting entries are not sent; they take effect only through
            // UpdateGlobalUnits.
            ListParameter<TimeFormat> timeFormat = new ListParameter<TimeFormat>();
            timeFormat.ID = (int)DateTimeParameters.TimeDisplayFormat;
            timeFormat.Name = ParameterResource.Parameter600Name;
            timeFormat.Description = ParameterResource.Parameter600Description;
            timeFormat.MeasurementType = MeasurementType.NoMeasurement;
            timeFormat.SendToController = false;
            timeFormat.ValidValues = EnumUtilities.ParameterEnumValues(typeof(TimeFormat));
            timeFormat.DefaultValue = TimeFormat.CurrentCultureFormat;

            ListParameter<DateFormat> dateFormat = new ListParameter<DateFormat>();
            dateFormat.ID = (int)DateTimeParameters.DateDisplayFormat;
            dateFormat.Name = ParameterResource.Parameter601Name;
            dateFormat.Description = ParameterResource.Parameter601Description;
            dateFormat.MeasurementType = MeasurementType.NoMeasurement;
            dateFormat.SendToController = false;
            dateFormat.ValidValues = EnumUtilities.ParameterEnumValues(typeof(DateFormat));
            dateFormat.DefaultValue = DateFormat.CurrentCultureFormat;

            ListParameter<DateSeparator> dateSeparator = new ListParameter<DateSeparator>();
            dateSeparator.ID = (int)DateTimeParameters.DateSeparator;
            dateSeparator.Name = ParameterResource.Parameter602Name;
            dateSeparator.Description = ParameterResource.Parameter602Description;
            dateSeparator.MeasurementType = MeasurementType.NoMeasurement;
            dateSeparator.SendToController = false;
            dateSeparator.ValidValues = EnumUtilities.ParameterEnumValues(typeof(DateSeparator));
            dateSeparator.DefaultValue = DateSeparator.SlashFormat;

            ListParameter<DecimalSeparator> decimalSeparator = new ListParameter<DecimalSeparator>();
            decimalSeparator.ID = (int)MathematicalParameters.DecimalSeparator;
            decimalSeparator.Name = ParameterResource.Parameter700Name;
            decimalSeparator.Description = ParameterResource.Parameter700Description;
            decimalSeparator.MeasurementType = MeasurementType.NoMeasurement;
            decimalSeparator.SendToController = false;
            decimalSeparator.ValidValues = EnumUtilities.ParameterEnumValues(typeof(DecimalSeparator));
            decimalSeparator.DefaultValue = DecimalSeparator.CurrentCultureFormat;

            // Defaults to Fractional, which is what FormatFunctions receives until stored values
            // load.
            ListParameter<DisplayFormat> displayFormat = new ListParameter<DisplayFormat>();
            displayFormat.ID = (int)MathematicalParameters.NumericDisplayFormat;
            displayFormat.Name = ParameterResource.Parameter701Name;
            displayFormat.Description = ParameterResource.Parameter701Description;
            displayFormat.MeasurementType = MeasurementType.NoMeasurement;
            displayFormat.SendToController = false;
            displayFormat.ValidValues = EnumUtilities.ParameterEnumValues(typeof(DisplayFormat));
            displayFormat.DefaultValue = DisplayFormat.Fractional;

            // Sent to the controller as the selected index.
            ListParameter<OperatorMode> applicationOperatorMode = new ListParameter<OperatorMode>();
            applicationOperatorMode.ID = (int)PreferenceParameters.ApplicationOperatorMode;
            applicationOperatorMode.Name = ParameterResource.Parameter702Name;
            applicationOperatorMode.Description = ParameterResource.Parameter702Description;
            applicationOperatorMode.MeasurementType = MeasurementType.NoMeasurement;
            applicationOperatorMode.SendToController = true;
            applicationOperatorMode.ValidValues = EnumUtilities.ParameterEnumValues(typeof(OperatorMode));
            applicationOperatorMode.DefaultValue = OperatorMode.KeySwitch;

            ListParameter<Choice> stampingModeParameter = new ListParameter<Choice>();
            stampingModeParameter.ID = (int)PreferenceParameters.StampingMode;
            stampingModeParameter.Name = ParameterResource.Parameter703Name;
            stampingModeParameter.Description = ParameterResource.Parameter703Description;
            stampingModeParameter.MeasurementType = MeasurementType.NoMeasurement;
            stampingModeParameter.SendToController = true;
            stampingModeParameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            stampingModeParameter.DefaultValue = Choice.No;

            // Batch mode stays local, while BatchCount below is sent as an integer.
            ListParameter<Choice> batchModeParameter = new ListParameter<Choice>();
            batchModeParameter.ID = (int)PreferenceParameters.BatchMode;
            batchModeParameter.Name = ParameterResource.Parameter704Name;
            batchModeParameter.Description = ParameterResource.Parameter704Description;
            batchModeParameter.MeasurementType = MeasurementType.NoMeasurement;
            batchModeParameter.SendToController = false;
            batchModeParameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            batchModeParameter.DefaultValue = Choice.Yes;

            // Measured as a plain number from 0 to 60 in two characters, sent as a rounded integer
            // such as "5".
            ValueParameter<float> batchCountParameter = new ValueParameter<float>();
            batchCountParameter.ID = (int)PreferenceParameters.BatchCount;
            batchCountParameter.Name = ParameterResource.Parameter705Name;
            batchCountParameter.Description = ParameterResource.Parameter705Description;
            batchCountParameter.MeasurementType = MeasurementType.Number;
            batchCountParameter.SendToController = true;
            batchCountParameter.SendAsInt = true;
            batchCountParameter.DefaultValue = 5f;
            batchCountParameter.LowerLimit = 0f;
            batchCountParameter.UpperLimit = 60f;
            batchCountParameter.MaxCharacterLength = 2;
            batchCountParameter.FractionalDigits = 0;

            ListParameter<Choice> smartPathParameter = new ListParameter<Choice>();
            smartPathParameter.ID = (int)PreferenceParameters.SmartPath;
            smartPathParameter.Name = ParameterResource.Parameter706Name;
            smartPathParameter.Description = ParameterResource.Parameter706Description;
            smartPathParameter.MeasurementType = MeasurementType.NoMeasurement;
            smartPathParameter.SendToController = false;
            smartPathParameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            smartPathParameter.DefaultValue = Choice.Yes;

            ListParameter<ProfileAngleMode> angleBendingMode = new ListParameter<ProfileAngleMode>();
            angleBendingMode.ID = (int)PreferenceParameters.ProfileBendingAngleMode;
            angleBendingMode.Name = ParameterResource.Parameter707Name;
            angleBendingMode.Description = ParameterResource.Parameter707Description;
            angleBendingMode.MeasurementType = MeasurementType.NoMeasurement;
            angleBendingMode.SendToController = false;
            angleBendingMode.ValidValues = EnumUtilities.ParameterEnumValues(typeof(ProfileAngleMode));
            angleBendingMode.DefaultValue = ProfileAngleMode.Inside;

            ListParameter<Choice> parameter708 = new ListParameter<Choice>();
            parameter708.ID = (int)PreferenceParameters.KeepFavoriteSequences;
            parameter708.Name = ParameterResource.Parameter708Name;
            parameter708.Description = ParameterResource.Parameter708Description;
            parameter708.MeasurementType = MeasurementType.NoMeasurement;
            parameter708.SendToController = false;
            parameter708.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            parameter708.DefaultValue = Choice.No;

            ListParameter<Choice> sharedProfiles = new ListParameter<Choice>();
            sharedProfiles.ID = (int)PreferenceParameters.SharedProfilesEditable;
            sharedProfiles.Name = ParameterResource.Parameter709Name;
            sharedProfiles.Description = ParameterResource.Parameter709Description;
            sharedProfiles.MeasurementType = MeasurementType.NoMeasurement;
            sharedProfiles.SendToController = false;
            sharedProfiles.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            sharedProfiles.DefaultValue = Choice.No;

            // Sent as an index, but withheld from Powerless boxes by SendParametersToBlackBox.
            ListParameter<SpringbackMode> parameter711 = new ListParameter<SpringbackMode>();
            parameter711.ID = (int)PreferenceParameters.SpringbackMode;
            parameter711.Name = ParameterResource.Parameter711Name;
            parameter711.Description = ParameterResource.Parameter711Description;
            parameter711.MeasurementType = MeasurementType.NoMeasurement;
            parameter711.SendToController = true;
            parameter711.ValidValues = EnumUtilities.ParameterEnumValues(typeof(SpringbackMode));
            parameter711.DefaultValue = SpringbackMode.Disabled;

            ListParameter<Choice> parameter712 = new ListParameter<Choice>();
            parameter712.ID = (int)PreferenceParameters.AddSecondHemClose;
            parameter712.Name = ParameterResource.Parameter712Name;
            parameter712.Description = ParameterResource.Parameter712Description;
            parameter712.MeasurementType = MeasurementType.NoMeasurement;
            parameter712.SendToController = false;
            parameter712.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            parameter712.DefaultValue = Choice.No;

            // Both hem offsets are local lengths from 0 to 5 with three fractional digits.
            ValueParameter<float> parameter713 = new ValueParameter<float>();
            parameter713.ID = (int)PreferenceParameters.SecondHemCloseInsideOffset;
            parameter713.Name = ParameterResource.Parameter713Name;
            parameter713.Description = ParameterResource.Parameter713Description;
            parameter713.MeasurementType = MeasurementType.Length;
            parameter713.SendToController = false;
            parameter713.DefaultValue = 0f;
            parameter713.LowerLimit = 0f;
            parameter713.UpperLimit = 5f;
            parameter713.MaxCharacterLength = 5;
            parameter713.FractionalDigits = 3;

            ListParameter<Choice> parameter714 = new ListParameter<Choice>();
            parameter714.ID = (int)PreferenceParameters.AddSecondInsideHemBend;
            parameter714.Name = ParameterResource.Parameter714Name;
            parameter714.Description = ParameterResource.Parameter714Description;
            parameter714.MeasurementType = MeasurementType.NoMeasurement;
            parameter714.SendToController = false;
            parameter714.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            parameter714.DefaultValue = Choice.No;

            ValueParameter<float> parameter715 = new ValueParameter<float>();
            parameter715.ID = (int)PreferenceParameters.SecondHemCloseOutsideOffset;
            parameter715.Name = ParameterResource.Parameter715Name;
            parameter715.Description = ParameterResource.Parameter715Description;
            parameter715.MeasurementType = MeasurementType.Length;
            parameter715.SendToController = false;
            parameter715.DefaultValue = 0f;
            parameter715.LowerLimit = 0f;
            parameter715.UpperLimit = 5f;
            parameter715.MaxCharacterLength = 5;
            parameter715.FractionalDigits = 3;

            // List defaulting to InchEighth; not sent.
            ListParameter<ProfileSketchSnapTo> parameter716 = new ListParameter<ProfileSketchSnapTo>();
            parameter716.ID = (int)PreferenceParameters.ProfileSketchSnapToLength;
            parameter716.Name = ParameterResource.Parameter716Name;
            parameter716.Description = ParameterResource.Parameter716Description;
            parameter716.MeasurementType = MeasurementType.NoMeasurement;
            parameter716.SendToController = false;
            parameter716.ValidValues = EnumUtilities.ParameterEnumValues(typeof(ProfileSketchSnapTo));
            parameter716.DefaultValue = ProfileSketchSnapTo.InchEighth;

            // An angle from 1 to 30 in two characters with no fractional digits, default 15; not
            // sent.
            ValueParameter<float> parameter717 = new ValueParameter<float>();
            parameter717.ID = (int)PreferenceParameters.ProfileSketchSnapToAngle;
            parameter717.Name = ParameterResource.Parameter717Name;
            parameter717.Description = ParameterResource.Parameter717Description;
            parameter717.MeasurementType = MeasurementType.Angle;
            parameter717.SendToController = false;
            parameter717.DefaultValue = 15f;
            parameter717.LowerLimit = 1f;
            parameter717.UpperLimit = 30f;
            parameter717.MaxCharacterLength = 2;
            parameter717.FractionalDigits = 0;

            // Backs ShouldUseProfileSearchIdentifier and is the only key in MainSearchKeys.
            ListParameter<Choice> parameter750 = new ListParameter<Choice>();
            parameter750.ID = (int)PreferenceParameters.UseProfileSearchIdentifier;
            parameter750.Name = ParameterResource.Parameter750Name;
            parameter750.Description = ParameterResource.Parameter750Description;
            parameter750.MeasurementType = MeasurementType.NoMeasurement;
            parameter750.SendToController = false;
            parameter750.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Choice));
            parameter750.DefaultValue = Choice.Yes;

            // Limits 1 to 99 in two characters; converted to an integer by ConverterPortNumber.
            ValueParameter<float> converterPort = new ValueParameter<float>();
            converterPort.ID = (int)PreferenceParameters.ConverterPort;
            converterPort.Name = ParameterResource.Parameter800Name;
            converterPort.Description = ParameterResource.Parameter800Description;
            converterPort.MeasurementType = MeasurementType.NoMeasurement;
            converterPort.SendToController = false;
            converterPort.DefaultValue = 5f;
            converterPort.LowerLimit = 1f;
            converterPort.UpperLimit = 99f;
            converterPort.MaxCharacterLength = 2;
            converterPort.FractionalDigits = 0;

            // Sent as an index, but hidden on SERCOS machines and withheld from EthernetPower
            // boxes.
            ListParameter<OutputVoltage> outputVoltageParameter = new ListParameter<OutputVoltage>();
            outputVoltageParameter.ID = Parameters.OutputVoltage;
            outputVoltageParameter.Name = ParameterResource.Parameter901Name;
            outputVoltageParameter.Description = ParameterResource.Parameter901Description;
            outputVoltageParameter.MeasurementType = MeasurementType.NoMeasurement;
            outputVoltageParameter.SendToController = true;
            outputVoltageParameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(OutputVoltage));
            outputVoltageParameter.DefaultValue = OutputVoltage.MinusTenToPlusTen;

            ListParameter<Polarity> outputPolarityParameter = new ListParameter<Polarity>();
            outputPolarityParameter.ID = Parameters.OutputPolarity;
            outputPolarityParameter.Name = ParameterResource.Parameter902Name;
            outputPolarityParameter.Description = ParameterResource.Parameter902Description;
            outputPolarityParameter.MeasurementType = MeasurementType.NoMeasurement;
            outputPolarityParameter.SendToController = true;
            outputPolarityParameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Polarity));
            outputPolarityParameter.DefaultValue = Polarity.Normal;

            // Input type lists default to ZeroToFiveVolts and ZeroToTwentyMilliamps; they are
            // withheld from EthernetPower boxes.
            ListParameter<ADCInputType> analogInput1Parameter = new ListParameter<ADCInputType>();
            analogInput1Parameter.ID = Parameters.InputType1;
            analogInput1Parameter.Name = ParameterResource.Parameter903Name;
            analogInput1Parameter.Description = ParameterResource.Parameter903Description;
            analogInput1Parameter.MeasurementType = MeasurementType.NoMeasurement;
            analogInput1Parameter.SendToController = true;
            analogInput1Parameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(ADCInputType));
            analogInput1Parameter.DefaultValue = ADCInputType.ZeroToFiveVolts;

            ListParameter<ADCInputType> analogInput2Parameter = new ListParameter<ADCInputType>();
            analogInput2Parameter.ID = Parameters.InputType2;
            analogInput2Parameter.Name = ParameterResource.Parameter904Name;
            analogInput2Parameter.Description = ParameterResource.Parameter904Description;
            analogInput2Parameter.MeasurementType = MeasurementType.NoMeasurement;
            analogInput2Parameter.SendToController = true;
            analogInput2Parameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(ADCInputType));
            analogInput2Parameter.DefaultValue = ADCInputType.ZeroToTwentyMilliamps;

            ListParameter<Polarity> analogInputPolarity1Parameter = new ListParameter<Polarity>();
            analogInputPolarity1Parameter.ID = Parameters.InputPolarity1;
            analogInputPolarity1Parameter.Name = ParameterResource.Parameter905Name;
            analogInputPolarity1Parameter.Description = ParameterResource.Parameter905Description;
            analogInputPolarity1Parameter.MeasurementType = MeasurementType.NoMeasurement;
            analogInputPolarity1Parameter.SendToController = true;
            analogInputPolarity1Parameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Polarity));
            analogInputPolarity1Parameter.DefaultValue = Polarity.Normal;

            ListParameter<Polarity> analogInputPolarity2Parameter = new ListParameter<Polarity>();
            analogInputPolarity2Parameter.ID = Parameters.InputPolarity2;
            analogInputPolarity2Parameter.Name = ParameterResource.Parameter906Name;
            analogInputPolarity2Parameter.Description = ParameterResource.Parameter906Description;
            analogInputPolarity2Parameter.MeasurementType = MeasurementType.NoMeasurement;
            analogInputPolarity2Parameter.SendToController = true;
            analogInputPolarity2Parameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Polarity));
            analogInputPolarity2Parameter.DefaultValue = Polarity.Normal;

            // Bound under the InputType3 ID with the Polarity enum, so it is sent as a polarity
            // index.
            ListParameter<Polarity> parameter907 = new ListParameter<Polarity>();
            parameter907.ID = Parameters.InputType3;
            parameter907.Name = ParameterResource.Parameter907Name;
            parameter907.Description = ParameterResource.Parameter907Description;
            parameter907.MeasurementType = MeasurementType.NoMeasurement;
            parameter907.SendToController = true;
            parameter907.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Polarity));
            parameter907.DefaultValue = Polarity.Normal;

            ListParameter<Polarity> analogInputPolarity4Parameter = new ListParameter<Polarity>();
            analogInputPolarity4Parameter.ID = Parameters.InputType4;
            analogInputPolarity4Parameter.Name = ParameterResource.Parameter908Name;
            analogInputPolarity4Parameter.Description = ParameterResource.Parameter908Description;
            analogInputPolarity4Parameter.MeasurementType = MeasurementType.NoMeasurement;
            analogInputPolarity4Parameter.SendToController = true;
            analogInputPolarity4Parameter.ValidValues = EnumUtilities.ParameterEnumValues(typeof(Polarity));
            analogInputPolarity4Parameter.DefaultValue = Polarity.Normal;

            // Adds the general entries; the formatting ones must be present before
            // FillCurrentValues calls UpdateGlobalUnits.
            parameterCollection.Add((int)DateTimeParameters.TimeDisplayFormat, timeFormat);
            parameterCollection.Add((int)DateTimeParameters.DateDisplayFormat, dateFormat);
            parameterCollection.Add((int)DateTimeParameters.DateSeparator, dateSeparator);
            parameterCollection.Add((int)MathematicalParameters.DecimalSeparator, decimalSeparator);
            parameterCollection.Add((int)MathematicalParameters.NumericDisplayFormat, displayFormat);
            parameterCollection.Add((int)PreferenceParameters.ApplicationOperatorMode, applicationOperatorMode);
            parameterCollection.Add((int)PreferenceParameters.StampingMode, stampingModeParameter);
            parameterCollection.Add((int)PreferenceParameters.BatchMode, batchModeParameter);
            parameterCollection.Add((int)PreferenceParameters.BatchCount, batchCountParameter);
            parameterCollection.Add((int)PreferenceParameters.SmartPath, smartPathParameter);
            parameterCollection.Add((int)PreferenceParameters.ProfileBendingAngleMode, angleBendingMode);
            parameterCollection.Add((int)PreferenceParameters.KeepFavoriteSequences, parameter708);
            parameterCollection.Add((int)PreferenceParameters.SharedProfilesEditable, sharedProfiles);
            parameterCollection.Add((int)PreferenceParameters.SpringbackMode, parameter711);
            parameterCollection.Add((int)PreferenceParameters.AddSecondHemClose, parameter712);
            parameterCollection.Add((int)PreferenceParameters.SecondHemCloseInsideOffset, parameter713);
            parameterCollection.Add((int)PreferenceParameters.AddSecondInsideHemBend, parameter714);
            parameterCollection.Add((int)PreferenceParameters.SecondHemCloseOutsideOffset, parameter715);
            parameterCollection.Add((int)PreferenceParameters.ProfileSketchSnapToLength, parameter716);
            parameterCollection.Add((int)PreferenceParameters.ProfileSketchSnapToAngle, parameter717);
            parameterCollection.Add((int)PreferenceParameters.UseProfileSearchIdentifier, parameter750);
            parameterCollection.Add((int)PreferenceParameters.ConverterPort, converterPort);
            parameterCollection.Add(Parameters.OutputVoltage, outputVoltageParameter);
            parameterCollection.Add(Parameters.OutputPolarity, outputPolarityParameter);
            parameterCollection.Add(Parameters.InputType1, analogInput1Parameter);
            parameterCollection.Add(Parameters.InputType2, analogInput2Parameter);
            parameterCollection.Add(Parameters.InputPolarity1, analogInputPolarity1Parameter);
            parameterCollection.Add(Parameters.InputPolarity2, analogInputPolarity2Parameter);
            parameterCollection.Add(Parameters.InputType3, parameter907);
            parameterCollection.Add(Parameters.InputType4, analogInputPolarity4Parameter);

            // Runs after the Adds because it indexes OutputVoltage and OutputPolarity.
            this.GeneralSERCOSAssignment();
        }

        #endregion

        #region SERCOS

        /// <summary>
        /// Tags backgauge parameters with the SERCOS option. Most get on=false and are hidden and
        /// unsent on SERCOS machines; the unload and tipping speeds get on=true and exist only
        /// there. Parameters not listed keep the MachineOptions they were constructed with.
        /// </summary>
        private void BackgaugeSERCOSAssignment()
        {
            parameterCollection[Parameters.BackgaugeHomePosition].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeHomePosition].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeFastSpeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeFastSpeed].OnWithMachineOptions = false;
            // These two on=true pairs are the only backgauge parameters that appear exclusively on
            // SERCOS machines.
            parameterCollection[Parameters.BackgaugeUnloadSpeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeUnloadSpeed].OnWithMachineOptions = true;
            parameterCollection[Parameters.BackgaugeTippingSpeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeTippingSpeed].OnWithMachineOptions = true;
            parameterCollection[Parameters.BackgaugeReferenceSpeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeReferenceSpeed].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeSlowDistance].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeSlowDistance].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeStoppingMode].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeStoppingMode].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeSlowSpeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeSlowSpeed].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeStoppingReaction].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeStoppingReaction].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeResolution].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeResolution].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeAccuracy].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeAccuracy].OnWithMachineOptions = false;
            parameterCollection[Parameters.ToleranceTestMode].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.ToleranceTestMode].OnWithMachineOptions = false;
            parameterCollection[Parameters.ToleranceFastspeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.ToleranceFastspeed].OnWithMachineOptions = false;
            parameterCollection[Parameters.ToleranceSlowspeed].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.ToleranceSlowspeed].OnWithMachineOptions = false;
            parameterCollection[Parameters.BackgaugeParkingPosition].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.BackgaugeParkingPosition].OnWithMachineOptions = false;
        }

        /// <summary>
        /// Tags the analog output voltage and polarity so they drop out of AdvancedKeys and the
        /// outgoing set on SERCOS machines.
        /// </summary>
        private void GeneralSERCOSAssignment()
        {
            parameterCollection[Parameters.OutputVoltage].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.OutputVoltage].OnWithMachineOptions = false;
            parameterCollection[Parameters.OutputPolarity].MachineOptions = MachineOptions.SERCOS;
            parameterCollection[Parameters.OutputPolarity].OnWithMachineOptions = false;
        }

        #endregion
    }
}
