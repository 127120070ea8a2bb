using System;
using System.Collections;
using System.Collections.Generic;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.DataAccessClasses;

namespace DRADEREX.Pathfinder.Data.Managers
{
    /// <summary>
    /// This Class handles all store procedures in the database
    /// </summary>
    public class DatabaseStoreManager
    {
        /// <summary>
        /// Holds an instance of the DatabaseStoreManager class
        /// </summary>
        private static DatabaseStoreManager databaseManager;
        /// <summary>
        /// Returns an instance of the DatabaseStoreManager class
        /// </summary>
        public static DatabaseStoreManager Instance
        {
            get
            {
                if (databaseManager == null)
                {
                    databaseManager = new DatabaseStoreManager();
                }
                return databaseManager;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        private DatabaseStoreManager()
        {
        }

        /// <summary>
        /// Updates the General Information in the database
        /// </summary>
        /// <returns>True is record was updated</returns>
        internal bool UpdateGeneralInformation()
        {
            return GeneralInformationDAC.UpdateGeneralInformation(GeneralInformation.Instance.CurrentLanguage,
                                                                  GeneralInformation.Instance.RealMachineType,
                                                                  GeneralInformation.Instance.CurrentMachineOptions,
                                                                  GeneralInformation.Instance.CurrentBlackBoxType,
                                                                  GeneralInformation.Instance.CurrentConnectionMode,
                                                                  GeneralInformation.Instance.CurrentSharedDatabaseInstance,
                                                                  GeneralInformation.Instance.CurrentSharedDatabaseName,
                                                                  GeneralInformation.Instance.CurrentMachineName,
                                                                  GeneralInformation.Instance.CurrentMachinePassword,
                                                                  GeneralInformation.Instance.CurrentMachineGUID);
        }

        /// <summary>
        /// Updates a value on the Machine_Profile table
        /// </summary>
        /// <param name="typeToUpdate">The type of value to update</param>
        /// <returns>True if the record was updated</returns>
        internal bool UpdateMachineProfile(MachineProfileValueType typeToUpdate)
        {
            bool success = false;

            switch (typeToUpdate)
            {
                case MachineProfileValueType.ControllerShutoffTime:
                    success = MachineProfileDAC.UpdateMachineProfile("Controller Shutoff Time Delay", MachineProfile.Instance.ControllerAutoShutoffTime);
                    break;
                case MachineProfileValueType.InitialView:
                    success = MachineProfileDAC.UpdateMachineProfile("Initial View", MachineProfile.Instance.InitialView);
                    break;
                case MachineProfileValueType.LibraryProfileDisplayQuantityType:
                    success = MachineProfileDAC.UpdateMachineProfile("Library Profile Display Quantity Type", MachineProfile.Instance.LibraryProfileDisplayQuantityType);
                    break;
                case MachineProfileValueType.LibraryProfileSearchType:
                    success = MachineProfileDAC.UpdateMachineProfile("Library Profile Search Type", MachineProfile.Instance.LibraryProfileSearchType);
                    break;
                case MachineProfileValueType.OneStepBackgaugePosition:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Backgauge Position", MachineProfile.Instance.OneStepModeBackgaugePosition);
                    break;
                case MachineProfileValueType.OneStepBendingAngle:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Bending Angle", MachineProfile.Instance.OneStepModeBendingAngle);
                    break;
                case MachineProfileValueType.OneStepBlankWidth:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Blank Width", MachineProfile.Instance.OneStepModeBlankWidth);
                    break;
                case MachineProfileValueType.OneStepClampOpenPosition:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Clamp Open Position", MachineProfile.Instance.OneStepModeClampOpenPosition);
                    break;
                case MachineProfileValueType.OneStepCustomBendingAngle:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Custom Angle", MachineProfile.Instance.OneStepModeCustomBendingAngle);
                    break;
                case MachineProfileValueType.OneStepMaterialThickness:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Material Thickness", MachineProfile.Instance.OneStepModeMaterialThickness);
                    break;
                case MachineProfileValueType.OneStepMaterialType:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Material Type", MachineProfile.Instance.OneStepModeMaterialType);
                    break;
                case MachineProfileValueType.OneStepOperationType:
                    success = MachineProfileDAC.UpdateMachineProfile("Manual Mode Operation Type", MachineProfile.Instance.OneStepModeOperationType);
                    break;
                case MachineProfileValueType.OperationAllowPedalJogBendingBeam:
                    success = MachineProfileDAC.UpdateMachineProfile("Operation Allow Pedal Jog Bending Beam", MachineProfile.Instance.OperationAllowPedalJogBendingBeam);
                    break;
                case MachineProfileValueType.OperationAllowPedalJogClampingBeamDown:
                    success = MachineProfileDAC.UpdateMachineProfile("Operation Allow Pedal Jog Clamping Beam Down", MachineProfile.Instance.OperationAllowPedalJogClampingBeamDown);
                    break;
                case MachineProfileValueType.OperationRequirePedalToFinishHemClose:
                    success = MachineProfileDAC.UpdateMachineProfile("Operation Require Pedal to Finish Hem Close", MachineProfile.Instance.OperationRequirePedalToFinishHemClose);
                    break;
                case MachineProfileValueType.OperationRequirePedalToStampRadius:
                    success = MachineProfileDAC.UpdateMachineProfile("Operation Require Pedal to Stamp Radius", MachineProfile.Instance.OperationRequirePedalToStampRadius);
                    break;
                case MachineProfileValueType.OperationRequireSustainedPedalToBend:
                    success = MachineProfileDAC.UpdateMachineProfile("Operation Require Sustained Pedal to Bend", MachineProfile.Instance.OperationRequireSustainedPedalToBend);
                    break;
                case MachineProfileValueType.MainSearchType01:
                    success = MachineProfileDAC.UpdateMachineProfile("Quick Launch Search 01", MachineProfile.Instance.MainSearchType01);
                    break;
                case MachineProfileValueType.MainSearchType02:
                    success = MachineProfileDAC.UpdateMachineProfile("Quick Launch Search 02", MachineProfile.Instance.MainSearchType02);
                    break;
                case MachineProfileValueType.MainSearchType03:
                    success = MachineProfileDAC.UpdateMachineProfile("Quick Launch Search 03", MachineProfile.Instance.MainSearchType03);
                    break;
                case MachineProfileValueType.SequenceScreenOption:
                    success = MachineProfileDAC.UpdateMachineProfile("Sequence Screen Option", MachineProfile.Instance.SequenceScreenOption);
                    break;
                case MachineProfileValueType.ShowTitleBar:
                    success = MachineProfileDAC.UpdateMachineProfile("Show Top Caption", MachineProfile.Instance.ShowTitleBar);
                    break;
                case MachineProfileValueType.SmartPathAllowDoubleThicknessBend:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Allow Double Thickness Bends", MachineProfile.Instance.SmartPathAllowDoubleThicknessBends);
                    break;
                case MachineProfileValueType.SmartPathAllowHalfBend:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Allow Half Bends", MachineProfile.Instance.SmartPathAllowHalfBends);
                    break;
                case MachineProfileValueType.SmartPathAvoidAngledBackgaugeSurfacePercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Angled Backgauge Surface Percent", MachineProfile.Instance.SmartPathAvoidAngledBackgaugeSurfacePercent);
                    break;
                case MachineProfileValueType.SmartPathAvoidClampingOnHemPercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Clamping On Hem Percent", MachineProfile.Instance.SmartPathAvoidClampingOnHemPercent);
                    break;
                case MachineProfileValueType.SmartPathAvoidFlipPercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Flip Percent", MachineProfile.Instance.SmartPathAvoidFlipPercent);
                    break;
                case MachineProfileValueType.SmartPathAvoidInterferencePercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Interference Percent", MachineProfile.Instance.SmartPathAvoidInterferencePercent);
                    break;
                case MachineProfileValueType.SmartPathAvoidRotatePercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Rotate Percent", MachineProfile.Instance.SmartPathAvoidRotatePercent);
                    break;
                case MachineProfileValueType.SmartPathAvoidTurnPercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Avoid Turn Percent", MachineProfile.Instance.SmartPathAvoidTurnPercent);
                    break;
                case MachineProfileValueType.SmartPathBendWideProfileMiddleFirstPercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Bend Wide Profile Middle First Percent", MachineProfile.Instance.SmartPathBendWideProfileMiddleFirstPercent);
                    break;
                case MachineProfileValueType.SmartPathDoEndHemsFirstPercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Do End Hems First Percent", MachineProfile.Instance.SmartPathDoEndHemsFirstPercent);
                    break;
                case MachineProfileValueType.SmartPathDoHemsOutsideMachinePercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Do Hems Outside Machine Percent", MachineProfile.Instance.SmartPathDoHemsOutsideMachinePercent);
                    break;
                case MachineProfileValueType.SmartPathMinBackgaugeMovePercent:
                    success = MachineProfileDAC.UpdateMachineProfile("SmartPath Min Backgauge Move Percent", MachineProfile.Instance.SmartPathMinBackgaugeMovePercent);
                    break;
                case MachineProfileValueType.LastUsedCustomerCompanyName:
                    success = MachineProfileDAC.UpdateMachineProfile("Last Used Customer Company Name", MachineProfile.Instance.CustomerCompanyName);
                    break;
                case MachineProfileValueType.LastUsedUserInstructionText:
                    success = MachineProfileDAC.UpdateMachineProfile("Last Used User Instruction Text", MachineProfile.Instance.UserInstructionText);
                    break;
                case MachineProfileValueType.ManufacturerCompanyName:
                    success = MachineProfileDAC.UpdateMachineProfile("Manufacturer Company Name", MachineProfile.Instance.ManufacturerCompanyName);
                    break;
            }
            return success;
        }

        internal bool AddMachineProfileRow(string keytoInsert, object defaultValue)
        {
            return MachineProfileDAC.InsertMachineProfileRow(keytoInsert, defaultValue);
        }

        /// <summary>
        /// Updates a value on the Parameter table
        /// </summary>
        /// <param name="parameterID">The ParameterID to update</param>
        /// <param name="currentValue">The new value</param>
        /// <returns>True if the record was updated</returns>
        internal bool UpdateMachineParameter(int parameterID, MachineType machineType, bool isEnabled, float minValue, float maxValue, float defaultValue, float currentValue)
        {
            return ParameterDAC.UpdateParameter(parameterID, machineType, currentValue);
        }

        /// <summary>
        /// Updates a record on the ignorable messages table
        /// </summary>
        /// <param name="type">The type of ignorable message</param>
        /// <param name="user">The user to update for</param>
        /// <param name="isEnabled">Whether the message is enabled or not</param>
        /// <returns>True if the record was updated</returns>
        internal bool UpdateIgnorableMessage(IgnorableMessageType type, IPathfinderUser user, bool isEnabled)
        {
            return IgnorableMessageDAC.UpdateIgnorableMessage(type, user, isEnabled);
        }
        /// <summary>
        /// Inserts an ignorable message into the database
        /// </summary>
        /// <param name="message">The ignorable message to insert</param>
        /// <returns>True if record was inserted</returns>
        public bool InsertIgnorableMessage(IgnorableMessage message)
        {
            return IgnorableMessageDAC.InsertIgnorableMessage(message.Type, message.User, message.IsEnabled);
        }

        /// <summary>
        /// Inserts a list of backgauge fingers into the database
        /// </summary>
        /// <param name="fingerList">The finger list</param>
        /// <returns>True is successfully inserted the records</returns>
        internal bool InsertBackgaugeFingerList(IList<IBackgaugeFinger> fingerList)
        {
            return BackgaugeFingerDAC.InsertBackgaugeFingerList(GeneralInformation.Instance.CurrentMachineType, fingerList);
        }

        /// <summary>
        /// Inserts a list of Calibration Measurements into the database
        /// </summary>
        /// <param name="axisType">The axis to update</param>
        /// <param name="calibrationMeasurementList">The Calibration Measurements for that axis</param>
        /// <returns>True if the records were inserted</returns>
        internal bool InsertCalibrationMeasurementList(MachineAxisType axisType, IList<ICalibrationMeasurement> calibrationMeasurementList)
        {
            return CalibrationDAC.InsertCalibrationMeasurementList(GeneralInformation.Instance.CurrentMachineType, axisType, calibrationMeasurementList);
        }

        /// <summary>
        /// Updates a material on the Material table
        /// </summary>
        /// <param name="materialType">The Material Type to update</param>
        /// <param name="overbendAngle">The new over bend angle</param>
        /// <returns>True if the record was updated</returns>
        internal bool UpdateMaterial(MaterialType materialType, float overbendAngle)
        {
            return MaterialDAC.UpdateMaterial(materialType, overbendAngle);
        }

        /// <summary>
        /// Inserts a list of Material Details into the database
        /// </summary>
        /// <param name="detailList">The detail list</param>
        /// <returns>True if the records were inserted</returns>
        internal bool InsertMaterialDetailList(IList<IMaterialDetail> detailList)
        {
            return MaterialDetailDAC.InsertMaterialDetailList(detailList);
        }



        /// <summary>
        /// Inserts a single Profile Category into the database
        /// </summary>
        /// <param name="category">The Profile Category in question</param>
        /// <returns>True if the record was successfully inserted</returns>
        public bool InsertProfileCategory(IProfileCategory category)
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                case DatabaseConnectionMode.LocalAndNetwork:
                    connectionType = DatabaseConnectionType.Local;
                    break;
                case DatabaseConnectionMode.NetworkOnly:
                    connectionType = DatabaseConnectionType.Network;
                    break;
            }

            return ProfileCategoryDAC.InsertProfileCategory(category.Name, connectionType);
        }

