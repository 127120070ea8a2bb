using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
	/// <summary>
	/// Database access class for the JobNote table and associated logic.
	/// </summary>
	internal class JobNoteDAC
	{
		/// <summary>
		/// Gets a datatable containing the job note records according to the given JobID.
		/// </summary>
		/// <param name="jobID">
		/// An <see cref="System.Int32"/> representing the ID of the job.
		/// </param>
		/// <returns>
		/// A <see cref="System.Data.DataTable"/> containing the JobNote records.
		/// </returns>
		public static DataTable GetJobNotes(int jobID)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// job notes are only kept in the network database
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
                // gets data for notes from database
                IDbCommand sqlCommandGetAllNotes = CommonDatabaseUtilities.CreateCommand(connectionType);

                sqlCommandGetAllNotes.CommandText =
                    "SELECT n.JobID, n.SequenceNumber, n.IsLabelNote, md.Name AS CreationMachineName, " +
                    "  n.CreationDate, n.NoteText, n.IsCreatedByPathfinder, n.HasBeenRead " +
                    "FROM JobNote n " +
                    "JOIN MachineDefinition md ON md.ID = n.MachineDefinitionID " +
                    "WHERE JobID = @jobID " +
                    "ORDER BY SequenceNumber DESC";

                IDbDataParameter sqlParameter = sqlCommandGetAllNotes.CreateParameter();
                sqlParameter.ParameterName = "@jobID";

                sqlCommandGetAllNotes.Parameters.Add(sqlParameter);

                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@jobID", jobID);

                CommonDatabaseUtilities.AssignParameters(sqlCommandGetAllNotes, connectionType, parameters);

                // builds dataset based on parameters given
                DataSet dataSet = CommonDatabaseUtilities.BuildDataSet(sqlCommandGetAllNotes, connectionType);

                // check if there are records in result
                if (dataSet.Tables.Count != 1 || dataSet.Tables[0].Rows.Count == 0)
                {
                    return null;
                }

                return dataSet.Tables[0];
            }

            return null;

		}
		
		/// <summary>
		/// Inserts or updates a record to the JobNote table using the given parameters.
		/// </summary>
		/// <param name="user">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.PathfinderUser"/> representing the current user.
		/// </param>
		/// <param name="jobNote">
		/// An <see cref="T:DRADEREX.Pathfinder.Data.JobNote"/> representing the note to save.
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean"/>; always true.
		/// </returns>
		public static bool InsertOrUpdateJobNote(IPathfinderUser user, IJobNote jobNote)
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// job notes are only kept in the network database
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
	            // Create INSERT statement.
	            IDbCommand sqlCommandInsert = CommonDatabaseUtilities.CreateCommand(connectionType);

	            sqlCommandInsert.CommandText =
	                "EXEC CreateOrUpdateJobNote @machineGUID, @userLastName, @userFirstName, @jobID, " +
	                "   @sequenceNumber, @creationDate, @text, @isLabelNote, @isCreatedByPathfinder, @hasBeenRead ";
	
	            IDbDataParameter sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@machineGUID";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@userLastName";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@userFirstName";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@jobID";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@sequenceNumber";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@creationDate";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@text";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@isLabelNote";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@isCreatedByPathfinder";
	            sqlCommandInsert.Parameters.Add(sqlParameter);

	            sqlParameter = sqlCommandInsert.CreateParameter();
	            sqlParameter.ParameterName = "@hasBeenRead";
	            sqlCommandInsert.Parameters.Add(sqlParameter);
	
	            Dictionary<string, object> parameters = new Dictionary<string, object>();

	            parameters.Add("@machineGUID", GeneralInformation.Instance.CurrentMachineGUID);
	            parameters.Add("@userLastName", user.LastName);
	            parameters.Add("@userFirstName", user.FirstName);
	            parameters.Add("@jobID", jobNote.JobID);
	            parameters.Add("@sequenceNumber", jobNote.SequenceNumber);
	            parameters.Add("@creationDate", jobNote.CreationDate);
	            parameters.Add("@text", jobNote.Text);
	            parameters.Add("@isLabelNote", jobNote.IsLabelNote);
	            parameters.Add("@isCreatedByPathfinder", jobNote.IsCreatedByPathfinder);
	            parameters.Add("@hasBeenRead", jobNote.HasBeenRead);

	            CommonDatabaseUtilities.AssignParameters(sqlCommandInsert, connectionType, parameters);

	            // Execute query.
	            CommonDatabaseUtilities.ExecuteSQL(sqlCommandInsert, connectionType);
			}
			
			return true;
		}


		/// <summary>
		/// Gets the number of unread Order Desk JobNotes.
		/// </summary>
		/// <returns>
		/// A <see cref="System.Int32"/> representing the number of unread notes added to jobs in the database
		/// by Order Desk.
		/// </returns>
		public static int GetUnreadOrderDeskJobNoteCount()
		{
			DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
			
			// assume there's no database to connect to
			bool databaseIsAvailable = false;
			
			// job notes are only kept in the network database
			if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
			{
				connectionType = DatabaseConnectionType.Network;
				databaseIsAvailable = true;
			}
			
			if (databaseIsAvailable == true)
			{
	            IDbCommand sqlCommandGetCount = CommonDatabaseUtilities.CreateCommand(connectionType);
	
	            sqlCommandGetCount.CommandText =
	                "SELECT COUNT(*) FROM JobNote " +
	                "WHERE IsCreatedByPathfinder = 1 AND HasBeenRead = 0 ";
				
				int count = 0;
				
				object result = CommonDatabaseUtilities.ExecuteScalarSQL(sqlCommandGetCount, connectionType);
				
				if (result != null)
				{
					count = Convert.ToInt32(result);
				}
				
				return count;
			}
			
			return 0;
		}
	}
}
