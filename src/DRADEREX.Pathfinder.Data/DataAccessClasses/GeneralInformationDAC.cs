/*
 * Reads and writes the settings row of the GeneralInformation table, choosing the database from
 * the connection mode held by DatabaseConnectionManager.Instance. Both public methods first pick a
 * connection type: LocalOnly and LocalAndNetwork map to a local connection, NetworkOnly maps to
 * Network, and any other mode skips the database. The read builds a SELECT and passes it to
 * CommonDatabaseUtilities.BuildDataSet. The write builds an UPDATE, adds named parameters and
 * fills them through AssignParameters before ExecuteSQL. The static UseTemporaryLocalDatabase flag
 * lets the read use the Temporary connection instead of Local.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Encapsulates all of the data access logic for the General Information table in the database.
	/// </summary>
	internal class GeneralInformationDAC
	{
		#region Variables

		/// <summary>
		/// Backs UseTemporaryLocalDatabase. It is static, so all callers share it, and it is
		/// separate from the same-named flags in the other data access classes.
		/// </summary>
		private static bool useTemporaryLocalDatabase;

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the General Information from the database.
		/// </summary>
		/// <returns>A DataRow, or null if an error occurs.</returns>
		public static DataRow GetGeneralInformation()
		{
			// Local is only an initial value: it is overwritten whenever queryRelevantDatabase
			// becomes true, and unused otherwise.
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool queryRelevantDatabase = false;
			// Both local modes read from the local side, so with LocalAndNetwork the network
			// database is not consulted here.
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = GetLocalConnectionType();
				queryRelevantDatabase = true;
			}
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				queryRelevantDatabase = true;
			}

			// Any connection mode other than the three tested above leaves this false, and the
			// method returns null without touching a database.
			if (queryRelevantDatabase)
			{
				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				// Temporary connections also take the local query. The network query selects nine
				// columns instead of ten and leaves out SharedDatabaseName, so under NetworkOnly
				// the returned row has no such column.
				if (connectionType != DatabaseConnectionType.Network)
				{
					command.CommandText = "SELECT Language, MachineType, MachineOptions, BlackBoxType,   " +
						"DatabaseConnectionMode, SharedDatabaseInstance, SharedDatabaseName, MachineName,   " +
						"MachinePassword, MachineGUID FROM GeneralInformation ";
				}
				else
				{
					command.CommandText = "SELECT Language, MachineType, MachineOptions, BlackBoxType,   " +
						"DatabaseConnectionMode, SharedDatabaseInstance, MachineName,   " +
						"MachinePassword, MachineGUID FROM GeneralInformation ";
				}

				DataSet ds = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
				// Anything other than exactly one table with exactly one row yields null. An empty
				// table and a two-row table are both treated as failure rather than returning the
				// first row.
				if (ds.Tables.Count != 1 || ds.Tables[0].Rows.Count != 1) { return null; }
				return ds.Tables[0].Rows[0];
			}
			return null;
		}

		/// <summary>
		/// Updates the General Information table in the database.
		/// </summary>
		/// <returns>A boolean value.</returns>
		public static bool UpdateGeneralInformation(string language, MachineType machineType, MachineOptions machineOptions, DRADEREXBlackBox blackBoxType, DatabaseConnectionMode connectionMode, string databaseInstance, string databaseName, string name, string password, Guid? guid)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool updateRelevantDatabase = false;
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				updateRelevantDatabase = true;
			}
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				updateRelevantDatabase = true;
			}

			// Returns true when no database applies, so callers cannot tell a skipped write from a
			// successful one.
			if (updateRelevantDatabase)
			{
				bool returnValue = false;

				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				// The base SET list ends without a comma or trailing space, so the MachineGUID
				// clause added below can be appended as its last item.
				if (connectionType != DatabaseConnectionType.Network)
				{
					// There is no WHERE clause, so every row of GeneralInformation is updated,
					// matching the single-row shape GetGeneralInformation requires. LastUpdateDate
					// comes from the server's GETDATE() rather than from a parameter.
					command.CommandText = "UPDATE GeneralInformation SET LastUpdateDate = GETDATE(), " +
																		"Language = @language, " +
																		"MachineType = @machineType, " +
																		"MachineOptions = @machineOptions, " +
																		"BlackBoxType = @blackBoxType, " +
																		"DatabaseConnectionMode = @connectionMode, " +
																		"SharedDatabaseInstance = @instance, " +
																		"SharedDatabaseName = @databaseName, " +
																		"MachineName = @machineName, " +
																		"MachinePassword = @machinePassword";
				}
				else
				{
					command.CommandText = "UPDATE GeneralInformation SET LastUpdateDate = GETDATE(), " +
																		"Language = @language, " +
																		"MachineType = @machineType, " +
																		"MachineOptions = @machineOptions, " +
																		"BlackBoxType = @blackBoxType, " +
																		"DatabaseConnectionMode = @connectionMode, " +
																		"SharedDatabaseInstance = @instance, " +
																		"MachineName = @machineName, " +
																		"MachinePassword = @machinePassword";
				}

				// Each parameter is created with only a name. Its value comes later from the
				// dictionary, whose keys must match these names exactly.
				IDbDataParameter languageParameter = command.CreateParameter(); languageParameter.ParameterName = "@language"; command.Parameters.Add(languageParameter);
				IDbDataParameter machineTypeParameter = command.CreateParameter(); machineTypeParameter.ParameterName = "@machineType"; command.Parameters.Add(machineTypeParameter);
				IDbDataParameter machineOptionsParameter = command.CreateParameter(); machineOptionsParameter.ParameterName = "@machineOptions"; command.Parameters.Add(machineOptionsParameter);
				IDbDataParameter blackBoxTypeParameter = command.CreateParameter(); blackBoxTypeParameter.ParameterName = "@blackBoxType"; command.Parameters.Add(blackBoxTypeParameter);
				IDbDataParameter connectionModeParameter = command.CreateParameter(); connectionModeParameter.ParameterName = "@connectionMode"; command.Parameters.Add(connectionModeParameter);
				IDbDataParameter databaseInstanceParameter = command.CreateParameter(); databaseInstanceParameter.ParameterName = "@instance"; command.Parameters.Add(databaseInstanceParameter);
				IDbDataParameter databaseNameParameter = command.CreateParameter(); databaseNameParameter.ParameterName = "@databaseName"; command.Parameters.Add(databaseNameParameter);
				IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@machineName"; command.Parameters.Add(nameParameter);
				IDbDataParameter passwordParameter = command.CreateParameter(); passwordParameter.ParameterName = "@machinePassword"; command.Parameters.Add(passwordParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				parameterValueList.Add("@language", language);
				parameterValueList.Add("@machineType", machineType);
				// MachineOptions is converted to its integer value, while the other enum arguments
				// are added as enum objects.
				parameterValueList.Add("@machineOptions", Convert.ToInt32(machineOptions));
				parameterValueList.Add("@blackBoxType", blackBoxType);
				parameterValueList.Add("@connectionMode", connectionMode);
				parameterValueList.Add("@instance", databaseInstance);
				parameterValueList.Add("@databaseName", databaseName);
				parameterValueList.Add("@machineName", name);
				parameterValueList.Add("@machinePassword", password);

				// A null guid writes NULL into MachineGUID instead of keeping the old value, and
				// @machineGUID is created only when a value exists. For example, with guid null
				// the statement ends with ", MachineGUID = NULL ".
				if (guid.HasValue)
				{
					command.CommandText += ", MachineGUID = @machineGUID ";
					IDbDataParameter guidParameter = command.CreateParameter(); guidParameter.ParameterName = "@machineGUID"; command.Parameters.Add(guidParameter);
					parameterValueList.Add("@machineGUID", guid);
				}
				else
				{
					command.CommandText += ", MachineGUID = NULL ";
				}

				// Runs after the GUID branch so that the optional parameter and its value are
				// included.
				CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
				returnValue = CommonDatabaseUtilities.ExecuteSQL(command, connectionType, false);
				return returnValue;
			}
			return true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// When set to true, later calls to GetGeneralInformation read from the Temporary
		/// connection until the flag is set back.
		/// </summary>
		public static bool UseTemporaryLocalDatabase
		{
			get { return useTemporaryLocalDatabase; }
			set { useTemporaryLocalDatabase = value; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Used only in the local branches, where the flag chooses Temporary over Local.
		/// </summary>
		private static DatabaseConnectionType GetLocalConnectionType()
		{
			if (useTemporaryLocalDatabase)
			{
				return DatabaseConnectionType.Temporary;
			}
			return DatabaseConnectionType.Local;
		}

		#endregion
	}
}
