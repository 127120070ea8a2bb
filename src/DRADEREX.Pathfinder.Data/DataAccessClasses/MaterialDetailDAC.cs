/*
 * Reads, deletes and inserts the rows of the MaterialDetail table for one material type, always
 * against a local database. Each public method first checks the connection mode held by
 * DatabaseConnectionManager and runs only in LocalOnly or LocalAndNetwork mode. In any other mode
 * no SQL runs: the read gives null and the writes report success. The static
 * UseTemporaryLocalDatabase flag is shared by every caller in the process. Only reads consult it,
 * to switch to the Temporary connection, so a replace sequence of read, delete and insert can
 * touch different stores while the flag is set.
 */
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Stateless apart from the shared flag, so every method builds a fresh command on each call.
    /// </summary>
    internal class MaterialDetailDAC
    {
        #region Private statics

        /// <summary>
        /// Read only by GetLocalConnectionType, so it affects GetMaterialDetails and not the delete
        /// or insert methods.
        /// </summary>
        private static bool useTemporaryLocalDatabase;

        #endregion


        #region Public Static Methods

        /// <summary>
        /// Fetch the details associated with a specified material type.
        /// </summary>
        /// <param name="materialType">The material type to fetch.</param>
        /// <returns>A DataTable of the material details.</returns>
        public static DataTable GetMaterialDetails(MaterialType materialType)
        {
            // Establish a local database connection
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            // Stays false in NetworkOnly mode or any mode other than the two local ones, which
            // skips the query entirely.
            bool connect = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
               DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Picks Temporary or Local here, unlike the write methods, which always use Local.
                localConnectionType = GetLocalConnectionType();
                connect = true;
            }

            if (connect)
            {
                // Create the query command
                IDbCommand localCommand = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // Sorting by Thickness means callers get rows in ascending thickness, for example
                // 0.5, 1.0, 2.0.
                localCommand.CommandText = "SELECT Thickness, Pressure, CloseHemPressure, OverbendAngle, RadiusAdjustment, ClosingDistance " +
                                           "FROM MaterialDetail " +
                                           "WHERE MaterialType = @materialType " +
                                           "ORDER BY Thickness ";

                // Define the input parameters
                IDbDataParameter localParameter1 = localCommand.CreateParameter();
                localParameter1.ParameterName = "@materialType";
                localCommand.Parameters.Add(localParameter1);

                // Assign the parameter values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // The enum is stored as its name text, so a renamed enum member no longer matches
                // rows saved under the old name.
                parameters.Add("@materialType", materialType.ToString());
                CommonDatabaseUtilities.AssignParameters(localCommand, localConnectionType, parameters);

                // Execute the query
                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(localCommand, localConnectionType);
                // Null is returned both here and when no connection was made, so callers cannot
                // tell the two apart. A table with zero rows is still returned as a table.
                if (dataSet.Tables.Count == 0)
                    return null;

                return dataSet.Tables[0];
            }

            // Reached in any non-local connection mode.
            return null;

        }

        /// <summary>
        /// Delete material details associated with a specified material type.
        /// </summary>
        /// <param name="materialType">The material type to delete.</param>
        /// <returns>True if the delete was successful, otherwise false.</returns>
        public static bool DeleteAllMaterialDetails(MaterialType materialType)
        {
            // Establish a local database connection.
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool connect = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
               DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Always Local, even when UseTemporaryLocalDatabase is true.
                localConnectionType = DatabaseConnectionType.Local;
                connect = true;
            }

            if (connect)
            {
                bool result = false;            // Our method's return value

                // Prepare the SQL command to run
                IDbCommand localCommand = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // Removes every row for the type in one statement, so a table holding five
                // thicknesses for that type loses all five.
                localCommand.CommandText = "DELETE FROM MaterialDetail " +
                                           "WHERE MaterialType = @materialType ";   // Delete only those records associated with the specified material type.

                // Define the parameter we need
                IDbDataParameter localParameter1 = localCommand.CreateParameter();
                localParameter1.ParameterName = "@materialType";
                localCommand.Parameters.Add(localParameter1);

                // Assign the parameter values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@materialType", materialType.ToString());
                CommonDatabaseUtilities.AssignParameters(localCommand, localConnectionType, parameters);

                // Execute the delete
                result = CommonDatabaseUtilities.ExecuteSQL(localCommand, localConnectionType, true);
                
                // Passes through whatever success flag ExecuteSQL reports for the delete.
                return result;
            }

            // No database was touched, yet success is reported, so callers treat a skipped delete
            // as done.
            return true;
        }

        /// <summary>
        /// Saves the specified list of material details.
        /// </summary>
        /// <param name="materialDetailList">The material detail list to save.</param>
        /// <returns>True if the details were saved.</returns>
        public static bool InsertMaterialDetailList(IList<IMaterialDetail> materialDetailList)
        {
            // Establish a local database connection.
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool connect = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
               DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                localConnectionType = DatabaseConnectionType.Local;
                connect = true;
            }

            if (connect)
            {
                // Starts true so that an empty list skips the loop and reports success.
                bool result = true;

                // Prepare the SQL command to run
                IDbCommand localCommand = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                localCommand.CommandText = "INSERT INTO MaterialDetail ( MaterialType, Thickness, Pressure, CloseHemPressure, OverbendAngle,   RadiusAdjustment, ClosingDistance ) " +
                                           "VALUES ( @materialType, @thickness, @pressure, @closeHemPressure, @overbendAngle,   @radiusAdjustment, @closingDistance ) ";

                // Define the parameters we need
                IDbDataParameter localParameter1 = localCommand.CreateParameter();
                // These seven parameter objects are created once and reused for every row. Only
                // their values change per iteration, through the dictionary keys, which must match
                // these names exactly.
                localParameter1.ParameterName = "@materialType";
                localCommand.Parameters.Add(localParameter1);

                IDbDataParameter localParameter2 = localCommand.CreateParameter();
                localParameter2.ParameterName = "@thickness";
                localCommand.Parameters.Add(localParameter2);

                IDbDataParameter localParameter3 = localCommand.CreateParameter();
                localParameter3.ParameterName = "@pressure";
                localCommand.Parameters.Add(localParameter3);

                IDbDataParameter localParameter4 = localCommand.CreateParameter();
                localParameter4.ParameterName = "@closeHemPressure";
                localCommand.Parameters.Add(localParameter4);

                IDbDataParameter localParameter5 = localCommand.CreateParameter();
                localParameter5.ParameterName = "@overbendAngle";
                localCommand.Parameters.Add(localParameter5);

                IDbDataParameter localParameter6 = localCommand.CreateParameter();
                localParameter6.ParameterName = "@radiusAdjustment";
                localCommand.Parameters.Add(localParameter6);

                IDbDataParameter localParameter7 = localCommand.CreateParameter();
                localParameter7.ParameterName = "@closingDistance";
                localCommand.Parameters.Add(localParameter7);

                // Save each record to the table
                foreach (IMaterialDetail materialDetail in materialDetailList)
                {
                    // A new dictionary per row keeps the previous row's values from carrying over.
                    // Each key must be added once, since Dictionary.Add throws on a duplicate key.
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // The type comes from each detail, not from a single argument, so one call can
                    // insert rows for several material types.
                    parameters.Add("@materialType", materialDetail.MaterialType.ToString());
                    parameters.Add("@thickness", materialDetail.Thickness);
                    // Property names differ from column names: NormalBendPressure goes to
                    // Pressure, RadiusAdjustmentPosition to RadiusAdjustment, and
                    // ClampClosingDistance to ClosingDistance.
                    parameters.Add("@pressure", materialDetail.NormalBendPressure);
                    parameters.Add("@closeHemPressure", materialDetail.CloseHemPressure);
                    parameters.Add("@overbendAngle", materialDetail.OverbendAngle);
                    parameters.Add("@radiusAdjustment", materialDetail.RadiusAdjustmentPosition);
                    parameters.Add("@closingDistance", materialDetail.ClampClosingDistance);

                    CommonDatabaseUtilities.AssignParameters(localCommand, localConnectionType, parameters);
                    result = CommonDatabaseUtilities.ExecuteSQL(localCommand, localConnectionType, false);
                    // Stops at the first failed row. For a list of four where the third fails,
                    // rows one and two have already been executed and row four is never tried.
                    if (!result)
                        break;
                }

                return result;
            }

            // Outside the local modes nothing is inserted, but true is still returned.
            return true;
        }

        #endregion


        #region Public Static Properties

        /// <summary>
        /// Determines whether or not to use the local temporary database.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        #endregion


        #region Private Static Methods

        /// <summary>
        /// Calculate the appropriate local database connection type.
        /// </summary>
        /// <returns>The connection type to use for local queries.</returns>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            // When true, reads go to the Temporary connection instead of Local. The flag is
            // static, so setting it changes this for every caller.
            if (useTemporaryLocalDatabase)
                return DatabaseConnectionType.Temporary;

            return DatabaseConnectionType.Local;
        }


        #endregion
    }
}
