/*
 * Manages the PartSubCategory table, where a sub-category is identified by its category name
 * together with its own name, and counts Part rows that use a given pair. Listing, the exists
 * check, insert, rename and delete all run on the connection the caller passes in. The count
 * instead chooses its connection from the current DatabaseConnectionManager mode. Every statement
 * adds its named parameters empty and then fills them by name from a dictionary through
 * AssignParameters. ProfileSubCategoryExists answers whether a pair is already taken; the insert
 * and update methods do not check this themselves.
 */
namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Data.SQL;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// This class contains all associated SQL to create, read, and update profile sub-categories in the database. 
    /// </summary>
    /// <remarks>Ordinal references to dataset objects are used throughout the code to enhance performance. As such, when modifying table
    /// structure, column order must not change. If a new column is added, it should be added onto the end of the existing columns. If a
    /// column must be added onto the middle of the existing columns, then all ordinal references and this comment must be updated.
    /// </remarks>
    internal class ProfileSubCategoryDAC
    {
        /// <summary>
        /// Returns every sub-category, sorted by category and then by name, with PartCategory_Name
        /// at ordinal 0 and Name at ordinal 1.
        /// </summary>
        public static DataTable GetProfileSubCategories(DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            dbCommand.CommandText = "SELECT PartCategory_Name, Name " + 
                                    "FROM PartSubCategory " + 
                                    "ORDER BY PartCategory_Name, Name ";
            DataSet profileSubCategories = CommonDatabaseUtilities.BuildDataSet(dbCommand, connectionType);
            // Only a missing table gives null. Unlike GetPhysicalSegments, a query with no rows
            // still returns the empty table.
            if (profileSubCategories.Tables.Count == 0)
            {
                return null;
            }
            
            return profileSubCategories.Tables[0];
        }

        /// <summary>
        /// Reports whether the category already holds a sub-category of this name by selecting a
        /// constant 1 from any matching row, so no column data is read.
        /// </summary>
        public static bool ProfileSubCategoryExists(string categoryName, string subCategoryName, DatabaseConnectionType connectionType)
        {
            // An empty name skips the query and the method reports true, so an empty sub-category
            // name always counts as existing. A null name is not equal to String.Empty, so it goes
            // on to the query.
            if (subCategoryName != String.Empty) // do not check for empty subcategories
            {
                // fail condition exists when a subcategory has the same name within the same category name
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "SELECT 1 FROM PartSubCategory " + 
                                        "WHERE Name = @name AND PartCategory_Name = @categoryName ";
                IDbDataParameter nameParameter = dbCommand.CreateParameter();
                nameParameter.ParameterName = "@name";
                dbCommand.Parameters.Add(nameParameter);
                IDbDataParameter categoryParameter = dbCommand.CreateParameter();
                categoryParameter.ParameterName = "@categoryName";
                dbCommand.Parameters.Add(categoryParameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@name", subCategoryName);
                rows.Add("@categoryName", categoryName);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                // Any non-null scalar is treated as a match; a null result means no row was found,
                // and the method returns false.
                object ret = CommonDatabaseUtilities.ExecuteScalarSQL(dbCommand, connectionType);
                if (ret != null)
                {
                    return true;
                }

                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Adds the category and name pair as a new row without checking for duplicates;
        /// ProfileSubCategoryExists is the separate check for that.
        /// </summary>
        public static bool InsertProfileSubCategory(string categoryName, string subCategoryName, DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            dbCommand.CommandText = "INSERT INTO PartSubCategory (" + 
                                    " PartCategory_Name, Name ) VALUES ( @categoryName, @name ) ";
            IDbDataParameter categoryParameter = dbCommand.CreateParameter();
            categoryParameter.ParameterName = "@categoryName";
            dbCommand.Parameters.Add(categoryParameter);
            IDbDataParameter nameParameter1 = dbCommand.CreateParameter();
            nameParameter1.ParameterName = "@name";
            dbCommand.Parameters.Add(nameParameter1);

            Dictionary<string, object> rows = new Dictionary<string, object>();
            rows.Add("@categoryName", categoryName);
            rows.Add("@name", subCategoryName);
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

            return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, false);
        }

        /// <summary>
        /// Renames a sub-category in place. Only a row with the given category and old name
        /// changes, so this call cannot move a sub-category to another category.
        /// </summary>
        public static bool UpdateProfileSubCategory(string categoryName, string oldSubCategoryName, string newSubCategoryName, DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            dbCommand.CommandText = "UPDATE PartSubCategory SET Name = @newName " +                                  
                                    "WHERE PartCategory_Name = @categoryName AND Name = @oldName ";
            IDbDataParameter newNameParameter = dbCommand.CreateParameter();
            newNameParameter.ParameterName = "@newName";
            dbCommand.Parameters.Add(newNameParameter);
            IDbDataParameter categoryParameter = dbCommand.CreateParameter();
            categoryParameter.ParameterName = "@categoryName";
            dbCommand.Parameters.Add(categoryParameter);
            IDbDataParameter oldNameParameter = dbCommand.CreateParameter();
            oldNameParameter.ParameterName = "@oldName";
            dbCommand.Parameters.Add(oldNameParameter);

            Dictionary<string, object> rows = new Dictionary<string, object>();
            // Entries are added in a different order from the parameters above; each key equals
            // one of the parameter names created there.
            rows.Add("@categoryName", categoryName);
            rows.Add("@newName", newSubCategoryName);
            rows.Add("@oldName", oldSubCategoryName);
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

            return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, false);
        }

        /// <summary>
        /// Deletes the named sub-category of the given category. It does not look at Part rows that
        /// still use the pair; CountProfilesAssignedToSubCategory reports those.
        /// </summary>
        public static bool DeleteProfileSubCategory(string categoryName, string subCategoryName, DatabaseConnectionType connectionType)
        {
            IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
            dbCommand.CommandText = "DELETE FROM PartSubCategory WHERE Name = @name AND PartCategory_Name = @categoryName ";
            IDbDataParameter nameParameter = dbCommand.CreateParameter();
            nameParameter.ParameterName = "@name";
            dbCommand.Parameters.Add(nameParameter);
            IDbDataParameter categoryParameter = dbCommand.CreateParameter();
            categoryParameter.ParameterName = "@categoryName";
            dbCommand.Parameters.Add(categoryParameter);

            Dictionary<string, object> rows = new Dictionary<string, object>();
            rows.Add("@name", subCategoryName);
            rows.Add("@categoryName", categoryName);
            CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

            // The delete passes true as the last ExecuteSQL argument, as the other delete methods
            // do, where insert and update pass false.
            return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, true);
        }

        /// <summary>
        /// Counts Part rows with this category and sub-category whose PartType matches the chosen
        /// database. Returns -1 when the connection mode is none of the three checked. Unlike the
        /// other methods here, it takes no connection type.
        /// </summary>
        public static int CountProfilesAssignedToSubCategory(string categoryName, string subCategoryName)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            ProfileType profileType = ProfileType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // LocalAndNetwork is handled like LocalOnly: only the local database is queried,
                // with PartType set to ProfileType.Local.
                connectionType = DatabaseConnectionType.Local;
                profileType = ProfileType.Local;
                useDatabase = true;
            }
            else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                // NetworkOnly queries the network database and counts only parts of
                // ProfileType.Network.
                connectionType = DatabaseConnectionType.Network;
                profileType = ProfileType.Network;
                useDatabase = true;
            }

            // get profile template data from database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "SELECT COUNT(*) FROM Part " +
                                        "WHERE Category = @category AND SubCategory = @subCategory AND PartType = @profileType ";
                IDbDataParameter categoryParameter = dbCommand.CreateParameter();
                categoryParameter.ParameterName = "@category";
                dbCommand.Parameters.Add(categoryParameter);
                IDbDataParameter subCategoryParameter = dbCommand.CreateParameter();
                subCategoryParameter.ParameterName = "@subCategory";
                dbCommand.Parameters.Add(subCategoryParameter);
                IDbDataParameter profileTypeParameter = dbCommand.CreateParameter();
                profileTypeParameter.ParameterName = "@profileType";
                dbCommand.Parameters.Add(profileTypeParameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@category", categoryName);
                rows.Add("@subCategory", subCategoryName);
                rows.Add("@profileType", profileType);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                // Convert.ToInt32 turns a null scalar into 0, so a null result reads as no
                // assigned parts; only the mode check produces -1.
                return Convert.ToInt32(CommonDatabaseUtilities.ExecuteScalarSQL(dbCommand, connectionType));
            }
            else
            {
                // count of -1 means failed to query database
                return -1;
            }
        }
    }
}
