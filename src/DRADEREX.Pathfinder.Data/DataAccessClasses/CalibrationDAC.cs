/*
 * Stores and retrieves ordered lists of calibration measurements, each a measured value paired
 * with an input count, keyed by machine type and axis. The flow and connection-mode rules match
 * the other DAC classes: commands get named parameters, AssignParameters fills them from a
 * dictionary, and nothing runs unless the mode includes local access. List order is kept through a
 * SequenceNumber column, which the insert method numbers from 1 and the read method sorts by.
 * Reads may use the temporary database, while delete and insert always use Local.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Handles SQL statements for database access to calibration measurement information.
    /// </summary>
    /// <remarks>
	/// This class executes SQL statements against the local (or temporary local)
	/// database when the DatabaseConnectionMode allows local access.
	/// </remarks>
    internal class CalibrationDAC
    {
        /// <summary>
        /// Shared by all callers of CalibrationDAC; only GetCalibrationMeasurements reads it
        /// through GetLocalConnectionType.
        /// </summary>
        private static bool useTemporaryLocalDatabase = false;

        /// <summary>
        /// Returns MeasuredValue and InputCount rows for one machine type and axis in
        /// SequenceNumber order, which is the same order the list was inserted in. Returns null
        /// when local access is not allowed or the DataSet has no table.
        /// </summary>
        public static DataTable GetCalibrationMeasurements(MachineType machineType, MachineAxisType axisType)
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
                // SequenceNumber is used for ordering but is not part of the result, so the row
                // position is the only trace of it.
                command.CommandText = "SELECT MeasuredValue, InputCount FROM Calibration WHERE ModelID = @modelID "
                                + "AND AxisID = @axisID ORDER BY SequenceNumber";

                IDataParameter modelIDParameter = command.CreateParameter();
                modelIDParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIDParameter);

                IDataParameter axisIDParameter = command.CreateParameter();
                axisIDParameter.ParameterName = "@axisID";
                command.Parameters.Add(axisIDParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@modelID", machineType);
                // Both keys must match the parameter names added above, or AssignParameters has
                // nothing to bind them to.
                parameters.Add("@axisID", axisType);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(command, localConnectionType);

                // return one and only data table existing in the dataset
                if (dataSet.Tables.Count == 0)
                    return null;
                return dataSet.Tables[0];
            }
            
            return null;
         }

        /// <summary>
        /// Deletes the calibration rows for the given axis and machine type only; rows for other
        /// axes of the same machine are kept. Returns true without acting when local access is not
        /// allowed.
        /// </summary>
        public static bool DeleteAllCalibrationMeasurements(MachineType machineType, MachineAxisType axisType)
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
                bool sqlSuccess = false;

                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                command.CommandText = "DELETE FROM Calibration WHERE AxisID = @axisID AND ModelID = @modelID";

                IDataParameter axisIDParameter = command.CreateParameter();
                axisIDParameter.ParameterName = "@axisID";
                command.Parameters.Add(axisIDParameter);

                IDataParameter modelIDParameter = command.CreateParameter();
                modelIDParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIDParameter);

                // make a dictionary for the named parameters, and their corresponding values
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // The dictionary order differs from the SQL text here, but the values are matched
                // by name, as in the other methods.
                parameters.Add("@axisID", axisType);
                parameters.Add("@modelID", machineType);
                CommonDatabaseUtilities.AssignParameters(command, localConnectionType, parameters);

                sqlSuccess = CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, true);
                return sqlSuccess;
            }

            return true;
        }

        /// <summary>
        /// Writes each measurement as a row numbered by its position in the list, stopping at the
        /// first failure and returning false. An empty list writes nothing and returns true.
        /// </summary>
        public static bool InsertCalibrationMeasurementList(MachineType machineType, MachineAxisType axisType, IList<ICalibrationMeasurement> calibrationMeasurementList)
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
                // Initialized to true so an empty list counts as success.
                bool sqlSuccess = true;

                IDbCommand command = CommonDatabaseUtilities.CreateCommand(localConnectionType);
                command.CommandText = "INSERT INTO Calibration ( "
                    + "AxisID, ModelID, SequenceNumber, MeasuredValue, InputCount "
                    + ") VALUES ( "
                    + "@axisID, @modelID, @sequenceNumber, @measuredValue, @inputCount "
                    + ") ";
                IDataParameter axisIDParameter = command.CreateParameter();
                axisIDParameter.ParameterName = "@axisID";
                command.Parameters.Add(axisIDParameter);

                IDataParameter modelIDParameter = command.CreateParameter();
                modelIDParameter.ParameterName = "@modelID";
                command.Parameters.Add(modelIDParameter);

                IDataParameter sequenceParameter = command.CreateParameter();
                sequenceParameter.ParameterName = "@sequenceNumber";
                command.Parameters.Add(sequenceParameter);

                IDataParameter measuredParameter = command.CreateParameter();
                measuredParameter.ParameterName = "@measuredValue";
                command.Parameters.Add(measuredParameter);

                IDataParameter inputCountParameter = command.CreateParameter();
                inputCountParameter.ParameterName = "@inputCount";
                command.Parameters.Add(inputCountParameter);

                // Sequence numbers start at 1: a list of three measurements is stored as 1, 2 and
                // 3, which is the order GetCalibrationMeasurements returns them in.
                int number = 1;
                foreach (ICalibrationMeasurement measurementAndInputs in calibrationMeasurementList)
                {
                    Dictionary<string, object> queryParameters = new Dictionary<string, object>();
                    // The axis and machine values are the same on every row; only the sequence
                    // number, measurement and count change from pass to pass.
                    queryParameters.Add("@axisID", axisType);
                    queryParameters.Add("@modelID", machineType);
                    queryParameters.Add("@sequenceNumber", number);
                    queryParameters.Add("@measuredValue", measurementAndInputs.Measurement);
                    queryParameters.Add("@inputCount", measurementAndInputs.Count);

                    CommonDatabaseUtilities.AssignParameters(command, localConnectionType, queryParameters);

                    sqlSuccess = CommonDatabaseUtilities.ExecuteSQL(command, localConnectionType, false);
                    // Breaking before the increment leaves number equal to the failing row's
                    // sequence; rows already executed stay as they are here.
                    if (!sqlSuccess) break;

                    number++;
                }
                return sqlSuccess;
            }
            
            // A disallowed mode reports true, as in the delete method.
            return true;
        }

        /// <summary>
        /// Only later reads are affected, since delete and insert always use the Local connection
        /// type.
        /// </summary>
        public static bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Returns Temporary when the flag is set, otherwise Local.
        /// </summary>
        private static DatabaseConnectionType GetLocalConnectionType()
        {
            if (useTemporaryLocalDatabase)
                return DatabaseConnectionType.Temporary;

            return DatabaseConnectionType.Local;
        }
    }
}
