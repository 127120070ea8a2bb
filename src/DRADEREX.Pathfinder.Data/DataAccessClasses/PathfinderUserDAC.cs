using System.Data;
using System.Data.SqlClient;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Database access for Pathfinder user.
	/// </summary>
	internal class PathfinderUserDAC
	{
		/// <summary>
		/// Retrieves a data table containing Pathfinder users.
		/// </summary>
		/// <returns>
		/// A <see cref="DataTable"/> containing records from the database.
		/// </returns>
		public static DataTable GetPathfinderUsers()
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
	            // Get data from database.
	            IDbCommand command = CommonDatabaseUtilities.CreateCommand(connectionType);
	
	            command.CommandText =
	                "SELECT ID, Identifier, FirstName, LastName FROM PathfinderUser ORDER BY Identifier ";
	
	            DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(command, connectionType);
				
	            // Check if there are records in result.
	            if (dataSet.Tables.Count == 0)
	            {
	                return null;
	            }
				
	            return dataSet.Tables[0];
			}
			
			return null;
		}
	}
}
