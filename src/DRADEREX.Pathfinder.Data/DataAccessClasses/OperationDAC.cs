/*
 * Saves, lists and clears the ordered operation steps stored under a part identifier, using the
 * same CommonDatabaseUtilities pattern as the other DAC classes. Each method first checks that the
 * connection mode includes local access, then builds a command whose named parameters are filled
 * by AssignParameters from a dictionary keyed by the same names. Unlike the list inserts
 * elsewhere, InsertOperation writes a single row, and the caller supplies its SequenceNumber.
 * GetOperations returns the rows sorted by that number, so the caller's numbering sets the order
 * the steps are read back in. Only the read follows UseTemporaryLocalDatabase; insert and delete
 * always use Local.
 */
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Handles SQL statements for database access to operation information.
    /// </summary>
    /// <remarks>
	/// This class executes SQL statements against the local (or temporary local)
	/// database when the DatabaseConnectionMode allows local access.
	/// </remarks>
    internal class OperationDAC
    {
        /// <summary>
        /// Static and shared by every caller of OperationDAC; it is read only through
        /// GetLocalConnectionType.
        /// </summary>
        private static bool useTemporaryLocalDatabase = false;

        public static DataTable GetOperations(int profileID)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                localConnectionType = GetLocalConnectionType();
                success = true;
            }

            if (success)
            {
                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // PartId and SequenceNumber are not selected: the part is already known to the
                // caller, and the sequence survives only as the row order.
                command.CommandText = "SELECT OperationType, BatchStop, BackgaugePosition, BendAngle, OverbendAngle, "
                    + "ClampOpenPosition, ClampClosedPosition, ClampPressure, Radius, Arc, RadiusQuality, "
                    + "BlankWidth, ShearEnabled, ShearForwardTimer "
                    + "FROM Operation WHERE PartId = @partID ORDER BY SequenceNumber ";
                        
                IDataParameter partIDParameter = command.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                command.Parameters.Add(partIDParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // The key string must equal the parameter name added above for AssignParameters to
                // supply the value.
                parameters.Add("@partID", profileID);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(command, localConnectionType);

                // return one and only data table existing in the dataset
                if (dataSet.Tables.Count == 0)
                    return null;
                // Matching no operations still gives one table with zero rows, which is different
                // from the null returned above.
                return dataSet.Tables[0];
            }

            return null;
        }

        /// <summary>
        /// Inserts one operation row under partID at the given sequenceNumber and returns the
        /// ExecuteSQL result. Nothing here checks for an existing row with the same part and
        /// sequence, so callers replacing a part's steps call DeleteAllOperations first. Returns
        /// true without acting when local access is not allowed.
        /// </summary>
        public static bool InsertOperation(int partID, int sequenceNumber, IOperation operation)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Always Local, even when UseTemporaryLocalDatabase is set.
                localConnectionType = DatabaseConnectionType.Local;
                success = true;
            }

            if (success)
            {
                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                // There are sixteen columns and sixteen placeholders; each placeholder needs a
                // matching parameter below and a matching dictionary key.
                command.CommandText = "INSERT INTO Operation ( "
                    + "PartId, SequenceNumber, OperationType, BatchStop, "
                    + "BackgaugePosition, BendAngle, OverbendAngle, ClampOpenPosition, "
                    + "ClampClosedPosition, ClampPressure, Radius, Arc, RadiusQuality, BlankWidth, "
                    + "ShearEnabled, ShearForwardTimer "
                    + ") VALUES ( "
                    + "@partID, @sequenceNumber, @operationType, @batchStop, @backgaugePosition, "
                    + "@bendAngle, @overbendAngle, @clampOpenPosition, @clampClosedPosition, @clampPressure, "
                    + "@radius, @arc, @radiusQuality, @blankWidth, @shearEnabled, @shearForwardTimer "
                    + ") ";
                        
                // Each parameter is created with only a name and no value; the values are all set
                // at once by AssignParameters from queryParameters.
                IDataParameter partIDParameter = command.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                command.Parameters.Add(partIDParameter);

                IDataParameter sequenceNumberParameter = command.CreateParameter();
                sequenceNumberParameter.ParameterName = "@sequenceNumber";
                command.Parameters.Add(sequenceNumberParameter);

                IDataParameter operationTypeParameter = command.CreateParameter();
                operationTypeParameter.ParameterName = "@operationType";
                command.Parameters.Add(operationTypeParameter);

                IDataParameter batchStopParameter = command.CreateParameter();
                batchStopParameter.ParameterName = "@batchStop";
                command.Parameters.Add(batchStopParameter);

                IDataParameter backgaugePositionParameter = command.CreateParameter();
                backgaugePositionParameter.ParameterName = "@backgaugePosition";
                command.Parameters.Add(backgaugePositionParameter);

                IDataParameter bendAngleParameter = command.CreateParameter();
                bendAngleParameter.ParameterName = "@bendAngle";
                command.Parameters.Add(bendAngleParameter);

                IDataParameter overbendAngleParameter = command.CreateParameter();
                overbendAngleParameter.ParameterName = "@overbendAngle";
                command.Parameters.Add(overbendAngleParameter);

                IDataParameter clampOpenPositionParameter = command.CreateParameter();
                clampOpenPositionParameter.ParameterName = "@clampOpenPosition";
                command.Parameters.Add(clampOpenPositionParameter);

                IDataParameter clampClosedPositionParameter = command.CreateParameter();
                clampClosedPositionParameter.ParameterName = "@clampClosedPosition";
                command.Parameters.Add(clampClosedPositionParameter);

                IDataParameter clampPressureParameter = command.CreateParameter();
                clampPressureParameter.ParameterName = "@clampPressure";
                command.Parameters.Add(clampPressureParameter);

                IDataParameter radiusParameter = command.CreateParameter();
                radiusParameter.ParameterName = "@radius";
                command.Parameters.Add(radiusParameter);

                IDataParameter arcParameter = command.CreateParameter();
                arcParameter.ParameterName = "@arc";
                command.Parameters.Add(arcParameter);

                IDataParameter radiusQualityParameter = command.CreateParameter();
                radiusQualityParameter.ParameterName = "@radiusQuality";
                command.Parameters.Add(radiusQualityParameter);

                IDataParameter blankWidthParameter = command.CreateParameter();
                blankWidthParameter.ParameterName = "@blankWidth";
                command.Parameters.Add(blankWidthParameter);

                IDataParameter shearEnabledParameter = command.CreateParameter();
                shearEnabledParameter.ParameterName = "@shearEnabled";
                command.Parameters.Add(shearEnabledParameter);

                IDataParameter shearForwardTimerParameter = command.CreateParameter();
                shearForwardTimerParameter.ParameterName = "@shearForwardTimer";
                command.Parameters.Add(shearForwardTimerParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> queryParameters = new Dictionary<string, object>();
                queryParameters.Add("@partID", partID);
                queryParameters.Add("@sequenceNumber", sequenceNumber);
                // OperationType is cast to int before storage, while MachineType in the other DAC
                // classes is passed as an enum.
                queryParameters.Add("@operationType", (int)operation.OperationType);
                queryParameters.Add("@batchStop", operation.IsBatchStop);
                queryParameters.Add("@backgaugePosition", operation.BackgaugePosition);
                queryParameters.Add("@bendAngle", operation.BendingAngle);
                queryParameters.Add("@overbendAngle", operation.OverbendAngle);
                queryParameters.Add("@clampOpenPosition", operation.ClampOpenPosition);
                queryParameters.Add("@clampClosedPosition", operation.ClampClosedPosition);
                queryParameters.Add("@clampPressure", operation.ClampPressure);
                queryParameters.Add("@radius", operation.Radius);
                queryParameters.Add("@arc", operation.Arc);
                // Quality is also stored as its int value, in the RadiusQuality column.
                queryParameters.Add("@radiusQuality", (int)operation.Quality);
                queryParameters.Add("@blankWidth", operation.BlankWidth);
                // The IsEnabled and ForwardTimerPercentage properties feed the shearEnabled and
                // shearForwardTimer columns, so the property names and column names differ here.
                queryParameters.Add("@shearEnabled", operation.IsEnabled);
                queryParameters.Add("@shearForwardTimer", operation.ForwardTimerPercentage);

                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, queryParameters);
                // The third ExecuteSQL argument is false, as in the other insert methods, while
                // the delete methods pass true.
                return CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, false);
            }

            // A disallowed mode reports true, so a skipped insert looks the same as a successful
            // one.
            return true;
        }
        
        /// <summary>
        /// Removes every operation row for partID in one statement and returns the ExecuteSQL
        /// result, or true without acting when local access is not allowed.
        /// </summary>
        public static bool DeleteAllOperations(int partID)
        {
            DatabaseConnectionType localConnectionType = DatabaseConnectionType.Local;
            bool success = false;

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.Local ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Always Local, whatever UseTemporaryLocalDatabase is set to.
                localConnectionType = DatabaseConnectionType.Local;
                success = true;
            }

            if (success)
            {
                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                command.CommandText = "DELETE FROM Operation WHERE PartId = @partID ";
                
                IDataParameter partIDParameter = command.CreateParameter();
                partIDParameter.ParameterName = "@partID";
                command.Parameters.Add(partIDParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@partID", partID);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                // No rows matching partID still reaches ExecuteSQL; what it returns in that case
                // depends on that method.
                return CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, true);
            }

            return true;
        }

        /// <summary>
        /// Setting this redirects only GetOperations, so reads and writes can target different
        /// databases while it is true.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Returns Temporary when the shared flag is set and Local when it is not.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase)
                return DatabaseConnectionType.Temporary;

            return DatabaseConnectionType.Local;
        }
    }
}
