/*
 * Reads and writes the MachineProfile table, which holds settings as SettingName and SettingValue
 * pairs. Each method first picks a connection from
 * DatabaseConnectionManager.Instance.ConnectionMode. The local modes use GetLocalConnectionType,
 * which honours the static UseTemporaryLocalDatabase flag; NetworkOnly uses Network; any other
 * mode skips the database. Statements go through CommonDatabaseUtilities: BuildDataSet for the
 * read, and AssignParameters followed by ExecuteSQL for the update and the insert. Values are
 * stored as the text produced by calling ToString on the argument.
 */
using System.Collections.Generic;
using System.Data;

using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Encapsulates the data access logic for the Machine Profile settings in the database.
	/// </summary>
	internal class MachineProfileDAC
	{
		#region Variables

		/// <summary>
		/// This flag is static and separate from the same-named flags in the other data access
		/// classes. It must be set on this class to send this class's reads, updates and inserts to
		/// the Temporary connection.
		/// </summary>
		private static bool useTemporaryLocalDatabase;

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the Machine Profiles Settings from the database.
		/// </summary>
		/// <returns>A DataTable, or null if an error occurs.</returns>
		public static DataTable GetMachineProfile()
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool queryRelevantDatabase = false;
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

			// If no mode matched, the method returns null, the same value as a failed read.
			if (queryRelevantDatabase)
			{
				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);

				// Create the SQL statement.
				command.CommandText = "SELECT SettingName, SettingValue FROM MachineProfile ORDER BY SettingName ";

				// Fill a new DataSet using the command and return the first table. 
				DataSet ds = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
				// Only the table count is checked, so an empty MachineProfile table comes back as
				// a DataTable with zero rows, not null.
				if (ds.Tables.Count != 1) { return null; }
				return ds.Tables[0];
			}
			return null;
		}

		/// <summary>
		/// Updates the Machine Profile table.
		/// </summary>
		/// <returns>A boolean value.</returns>
		public static bool UpdateMachineProfile(string typeToUpdate, object valueToUpdate)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool updateRelevantDatabase = false;
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = GetLocalConnectionType();
				updateRelevantDatabase = true;
			}
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				updateRelevantDatabase = true;
			}

			// Returns true when no database applies, so a skipped update looks like a successful
			// one.
			if (updateRelevantDatabase)
			{
				bool returnValue = false;

				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				// Rows are matched by SettingName alone. A name with no existing row is not
				// inserted by this statement; InsertMachineProfileRow adds new rows.
				command.CommandText = "UPDATE MachineProfile SET SettingValue = @value " +
									  "WHERE SettingName = @name ";

				IDbDataParameter valueParameter = command.CreateParameter(); valueParameter.ParameterName = "@value"; command.Parameters.Add(valueParameter);
				IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@name"; command.Parameters.Add(nameParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				// ToString is called directly on the argument, so a null valueToUpdate throws
				// NullReferenceException before any database call.
				parameterValueList.Add("@value", valueToUpdate.ToString());
				parameterValueList.Add("@name", typeToUpdate);

				CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
				returnValue = CommonDatabaseUtilities.ExecuteSQL(command, connectionType, false);
				return returnValue;
			}
			return true;
		}

		/// <summary>
		/// Inserts a new row in to the Machine Profile table.
		/// </summary>
		/// <returns>A boolean value.</returns>
		public static bool InsertMachineProfileRow(string key, object defaultValue)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool updateRelevantDatabase = false;
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = GetLocalConnectionType();
				updateRelevantDatabase = true;
			}
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				updateRelevantDatabase = true;
			}

			if (updateRelevantDatabase)
			{
				bool returnValue = false;

				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				// Adds one setting from the name and default value it is given. Nothing here
				// checks whether a row with the same SettingName already exists.
				command.CommandText = "INSERT INTO MachineProfile (SettingName, SettingValue) VALUES ( @name, @value ) ";

				IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@name"; command.Parameters.Add(nameParameter);
				IDbDataParameter valueParameter = command.CreateParameter(); valueParameter.ParameterName = "@value"; command.Parameters.Add(valueParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				parameterValueList.Add("@name", key);
				// As in the update, defaultValue must not be null, because ToString is called on
				// it directly.
				parameterValueList.Add("@value", defaultValue.ToString());

				CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
				returnValue = CommonDatabaseUtilities.ExecuteSQL(command, connectionType, false);
				return returnValue;
			}
			return true;
		}
		
		#endregion

		#region Properties

		public static bool UseTemporaryLocalDatabase
		{
			get { return useTemporaryLocalDatabase; }
			set { useTemporaryLocalDatabase = value; }
		}

		#endregion

		#region Private Methods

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
