using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.Managers
{
    /// <summary>
    /// A singleton manager class that handling the transactions
    /// of data worth watching closely as it is updated to the PF Database.
    /// </summary>
    public class DatabaseTransactionManager
    {
        /// <summary>
        /// An internal reference to the only instance of the
        /// database manager that is allowed to exist.
        /// </summary>
        private static DatabaseTransactionManager databaseManager;

        /// <summary>
		/// A public mechanism for retrieving the instance of the
		/// database manager that is running within an application.
		/// </summary>
        public static DatabaseTransactionManager Instance
        {
            get
            {
                if (databaseManager == null)
                {
                    databaseManager = new DatabaseTransactionManager();
                }

                return databaseManager;
            }
        }

        /// <summary>
		/// The default constructor creates a new instance
		/// of the PD-L1 database manager class.
		/// </summary>
        private DatabaseTransactionManager()
        {

        }

        #region "Manual Transactioning Methods"

        /// <summary>
        /// Commits a list of BackgaugeFingers to the Database, deleting
        /// the previous Finger list.
        /// </summary>
        /// <param name="fingerList">The list of IBackgaugeFingers to be commited to the Database.</param>
        public bool CommitBackgaugeFingerList(IList<IBackgaugeFinger> fingerList)
        {
            CommonDatabaseUtilities.BeginTransaction();
            
            try
            {
                DatabaseDeleteManager.Instance.DeleteAllBackgaugeFingers();
                DatabaseStoreManager.Instance.InsertBackgaugeFingerList(fingerList);
                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        /// <summary>
        /// Commits a list of ICalibrationMeasurements to the Database, deleting
        /// the Axis's previous measurement list.
        /// </summary>
        /// <param name="axisType">The type of axis on which the measurements are to be commited.</param>
        /// <param name="calibrationMeasurementList">The list of ICalibrationMeasurements to be commited to the Database.</param>
        public bool CommitCalibrationMeasurementList(MachineAxisType axisType, IList<ICalibrationMeasurement> calibrationMeasurementList)
        {
            CommonDatabaseUtilities.BeginTransaction();
            
            try
            {
                DatabaseDeleteManager.Instance.DeleteAllCalibrationMeasurements(axisType);
                DatabaseStoreManager.Instance.InsertCalibrationMeasurementList(axisType, calibrationMeasurementList);
                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        /// <summary>
        /// Commits a list of IMaterialDetails to the Database, deleting
        /// the Material's previous detail list.
        /// </summary>
        /// <param name="materialType">The type of material to which the material details will be commited inside of.</param>
        /// <param name="material">The IMaterial that stores all the details will be commited inside of.</param>
        /// <param name="materialDetailList">The list of IMaterialDetails to be commited to the Database.</param>
        public bool CommitMaterialDetailList(MaterialType materialType, IMaterial material, IList<IMaterialDetail> materialDetailList)
        {
            CommonDatabaseUtilities.BeginTransaction();
            
            try
            {
                DatabaseStoreManager.Instance.UpdateMaterial(materialType, 0);
                DatabaseDeleteManager.Instance.DeleteAllMaterialDetails(materialType);
                DatabaseStoreManager.Instance.InsertMaterialDetailList(materialDetailList);
                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        public bool DeleteProfileCategory(IProfileCategory category)
        {
            CommonDatabaseUtilities.BeginTransaction();
            
            try
            {
                DatabaseStoreManager.Instance.UpdateProfileRemoveCategory(category);

                foreach (IProfileSubCategory subCategory in category.SubCategories)
                {
                    DatabaseDeleteManager.Instance.DeleteProfileSubCategory(category, subCategory);
                }
                DatabaseDeleteManager.Instance.DeleteProfileCategory(category);

                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        #endregion

        #region "Common Transaction Methods"

        /// <summary>
        /// Updates an existing Profile and its data to the database.  Uses
        /// a transaction to do so.
        /// </summary>
        /// <param name="profile">The Profile to be updated.</param>
        public bool UpdateProfile(ref IProfile profile)
        {
            return UpdateProfile(ref profile, false);
        }
        public bool UpdateProfile(ref IProfile profile, bool localPieceOnly)
        {
            try
            { 
                bool profileTypeSet = false;
                if (profile.ProfileType == ProfileType.Network)
                {
                     if (profile.Sequences.Count != 0 || profile.Operations.Count != 0)
                     {
                         profile.ProfileType = ProfileType.Dual;
                         profileTypeSet = true;
                     }
                 }                
                 else if (profile.ProfileType == ProfileType.Dual)
                 {
                     if (profile.Sequences.Count == 0 && profile.Operations.Count == 0)
                     {
                         Instance.DeleteProfile(profile, true);

                         profile.LocalDetailProfileID = profile.ID;
                         profile.ProfileType = ProfileType.Network;                         
                     }
                 }                 

                 CommonDatabaseUtilities.BeginTransaction();

                 if (!localPieceOnly)
                 {
                     DatabaseStoreManager.Instance.EnsureNetworkCategoryExists(profile.Category, profile.SubCategory, profile.ProfileType);
                 }

                 //Update the Profile
                 DatabaseStoreManager.Instance.UpdateProfile(ref profile, profileTypeSet, localPieceOnly);

                 if (profile.IsNonGraphicalProfile)
                 {
                     DatabaseDeleteManager.Instance.DeleteOperations(profile);
                     for (int i = 0; i < profile.Operations.Count; i++)
                     {
                         DatabaseStoreManager.Instance.InsertOperation(profile, i);
                     }
                 }
                 else
                 {
                     //Insert the Features, always inserting the Network Type
                     //Features even if none exist
                     if (localPieceOnly)
                     {
                         DatabaseDeleteManager.Instance.DeleteProfileFeatures(profile, true);
                     }
                     else
                     {
                         DatabaseDeleteManager.Instance.DeleteProfileFeatures(profile, false);
                     }

                     for (int i = 0; i < profile.ProfileFeatures.Count; i++)
                     {
                         DatabaseStoreManager.Instance.InsertProfileFeature(profile, i, localPieceOnly);
                     }

                     //Delete all Sequences that may be in Database
                     DatabaseDeleteManager.Instance.DeleteSequenceSteps(profile);
                     DatabaseDeleteManager.Instance.DeleteSequences(profile);

                     //Insert each Sequence
                     for (int i = 0; i < profile.Sequences.Count; i++)
                     {
                         DatabaseStoreManager.Instance.InsertSequence(profile, i);

                         //Insert all of its Steps
                         for (int j = 0; j < profile.Sequences[i].Steps.Count; j++)
                         {
                             DatabaseStoreManager.Instance.InsertSequenceStep(profile, i, j);
                         }
                     }
                 }

                 CommonDatabaseUtilities.CommitTransaction();

                 return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
                return false;
            }
        }

        /// <summary>
        /// Inserts a new Profile and its data into the database.  Uses
        /// a transaction to do so.
        /// </summary>
        /// <param name="profile">The Profile to be inserted.</param>
        public bool InsertProfile(ref IProfile profile)
        {
            CommonDatabaseUtilities.BeginTransaction();

            try
            {
                if (profile.ProfileType == ProfileType.Network)
                {
                    if (profile.Sequences.Count != 0 || profile.Operations.Count != 0)
                    {
                        profile.ProfileType = ProfileType.Dual;
                    }
                }

                DatabaseStoreManager.Instance.EnsureNetworkCategoryExists(profile.Category, profile.SubCategory, profile.ProfileType);

                //Insert the Profile
                DatabaseStoreManager.Instance.InsertProfile(ref profile, false);

                if (profile.IsNonGraphicalProfile)
                {
                    for (int i = 0; i < profile.Operations.Count; i++)
                    {
                        DatabaseStoreManager.Instance.InsertOperation(profile, i);
                    }
                }
                else
                {
                    //Insert the Features, always inserting the Network Type
                    //Features even if none exist
                    for (int i = 0; i < profile.ProfileFeatures.Count; i++)
                    {
                        DatabaseStoreManager.Instance.InsertProfileFeature(profile, i);
                    }

                    //Insert each Sequence
                    for (int i = 0; i < profile.Sequences.Count; i++)
                    {
                        DatabaseStoreManager.Instance.InsertSequence(profile, i);

                        //Insert all of its Steps
                        for (int j = 0; j < profile.Sequences[i].Steps.Count; j++)
                        {
                            DatabaseStoreManager.Instance.InsertSequenceStep(profile, i, j);
                        }
                    }
                }

                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        /// <summary>
        /// Deletes an existing Profile from the database.  Uses
        /// a transaction to do so.
        /// </summary>
        /// <param name="profile">The Profile to be deleted.</param>
        public bool DeleteProfile(IProfile profile, bool deleteLocalNetworkPieceOnly)
        {
            CommonDatabaseUtilities.BeginTransaction();

            try
            {
                if (profile.IsNonGraphicalProfile)
                {
                    DatabaseDeleteManager.Instance.DeleteOperations(profile);
                }
                else
                {
                    //Delete all Sequences that may be in Database
                    DatabaseDeleteManager.Instance.DeleteSequenceSteps(profile);
                    DatabaseDeleteManager.Instance.DeleteSequences(profile);
                    DatabaseDeleteManager.Instance.DeleteProfileFeatures(profile, deleteLocalNetworkPieceOnly);
                }

                //Delete the Profile
                DatabaseDeleteManager.Instance.DeleteProfile(profile, deleteLocalNetworkPieceOnly);

                CommonDatabaseUtilities.CommitTransaction();

                return true;
            }
            catch (DRADEREXDataLayerException)
            {
                CommonDatabaseUtilities.RollbackTransaction();
            }

            return false;
        }

        #endregion
    }
}
