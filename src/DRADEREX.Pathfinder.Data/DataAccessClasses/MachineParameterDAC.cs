/*
 * Reads and writes rows of the MachineParameter table. Each method picks a database from the
 * shared DatabaseConnectionManager mode: LocalOnly and LocalAndNetwork go local, NetworkOnly goes
 * to the network, and any other mode skips the database. GetParameters asks GetLocalConnectionType
 * for its local target, so the static UseTemporaryLocalDatabase flag can send reads to the
 * temporary database. UpdateParameter takes Local directly, so the flag never changes where
 * updates are written. The flag is static, so one setting holds for every later read.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    internal class MachineParameterDAC
    {
        /// <summary>
        /// Static flag shared by all callers. It is false until set through
        /// UseTemporaryLocalDatabase and is read only by GetLocalConnectionType.
        /// </summary>
        private static bool useTemporaryLocalDatabase;

        public static DataTable GetParameters()
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // assume there's no database to connect to
            bool databaseIsAvailable = false;

            // if database is not enabled, get connection type from local
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // In LocalAndNetwork mode, reads use the local side rather than the network.
                connectionType = GetLocalConnectionType();
                databaseIsAvailable = true;
            }

            // connect directly to database (LocalAndNetwork is not an option here)
            else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                connectionType = DatabaseConnectionType.Network;
                databaseIsAvailable = true;
            }

            // This stays false only when the mode is none of the three checked. The query is then
            // skipped and the method returns null.
            if (databaseIsAvailable == true)
            {
                // gets data for machine parameter from database
                IDbCommand sqlCommandGetMachineParameters = CommonDatabaseUtilities.CreateCommand(connectionType);

                sqlCommandGetMachineParameters.CommandText =
                    "SELECT ParameterID, IsEnabled, MinimumValue, MaximumValue, DefaultValue, CurrentValue " +
                    "FROM MachineParameter " +
                    "ORDER BY ParameterID";

                // No parameters are bound, so every MachineParameter row comes back, ordered by
                // ParameterID.
                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(sqlCommandGetMachineParameters, connectionType);

                // check if there are records in result
                if (dataSet.Tables.Count == 0)
                {
                    // Null is returned only when there is no table at all. A table with zero rows
                    // is returned as it is, so callers must handle both null and an empty table.
                    return null;
                }

                // Return Datatable.
                return dataSet.Tables[0];
            }

            return null;
        }

        public static bool UpdateParameter(int parameterID, bool isEnabled, float minValue, float maxValue, float defaultValue, float currentValue)
        {
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // assume there's no database to connect to
            bool databaseIsAvailable = false;

            // if database is not enabled, get connection type from local
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // The temporary-database flag is not consulted here. With the flag set,
                // GetParameters reads from Temporary while this writes to Local.
                connectionType = DatabaseConnectionType.Local;
                databaseIsAvailable = true;
            }

            // connect directly to database (LocalAndNetwork is not an option here)
            else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                connectionType = DatabaseConnectionType.Network;
                databaseIsAvailable = true;
            }

            if (databaseIsAvailable == true)
            {
                bool sqlResult = false;

                IDbCommand commandUpdate = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Update statement.
                commandUpdate.CommandText =
                    "UPDATE MachineParameter SET IsEnabled = @isEnabled, MinimumValue = @minValue, " +
                    "  MaximumValue = @maxValue, DefaultValue = @defaultValue, CurrentValue = @currentValue " +
                    "WHERE ParameterID = @parameterID ";

                // Each parameter is created with only a name. The dictionary below supplies the
                // values under the same names, so a name must match in CommandText, here, and in
                // the dictionary.
                IDbDataParameter sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@parameterID";
                commandUpdate.Parameters.Add(sqlParameter);

                sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@isEnabled";
                commandUpdate.Parameters.Add(sqlParameter);

                sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@minValue";
                commandUpdate.Parameters.Add(sqlParameter);

                sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@maxValue";
                commandUpdate.Parameters.Add(sqlParameter);

                sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@defaultValue";
                commandUpdate.Parameters.Add(sqlParameter);

                sqlParameter = commandUpdate.CreateParameter();
                sqlParameter.ParameterName = "@currentValue";
                commandUpdate.Parameters.Add(sqlParameter);

                Dictionary<string, object> parameters = new Dictionary<string, object>();

                parameters.Add("@parameterID", parameterID);
                parameters.Add("@isEnabled", isEnabled);
                parameters.Add("@minValue", minValue);
                parameters.Add("@maxValue", maxValue);
                parameters.Add("@defaultValue", defaultValue);
                parameters.Add("@currentValue", currentValue);

                CommonDatabaseUtilities.AssignParameters(commandUpdate, connectionType, parameters);

                // Execute query and return result.
                sqlResult = CommonDatabaseUtilities.ExecuteSQL(commandUpdate, connectionType);

                // Passes on whatever ExecuteSQL reports for the update.
                return sqlResult;
            }

            // Reached only when no connection mode matched. Nothing was written, yet true is
            // returned, so callers cannot tell a skipped update from a successful one.
            return true;
        }
        
        /// <summary>
        /// Setting this changes the database that later GetParameters calls read in local modes; it
        /// has no effect in NetworkOnly mode.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
		{ 
			get { return useTemporaryLocalDatabase; }
			set { useTemporaryLocalDatabase = value;}
		}
        
        private static DatabaseConnectionType GetLocalConnectionType()
		{
			// For example, with the flag true and the mode LocalOnly, GetParameters queries
			// Temporary; with the flag false it queries Local.
			if (useTemporaryLocalDatabase == true)
			{
				return DatabaseConnectionType.Temporary;
			}
			
			return DatabaseConnectionType.Local;
		}
    }
}
