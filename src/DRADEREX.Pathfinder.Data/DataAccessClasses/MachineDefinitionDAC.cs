using System;
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Class serves as a layer of abstraction for interacting with machine definitions on a database.
    /// </summary>
    internal class MachineDefinitionDAC
    {
        /// <summary>
        /// Will return the machine definitions found in the database.
        /// </summary>
        /// <returns>The machine definitions found in the database.</returns>
        public static DataTable GetMachineDefinitions()
        {
            // By default set the connection type to Network
            DatabaseConnectionType connectionType = DatabaseConnectionType.Network;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Build a query
                cmdQuery.CommandText = "SELECT ID, GUID, Name, Description, LastLoginDate FROM MachineDefinition ORDER BY GUID ";

                // Get a dataset for this command
                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmdQuery, connectionType);

                // Check if we found a table
                if (ds.Tables.Count == 0)
                {
                    // Return an empty table
                    return new DataTable();
                }

                // Return the table
                return ds.Tables[0];                
            }

            // We didn't actually use the database - return empty table
            return new DataTable();
        } // GetMachineDefinitions
        
        /// <summary>
        /// Registers a folding machine upon the database.
        /// </summary>
        /// <param name="user">The object containing information about the user registering the folding machine.</param>
        /// <param name="definition">The object containing the definition of the folding machine to register.</param>
        /// <returns>TRUE if the folding machine was registered successfully, FALSE otherwise.</returns>
        public static Boolean RegisterFoldingMachine(IPathfinderUser user, IMachineDefinition definition)
        {
            // By default set the connection type to Network
            DatabaseConnectionType connectionType = DatabaseConnectionType.Network;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = "EXEC RegisterFoldingMachine @guid, @userLastName, @userFirstName, @name, @description ";

                // Add the parameter placeholders
                IDbDataParameter parameterGUID = cmdQuery.CreateParameter();
                parameterGUID.ParameterName = "@guid";
                cmdQuery.Parameters.Add(parameterGUID);

                IDbDataParameter parameterUserLastName = cmdQuery.CreateParameter();
                parameterUserLastName.ParameterName = "@userLastName";
                cmdQuery.Parameters.Add(parameterUserLastName);
                
                IDbDataParameter parameterUserFirstName = cmdQuery.CreateParameter();
                parameterUserFirstName.ParameterName = "@userFirstName";
                cmdQuery.Parameters.Add(parameterUserFirstName);
                
                IDbDataParameter parameterName = cmdQuery.CreateParameter();
                parameterName.ParameterName = "@name";
                cmdQuery.Parameters.Add(parameterName);

                IDbDataParameter parameterDescription = cmdQuery.CreateParameter();
                parameterDescription.ParameterName = "@description";
                cmdQuery.Parameters.Add(parameterDescription);

                // Get a dictionary of the parameters
                Dictionary<String, Object> parameters = new Dictionary<string, object>();
                parameters.Add("@guid", definition.GUID);
                parameters.Add("@userLastName", user.LastName);
                parameters.Add("@userFirstName", user.FirstName);
                parameters.Add("@name", definition.Name);
                parameters.Add("@description", definition.Description);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Execute the database command
                return CommonDatabaseUtilities.ExecuteSQL(cmdQuery, connectionType, false);                
            }

            // No need to do anything - return true (success)
            return true;

        } // RegisterFoldingMachine
        
        /// <summary>
        /// Will disconnect a folding machine from the database.
        /// </summary>
        /// <param name="user">The object containing information about the user disconnecting the folding machine.</param>
        /// <param name="machineGUID">The GUID of the folding machine being disconnected.</param>
        /// <returns>TRUE if the folding machine was disconnected successfully, FALSE otherwise.</returns>
        public static Boolean DisconnectFoldingMachine(IPathfinderUser user, Guid machineGUID)
        {
            // By default set the connection type to Network
            DatabaseConnectionType connectionType = DatabaseConnectionType.Network;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = "EXEC DisconnectFoldingMachine @guid, @userLastName, @userFirstName ";

                // Add the parameter placeholders
                IDbDataParameter parameterGUID = cmdQuery.CreateParameter();
                parameterGUID.ParameterName = "@guid";
                cmdQuery.Parameters.Add(parameterGUID);

                IDbDataParameter parameterUserLastName = cmdQuery.CreateParameter();
                parameterUserLastName.ParameterName = "@userLastName";
                cmdQuery.Parameters.Add(parameterUserLastName);
                
                IDbDataParameter parameterUserFirstName = cmdQuery.CreateParameter();
                parameterUserFirstName.ParameterName = "@userFirstName";
                cmdQuery.Parameters.Add(parameterUserFirstName);

                // Get a dictionary of the parameters
                Dictionary<String, Object> parameters = new Dictionary<string, object>();
                parameters.Add("@guid", machineGUID);
                parameters.Add("@userLastName", user.LastName);
                parameters.Add("@userFirstName", user.FirstName);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Execute the database command
                return CommonDatabaseUtilities.ExecuteSQL(cmdQuery, connectionType, false);
            }

            // No need to do anything - return true (success)
            return true;
        } // DisconnectFoldingMachine
    }
}
