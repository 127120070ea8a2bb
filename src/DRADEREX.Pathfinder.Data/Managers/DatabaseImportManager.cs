/*
 * Copies machine settings, material details and profiles from a temporary local database into the
 * current database through the load, store, delete and transaction managers. Reads switch between
 * the two sources with the UseTemporaryLocalDatabase flag on DatabaseLoadManager, so the order of
 * loads and flag changes decides which data each list holds. Each public method sets the flag to
 * true to read the temporary data and sets it back to false before returning true. Records are
 * matched by material type and thickness or by profile name, then merged, replaced or skipped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.DataAccessClasses;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.Data.Managers
{
    /// <summary>
    /// A singleton manager class that handling the import
    /// of data from a new database version into a previous version.
    /// </summary>
    public class DatabaseImportManager
    {
        /// <summary>
        /// An internal reference to the only instance of the
        /// database manager that is allowed to exist.
        /// </summary>
        private static DatabaseImportManager databaseManager;

        /// <summary>
		/// A public mechanism for retrieving the instance of the
		/// database manager that is running within an application.
		/// </summary>
        public static DatabaseImportManager Instance
        {
            get
            {
                // Created on the first access; every later call returns that same object.
                if (databaseManager == null)
                {
                    databaseManager = new DatabaseImportManager();
                }

                return databaseManager;
            }
        }

        /// <summary>
		/// The default constructor creates a new instance
		/// of the PD-L1 database manager class.
		/// </summary>
        private DatabaseImportManager()
        {

        }

        #region "Import Methods"

        /// <summary>
        /// Imports all the settings and supplementary 
        /// information from a previous revision of the Database.
        /// </summary>
        public bool ImportSettings()
        {
            // Loads made while this flag is true read the temporary local database, so the
            // parameters, measurements and fingers below all come from it.
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;
            
            Dictionary<int, Single> machineParameters = DatabaseLoadManager.Instance.GetParameters();

            foreach (int parameter in machineParameters.Keys)
            {
                // Each parameter id is written with the machine type looked up from that id; the
                // false and the three zeros are the same for every parameter, and only the stored
                // value differs.
                DatabaseStoreManager.Instance.UpdateMachineParameter(parameter, ParameterBase.GetMachineTypeForParameter(parameter), false, 0, 0, 0, machineParameters[parameter]);
            }

            IList<ICalibrationMeasurement> xMeasurements;

            // Every value of MachineAxisType is visited, whether or not the source holds
            // measurements for it.
            foreach (MachineAxisType axisType in Enum.GetValues(typeof(MachineAxisType)))
            {
                xMeasurements = DatabaseLoadManager.Instance.GetCalibrationMeasurements(axisType);
                // An axis with no source measurements keeps its current ones, because the delete
                // only runs when there is a list to insert in its place.
                if (xMeasurements.Count > 0)
                {
                    DatabaseDeleteManager.Instance.DeleteAllCalibrationMeasurements(axisType);
                    DatabaseStoreManager.Instance.InsertCalibrationMeasurementList(axisType, xMeasurements);
                }
            }

            IList<IBackgaugeFinger> backgaugeFingers = DatabaseLoadManager.Instance.GetBackgaugeFingers();
            // Same rule as the calibration loop: an empty finger list leaves the existing fingers
            // untouched.
            if (backgaugeFingers.Count > 0)
            {
                DatabaseDeleteManager.Instance.DeleteAllBackgaugeFingers();
                DatabaseStoreManager.Instance.InsertBackgaugeFingerList(backgaugeFingers);
            }

            // Restored so that later loads read the default database again.
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;

            return true;
        }

        /// <summary>
        /// Imports all the material settings from a previous revision of the Database.
        /// </summary>
        public bool ImportMaterials()
        {
            // Read before the flag is set, so this list comes from the default database and is the
            // target of the merge.
            IList<IMaterial> networkMaterials = DatabaseLoadManager.Instance.GetMaterials();

            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;
            IList<IMaterial> localMaterials = DatabaseLoadManager.Instance.GetMaterials();

            IMaterial networkMaterial;

            // A local material with no network entry of the same MaterialType is skipped; only the
            // first match is used.
            foreach (IMaterial localMaterial in localMaterials)
            {
                networkMaterial = null;
                foreach (IMaterial searchNetworkMaterial in networkMaterials)
                {
                    if (localMaterial.MaterialType == searchNetworkMaterial.MaterialType)
                    {
                        networkMaterial = searchNetworkMaterial;
                        break;
                    }
                }

                if (networkMaterial != null)
                {
                    // The flag is toggled around the two loads so that one details list comes from
                    // each database for the same material type; it then stays true until the end
                    // of the method.
                    DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;
                    IList<IMaterialDetail> networkMaterialDetails = DatabaseLoadManager.Instance.GetMaterialDetails(networkMaterial.MaterialType);

                    DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;
                    IList<IMaterialDetail> localMaterialDetails = DatabaseLoadManager.Instance.GetMaterialDetails(networkMaterial.MaterialType);

                    IMaterialDetail networkMaterialDetail;
                    foreach (IMaterialDetail localMaterialDetail in localMaterialDetails)
                    {
                        networkMaterialDetail = null;
                        foreach (IMaterialDetail searchNetworkMaterialDetails in networkMaterialDetails)
                        {
                            // Details are paired by Thickness alone, so the first network detail
                            // of equal thickness is the one that is updated.
                            if (localMaterialDetail.Thickness == searchNetworkMaterialDetails.Thickness)
                            {
                                networkMaterialDetail = searchNetworkMaterialDetails;
                                break;
                            }
                        }

                        // Example: network thicknesses 1.0 and 2.0, local 2.0 and 3.0. The 2.0
                        // entry takes the five local values below, 3.0 is appended as a new
                        // detail, and 1.0 keeps its values.
                        if (networkMaterialDetail != null)
                        {
                            networkMaterialDetail.ClampClosingDistance = localMaterialDetail.ClampClosingDistance;
                            networkMaterialDetail.CloseHemPressure = localMaterialDetail.CloseHemPressure;
                            networkMaterialDetail.NormalBendPressure = localMaterialDetail.NormalBendPressure;
                            networkMaterialDetail.OverbendAngle = localMaterialDetail.OverbendAngle;
                            networkMaterialDetail.RadiusAdjustmentPosition = localMaterialDetail.RadiusAdjustmentPosition;
                        }
                        else
                        {
                            networkMaterialDetails.Add(localMaterialDetail);
                        }
                    }

                    // The merged list replaces the stored details. The material is updated, all
                    // its details are deleted, and then the whole list is inserted; this order
                    // keeps the delete from removing the new rows.
                    DatabaseStoreManager.Instance.UpdateMaterial(networkMaterial.MaterialType, 0);
                    DatabaseDeleteManager.Instance.DeleteAllMaterialDetails(networkMaterial.MaterialType);
                    DatabaseStoreManager.Instance.InsertMaterialDetailList(networkMaterialDetails);
                }
            }

            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;

            return true;
        }

        /// <summary>
        /// Imports all the profiles from a previous revision of the Database.
        /// </summary>
        public bool ImportProfiles()
        {
            // Categories and existing profiles are read before the flag changes, so both come from
            // the default database.
            IList<IProfileCategory> networkCategories = DatabaseLoadManager.Instance.GetProfileCategories(ProfileType.Local);
            IList<IProfile> profiles = DatabaseLoadManager.Instance.GetImportProfiles();

            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;
            // The profiles to import come from the temporary local database.
            IList<IProfile> importingProfiles = DatabaseLoadManager.Instance.GetImportProfiles();

            IProfile existingProfile;
            bool categoryFound;
            IProfileCategory category;
            bool subCategoryFound;
            IProfileSubCategory subCategory;

            foreach (IProfile importingProfile in importingProfiles)
            {
                existingProfile = null;

                // Matched by Name. When a profile with that name already exists it is deleted
                // first, so the import replaces it instead of adding a second one.
                foreach (IProfile profile in profiles)
                {
                    if (profile.Name == importingProfile.Name)
                    {
                        existingProfile = profile;
                        break;
                    }
                }

                if (existingProfile != null)
                {
                    // False is passed as deleteLocalNetworkPieceOnly, which
                    // DatabaseTransactionManager.DeleteProfile hands to both the feature delete
                    // and the profile delete.
                    DatabaseTransactionManager.Instance.DeleteProfile(existingProfile, false);
                }

                IProfile insertProfile = importingProfile;

                // With an empty Category, no category or subcategory is created, even when
                // SubCategory is set.
                if (string.Empty != insertProfile.Category)
                {

                    categoryFound = false;

                    foreach (IProfileCategory netCategory in networkCategories)
                    {
                        if (insertProfile.Category == netCategory.Name)
                        {
                            categoryFound = true;
                            break;
                        }
                    }

                    // A missing category is stored and also added to the list, so the subcategory
                    // lookup below and later profiles with the same name find it instead of
                    // inserting it again.
                    if (!categoryFound)
                    {
                        category = new ProfileCategory();
                        category.Name = insertProfile.Category;

                        DatabaseStoreManager.Instance.InsertProfileCategory(category);
                        networkCategories.Add(category);
                    }

                    if (string.Empty != insertProfile.SubCategory)
                    {
                        // The category is looked up again to get the list object itself, whose
                        // SubCategories are checked and extended.
                        category = null;

                        foreach (IProfileCategory netCategory in networkCategories)
                        {
                            if (insertProfile.Category == netCategory.Name)
                            {
                                category = netCategory;
                                break;
                            }
                        }

                        if (category != null)
                        {

                            subCategoryFound = false;

                            foreach (IProfileSubCategory netSubCategory in category.SubCategories)
                            {
                                if (insertProfile.SubCategory == netSubCategory.Name)
                                {
                                    subCategoryFound = true;
                                    break;
                                }
                            }

                            // A new subcategory is stored under its category and added to that
                            // category's SubCategories in memory, so a later profile with the same
                            // pair does not insert it again.
                            if (!subCategoryFound)
                            {
                                subCategory = new ProfileSubCategory();
                                subCategory.Name = insertProfile.SubCategory;

                                DatabaseStoreManager.Instance.InsertProfileSubCategory(category, subCategory);
                                category.SubCategories.Add(subCategory);
                            }
                        }
                        else
                        { 
                           insertProfile.Category = string.Empty;
                           insertProfile.SubCategory = string.Empty;
                        }
                    }
                }

                // Details are loaded while the flag is still true. InsertProfile then writes the
                // profile with its operations, features and sequences in one transaction, and
                // changes a Network profile that has sequences or operations to Dual.
                DatabaseLoadManager.Instance.GetImportProfileDetails(ref insertProfile);
                DatabaseTransactionManager.Instance.InsertProfile(ref insertProfile);
            }

            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;
            return true;
        }

        /// <summary>
        /// Copies the graphical profiles of the local database that the
        /// shared Database does not hold yet into the shared Database.
        /// </summary>
        /// <param name="profilesCopied">Receives the number of profiles copied.</param>
        public bool CopyProfilesToSharedDatabase(ref int profilesCopied)
        {
            // Reset first so the caller's count starts at zero; it goes up by one for each
            // inserted profile.
            profilesCopied = 0;

            IList<IProfileCategory> networkCategories = DatabaseLoadManager.Instance.GetProfileCategories(ProfileType.Network);

            //Get Network table profile names
            IProfileQueryCriterion queryCriterion = DatabaseLoadManager.Instance.GetNewProfileCriterion();
            // The criterion asks for Network profiles only, with ForceSearchOnProfileType set; the
            // result is used only to compare names.
            queryCriterion.ID = -1;
            queryCriterion.ProfileType = ProfileType.Network;
            queryCriterion.ForceSearchOnProfileType = true;
            IList<IProfile> networkProfileTable = DatabaseLoadManager.Instance.GetProfilesByCriterion(queryCriterion);

            //Switch to local database view and query Network Profiles
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;

            // Read after the flag is set, so these profiles come from the temporary local
            // database.
            IList<IProfile> localNetworkProfiles = DatabaseLoadManager.Instance.GetImportProfiles();

            IProfile compareNetworkProfile;
            IProfile insertNetworkProfile;

            bool categoryFound;
            IProfileCategory category;
            bool subCategoryFound;
            IProfileSubCategory subCategory;

            foreach (IProfile localProfile in localNetworkProfiles)
            {
                // Only graphical profiles are copied. A name already in the shared list is
                // skipped, not replaced as in ImportProfiles. Example: local graphical A and B and
                // non-graphical C, with B already shared, gives profilesCopied = 1.
                if (localProfile.IsNonGraphicalProfile == false)
                {
                    compareNetworkProfile = null;

                    foreach (IProfile profile in networkProfileTable)
                    {
                        if (profile.Name == localProfile.Name)
                        {
                            compareNetworkProfile = profile;
                            break;
                        }
                    }

                    if (compareNetworkProfile == null)
                    {
                        insertNetworkProfile = localProfile;

                        // Marked Network with Identifier -1 before the insert; InsertProfile can
                        // still change the type to Dual when the profile has sequences or
                        // operations.
                        insertNetworkProfile.ProfileType = ProfileType.Network;
                        insertNetworkProfile.Identifier = -1;

                        if (string.Empty != insertNetworkProfile.Category)
                        {
                            categoryFound = false;
                            foreach (IProfileCategory netCategory in networkCategories)
                            {
                                if (insertNetworkProfile.Category == netCategory.Name)
                                {
                                    categoryFound = true;
                                    break;
                                }
                            }

                            if (!categoryFound)
                            {
                                IProfileCategory newCategory = new ProfileCategory();
                                newCategory.Name = insertNetworkProfile.Category;
                                // Categories and subcategories are written directly through the
                                // DAC classes with DatabaseConnectionType.Network, not through
                                // DatabaseStoreManager as in ImportProfiles.
                                ProfileCategoryDAC.InsertProfileCategory(newCategory.Name, DatabaseConnectionType.Network);

                                // Added to the list so that the subcategory lookup below and later
                                // profiles find this category.
                                networkCategories.Add(newCategory);
                            }

                            if (string.Empty != insertNetworkProfile.SubCategory)
                            {
                                category = null;

                                foreach (IProfileCategory netCategory in networkCategories)
                                {
                                    if (insertNetworkProfile.Category == netCategory.Name)
                                    {
                                        category = netCategory;
                                        break;
                                    }
                                }

                                if (category != null)
                                {
                                    subCategoryFound = false;

                                    foreach (IProfileSubCategory netSubCategory in category.SubCategories)
                                    {
                                        if (insertNetworkProfile.SubCategory == netSubCategory.Name)
                                        {
                                            subCategoryFound = true;
                                            break;
                                        }
                                    }

                                    if (!subCategoryFound)
                                    {
                                        subCategory = new ProfileSubCategory();
                                        subCategory.Name = insertNetworkProfile.SubCategory;
                                        // The subcategory is stored by category and subcategory
                                        // name and then added in memory, so the same pair is
                                        // inserted only once.
                                        ProfileSubCategoryDAC.InsertProfileSubCategory(category.Name, subCategory.Name, DatabaseConnectionType.Network);

                                        category.SubCategories.Add(subCategory);
                                    }
                                }
                                else
                                {
                                    insertNetworkProfile.Category = string.Empty;
                                    insertNetworkProfile.SubCategory = string.Empty;
                                }
                            }
                        }


                        // The copy details are loaded while the flag is still true, just before
                        // the insert.
                        DatabaseLoadManager.Instance.GetCopyProfileDetails(ref insertNetworkProfile);

                        DatabaseTransactionManager.Instance.InsertProfile(ref insertNetworkProfile);
                        // Counted after InsertProfile returns.
                        profilesCopied = profilesCopied + 1;
                    }

                }
            }

            // Restored before returning; the method returns true whatever the count is.
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = false;

            return true;
        }

        #endregion

        #region "Database Upgrade Methods"

        /// <summary>
        /// Reads the general-information list from the temporary local database and casts its
        /// second element to MachineType through Int16. The flag is still true when this method
        /// returns.
        /// </summary>
        private MachineType GetTemporaryMachineType()
        {
            DatabaseLoadManager.Instance.UseTemporaryLocalDatabase = true;
            List<object> generalInformation = DatabaseLoadManager.Instance.GetGeneralInformation();
            return (MachineType)Convert.ToInt16(generalInformation[1]);
        }

        #endregion
    }
}
