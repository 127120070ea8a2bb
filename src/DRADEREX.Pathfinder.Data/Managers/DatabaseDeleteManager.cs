/*
 * Sends delete requests for backgauge fingers, calibration measurements, material details, profile
 * data and jobs to static data-access classes and returns their success flags. The single shared
 * instance is created on first use of Instance. Profile-related deletes choose the record ID from
 * the profile's type: Dual profiles use LocalDetailProfileID for their local rows, other profiles
 * use ID. Category deletes choose the Local or Network database from the connection manager's
 * current mode.
 */
using DRADEREX.Pathfinder.Data.DataAccessClasses;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.Managers
{
    public class DatabaseDeleteManager
    {

        /// <summary>
        /// Holds the one shared instance; it stays null until Instance is first read.
        /// </summary>
        private static DatabaseDeleteManager databaseManager = null;

        #region Public Properties

        public static DatabaseDeleteManager Instance
        {
            get
            {
                // The first read creates the instance, and every later read returns that same
                // object.
                if (databaseManager == null)
                {
                    databaseManager = new DatabaseDeleteManager();
                }

                return databaseManager;
            }
        }

        #endregion

        #region Contructor

        /// <summary>
        /// Private, so Instance is the only way to get an object of this class.
        /// </summary>
        private DatabaseDeleteManager() {  }

        #endregion

        #region Internal Methods

        internal bool DeleteAllBackgaugeFingers()
        {
            // Limited to the machine type held by GeneralInformation at the moment of the call.
            return BackgaugeFingerDAC.DeleteAllBackgaugeFingers(GeneralInformation.Instance.CurrentMachineType);
        }

        internal bool DeleteAllCalibrationMeasurements(MachineAxisType axisType)
        {
            return CalibrationDAC.DeleteAllCalibrationMeasurements(GeneralInformation.Instance.CurrentMachineType, axisType);
        }

        internal bool DeleteAllMaterialDetails(MaterialType materialType)
        {
            return MaterialDetailDAC.DeleteAllMaterialDetails(materialType);
        }

        internal bool DeleteProfileCategory(IProfileCategory category)
        {
            // The Local default remains if the mode matches none of the cases below.
            DatabaseConnectionType dct = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                // When both databases are in use, the category is deleted from the local database
                // only.
                case DatabaseConnectionMode.LocalAndNetwork:
                    dct = DatabaseConnectionType.Local;
                    break;

                case DatabaseConnectionMode.NetworkOnly:
                    dct = DatabaseConnectionType.Network;
                    break;
            }
            return ProfileCategoryDAC.DeleteProfileCategory(category.Name, dct);
        }


        public bool DeleteProfileSubCategory(IProfileCategory category, IProfileSubCategory subCategory)
        {
            // Uses the same mode-to-database mapping as DeleteProfileCategory; the subcategory is
            // identified by its own name together with its category's name.
            DatabaseConnectionType dct = DatabaseConnectionType.Local;

            switch (DatabaseConnectionManager.Instance.ConnectionMode)
            {
                case DatabaseConnectionMode.LocalOnly:
                case DatabaseConnectionMode.LocalAndNetwork:
                    dct = DatabaseConnectionType.Local;
                    break;

                case DatabaseConnectionMode.NetworkOnly:
                    dct = DatabaseConnectionType.Network;
                    break;
            }
            return ProfileSubCategoryDAC.DeleteProfileSubCategory(category.Name, subCategory.Name, dct);
        }

        internal bool DeleteProfile(IProfile profile, bool deleteLocalNetworkPieceOnly)
        {
            return ProfileDAC.DeleteProfile(profile, deleteLocalNetworkPieceOnly);
        }

        internal bool DeleteProfileFeatures(IProfile profile, bool deleteLocalNetworkPieceOnly)
        {
            // Stays false if the profile type matches none of the branches, so such a profile
            // reports failure.
            bool success = false;

            // For a Dual profile, this flag limits the delete to the local piece, keyed by
            // LocalDetailProfileID.
            if (deleteLocalNetworkPieceOnly && profile.ProfileType == ProfileType.Dual)
            {
                success = PhysicalSegmentDAC.DeleteAllPhysicalSegments(profile.LocalDetailProfileID, DatabaseConnectionType.Local);
            }
            else if (profile.ProfileType == ProfileType.Dual)
            {
                success = PhysicalSegmentDAC.DeleteAllPhysicalSegments(profile.LocalDetailProfileID, DatabaseConnectionType.Local);

                // The network segments under ID are deleted only after the local delete succeeds,
                // so a local failure leaves the network rows in place.
                if (success)
                {
                    success = PhysicalSegmentDAC.DeleteAllPhysicalSegments(profile.ID, DatabaseConnectionType.Network);
                }
            }
            else if (profile.ProfileType == ProfileType.Local)
            {
                success = PhysicalSegmentDAC.DeleteAllPhysicalSegments(profile.ID, DatabaseConnectionType.Local);
            }
            else if (profile.ProfileType == ProfileType.Network)
            {
                success = PhysicalSegmentDAC.DeleteAllPhysicalSegments(profile.ID, DatabaseConnectionType.Network);
            }
            return success;
        }

        internal bool DeleteOperations(IProfile profile)
        {
            // A Dual profile's operations are keyed by LocalDetailProfileID, and no database type
            // is passed for this delete.
            if (profile.ProfileType == ProfileType.Dual)
            {
                return OperationDAC.DeleteAllOperations(profile.LocalDetailProfileID);
            }
            return OperationDAC.DeleteAllOperations(profile.ID);
        }

        internal bool DeleteSequences(IProfile profile)
        {
            if (profile.ProfileType == ProfileType.Dual)
            {
                return SequenceDAC.DeleteAllSequences(profile.LocalDetailProfileID);
            }
            return SequenceDAC.DeleteAllSequences(profile.ID);
        }

        internal bool DeleteSequenceSteps(IProfile profile)
        {
            if (profile.ProfileType == ProfileType.Dual)
            {
                return SequenceStepDAC.DeleteAllSequenceSteps(profile.LocalDetailProfileID);
            }
            return SequenceStepDAC.DeleteAllSequenceSteps(profile.ID);
        }


        /// <summary>
        /// JobDAC decides from the user and the job whether the job is deleted or cancelled.
        /// </summary>
        public bool DeleteOrCancelJob(IPathfinderUser user, IJob job)
        {
            return JobDAC.DeleteOrCancelJob(user, job);
        }

        #endregion
    }
}
