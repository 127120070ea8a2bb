using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Database access class for PathfinderUserIgnorableMessageXREF table and its logic.
    /// </summary>
    internal class IgnorableMessageDAC
    {
        /// <summary>
        /// Gets the ignorable message values for a given user.
        /// </summary>
		/// <param name="user">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.PathfinderUser"/> representing the user to get messages for.
		/// </param>
		/// <returns>
		/// A <see cref="System.Data.DataTable"/>
		/// </returns>
		public static DataTable GetIgnorableMessagesByUser(IPathfinderUser user)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// if database is not enabled, get connection type from local
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				databaseIsAvailable = true;
			}
			
			// connect directly to database (LocalAndNetwork is not an option here)
			else
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
	            // Gets data from database.
	            IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);

	            command.CommandText =
	                "SELECT IgnorableMessageID, IsEnabled " +
	                "FROM PathfinderUserIgnorableMessageXREF " +
	                "WHERE PathfinderUserID = @userID " +
	                "ORDER BY IgnorableMessageID ";
	
	            IDbDataParameter sqlParameter = command.CreateParameter();
	            sqlParameter.ParameterName = "@userID";
	
	            command.Parameters.Add(sqlParameter);
	
	            Dictionary<string, object> parameters = new Dictionary<string, object>();
	
	            parameters.Add("@userID", user.ID);
	
	            CommonDatabaseUtilities.AssignParameters(command, connectionType, parameters);
	
	            // Builds dataset based on parameters given.
	            DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
				
				// messages won't be disabled by default, so we can relax - the table will be empty
				if (dataSet.Tables.Count == 0)
				{
					return null;
				}
				
				return dataSet.Tables[0];
			}
			
			return null;
		}
		
		/// <summary>
		/// Inserts an ignorable message record.
		/// </summary>
		/// <param name="type">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.Enums.IgnorableMessageType"/> indicating which message to add.
		/// </param>
		/// <param name="user">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.PathfinderUser"/> representing the user to insert a message for.
		/// </param>
		/// <param name="isEnabled">
		/// A <see cref="System.Boolean"/> indicating whether the message is enabled.
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/> indicating whether the insert succeeded.
		/// </returns>
		public static bool InsertIgnorableMessage(IgnorableMessageType type, IPathfinderUser user, bool isEnabled)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// if database is not enabled, get connection type from local
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				databaseIsAvailable = true;
			}
			
			// connect directly to database (LocalAndNetwork is not an option here)
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
				bool sqlResult = false;
				
	            // Create INSERT statement.
	            IDbCommand commandUpdate = CommonDatabaseUtilities.CreateCommand(connectionType);
	
	            commandUpdate.CommandText =
	                "INSERT INTO PathfinderUserIgnorableMessageXREF " +
	                "  ( PathfinderUserID, IgnorableMessageID, IsEnabled ) " +
	                "VALUES ( @userID, @messageID, @isEnabled ) ";
	            	
	            IDbDataParameter sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@userID";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@messageID";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@isEnabled";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            Dictionary<string, object> parameters = new Dictionary<string, object>();
	
	            parameters.Add("@userID", user.ID);
	            parameters.Add("@messageID", (int)type);
	            parameters.Add("@isEnabled", isEnabled);
	
	            CommonDatabaseUtilities.AssignParameters(commandUpdate, connectionType, parameters);
	
	            // Execute query.
	            sqlResult = CommonDatabaseUtilities.ExecuteSQL(commandUpdate, connectionType);
	
	            return sqlResult;
			}
			
			return true;			
		}

		/// <summary>
		/// Updates an ignorable message record.
		/// </summary>
		/// <param name="type">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.Enums.IgnorableMessageType"/> indicating which message to update.
		/// </param>
		/// <param name="user">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.PathfinderUser"/> representing the user to update a message for.
		/// </param>
		/// <param name="isEnabled">
		/// A <see cref="System.Boolean"/> indicating whether the message is enabled.
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/> indicating whether the update succeeded.
		/// </returns>
		public static bool UpdateIgnorableMessage(IgnorableMessageType type, IPathfinderUser user, bool isEnabled)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// if database is not enabled, get connection type from local
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Local;
				databaseIsAvailable = true;
			}
			
			// connect directly to database (LocalAndNetwork is not an option here)
			else if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
				bool sqlResult = false;
	
	            // Create UPDATE statement.
	            IDbCommand commandUpdate = CommonDatabaseUtilities.CreateCommand(connectionType);
	
	            commandUpdate.CommandText =
	                "UPDATE PathfinderUserIgnorableMessageXREF SET IsEnabled = @isEnabled " +
	                "WHERE PathfinderUserID = @userID AND IgnorableMessageID = @messageID ";
	            	
	            IDbDataParameter sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@isEnabled";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@userID";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            sqlParameter = commandUpdate.CreateParameter();
	            sqlParameter.ParameterName = "@messageID";
	            commandUpdate.Parameters.Add(sqlParameter);
	
	            Dictionary<string, object> parameters = new Dictionary<string, object>();
	
	            parameters.Add("@isEnabled", isEnabled);
	            parameters.Add("@userID", user.ID);
	            parameters.Add("@messageID", (int)type);
	
	            CommonDatabaseUtilities.AssignParameters(commandUpdate, connectionType, parameters);
	            
	            sqlResult = CommonDatabaseUtilities.ExecuteSQL(commandUpdate, connectionType);
	
	            return sqlResult;
			}
			
			return true;
		}
	}
}
