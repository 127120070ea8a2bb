/*
 * Records per-user events on the network database by running one stored procedure per event: a
 * profile completion, and a job's load, start and unload. Every method follows the same path. It
 * reads the shared DatabaseConnectionManager mode, and only when that mode includes the network
 * does it build a command on the network connection. It then declares four named parameters, fills
 * their values through CommonDatabaseUtilities.AssignParameters from a dictionary keyed by the
 * same names, and returns the result of ExecuteSQL. In any other mode nothing is sent and the
 * method returns true, so callers cannot tell a skipped event from a recorded one.
 */
using System.Collections.Generic;
using System.Data;


using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Holds no state; each static method stands alone and can be called in any order.
	/// </summary>
	internal class EventDAC
	{
		public static bool AddProfileCompletion(IPathfinderUser user, IProfile profile)
		{
			// Initialize sql support objects
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

			// Determine which connection to use based on the app connection mode
			bool eitherMode = false;
			// NetworkOnly and LocalAndNetwork both send events to the network database; any other
			// mode leaves connectionType at Local and skips the whole write.
			if(DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				// The flag alone gates the database call below; connectionType only tells the
				// helper methods which connection to use once the call is made.
				eitherMode = true;
			}

			if(eitherMode)
			{
				// Initialize sql command
				IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);

				// Set command text
				cmd.CommandText = "EXEC ProfileCompleted @guid, @userLastName, @userFirstName, @partID ";

				// Set parameters
				IDbDataParameter param = cmd.CreateParameter(); 
				// Parameters are created with names only and get their values later from
				// AssignParameters, so each name here is spelled exactly like its dictionary key
				// below, including the @ sign.
				param.ParameterName = "@guid"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@userLastName"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@userFirstName"; 
				cmd.Parameters.Add(param);

				param = cmd.CreateParameter(); 
				param.ParameterName = "@partID"; 
				cmd.Parameters.Add(param);

				Dictionary<string, object> parms = new Dictionary<string, object>();
				// The machine is identified by the GUID currently held on the shared
				// GeneralInformation instance, not by a caller argument, so every event here is
				// attributed to that GUID.
				parms.Add("@guid", GeneralInformation.Instance.CurrentMachineGUID);
				parms.Add("@userLastName", user.LastName);
				parms.Add("@userFirstName", user.FirstName);
				parms.Add("@partID", profile.ID);
				CommonDatabaseUtilities.AssignParameters(cmd, connectionType, parms);

				// Execute the SQL
				return CommonDatabaseUtilities.ExecuteSQL(cmd, connectionType, false);
			}
			else
				return true;
		}

		public static bool LoadJob(IPathfinderUser user, IJob job)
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
				cmd.CommandText = "EXEC LoadJob @guid, @userLastName, @userFirstName, @jobID ";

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

		/// <summary>
		/// Logs a job start through the StartJob procedure; it has the same shape as LoadJob, only
		/// the procedure name differs, and outside network modes it returns true without contacting
		/// any database.
		/// </summary>
		public static bool StartJob(IPathfinderUser user, IJob job)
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
				cmd.CommandText = "EXEC StartJob @guid, @userLastName, @userFirstName, @jobID ";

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

		/// <summary>
		/// Logs a job unload through the UnloadJob procedure; as in the other event methods, a
		/// false result can come only from ExecuteSQL, since the skipped path always returns true.
		/// </summary>
		public static bool UnloadJob(IPathfinderUser user, IJob job)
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
				cmd.CommandText = "EXEC UnloadJob @guid, @userLastName, @userFirstName, @jobID ";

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