        /// <summary>
        /// Updates a single Profile Category in the database
        /// </summary>
        /// <param name="oldCategoryName">The old (current) name of the Profile Category</param>
        /// <param name="newCategory">The newly updated Profile Category</param>
        /// <returns>True if the record was successfully updated</returns>
        public bool UpdateProfileCategory(string oldCategoryName, IProfileCategory newCategory)
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                case DatabaseConnectionMode.LocalAndNetwork:
                    connectionType = DatabaseConnectionType.Local;
                    break;
                case DatabaseConnectionMode.NetworkOnly:
                    connectionType = DatabaseConnectionType.Network;
                    break;
            }

            return ProfileCategoryDAC.UpdateProfileCategory(oldCategoryName, newCategory.Name, connectionType);
        }


        /// <summary>
        /// Inserts a single Profile Sub Category into the database
        /// </summary>
        /// <param name="category">The foreign key category</param>
        /// <param name="subCategory">The Profile Sub Category</param>
        /// <returns>True if the record was successfully inserted</returns>
        public bool InsertProfileSubCategory(IProfileCategory category, IProfileSubCategory subCategory)
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                case DatabaseConnectionMode.LocalAndNetwork:
                    connectionType = DatabaseConnectionType.Local;
                    break;
                case DatabaseConnectionMode.NetworkOnly:
                    connectionType = DatabaseConnectionType.Network;
                    break;
            }

            return ProfileSubCategoryDAC.InsertProfileSubCategory(category.Name, subCategory.Name, connectionType);
        }

        /// <summary>
        /// Updates a single Profile Sub Category in the database
        /// </summary>
        /// <param name="category">The foreign key category</param>
        /// <param name="oldSubCategoryName">The old (current) name of the Profile Sub Category</param>
        /// <param name="newSubCategory">The newly updated Profile Sub Category</param>
        /// <returns>True if the record was successfully Updated</returns>
        public bool UpdateProfileSubCategory(IProfileCategory category, string oldSubCategoryName, IProfileSubCategory newSubCategory)
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                case DatabaseConnectionMode.LocalAndNetwork:
                    connectionType = DatabaseConnectionType.Local;
                    break;
                case DatabaseConnectionMode.NetworkOnly:
                    connectionType = DatabaseConnectionType.Network;
                    break;
            }

            return ProfileSubCategoryDAC.UpdateProfileSubCategory(category.Name, oldSubCategoryName, newSubCategory.Name, connectionType);
        }


        /// <summary>
        /// Removes the reference of a Category in the Profile table
        /// </summary>
        /// <param name="category">The Profile Category in question</param>
        /// <returns>True if the relavent record(s) were successfully updated</returns>
        public bool UpdateProfileRemoveCategory(IProfileCategory category)
        {
            return ProfileDAC.UpdateProfileRemoveCategory(category.Name);
        }

        /// <summary>
        /// Removes the reference of a Sub Category in the Profile table
        /// </summary>
        /// <param name="subCategory">The Profile Sub Category in question</param>
        /// <returns>True if the relavent record(s) were successfully updated</returns>
        public bool UpdateProfileRemoveSubCategory(IProfileCategory category, IProfileSubCategory subCategory)
        {
            return ProfileDAC.UpdateProfileRemoveSubCategory(category.Name, subCategory.Name);
        }

        /// <summary>
        /// Removes the reference any Sub Category in the Profile table
        /// </summary>
        public bool UpdateProfileRemoveAllSubCategories()
        {
            return ProfileDAC.UpdateProfileRemoveAllSubCategories();
        }

        /// <summary>
        /// Updates the reference of all Categories in the Profile table to the given Sub Category name
        /// </summary>
        /// <param name="categoryName">The old (current) name of the Profile Category</param>
        /// <param name="subCategoryName">The old (current) name of the Profile Sub Category</param>
        /// <returns>True if the relavent record(s) were successfully updated</returns>
        public bool UpdateProfileAssignAllCategoriesToSubCategory(string categoryName, string subCategoryName)
        {
            return ProfileDAC.UpdateProfileAssignAllCategoriesToSubCategory(categoryName, subCategoryName);
        }


        /// <summary>
        /// Grabs all categories in the Network database, checks the Local, and adds any missing records based on the Network table
        /// </summary>
        public void SyncLocalCategoriesWithNetwork()
        {
            // we only need to run this if we have local mode turned on
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // get the local and network mode categories
                IList<IProfileCategory> localCategories = DatabaseLoadManager.Instance.GetProfileCategories(ProfileType.Local);
                IList<IProfileCategory> networkCategories = DatabaseLoadManager.Instance.GetProfileCategories(ProfileType.Network);

                IProfileCategory updatedCategory;
                IProfileSubCategory updatedSubCategory;

                // loop through it checking for empties:
                foreach (IProfileCategory networkCategory in networkCategories)
                {
                    updatedCategory = null;
                    foreach (IProfileCategory localCategory in localCategories)
                    {
                        if (localCategory.Name == networkCategory.Name)
                        {
                            updatedCategory = localCategory;
                            break;
                        }
                    }

                    // if not found, add it, with the most up to date sub list
                    if (updatedCategory == null)
                    {
                        updatedCategory = networkCategory.Clone() as IProfileCategory;
                        updatedCategory.SubCategories.Clear();
                        InsertProfileCategory(updatedCategory);
                    }

                    // now sub things
                    foreach (IProfileSubCategory subCategory in networkCategory.SubCategories)
                    {
                        if (!updatedCategory.SubCategoryExists(subCategory.Name))
                        {
                            updatedSubCategory = updatedCategory.AddSubCategory();
                            updatedCategory.UpdateSubCategory(updatedSubCategory, subCategory.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method insures a network category exists
        /// </summary>
        public void EnsureNetworkCategoryExists(string categoryName, string subCategoryName, ProfileType profileType)
        {
            // only run if local and network
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                if (profileType == ProfileType.Network || profileType == ProfileType.Dual)
                {
                    // check for the category
                    if (!ProfileCategoryDAC.ProfileCategoryExists(categoryName, DatabaseConnectionType.Network))
                    {
                        ProfileCategoryDAC.InsertProfileCategory(categoryName, DatabaseConnectionType.Network);
                    }

                    // check for the subcategory
                    if (!ProfileSubCategoryDAC.ProfileSubCategoryExists(categoryName, subCategoryName, DatabaseConnectionType.Network))
                    {
                        ProfileSubCategoryDAC.InsertProfileSubCategory(categoryName, subCategoryName, DatabaseConnectionType.Network);
                    }
                }
            }
        }

        /// <summary>
        /// This method allows you to create a new Profile
        /// </summary>
        public IProfile NewProfile()
        {
            return new Profile();
        }

        /// <summary>
        /// Inserts a profile into the database. Returns true if inserted either the local or network or both.
        /// </summary>
        /// <param name="profile">The Profile to insert and the resulting Profile (with IDs)</param>
        /// <param name="insertLocalNetworkPieceOnly">Whether to insert only the local piece of a dual profile</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertProfile(ref IProfile profile, bool insertLocalNetworkPieceOnly)
        {
            bool retVal = false;

            // if local/network and only local:
            if (insertLocalNetworkPieceOnly && (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual))
            {
                profile.ProfileType = DRADEREX.Pathfinder.Data.Enums.ProfileType.Network;
                profile.LocalDetailProfileID = profile.ID;
                retVal = ProfileDAC.InsertProfile(ref profile, DatabaseConnectionType.Local);

                // if successfull, record the local values
                if (retVal)
                {
                    int tempID = profile.ID;
                    profile.ID = profile.LocalDetailProfileID;
                    profile.LocalDetailProfileID = tempID;
                }
                else
                {
                    profile.ID = profile.LocalDetailProfileID;
                }
                profile.ProfileType = ProfileType.Dual;
            }
            // if local, local/network and network
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                profile.ProfileType = DRADEREX.Pathfinder.Data.Enums.ProfileType.Network;

                // insert the network, set the local detail profile id
                int tempIdentifier = profile.Identifier;
                profile.Identifier = -1;
                retVal = ProfileDAC.InsertProfile(ref profile, DatabaseConnectionType.Network);
                profile.Identifier = tempIdentifier;

                if (retVal)
                {
                    profile.LocalDetailProfileID = profile.ID;
                    retVal = ProfileDAC.InsertProfile(ref profile, DatabaseConnectionType.Local);

                    if (retVal)
                    {
                        int tempID = profile.ID;
                        profile.ID = profile.LocalDetailProfileID;
                        profile.LocalDetailProfileID = tempID;
                    }
                    else
                    {
                        profile.ID = profile.LocalDetailProfileID;
                    }
                }

                profile.ProfileType = ProfileType.Dual;
            }
            // Local only:
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Local)
            {
                retVal = ProfileDAC.InsertProfile(ref profile, DatabaseConnectionType.Local);
            }
            // Network only:
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Network)
            {
                retVal = ProfileDAC.InsertProfile(ref profile, DatabaseConnectionType.Network);
            }


            return retVal;
        }

        /// <summary>
        /// Updates a profile in the database. Returns true if inserted either the local or network or both.
        /// </summary>
        /// <param name="profile">The Profile to update</param>
        /// <param name="insertLocalNetworkPiece">Whether to insert a blank local piece or not</param>
        /// <param name="localPieceOnly">Whether to put the blank/actual contents of the profile into the Local database or not</param>
        internal bool UpdateProfile(ref IProfile profile, bool insertLocalNetworkPiece, bool localPieceOnly)
        {
            bool retVal = false;

            // is dual/but we want to make local piece:
            if (insertLocalNetworkPiece && profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                retVal = InsertProfile(ref profile, true);

                // if successful, do the rest
                if (retVal && !localPieceOnly)
                {
                    profile.ProfileType = DRADEREX.Pathfinder.Data.Enums.ProfileType.Network;
                    int tempDetailID = profile.LocalDetailProfileID;
                    profile.LocalDetailProfileID = profile.ID;
                    retVal = ProfileDAC.UpdateProfile(profile, DatabaseConnectionType.Network);
                    profile.LocalDetailProfileID = tempDetailID;
                    profile.ProfileType = ProfileType.Dual;
                }
            }
            // dual
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual && !localPieceOnly)
            {
                profile.ProfileType = DRADEREX.Pathfinder.Data.Enums.ProfileType.Network;

                // update the network, set the local detail profile id
                int localID = profile.LocalDetailProfileID;
                profile.LocalDetailProfileID = profile.ID;
                retVal = ProfileDAC.UpdateProfile(profile, DatabaseConnectionType.Network);

                // if successful, record the local value
                if (retVal)
                {
                    profile.ID = localID;
                    retVal = ProfileDAC.UpdateProfile(profile, DatabaseConnectionType.Local);

                    int tempLocalID = profile.LocalDetailProfileID;
                    profile.LocalDetailProfileID = profile.ID;
                    profile.ID = tempLocalID;
                }
                else
                {
                    profile.LocalDetailProfileID = localID;
                }

                profile.ProfileType = ProfileType.Dual;
            }
            // Local only:
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Local)
            {
                retVal = ProfileDAC.UpdateProfile(profile, DatabaseConnectionType.Local);
            }
            // Network only:
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Network)
            {
                retVal = ProfileDAC.UpdateProfile(profile, DatabaseConnectionType.Network);
            }


            return retVal;
        }

        /// <summary>
        /// Inserts a physical segment for a profile
        /// </summary>
        /// <param name="profile">The Profile that needs a new physcial segment</param>
        /// <param name="sequenceNumber">The sequence index number for this physical segment</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertProfileFeature(IProfile profile, int sequenceNumber)
        {
            return InsertProfileFeature(profile, sequenceNumber, false);
        }

        /// <summary>
        /// Inserts a physical segment for a profile
        /// </summary>
        /// <param name="profile">The Profile that needs a new physcial segment</param>
        /// <param name="sequenceNumber">The sequence index number for this physical segment</param>
        /// <param name="localPieceOnly">Whether to insert the detailed features into the Local database only</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertProfileFeature(IProfile profile, int sequenceNumber, bool localPieceOnly)
        {
            bool retVal = false;

            IProfileFeature feature = profile.ProfileFeatures[sequenceNumber];

            // add the network first if dual (and we're not only doing the local piece)
            if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                if (!localPieceOnly)
                {
                    retVal = PhysicalSegmentDAC.InsertPhysicalSegment(profile.ID, sequenceNumber, feature, DatabaseConnectionType.Network);
                }
                // if local piece, set up for the local saving
                else
                {
                    retVal = true;
                }

                // if was saved to network, save to local
                if (retVal)
                {
                    retVal = PhysicalSegmentDAC.InsertPhysicalSegment(profile.LocalDetailProfileID, sequenceNumber, feature, DatabaseConnectionType.Local);
                }
            }
            // local only
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Local)
            {
                retVal = PhysicalSegmentDAC.InsertPhysicalSegment(profile.ID, sequenceNumber, feature, DatabaseConnectionType.Local);
            }
            // network only
            else if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Network)
            {
                retVal = PhysicalSegmentDAC.InsertPhysicalSegment(profile.ID, sequenceNumber, feature, DatabaseConnectionType.Network);
            }

            return retVal;
        }

        /// <summary>
        /// Inserts an operation for a profile
        /// </summary>
        /// <param name="profile">The Profile that needs a new operation</param>
        /// <param name="sequenceNumber">The sequence index number for this operation</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertOperation(IProfile profile, int sequenceNumber)
        {
            int profileID = -1;
            IOperation operation = profile.Operations[sequenceNumber];

            // need local id if local or local/network
            if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                profileID = profile.LocalDetailProfileID;
            }
            else
            {
                profileID = profile.ID;
            }

            return OperationDAC.InsertOperation(profileID, sequenceNumber, operation);
        }

        /// <summary>
        /// Inserts a sequence for a profile
        /// </summary>
        /// <param name="profile">The Profile that needs a new sequence</param>
        /// <param name="sequenceNumber">The sequence index number for this sequence</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertSequence(IProfile profile, int sequenceNumber)
        {
            int profileID = -1;
            ISequence sequence = profile.Sequences[sequenceNumber];

            // need local id if local or local/network
            if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                profileID = profile.LocalDetailProfileID;
            }
            else
            {
                profileID = profile.ID;
            }

            return SequenceDAC.InsertSequence(profileID, sequenceNumber, sequence);
        }

        /// <summary>
        /// Inserts a sequence step for a profile
        /// </summary>
        /// <param name="profile">The Profile that needs a new sequence step</param>
        /// <param name="sequenceNumber">The sequence index number for the sequence</param>
        /// <param name="stepNumber">The step index number for this sequence step</param>
        /// <returns>True if inserted, false otherwise</returns>
        internal bool InsertSequenceStep(IProfile profile, int sequenceNumber, int stepNumber)
        {
            int profileID = -1;
            ISequenceStep step = profile.Sequences[sequenceNumber].Steps[stepNumber];

            // need local id if local or local/network
            if (profile.ProfileType == DRADEREX.Pathfinder.Data.Enums.ProfileType.Dual)
            {
                profileID = profile.LocalDetailProfileID;
            }
            else
            {
                profileID = profile.ID;
            }

            return SequenceStepDAC.InsertSequenceStep(profileID, sequenceNumber, stepNumber, step);
        }





        /// <summary>
        /// This method allows you to create a new Job
        /// </summary>
        public IJob NewJob()
        {
            return new Job();
        }


        /// <summary>
        /// Inserts a new or updates an existing Job
        /// </summary>
        /// <param name="user">The User doing the insert/update</param>
        /// <param name="job">The Job in question</param>
        /// <returns>True if the record was successfully inserted or updated</returns>
        public bool InsertOrUpdateJob(IPathfinderUser user, ref IJob job, string labelNote)
        {
            bool success = JobDAC.InsertOrUpdateJob(user, job, labelNote);
            if (success)
            {
                job.ID = JobDAC.GetJobIDByIdentifier(job.JobIdentifier);
            }
            return success && (job.ID != -1);
        }

        /// <summary>
        /// Archives or Unarchives a Job
        /// </summary>
        /// <param name="user">The User doing the archive/unarchive</param>
        /// <param name="job">The Job in question</param>
        /// <returns>True if the record was successfully archived or unarchived</returns>
        public bool ArchiveOrUnarchiveJob(IPathfinderUser user, IJob job)
        {
            return JobDAC.ArchiveOrUnarchiveJob(user, job);
        }

        /// <summary>
        /// Inserts a new or updates an existing Job Note
        /// </summary>
        /// <param name="user">The User doing the insert/update</param>
        /// <param name="jobNote">The Job Note in question</param>
        /// <returns>True if the record was successfully inserted or updated</returns>
        public bool InsertOrUpdateJobNote(IPathfinderUser user, IJobNote jobNote)
        {
            return JobNoteDAC.InsertOrUpdateJobNote(user, jobNote);
        }
        

        /// <summary>
        /// Registers a new Folding Machine (upon connection)
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="definition">The Machine Definition to register for this connection</param>
        /// <returns>True if the record was successfully inserted</returns>
        public bool RegisterFoldingMachine(IPathfinderUser user, IMachineDefinition definition)
        {
            return MachineDefinitionDAC.RegisterFoldingMachine(user, definition);
        }

        /// <summary>
        /// Signifies that a Folding Machine has been disconnected
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="machineGUID">The GUID of the connection (to update)</param>
        /// <returns>True if the record was successfully updated</returns>
        public bool DisconnectFoldingMachine(IPathfinderUser user, System.Guid machineGUID)
        {
            return MachineDefinitionDAC.DisconnectFoldingMachine(user, machineGUID);
        }



        /// <summary>
        /// This method is used when we know a job has been loaded
        /// </summary>
        /// <param name="user">The User that loaded the job</param>
        /// <param name="job">The Job that is in question</param>
        /// <returns>True if the load was successfully logged</returns>
        public bool LoadJob(IPathfinderUser user, IJob job)
        {
            return EventDAC.LoadJob(user, job);
        }

        /// <summary>
        /// This method is used when a job has been started
        /// </summary>
        /// <param name="user">The User that started the job</param>
        /// <param name="job">The Job that is in question</param>
        /// <returns>True if the start was successfully logged</returns>
        public bool StartJob(IPathfinderUser user, IJob job)
        {
            return EventDAC.StartJob(user, job);
        }

        /// <summary>
        /// Unloads a job
        /// </summary>
        /// <param name="user">The User that unloaded the job</param>
        /// <param name="job">The Job that is in question</param>
        /// <returns>True if the unload was successfully logged</returns>
        public bool UnloadJob(IPathfinderUser user, IJob job)
        {
            return EventDAC.UnloadJob(user, job);
        }

        /// <summary>
        /// Tells us the job has completed one more loop
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="job">The job that is finished</param>
        /// <returns>True if successfully finished</returns>
        public bool JobProfileCompleted(IPathfinderUser user, IJob job)
        {
            return JobCompletionDAC.AddJobProfileCompletion(user, job);
        }

        /// <summary>
        /// Tells us a profile has been completed
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="profile">The profile that is finished</param>
        /// <returns>True if successfully finished</returns>
        public bool ProfileCompleted(IPathfinderUser user, IProfile profile)
        {
            return EventDAC.AddProfileCompletion(user, profile);
        }


        /// <summary>
        /// Confirms the current (or most recent) JobLoop
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="machineGUID">The machine associated with the loop</param>
        /// <param name="job">The Job that has labels to be confirmed</param>
        /// <param name="confirmedCount">The number of profiles confirmed (will sync all to that number, even if lower than current)</param>
        /// <returns>True if successfully confirmed</returns>
        public bool ConfirmJobProfileCompletions(IPathfinderUser user, Guid? machineGUID, IJob job, int confirmedCount)
        {
            return JobConfirmationDAC.ConfirmJobProfileCompletions(user, machineGUID, job, confirmedCount);
        }

        /// <summary>
        /// Confirms the current (or most recent) JobLoop
        /// </summary>
        /// <param name="user">The user in question</param>
        /// <param name="job">The Job that has labels to be confirmed</param>
        /// <param name="confirmedCount">The number of profiles confirmed (will sync all to that number, even if lower than current)</param>
        /// <returns>True if successfully confirmed</returns>
        public bool ConfirmJobProfileCompletions(IPathfinderUser user, IJob job, int confirmedCount)
        {
            return JobConfirmationDAC.ConfirmJobProfileCompletions(user, GeneralInformation.Instance.CurrentMachineGUID, job, confirmedCount);
        }
    }
}
