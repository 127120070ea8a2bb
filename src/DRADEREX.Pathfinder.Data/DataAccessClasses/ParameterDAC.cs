using System.Data;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.SQL;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    internal class ParameterDAC
    {
        #region Private statics

        private static bool useTemporaryLocalDatabase;

        #endregion


        #region Public Static Methods

        /// <summary>
        /// Fetch a list of Parameters, either global or specific to the specified machine type.
        /// </summary>
        /// <param name="machineType">The machine type.</param>
        /// <returns>A DataTable of parameters.</returns>
        public static DataTable GetParameters(MachineType machineType)
        {
            // Establish a database connection.
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool connect = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                localConnectionType = GetLocalConnectionType();
                connect = true;
            }
            else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                localConnectionType = DatabaseConnectionType.Network;
                connect = true;
            }

            if (connect)
            {
                // Create the query command
                IDbCommand localCommand = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                localCommand.CommandText = "SELECT ParameterID, ModelID, Value " +
                                           "FROM Parameter " +
                                           "WHERE ModelID IN ( 0, @modelID ) " +             // Trim the results to only include globals and items specific to this machine type.
                                           "ORDER BY ParameterID";

                // Define the input parameters
                IDbDataParameter localParameter1 = localCommand.CreateParameter();
                localParameter1.ParameterName = "@modelID";
                localCommand.Parameters.Add(localParameter1);

                // Assign the parameter values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@modelID", machineType);
                CommonDatabaseUtilities.AssignParameters(localCommand, localConnectionType, parameters);

                // Execute the query
                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(localCommand, localConnectionType);
                if (dataSet.Tables.Count == 0)
                    return null;

                return dataSet.Tables[0];
            }

            return null;

        }

        /// <summary>
        /// Update the selected parameter
        /// </summary>
        /// <param name="parameterID">The selected parameter ID</param>
        /// <param name="machineType">The machine type the parameter belongs to</param>
        /// <param name="value">The new value</param>
        /// <returns>True if the parameter was updated.</returns>
        public static bool UpdateParameter(int parameterID, MachineType machineType, float value )
        {
            // Establish a database connection.
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool connect = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                localConnectionType = DatabaseConnectionType.Local;
                connect = true;
            }
            else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                localConnectionType = DatabaseConnectionType.Network;
                connect = true;
            }

            if (connect)
            {
                bool result = false;

                // Prepare the SQL command to run
                IDbCommand localCommand = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                localCommand.CommandText = "UPDATE Parameter " +
                                           "SET Value = @value " +
                                           "WHERE ParameterID = @parameterID " +
                                           "AND ModelID = @modelID";

                // Define the parameters we need
                IDbDataParameter localParameter1 = localCommand.CreateParameter();
                localParameter1.ParameterName = "@parameterID";
                localCommand.Parameters.Add(localParameter1);
                
                IDbDataParameter localParameter2 = localCommand.CreateParameter();
                localParameter2.ParameterName = "@modelID";
                localCommand.Parameters.Add(localParameter2);
                
                IDbDataParameter localParameter3 = localCommand.CreateParameter();
                localParameter3.ParameterName = "@value";
                localCommand.Parameters.Add(localParameter3);

                // Execute the update
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@parameterID", parameterID);
                parameters.Add("@modelID", machineType);
                parameters.Add("@value", value);

                CommonDatabaseUtilities.AssignParameters(localCommand, localConnectionType, parameters);
                result = CommonDatabaseUtilities.ExecuteSQL(localCommand, localConnectionType, false);

                return result;
            }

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
            if (useTemporaryLocalDatabase)
                return DatabaseConnectionType.Temporary;

            return DatabaseConnectionType.Local;
        }


        #endregion
    }
}
