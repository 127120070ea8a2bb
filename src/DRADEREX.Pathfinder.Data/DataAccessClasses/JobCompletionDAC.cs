using System.Collections.Generic;
using System.Data;


using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	internal class JobCompletionDAC
	{
		public static DataTable GetJobProfileCompletionSummariesByJob(IJob job)
		{
			// Initialize sql support objects
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

			// Determine which connection to use based on the app connection mode
			bool eitherMode = false;
			if(DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				eitherMode = true;
			}

			if(eitherMode)
			{
				// Initialize sql command
				IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

				// Set command text
				cmd.CommandText = "SELECT jwc.JobID, md.GUID, md.Name,    " +
					"jwc.ConfirmedCompletions, jwc.UnconfirmedCompletions " +
					"FROM JobsWithCompletionsByMachine jwc " +
					"JOIN MachineDefinition md ON md.ID = jwc.MachineDefinitionID " +
					"WHERE JobID = @jobID ";

				// Set parameters
				IDbDataParameter param = cmd.CreateParameter(); 
				param.ParameterName = "@jobID"; 
				cmd.Parameters.Add(param);

				Dictionary<string, object> parms = new Dictionary<string, object>();
				parms.Add("@jobID", job.ID);
				CommonDatabaseUtilities.AssignParameters(cmd, connectionType, parms);

				// Retrieve all results - should only be one data table
				DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);

				// If any errors or nothing found, return null
				if(ds.Tables.Count != 1 || ds.Tables[0].Rows.Count == 0)
					return null;

				// Return a good result
				return ds.Tables[0];
			}
			else
				return null;
		}

		public static bool AddJobProfileCompletion(IPathfinderUser user, IJob job)
		{
			// Initialize sql support objects
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

			// Determine which connection to use based on the app connection mode
			bool eitherMode = false;
			if(DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				eitherMode = true;
			}

			if(eitherMode)
			{
				// Initialize sql command
				IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

				// Set command text
				cmd.CommandText = "EXEC JobProfileCompleted @guid, @userLastName, @userFirstName, @jobID ";

				// Set parameters
				IDbDataParameter param = cmd.CreateParameter(); 
				param.ParameterName = "@guid"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@userLastName"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@userFirstName"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@jobID"; 
				cmd.Parameters.Add(param);

				Dictionary<string, object> parms = new Dictionary<string, object>();
				parms.Add("@guid", GeneralInformation.Instance.CurrentMachineGUID);
				parms.Add("@userLastName", user.LastName);
				parms.Add("@userFirstName", user.FirstName);
				parms.Add("@jobID", job.ID);
				CommonDatabaseUtilities.AssignParameters(cmd, connectionType, parms);

				// Execute the SQL
				return CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, false);
			}
			else
				return true;
		}
	}
}
