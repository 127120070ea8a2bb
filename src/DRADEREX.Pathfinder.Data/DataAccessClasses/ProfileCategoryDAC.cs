using System;
using System.Collections.Generic;
using System.Data;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Encapsulates all of the data access logic for Profile Categories in the database.
	/// </summary>
	internal class ProfileCategoryDAC
	{
		#region Public Methods

		/// <summary>
		/// Gets a list of the Profile Categories in the System.
		/// </summary>
		/// <returns>A DataTable, or null if an error occurs.</returns>
		public static DataTable GetProfileCategories(DatabaseConnectionType connectionType)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
			command.CommandText = "SELECT Name FROM PartCategory ORDER BY Name ";

			// Fill a new DataSet using the command and return the first table. 
			DataSet ds = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
			if (ds.Tables.Count == 0) { return null; }
			return ds.Tables[0];
		}

		/// <summary>
		/// Checks to see if a Profile Category with the given name exists.
		/// </summary>
		/// <param name="name">The name of the category.</param>
		/// <returns>True if the category exists, or the name is empty. False if the category does not exist.</returns>
		public static bool ProfileCategoryExists(string name, DatabaseConnectionType connectionType)
		{
			// If the category is an empty string, always return true
			// to prevent it from going into the database.
			if (name != String.Empty)
			{
				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				command.CommandText = "SELECT 1 FROM PartCategory WHERE Name = @name ";
				IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@name"; command.Parameters.Add(nameParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				parameterValueList.Add("@name", name);

				CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
				object result = CommonDatabaseUtilities.ExecuteScalarSQL(command, connectionType);
				if (result != null) { return true; }
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds a Profile category with the given name to the database.
		/// </summary>
		/// <param name="categoryName">The name of the new category.</param>
		/// <param name="connectionType">The connection type for the request.</param>
		/// <returns>true if the query succeeds; otherwise false.</returns>
		public static bool InsertProfileCategory(string categoryName, DatabaseConnectionType connectionType)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
			command.CommandText = "INSERT INTO PartCategory ( Name ) VALUES ( @name ) ";
			IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@name"; command.Parameters.Add(nameParameter);

			Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
			parameterValueList.Add("@name", categoryName);

			CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
			return CommonDatabaseUtilities.ExecuteSQL(command, connectionType, false);
		}

		/// <summary>
		/// Updates the name for a Profile Category.
		/// </summary>
		/// <param name="oldCategoryName">The old name of the category.</param>
		/// <param name="newCategoryName">The new name of the category.</param>
		/// <param name="connectionType">The connection type for the request.</param>
		/// <returns>true if the query succeeds; otherwise false.</returns>
		public static bool UpdateProfileCategory(string oldCategoryName, string newCategoryName, DatabaseConnectionType connectionType)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
			command.CommandText = "UPDATE PartCategory SET Name = @newName WHERE Name = @oldName ";
			IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@newName"; command.Parameters.Add(nameParameter);
			IDbDataParameter oldNameParameter = command.CreateParameter(); oldNameParameter.ParameterName = "@oldName"; command.Parameters.Add(oldNameParameter);

			Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
			parameterValueList.Add("@newName", newCategoryName);
			parameterValueList.Add("@oldName", oldCategoryName);

			CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
			return CommonDatabaseUtilities.ExecuteSQL(command, connectionType, false);
		}

		/// <summary>
		/// Deletes the Profile Category with the given name from the database.
		/// </summary>
		/// <returns>true if the query succeeds; otherwise false.</returns>
		public static bool DeleteProfileCategory(string categoryName, DatabaseConnectionType connectionType)
		{
			IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
			command.CommandText = "DELETE FROM PartCategory WHERE Name = @name ";
			IDbDataParameter nameParameter = command.CreateParameter(); nameParameter.ParameterName = "@name"; command.Parameters.Add(nameParameter);

			Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
			parameterValueList.Add("@name", categoryName);

			CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);
			return CommonDatabaseUtilities.ExecuteSQL(command, connectionType, true);
		}

		/// <summary>
		/// Counts the number of profiles assigned to the given category.
		/// </summary>
		/// <param name="categoryName">The category name</param>
		/// <returns>The number of profiles; -1 if no database is queried.</returns>
		public static int CountProfilesAssignedToCategory(string categoryName)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			ProfileType profileType = ProfileType.Local;
			bool hasRelevantProfile = false;
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly || DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				profileType = ProfileType.Local;
				hasRelevantProfile = true;
			}
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				profileType = ProfileType.Network;
				hasRelevantProfile = true;
			}

			if (hasRelevantProfile)
			{
				IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
				command.CommandText = "SELECT COUNT(*) FROM Part WHERE Category = @category AND PartType = @profileType ";
				IDbDataParameter categoryParameter = command.CreateParameter(); categoryParameter.ParameterName = "@category"; command.Parameters.Add(categoryParameter);
				IDbDataParameter profileTypeParameter = command.CreateParameter(); profileTypeParameter.ParameterName = "@profileType"; command.Parameters.Add(profileTypeParameter);

				Dictionary<string, object> parameterValueList = new Dictionary<string, object>();
				parameterValueList.Add("@category", categoryName);
				parameterValueList.Add("@profileType", profileType);

				CommonDatabaseUtilities.AssignParameters(command, connectionType, parameterValueList);

				// Get the first column and return the integer value.
				return Convert.ToInt32(CommonDatabaseUtilities.ExecuteScalarSQL(command, connectionType));
			}
			return -1;
		}

		#endregion
	}
}
