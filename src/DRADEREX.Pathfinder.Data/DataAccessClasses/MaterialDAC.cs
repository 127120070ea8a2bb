/*
 * Reads the Material table of material types and overbend angles, and updates the angle for one
 * material. The read chooses a connection from DatabaseConnectionManager.Instance.ConnectionMode
 * like the other data access classes, and UseTemporaryLocalDatabase switches it to the Temporary
 * connection. The update writes only when a local mode is active, always to the Local connection.
 * Under NetworkOnly it reports success without writing.
 */
using System.Collections.Generic;
using System.Data;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Encapsulates data access logic for Materials.
	/// </summary>
	internal class MaterialDAC
	{
		#region Variables

		/// <summary>
		/// Read only by GetLocalConnectionType, so it affects GetMaterials but not UpdateMaterial.
		/// </summary>
		private static bool useTemporaryLocalDatabase;

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the Materials and their overbend angles from the database.
		/// </summary>
		/// <returns>A DataTable, or null if an error occurs.</returns>
		public static DataTable GetMaterials()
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

			if (queryRelevantDatabase)
			{
				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);

				// Create the SQL statement.
				command.CommandText = "SELECT MaterialType, OverbendAngle FROM Material ORDER BY MaterialType ";

				// Fill a new DataSet using the command and return the first table. 
				DataSet ds = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
				// This read only requires at least one table and returns the first one, so a
				// Material table with zero rows is still returned.
				if (ds.Tables.Count == 0) { return null; }
				return ds.Tables[0];
			}
			return null;
		}

		/// <summary>
		/// Updates the overbend angle of a Material in the local database.
		/// </summary>
		/// <returns>A boolean value.</returns>
		public static bool UpdateMaterial(MaterialType materialType, float overbendAngle)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			bool updateRelevantDatabase = false;
			// NetworkOnly has no branch here. In that mode, or any unmatched mode, the flag stays
			// false and the method returns true with nothing written.
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				updateRelevantDatabase = true;
			}

			if (updateRelevantDatabase)
			{
				bool returnValue = false;

				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				command.CommandText = "UPDATE Material SET OverbendAngle = @overbendAngle " +
									  "WHERE MaterialType = @materialType ";

				IDbDataParameter overbendAngleParameter = command.CreateParameter(); overbendAngleParameter.ParameterName = "@overbendAngle"; command.Parameters.Add(overbendAngleParameter);
				IDbDataParameter materialTypeParameter = command.CreateParameter(); materialTypeParameter.ParameterName = "@materialType"; command.Parameters.Add(materialTypeParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				parameterValueList.Add("@overbendAngle", overbendAngle);
				// The enum member's name, not its numeric value, is compared against the
				// MaterialType column.
				parameterValueList.Add("@materialType", materialType.ToString());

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
