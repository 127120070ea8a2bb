/*
 * Reads, deletes and inserts backgauge finger rows for one machine type through
 * CommonDatabaseUtilities, and only acts when the DatabaseConnectionManager mode includes local
 * access. Each public method builds its own command, adds named parameters without values, then
 * hands a dictionary keyed by those same names to AssignParameters before executing. Reads follow
 * the static UseTemporaryLocalDatabase switch and may target the temporary database, but delete
 * and insert always target the Local connection type. A caller replacing a machine's finger list
 * would typically call DeleteAllBackgaugeFingers and then InsertBackgaugeFingerList, and there is
 * no transaction tying the two together.
 */
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Handles SQL statements for database access to backgauge finger information.
    /// </summary>
    /// <remarks>
	/// This class executes SQL statements against the local (or temporary local)
	/// database when the DatabaseConnectionMode allows local access.
	/// </remarks>
    internal class BackgaugeFingerDAC
    {
        /// <summary>
        /// Static, so one setting is shared by every caller of this class; it is separate from the
        /// same-named flags in the other DAC classes.
        /// </summary>
        private static bool useTemporaryLocalDatabase = false;

        /// <summary>
        /// Returns the fingers for the given machine type, one row per finger, sorted by
        /// FingerLength ascending. Returns null when local access is not allowed or when the built
        /// DataSet holds no table.
        /// </summary>
        public static DataTable GetBackgaugeFingers(MachineType machineType)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            // Only Local and LocalAndNetwork modes allow the query; in any other mode success
            // stays false and the method falls through to return null.
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // The connection type is chosen only here, after the mode check, so the temporary
                // flag matters only when local access is permitted.
                localConnectionType = GetLocalConnectionType();
                success = true;
            }

            if (success)
            {
                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // The Thumbnail column is read here, but InsertBackgaugeFingerList never writes
                // it, and it never writes BackgaugeFingerID either.
                command.CommandText = "SELECT BackgaugeFingerID, ModelID, FingerLength, Name, Description, IsSelected, "
                    + "MinimumPosition, MaximumPosition, Thumbnail "
                    + "FROM BackgaugeFinger WHERE ModelID = @modelID ORDER BY FingerLength";

                // The parameter is created with only a name; its value is supplied later by
                // AssignParameters through the dictionary key "@modelID", so the two strings must
                // match exactly.
                IDataParameter modelIdParameter = command.CreateParameter();
                modelIdParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIdParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // The MachineType enum value itself is put in the dictionary, not an int cast of
                // it.
                parameters.Add("@modelID", machineType);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                // A query that matches no fingers still gives one table with zero rows, so callers
                // can see an empty table as well as null.
                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(command, localConnectionType);

                // return one and only data table existing in the dataset
                if (dataSet.Tables.Count == 0)
                    return null;
                return dataSet.Tables[0];
            }

            // Reached only when the connection mode does not allow local access.
            return null;
        }

        /// <summary>
        /// Removes every finger row for the machine type and returns the result of ExecuteSQL.
        /// Returns true without doing anything when local access is not allowed.
        /// </summary>
        public static bool DeleteAllBackgaugeFingers(MachineType machineType)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Always Local: unlike the read method, this does not consult
                // UseTemporaryLocalDatabase.
                localConnectionType = DatabaseConnectionType.Local;
                success = true;
            }

            if (success)
            {
                bool sqlSuccess = false;

                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                command.CommandText = "DELETE FROM BackgaugeFinger WHERE ModelID = @modelID";

                IDataParameter modelIdParameter = command.CreateParameter();
                modelIdParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIdParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@modelID", machineType);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                // The third argument is true here, while the insert methods pass false.
                sqlSuccess = CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, true);
                return sqlSuccess;
            }

            // A disallowed mode counts as success, so callers cannot tell a skipped delete from a
            // performed one.
            return true;
        }

        /// <summary>
        /// Inserts one row per finger in list order, reusing a single command and refreshing its
        /// parameter values on each pass. It stops at the first failed row and returns false; rows
        /// executed before that are not undone here.
        /// </summary>
        public static bool InsertBackgaugeFingerList(MachineType machineType, IList<IBackgaugeFinger> fingerList)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                localConnectionType = DatabaseConnectionType.Local;
                success = true;
            }

            if (success)
            {
                // Starts as true so that an empty fingerList inserts nothing and reports success.
                bool sqlSuccess = true;

                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // ModelID comes from the machineType argument, not from the finger object;
                // BackgaugeFingerID and Thumbnail are left out of the column list.
                command.CommandText = "INSERT INTO BackgaugeFinger (ModelID, FingerLength, Name, "
                    + "Description, IsSelected, MinimumPosition, MaximumPosition) "
                    + "VALUES (@modelID, @fingerLength, @name, @description, @isSelected, @minPosition, @maxPosition)";

                IDataParameter modelIDParameter = command.CreateParameter();
                modelIDParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIDParameter);

                IDataParameter fingerLengthParameter = command.CreateParameter();
                fingerLengthParameter.ParameterName = "@fingerLength";
                command.Parameters.Add(fingerLengthParameter);
                
                IDataParameter nameParameter = command.CreateParameter();
                nameParameter.ParameterName = "@name";
                command.Parameters.Add(nameParameter);

                IDataParameter descriptionParameter = command.CreateParameter();
                descriptionParameter.ParameterName = "@description";
                command.Parameters.Add(descriptionParameter);

                IDataParameter activeParameter = command.CreateParameter();
                activeParameter.ParameterName = "@isSelected";
                command.Parameters.Add(activeParameter);

                IDataParameter minPositionParameter = command.CreateParameter();
                minPositionParameter.ParameterName = "@minPosition";
                command.Parameters.Add(minPositionParameter);

                IDataParameter maxPositionParameter = command.CreateParameter();
                maxPositionParameter.ParameterName = "@maxPosition";
                command.Parameters.Add(maxPositionParameter);
                
                // A null fingerList is not checked and would throw here.
                foreach (IBackgaugeFinger fingerModel in fingerList)
                {
                        // A new dictionary is built for every finger, and AssignParameters
                        // overwrites the values left on the shared command by the previous row.
                        Dictionary<string, object> queryParameters = new Dictionary<string, object>();
                        queryParameters.Add("@modelID", machineType);
                        queryParameters.Add("@fingerLength", fingerModel.FingerLength);
                        queryParameters.Add("@name", fingerModel.Name);
                        queryParameters.Add("@description", fingerModel.Description);
                        queryParameters.Add("@isSelected", fingerModel.IsSelected);
                        queryParameters.Add("@minPosition", fingerModel.MinimumPosition);
                        queryParameters.Add("@maxPosition", fingerModel.MaximumPosition);
                    
                        CommonDatabaseUtilities.AssignParameters(command, localConnectionType, queryParameters);

                        sqlSuccess = CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, false);
                        // With three fingers where the second fails, the first row is executed,
                        // the loop stops, the third is never attempted and false is returned.
                        if (!sqlSuccess) break;
                }
                return sqlSuccess;
            }

            // As in the delete method, a disallowed mode reports true.
            return true;
        } 
        
        /// <summary>
        /// Changing this affects only later calls to GetBackgaugeFingers, because the delete and
        /// insert methods ignore it.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Maps the shared flag to Temporary when it is set and to Local when it is not.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase)
                return DatabaseConnectionType.Temporary;

            return DatabaseConnectionType.Local;
        }
    }
}
