/*
 * Reads, inserts and deletes the Sequence rows of a part, choosing the database from the current
 * DatabaseConnectionManager mode instead of taking a connection type. Only the LocalOnly and
 * LocalAndNetwork modes touch a database; in any other mode, reads return null and writes return
 * true without running SQL. Reads go through GetLocalConnectionType, so the static
 * UseTemporaryLocalDatabase flag can redirect them to the Temporary database, while insert and
 * delete always use Local. The flag is shared by every caller until it is set again.
 */
namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Data.SQL;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// This class contains all associated SQL to create, read, and update sequences in the database. 
    /// </summary>
    /// <remarks>Ordinal references to dataset objects are used throughout the code to enhance performance. As such, when modifying table
    /// structure, column order must not change. If a new column is added, it should be added onto the end of the existing columns. If a
    /// column must be added onto the middle of the existing columns, then all ordinal references and this comment must be updated.
    /// </remarks>
    internal class SequenceDAC
    {
        // alternative database to local using mobile
        private static bool useTemporaryLocalDatabase = false;

        /// <summary>
        /// Returns the part's sequences ordered by SequenceNumber, with SequenceNumber, Name,
        /// IsDefault and Cost at ordinals 0 to 3. Returns an empty table when the part has none,
        /// and null when no table comes back or the mode uses no local database.
        /// </summary>
        public static DataTable GetSequences(int partID)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Only this read consults the temporary flag. For example, with the flag set and
                // mode LocalOnly, this reads from Temporary while InsertSequence still writes to
                // Local.
                connectionType = GetLocalConnectionType();
                useDatabase = true;
            }
            
            // get profile template data from database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "SELECT SequenceNumber, Name, IsDefault, Cost " +
                                        "FROM Sequence WHERE PartId = @partID ORDER BY SequenceNumber ";
                IDbDataParameter parameter = dbCommand.CreateParameter();
                parameter.ParameterName = "@partID";
                dbCommand.Parameters.Add(parameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@partID", partID);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                DataSet sequences = CommonDatabaseUtilities.BuildDataSet(dbCommand, connectionType);
                if (sequences.Tables.Count == 0)
                {
                    return null;
                }

                return sequences.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stores one sequence under the part and the caller's sequence number, which is the value
        /// GetSequences sorts by. Returns ExecuteSQL's result, or true when no local mode is
        /// active.
        /// </summary>
        public static bool InsertSequence(int partID, int sequenceNumber, ISequence sequence)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                connectionType = DatabaseConnectionType.Local;
                useDatabase = true;
            }

            // save profile template sequence data to database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "INSERT INTO Sequence " +
                                        "( PartId, SequenceNumber, Name, IsDefault, Cost ) " +
                                        "VALUES ( @partID, @sequenceNumber, @name, @isDefault, @cost ) ";

                // add parameters
                IDbDataParameter partIdParameter = dbCommand.CreateParameter();
                partIdParameter.ParameterName = "@partID";
                dbCommand.Parameters.Add(partIdParameter);
                IDbDataParameter ssParameter = dbCommand.CreateParameter();
                ssParameter.ParameterName = "@sequenceNumber";
                dbCommand.Parameters.Add(ssParameter);
                IDbDataParameter nameParameter = dbCommand.CreateParameter();
                nameParameter.ParameterName = "@name";
                dbCommand.Parameters.Add(nameParameter);
                IDbDataParameter isDefaultParameter = dbCommand.CreateParameter();
                isDefaultParameter.ParameterName = "@isDefault";
                dbCommand.Parameters.Add(isDefaultParameter);
                IDbDataParameter costParameter = dbCommand.CreateParameter();
                costParameter.ParameterName = "@cost";
                dbCommand.Parameters.Add(costParameter);

                // assign parameters
                Dictionary<string, object> rows = new Dictionary<string, object>();
                // Each key equals one of the parameter names created above.
                rows.Add("@partID", partID);
                rows.Add("@sequenceNumber", sequenceNumber);
                rows.Add("@name", sequence.Name);
                rows.Add("@isDefault", sequence.IsDefault);
                rows.Add("@cost", sequence.Cost);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, false);
            }
            else
            {
                // Outside the two local modes nothing is written but true is still returned, so
                // the result cannot tell a skipped write from a stored one.
                return true;
            }
        }

        /// <summary>
        /// Removes every Sequence row of the part from the local database in one statement. This
        /// statement does not touch SequenceStep rows; SequenceStepDAC deletes those.
        /// </summary>
        public static bool DeleteAllSequences(int partID)
        {
            // use appropriate database connection type
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            bool useDatabase = false;
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                connectionType = DatabaseConnectionType.Local;
                useDatabase = true;
            }

            // delete sequence data from database
            if (useDatabase == true)
            {
                IDbCommand dbCommand = CommonDatabaseUtilities.CreateCommand(connectionType);
                dbCommand.CommandText = "DELETE FROM Sequence WHERE PartId = @partID ";
                IDbDataParameter partIDParameter = dbCommand.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                dbCommand.Parameters.Add(partIDParameter);

                Dictionary<string, object> rows = new Dictionary<string, object>();
                rows.Add("@partID", partID);
                CommonDatabaseUtilities.AssignParameters(dbCommand, connectionType, rows);

                // As in the other delete methods, the last ExecuteSQL argument is true.
                return CommonDatabaseUtilities.ExecuteSQL(dbCommand, connectionType, true);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Static switch read only by GetLocalConnectionType. It stays set for all later
        /// GetSequences calls, and SequenceStepDAC keeps a separate flag that has to be set on its
        /// own.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Maps the flag to Temporary when it is set and to Local otherwise.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase)
            {
                return DatabaseConnectionType.Temporary;
            }
            else
            {
                return DatabaseConnectionType.Local;
            }
        }
    }
}
