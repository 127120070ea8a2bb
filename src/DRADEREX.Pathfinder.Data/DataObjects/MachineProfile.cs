#region using

using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.Utilities.Delegates;

#endregion

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class MachineProfile
    {
        private bool showTitleBar;
        private bool requirePedalToFinishHemClose;
        private bool requirePedalToStampRadius;
        private bool allowPedalJogClampingBeamDown;
        private bool allowPedalJogBendingBeam;
        private bool requireSustainedPedalToBend;

        private int controllerAutoShutoffTime;
        private float oneStepMaterialThickness;
        private float oneStepBackgaugePosition;
        private float oneStepClampOpenPosition;
        private float oneStepBendingAngle;
        private float oneStepCustomBendingAngle;
        private float oneStepBlankWidth;
        private MaterialType oneStepMaterialType;
        private OperationType oneStepOperationType;
        private ProfileDisplayQuantityType libraryProfileDisplayQuantityType;
        private ProfileType libraryProfileSearchType;
        private SequenceScreenOptions sequenceScreenOption;
        private string customerCompanyName;
        private string userInstructionText;
        private string manufacturerCompanyName;
        private int avoidFlipPercent;
        private int avoidRotatePercent;
        private int avoidTurnPercent;
        private int avoidInterferencePercent;
        private int bendWideProfileMiddleFirstPercent;
        private int minBackgaugeMovePercent;
        private int avoidAngledBackgaugeSurfacePercent;
        private int doEndHemsFirstPercent;
        private int doHemsOutsideMachinePercent;
        private int avoidClampingOnHemPercent;
        private bool allowDoubleThicknessBends;
        private bool allowHalfBends;

        private static MachineProfile machineProfile;

        private MainSearchType mainSearchType01;
        private MainSearchType mainSearchType02;
        private MainSearchType mainSearchType03;
        private InitialView initialView;

        /// <summary>
        /// Occurs when [show title bar changed event].
        /// </summary>
        public event BoolDelegate ShowTitleBarChanged;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static MachineProfile Instance
        {
            get
            {
                if (machineProfile == null)
                {
                    machineProfile = new MachineProfile();
                }

                return machineProfile;
            }
        }

        private MachineProfile()
        {
            //Control a characteristics...
            controllerAutoShutoffTime = 0;
            oneStepBackgaugePosition = 0F;
            oneStepBendingAngle = 0F;
            oneStepBlankWidth = 0F;
            oneStepClampOpenPosition = 0F;
            oneStepCustomBendingAngle = 0F;
            oneStepMaterialThickness = 0F;
            oneStepMaterialType = MaterialType.InvalidType;
            oneStepOperationType = OperationType.None;
            libraryProfileDisplayQuantityType = ProfileDisplayQuantityType.ThreeByThree;
            libraryProfileSearchType = ProfileType.Local;
            sequenceScreenOption = SequenceScreenOptions.AutoAndFavorites;
            showTitleBar = false;
            requirePedalToFinishHemClose = false;
            requirePedalToStampRadius = false;
            allowPedalJogClampingBeamDown = false;
            allowPedalJogBendingBeam = false;
            requireSustainedPedalToBend = false;
            mainSearchType01 = MainSearchType.None;
            mainSearchType02 = MainSearchType.None;
            mainSearchType03 = MainSearchType.None;
            initialView = InitialView.NewProfile;

            //Login/Help About form characteristics...
            customerCompanyName = string.Empty;
            userInstructionText = string.Empty;
            manufacturerCompanyName = string.Empty;

            //SmartPath Characteristics
            avoidFlipPercent = 50;
            avoidRotatePercent = 50;
            avoidTurnPercent = 50;
            avoidInterferencePercent = 50;
            bendWideProfileMiddleFirstPercent = 50;
            minBackgaugeMovePercent = 50;
            avoidAngledBackgaugeSurfacePercent = 50;
            doEndHemsFirstPercent = 50;
            doHemsOutsideMachinePercent = 50;
            avoidClampingOnHemPercent = 50;
            allowDoubleThicknessBends = true;
            allowHalfBends = false;

            // Don't use the temporary local database as we need control over the network database
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;

            List<string> retrievedKeys = null;
            List<object> retrievedValues = null;

            DatabaseLoadManager.Instance.GetMachineProfile(out retrievedKeys, out retrievedValues);

            DatabaseConnectionMode currentMode = DatabaseConnectionManager.Instance.ConnectionMode;
            if ((((currentMode == DatabaseConnectionMode.LocalOnly) || (currentMode == DatabaseConnectionMode.LocalAndNetwork)) && retrievedValues.Count == 34) ||
                ((currentMode == DatabaseConnectionMode.NetworkOnly) && retrievedValues.Count == 3))
            {
                PopulateMachineProfileData(retrievedValues, currentMode);
            }
            else
            {
                VerifyAndCreateMachineProfileKeys(retrievedKeys, currentMode);

                //Now retrieve everything...
                List<object> retrievedNewValues = null;

                DatabaseLoadManager.Instance.GetMachineProfile(out retrievedKeys, out retrievedNewValues);

                PopulateMachineProfileData(retrievedNewValues, currentMode);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show title bar].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show title bar]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTitleBar
        {
            get { return showTitleBar; }
            set
            {
                if (value != showTitleBar)
                {
                    showTitleBar = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.ShowTitleBar);

                    if (ShowTitleBarChanged != null)
                    {
                        ShowTitleBarChanged(showTitleBar);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the controller auto shutoff time.
        /// </summary>
        /// <value>The controller auto shutoff time.</value>
        public int ControllerAutoShutoffTime
        {
            get { return controllerAutoShutoffTime; }
            set
            {
                if (value != controllerAutoShutoffTime)
                {
                    controllerAutoShutoffTime = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.ControllerShutoffTime);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step backgauge position.
        /// </summary>
        /// <value>The one step backgauge position.</value>
        public float OneStepModeBackgaugePosition
        {
            get { return oneStepBackgaugePosition; }
            set
            {
                if (value != oneStepBackgaugePosition)
                {
                    oneStepBackgaugePosition = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepBackgaugePosition);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step material thickness.
        /// </summary>
        /// <value>The one step thickness.</value>
        public float OneStepModeMaterialThickness
        {
            get { return oneStepMaterialThickness; }
            set
            {
                if (value != oneStepMaterialThickness)
                {
                    oneStepMaterialThickness = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepMaterialThickness);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step clamp open postion.
        /// </summary>
        /// <value>The one step clamp open position.</value>
        public float OneStepModeClampOpenPosition
        {
            get { return oneStepClampOpenPosition; }
            set
            {
                if (value != oneStepClampOpenPosition)
                {
                    oneStepClampOpenPosition = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepClampOpenPosition);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step bending angle.
        /// </summary>
        /// <value>The bending angle.</value>
        public float OneStepModeBendingAngle
        {
            get { return oneStepBendingAngle; }
            set
            {
                if (value != oneStepBendingAngle)
                {
                    oneStepBendingAngle = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepBendingAngle);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step custom bending angle.
        /// </summary>
        /// <value>The one step custom bending angle.</value>
        public float OneStepModeCustomBendingAngle
        {
            get { return oneStepCustomBendingAngle; }
            set
            {
                if (value != oneStepCustomBendingAngle)
                {
                    oneStepCustomBendingAngle = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepCustomBendingAngle);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step blank width.
        /// </summary>
        /// <value>The one step blank width.</value>
        public float OneStepModeBlankWidth
        {
            get { return oneStepBlankWidth; }
            set
            {
                if (value != oneStepBlankWidth)
                {
                    oneStepBlankWidth = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepBlankWidth);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step material type.
        /// </summary>
        /// <value>The one step material type.</value>
        public MaterialType OneStepModeMaterialType
        {
            get { return oneStepMaterialType; }
            set
            {
                if (value != oneStepMaterialType)
                {
                    oneStepMaterialType = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepMaterialType);
                }
            }
        }

        /// <summary>
        /// Gets or sets the one step operation type.
        /// </summary>
        /// <value>The one step operation type.</value>
        public OperationType OneStepModeOperationType
        {
            get { return oneStepOperationType; }
            set
            {
                if (value != oneStepOperationType)
                {
                    oneStepOperationType = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OneStepOperationType);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [operation allow pedal jog bending beam].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [operation allow pedal jog bending beam]; otherwise, <c>false</c>.
        /// </value>
        public bool OperationAllowPedalJogBendingBeam
        {
            get { return allowPedalJogBendingBeam; }
            set
            {
                if (value != allowPedalJogBendingBeam)
                {
                    allowPedalJogBendingBeam = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OperationAllowPedalJogBendingBeam);
                }
            }
        }

        /// <summary>
        /// Gets or sets a vlaue indicating whether [operation allow pedal jog clamping beam down].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [operation allow pedal jog clamping beam down]; otherwise, <c>false</c>.
        /// </value>
        public bool OperationAllowPedalJogClampingBeamDown
        {
            get { return allowPedalJogClampingBeamDown; }
            set
            {
                if (value != allowPedalJogClampingBeamDown)
                {
                    allowPedalJogClampingBeamDown = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OperationAllowPedalJogClampingBeamDown);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [operation require pedal to finish hem close].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [operation require pedal to finish hem close]; otherwise, <c>false</c>.
        /// </value>
        public bool OperationRequirePedalToFinishHemClose
        {
            get { return requirePedalToFinishHemClose; }
            set
            {
                if (value != requirePedalToFinishHemClose)
                {
                    requirePedalToFinishHemClose = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OperationRequirePedalToFinishHemClose);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [operation require pedal to stamp radius].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [operation require pedal to stamp radius]; otherwise, <c>false</c>.
        /// </value>
        public bool OperationRequirePedalToStampRadius
        {
            get { return requirePedalToStampRadius; }
            set
            {
                if (value != requirePedalToStampRadius)
                {
                    requirePedalToStampRadius = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OperationRequirePedalToStampRadius);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [operation require sustain pedal to bend].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [operation require sustain pedal to bend]; otherwise, <c>false</c>.
        /// </value>
        public bool OperationRequireSustainedPedalToBend
        {
            get { return requireSustainedPedalToBend; }
            set
            {
                if (value != requireSustainedPedalToBend)
                {
                    requireSustainedPedalToBend = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.OperationRequireSustainedPedalToBend);
                }
            }
        }

        /// <summary>
        /// Gets or sets the sequence screen option.
        /// </summary>
        /// <value>The sequence screen option.</value>
        public SequenceScreenOptions SequenceScreenOption
        {
            get { return sequenceScreenOption; }
            set
            {
                if (value != sequenceScreenOption)
                {
                    sequenceScreenOption = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SequenceScreenOption);
                }
            }
        }

        /// <summary>
        /// Gets or sets the library profile display quantity type.
        /// </summary>
        /// <value>The library profile display quantity type.</value>
        public ProfileDisplayQuantityType LibraryProfileDisplayQuantityType
        {
            get { return libraryProfileDisplayQuantityType; }
            set
            {
                if (value != libraryProfileDisplayQuantityType)
                {
                    libraryProfileDisplayQuantityType = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.LibraryProfileDisplayQuantityType);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the library profile search.
        /// </summary>
        /// <value>The type of the library profile search.</value>
        public ProfileType LibraryProfileSearchType
        {
            get { return libraryProfileSearchType; }
            set
            {
                if (value != libraryProfileSearchType)
                {
                    libraryProfileSearchType = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.LibraryProfileSearchType);
                }
            }
        }

        /// <summary>
        /// Gets or sets the last used customer company name.
        /// </summary>
        /// <value>The last used company name.</value>
        public string CustomerCompanyName
        {
            get { return customerCompanyName; }
            set
            {
                if (value != customerCompanyName)
                {
                    customerCompanyName = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.LastUsedCustomerCompanyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the manufacturer company name.
        /// </summary>
        /// <value>The manufacturer company name.</value>
        public string ManufacturerCompanyName
        {
            get { return manufacturerCompanyName; }
            set
            {
                if (value != manufacturerCompanyName)
                {
                    manufacturerCompanyName = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.ManufacturerCompanyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the last user instruction text.
        /// </summary>
        /// <value>The last user instruction text.</value>
        public string UserInstructionText
        {
            get { return userInstructionText; }
            set
            {
                if (value != userInstructionText)
                {
                    userInstructionText = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.LastUsedUserInstructionText);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path avoid flip percent.
        /// </summary>
        /// <value>The smart path avoid flip percent.</value>
        public int SmartPathAvoidFlipPercent
        {
            get { return avoidFlipPercent; }
            set
            {
                if (value != avoidFlipPercent)
                {
                    avoidFlipPercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidFlipPercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path avoid rotate percent.
        /// </summary>
        /// <value>The smart path avoid rotate percent.</value>
        public int SmartPathAvoidRotatePercent
        {
            get { return avoidRotatePercent; }
            set
            {
                if (value != avoidRotatePercent)
                {
                    avoidRotatePercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidRotatePercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path avoid turn percent.
        /// </summary>
        /// <value>The smart path avoid turn percent.</value>
        public int SmartPathAvoidTurnPercent
        {
            get { return avoidTurnPercent; }
            set
            {
                if (value != avoidTurnPercent)
                {
                    avoidTurnPercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidTurnPercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path avoid interference percent.
        /// </summary>
        /// <value>The smart path avoid interference percent.</value>
        public int SmartPathAvoidInterferencePercent
        {
            get { return avoidInterferencePercent; }
            set
            {
                if (value != avoidInterferencePercent)
                {
                    avoidInterferencePercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidInterferencePercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path bend wide profile middle first percent.
        /// </summary>
        /// <value>The smart path bend wide profile middle first percent.</value>
        public int SmartPathBendWideProfileMiddleFirstPercent
        {
            get { return bendWideProfileMiddleFirstPercent; }
            set
            {
                if (value != bendWideProfileMiddleFirstPercent)
                {
                    bendWideProfileMiddleFirstPercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathBendWideProfileMiddleFirstPercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path min backgauge move percent.
        /// </summary>
        /// <value>The smart path min backgauge move percent.</value>
        public int SmartPathMinBackgaugeMovePercent
        {
            get { return minBackgaugeMovePercent; }
            set
            {
                if (value != minBackgaugeMovePercent)
                {
                    minBackgaugeMovePercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathMinBackgaugeMovePercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path avoid angled backgauge surface percent.
        /// </summary>
        /// <value>The smart path avoid angled backgauge surface percent.</value>
        public int SmartPathAvoidAngledBackgaugeSurfacePercent
        {
            get { return avoidAngledBackgaugeSurfacePercent; }
            set
            {
                if (value != avoidAngledBackgaugeSurfacePercent)
                {
                    avoidAngledBackgaugeSurfacePercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidAngledBackgaugeSurfacePercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path do end hems first percent.
        /// </summary>
        /// <value>The smart path do end hems first percent.</value>
        public int SmartPathDoEndHemsFirstPercent
        {
            get { return doEndHemsFirstPercent; }
            set
            {
                if (value != doEndHemsFirstPercent)
                {
                    doEndHemsFirstPercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathDoEndHemsFirstPercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets the smart path do hems outside machine percent.
        /// </summary>
        /// <value>The smart path do hems outside machine percent.</value>
        public int SmartPathDoHemsOutsideMachinePercent
        {
            get { return doHemsOutsideMachinePercent; }
            set
            {
                if (value != doHemsOutsideMachinePercent)
                {
                    doHemsOutsideMachinePercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathDoHemsOutsideMachinePercent);
                }
            }
        }
        /// <summary>
        /// Gets or sets the smart path avoid clamping down on hem percentage.
        /// </summary>
        /// <value>The smart path avoid clamping on hem percent.</value>
        public int SmartPathAvoidClampingOnHemPercent
        {
            get { return avoidClampingOnHemPercent; }
            set
            {
                if (value != avoidClampingOnHemPercent)
                {
                    avoidClampingOnHemPercent = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAvoidClampingOnHemPercent);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [smart path allow double thickness bends].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [smart path allow double thickness bends]; otherwise, <c>false</c>.
        /// </value>
        public bool SmartPathAllowDoubleThicknessBends
        {
            get { return allowDoubleThicknessBends; }
            set
            {
                if (value != allowDoubleThicknessBends)
                {
                    allowDoubleThicknessBends = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAllowDoubleThicknessBend);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [smart path allow half bends].
        /// </summary>
        /// <value><c>true</c> if [smart path allow half bends]; otherwise, <c>false</c>.</value>
        public bool SmartPathAllowHalfBends
        {
            get { return allowHalfBends; }
            set
            {
                if (value != allowHalfBends)
                {
                    allowHalfBends = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.SmartPathAllowHalfBend);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the main search 01.
        /// </summary>
        /// <value>The type of the main search 01.</value>
        public MainSearchType MainSearchType01
        {
            get { return mainSearchType01; }
            set
            {
                if (value != mainSearchType01)
                {
                    mainSearchType01 = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.MainSearchType01);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the main search 02.
        /// </summary>
        /// <value>The type of the main search 02.</value>
        public MainSearchType MainSearchType02
        {
            get { return mainSearchType02; }
            set
            {
                if (value != mainSearchType02)
                {
                    mainSearchType02 = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.MainSearchType02);
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the main search 03.
        /// </summary>
        /// <value>The type of the main search 03.</value>
        public MainSearchType MainSearchType03
        {
            get { return mainSearchType03; }
            set
            {
                if (value != mainSearchType03)
                {
                    mainSearchType03 = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.MainSearchType03);
                }
            }
        }

        /// <summary>
        /// Gets or sets the initial view.
        /// </summary>
        /// <value>The initial view.</value>
        public InitialView InitialView
        {
            get { return initialView; }
            set
            {
                if (value != initialView)
                {
                    initialView = value;
                    DatabaseStoreManager.Instance.UpdateMachineProfile(MachineProfileValueType.InitialView);
                }
            }
        }

        private void VerifyAndCreateMachineProfileKeys(List<string> retrievedKeys, DatabaseConnectionMode connectionMode)
        {
            List<Pair<string, object>> keyToValueList = new List<Pair<string, object>>();

            if ((connectionMode == DatabaseConnectionMode.LocalOnly) || (connectionMode == DatabaseConnectionMode.LocalAndNetwork))
            {
                keyToValueList.Add(new Pair<string, object>("Controller Shutoff Time Delay", 0));
                keyToValueList.Add(new Pair<string, object>("Initial View", InitialView.NewProfile));
                keyToValueList.Add(new Pair<string, object>("Library Profile Display Quantity Type", ProfileDisplayQuantityType.ThreeByThree));
                keyToValueList.Add(new Pair<string, object>("Library Profile Search Type", ProfileType.Local));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Backgauge Position", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Bending Angle", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Blank Width", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Clamp Open Position", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Custom Angle", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Material Thickness", 0));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Material Type", MaterialType.InvalidType));
                keyToValueList.Add(new Pair<string, object>("Manual Mode Operation Type", OperationType.None));
                keyToValueList.Add(new Pair<string, object>("Operation Allow Pedal Jog Bending Beam", false));
                keyToValueList.Add(new Pair<string, object>("Operation Allow Pedal Jog Clamping Beam Down", false));
                keyToValueList.Add(new Pair<string, object>("Operation Require Pedal to Finish Hem Close", false));
                keyToValueList.Add(new Pair<string, object>("Operation Require Pedal to Stamp Radius", false));
                keyToValueList.Add(new Pair<string, object>("Operation Require Sustained Pedal to Bend", false));
                keyToValueList.Add(new Pair<string, object>("Quick Launch Search 01", MainSearchType.JobIdentifier));
                keyToValueList.Add(new Pair<string, object>("Quick Launch Search 02", MainSearchType.ProfileIdentifier));
                keyToValueList.Add(new Pair<string, object>("Quick Launch Search 03", MainSearchType.ProfileName));
                keyToValueList.Add(new Pair<string, object>("Sequence Screen Option", SequenceScreenOptions.AutoAndFavorites));
                keyToValueList.Add(new Pair<string, object>("Show Top Caption", false));
                keyToValueList.Add(new Pair<string, object>("SmartPath Allow Double Thickness Bends", true));
                keyToValueList.Add(new Pair<string, object>("SmartPath Allow Half Bends", false));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Angled Backgauge Surface Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Clamping On Hem Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Flip Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Interference Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Rotate Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Avoid Turn Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Bend Wide Profile Middle First Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Do End Hems First Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Do Hems Outside Machine Percent", 50));
                keyToValueList.Add(new Pair<string, object>("SmartPath Min Backgauge Move Percent", 50));
            }
            else
            {
                keyToValueList.Add(new Pair<string, object>("Last Used Customer Company Name", string.Empty));
                keyToValueList.Add(new Pair<string, object>("Last Used User Instruction Text", string.Empty));
                keyToValueList.Add(new Pair<string, object>("Manufacturer Company Name", string.Empty));
            }

            bool foundKey;

            foreach (Pair<string, object> keyValuePair in keyToValueList)
            {
                foundKey = false;
                foreach (string retrievedKey in retrievedKeys)
                {
                    if (keyValuePair.First == retrievedKey)
                    {
                        foundKey = true;
                        break;
                    }
                }

                if (!foundKey)
                {
                    DatabaseStoreManager.Instance.AddMachineProfileRow(keyValuePair.First, keyValuePair.Second);
                }
            }
        }

        private void PopulateMachineProfileData(List<object> initialValues, DatabaseConnectionMode connectionMode)
        {
            if ((connectionMode == DatabaseConnectionMode.LocalOnly) || (connectionMode == DatabaseConnectionMode.LocalAndNetwork))
            {
                controllerAutoShutoffTime = (int)initialValues[0];
                initialView = (InitialView)initialValues[1];
                libraryProfileDisplayQuantityType = (ProfileDisplayQuantityType)initialValues[2];
                libraryProfileSearchType = (ProfileType)initialValues[3];
                oneStepBackgaugePosition = (float)initialValues[4];
                oneStepBendingAngle = (float)initialValues[5];
                oneStepBlankWidth = (float)initialValues[6];
                oneStepClampOpenPosition = (float)initialValues[7];
                oneStepCustomBendingAngle = (float)initialValues[8];
                oneStepMaterialThickness = (float)initialValues[9];
                oneStepMaterialType = (MaterialType)initialValues[10];
                oneStepOperationType = (OperationType)initialValues[11];
                allowPedalJogBendingBeam = (bool)initialValues[12];
                allowPedalJogClampingBeamDown = (bool)initialValues[13];
                requirePedalToFinishHemClose = (bool)initialValues[14];
                requirePedalToStampRadius = (bool)initialValues[15];
                requireSustainedPedalToBend = (bool)initialValues[16];
                mainSearchType01 = (MainSearchType)initialValues[17];
                mainSearchType02 = (MainSearchType)initialValues[18];
                mainSearchType03 = (MainSearchType)initialValues[19];
                sequenceScreenOption = (SequenceScreenOptions)initialValues[20];
                showTitleBar = (bool)initialValues[21];
                allowDoubleThicknessBends = (bool)initialValues[22];
                allowHalfBends = (bool)initialValues[23];
                avoidAngledBackgaugeSurfacePercent = (int)initialValues[24];
                avoidClampingOnHemPercent = (int)initialValues[25];
                avoidFlipPercent = (int)initialValues[26];
                avoidInterferencePercent = (int)initialValues[27];
                avoidRotatePercent = (int)initialValues[28];
                avoidTurnPercent = (int)initialValues[29];
                bendWideProfileMiddleFirstPercent = (int)initialValues[30];
                doEndHemsFirstPercent = (int)initialValues[31];
                doHemsOutsideMachinePercent = (int)initialValues[32];
                minBackgaugeMovePercent = (int)initialValues[33];
            }
            else
            {
                customerCompanyName = initialValues[0].ToString();
                userInstructionText = initialValues[1].ToString();
                manufacturerCompanyName = initialValues[2].ToString();
            }
        }
    }
}
