using System;
using System.Collections.Generic;
using System.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataAccessClasses
{
    /// <summary>
    /// Class serves as a layer of abstraction for interacting with jobs on a database.
    /// </summary>
    internal class JobDAC
    {
        /// <summary>
        /// Will return the jobs found in the database that match the specified query criterion.
        /// </summary>
        /// <param name="queryCriterion">The objects containing the criterion to use for the query.</param>
        /// <returns>The jobs found in the database that match the specified query criterion.</returns>
        public static DataTable GetJobs(IJobQueryCriterion queryCriterion)
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = queryCriterion.QueryCommand;

                // Get a dataset for this command
                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmdQuery, connectionType);

                // Check if we found one table and we found one or more rows
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {
                    // Return the only table found
                    return ds.Tables[0];
                }
            }

            // We didn't find jobs
            return null;
        } // GetJobs

        /// <summary>
        /// Will return the identifiers for all of the active jobs that are found in the database.
        /// </summary>
        /// <returns>The identifiers for all of the active jobs that are found in the database.</returns>
        public static IList<String> GetActiveJobIdentifiers()
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Get the parameter text based on the target database
                cmdQuery.CommandText = "SELECT JobIdentifier FROM Job WHERE IsCancelled = 0 ORDER BY JobIdentifier";

                // Get a dataset for this command
                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmdQuery, connectionType);

                // Check if we found one table and we found one or more rows
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {
                    // Instantiate a list to hold the job identifiers
                    IList<String> jobIdentifiers = new List<String>();

                    foreach (DataRow resultRow in ds.Tables[0].Rows)
                    {
                        // Get the job identifier from the result row
                        String jobIdentifier = resultRow["JobIdentifier"].ToString();

                        // Add it to our list
                        jobIdentifiers.Add(jobIdentifier);
                    }

                    // Return the list we built
                    return jobIdentifiers;
                }
            }

            // We were unable to retrieve any job identifiers
            return null;
        } // GetActiveJobIdentifiers

        /// <summary>
        /// Will return the database identifier of the specified job.
        /// </summary>
        /// <param name="jobIdentifier">The job identifier to get the ID from.</param>
        /// <returns>The database identifier of the specified job.</returns>
        public static int GetJobIDByIdentifier(string jobIdentifier)
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = "SELECT ID FROM Job WHERE JobIdentifier = @jobIdentifier ";

                // Add the parameter placeholder
                IDbDataParameter parameterJobIdentifier = cmdQuery.CreateParameter();
                parameterJobIdentifier.ParameterName = "@jobIdentifier";
                cmdQuery.Parameters.Add(parameterJobIdentifier);

                // Get a dictionary of the parameters
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("@jobIdentifier", jobIdentifier);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Prepare the job ID
                int jobID = -1;

                // Execute command and get job ID
                object result = CommonDatabaseUtilities.ExecuteScalarSQL(cmdQuery, connectionType);
                if (result != null)
                {
                    // Get structure from result object
                    jobID = Convert.ToInt32(result);
                }

                // Return job ID
                return jobID;
            }

            // We were unable to retrieve the job's ID
            return -1;
        } // GetJobIDByIdentifier

        /// <summary>
        /// Will insert or update a job on the database.
        /// </summary>
        /// <param name="user">The object containing information about the user creating or modifying the job.</param>
        /// <param name="job">The object containing the data of the job being inserted or updated.</param>
        /// <param name="labelNote">The label note associated with the job.</param>
        /// <returns>Always TRUE; the outcome of the database command is not reported.</returns>
        public static Boolean InsertOrUpdateJob(IPathfinderUser user, IJob job, String labelNote)
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = "EXEC CreateOrUpdateJob @machineGUID, @userLastName, @userFirstName, " +
                                       "  @jobIdentifier, @eclipseItemID, @partName, @order, @productCode, @customerName,  " +
                                       "  @materialType, @thickness, @length, @color, @dueDate, @quantity, @labelNote,  " +
                                       "  @isArchived, @isCancelled, @isCreatedByOrderDesk ";

                // Add the parameter placeholders
                IDbDataParameter parameterMachineGUID = cmdQuery.CreateParameter();
                parameterMachineGUID.ParameterName = "@machineGUID";
                cmdQuery.Parameters.Add(parameterMachineGUID);

                IDbDataParameter parameterUserLastName = cmdQuery.CreateParameter();
                parameterUserLastName.ParameterName = "@userLastName";
                cmdQuery.Parameters.Add(parameterUserLastName);
                
                IDbDataParameter parameterUserFirstName = cmdQuery.CreateParameter();
                parameterUserFirstName.ParameterName = "@userFirstName";
                cmdQuery.Parameters.Add(parameterUserFirstName);
                
                IDbDataParameter parameterJobIdentifier = cmdQuery.CreateParameter();
                parameterJobIdentifier.ParameterName = "@jobIdentifier";
                cmdQuery.Parameters.Add(parameterJobIdentifier);
                
                IDbDataParameter parameterEclipseItemID = cmdQuery.CreateParameter();
                parameterEclipseItemID.ParameterName = "@eclipseItemID";
                cmdQuery.Parameters.Add(parameterEclipseItemID);
                
                IDbDataParameter parameterPartName = cmdQuery.CreateParameter();
                parameterPartName.ParameterName = "@partName";
                cmdQuery.Parameters.Add(parameterPartName);
                
                IDbDataParameter parameterOrder = cmdQuery.CreateParameter();
                parameterOrder.ParameterName = "@order";
                cmdQuery.Parameters.Add(parameterOrder);
                
                IDbDataParameter parameterProductCode = cmdQuery.CreateParameter();
                parameterProductCode.ParameterName = "@productCode";
                cmdQuery.Parameters.Add(parameterProductCode);
                
                IDbDataParameter parameterCustomerName = cmdQuery.CreateParameter();
                parameterCustomerName.ParameterName = "@customerName";
                cmdQuery.Parameters.Add(parameterCustomerName);

                IDbDataParameter parameterMaterialType = cmdQuery.CreateParameter();
                parameterMaterialType.ParameterName = "@materialType";
                cmdQuery.Parameters.Add(parameterMaterialType);

                IDbDataParameter parameterThickness = cmdQuery.CreateParameter();
                parameterThickness.ParameterName = "@thickness";
                cmdQuery.Parameters.Add(parameterThickness);

                IDbDataParameter parameterLength = cmdQuery.CreateParameter();
                parameterLength.ParameterName = "@length";
                cmdQuery.Parameters.Add(parameterLength);

                IDbDataParameter parameterColor = cmdQuery.CreateParameter();
                parameterColor.ParameterName = "@color";
                cmdQuery.Parameters.Add(parameterColor);

                IDbDataParameter parameterDueDate = cmdQuery.CreateParameter();
                parameterDueDate.ParameterName = "@dueDate";
                cmdQuery.Parameters.Add(parameterDueDate);

                IDbDataParameter parameterQuantity = cmdQuery.CreateParameter();
                parameterQuantity.ParameterName = "@quantity";
                cmdQuery.Parameters.Add(parameterQuantity);

                IDbDataParameter parameterLabelNote = cmdQuery.CreateParameter();
                parameterLabelNote.ParameterName = "@labelNote";
                cmdQuery.Parameters.Add(parameterLabelNote);

                IDbDataParameter parameterIsArchived = cmdQuery.CreateParameter();
                parameterIsArchived.ParameterName = "@isArchived";
                cmdQuery.Parameters.Add(parameterIsArchived);

                IDbDataParameter parameterIsCancelled = cmdQuery.CreateParameter();
                parameterIsCancelled.ParameterName = "@isCancelled";
                cmdQuery.Parameters.Add(parameterIsCancelled);

                IDbDataParameter parameterIsCreatedByOrderDesk = cmdQuery.CreateParameter();
                parameterIsCreatedByOrderDesk.ParameterName = "@isCreatedByOrderDesk";
                cmdQuery.Parameters.Add(parameterIsCreatedByOrderDesk);

                // Get a dictionary of the parameters
                Dictionary<String, Object> parameters = new Dictionary<string, object>();
                parameters.Add("@machineGUID", GeneralInformation.Instance.CurrentMachineGUID);
                parameters.Add("@userLastName", user.LastName);
                parameters.Add("@userFirstName", user.FirstName);
                parameters.Add("@jobIdentifier", job.JobIdentifier);
                parameters.Add("@eclipseItemID", job.EclipseItemID);
                parameters.Add("@partName", job.ProfileName);
                parameters.Add("@order", job.OrderName);
                parameters.Add("@productCode", job.ProductCode);
                parameters.Add("@customerName", job.CustomerName);
                parameters.Add("@materialType", job.MaterialType.ToString());
                parameters.Add("@thickness", job.MaterialThickness);
                parameters.Add("@length", job.MaterialLength);
                parameters.Add("@color", job.MaterialColor);
                parameters.Add("@dueDate", job.DueDate);
                parameters.Add("@quantity", job.Quantity);
                parameters.Add("@labelNote", labelNote);
                parameters.Add("@isArchived", job.IsArchived);
                parameters.Add("@isCancelled", job.IsCancelled);
                parameters.Add("@isCreatedByOrderDesk", job.IsCreatedByOrderDesk);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Execute the database command
                CommonDatabaseUtilities.ExecuteSQL(cmdQuery, connectionType, false);
            }
            
            // Report success
            return true;

        } // InsertOrUpdateJob
        
        /// <summary>
        /// Will archive or unarchive the specified job on the database.
        /// </summary>
        /// <param name="user">The object containing information about the user creating or unarchiving the job.</param>
        /// <param name="job">The object containing the data of the job being archived or unarchived.</param>
        /// <returns>Always TRUE; the outcome of the database command is not reported.</returns>
        public static Boolean ArchiveOrUnarchiveJob(IPathfinderUser user, IJob job)
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = "EXEC ArchiveOrUnarchiveJob @machineGUID, @userLastName, @userFirstName, @jobID ";

                // Add the parameter placeholders
                IDbDataParameter parameterMachineGUID = cmdQuery.CreateParameter();
                parameterMachineGUID.ParameterName = "@machineGUID";
                cmdQuery.Parameters.Add(parameterMachineGUID);

                IDbDataParameter parameterUserLastName = cmdQuery.CreateParameter();
                parameterUserLastName.ParameterName = "@userLastName";
                cmdQuery.Parameters.Add(parameterUserLastName);
                
                IDbDataParameter parameterUserFirstName = cmdQuery.CreateParameter();
                parameterUserFirstName.ParameterName = "@userFirstName";
                cmdQuery.Parameters.Add(parameterUserFirstName);
                
                IDbDataParameter parameterJobID = cmdQuery.CreateParameter();
                parameterJobID.ParameterName = "@jobID";
                cmdQuery.Parameters.Add(parameterJobID);

                // Get a dictionary of the parameters
                Dictionary<String, Object> parameters = new Dictionary<string, object>();
                parameters.Add("@machineGUID", GeneralInformation.Instance.CurrentMachineGUID);
                parameters.Add("@userLastName", user.LastName);
                parameters.Add("@userFirstName", user.FirstName);
                parameters.Add("@jobID", job.ID);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Execute the database command
                CommonDatabaseUtilities.ExecuteSQL(cmdQuery, connectionType, false);
            }

            // Report success
            return true;
        } // ArchiveOrUnarchiveJob
        
        /// <summary>
        /// Will delete or cancel the specified job on the database.
        /// </summary>
        /// <param name="user">The object containing information about the user deleting or canceling the job.</param>
        /// <param name="job">The object containing the data of the job being deleted or canceled.</param>
        /// <returns>Always TRUE; the outcome of the database command is not reported.</returns>
        public static Boolean DeleteOrCancelJob(IPathfinderUser user, IJob job)
        {
            // By default set the connection type to Local
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;

            // Initialize the "using local database" flag to FALSE
            bool usingDatabase = false;

            // Check the database connection mode
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork)
            {
                // Set the connection type to network
                connectionType = DatabaseConnectionType.Network;

                // Set the "using local database" flag
                usingDatabase = true;
            }

            // Check if using database
            if (usingDatabase)
            {
                // Get a IDbCommand object
                IDbCommand cmdQuery = CommonDatabaseUtilities.CreateCommand(connectionType);

                // Set the command text
                cmdQuery.CommandText = DeleteOrCancelProcedureCall(job.IsCreatedByOrderDesk);

                // Add the parameter placeholders
                IDbDataParameter parameterMachineGUID = cmdQuery.CreateParameter();
                parameterMachineGUID.ParameterName = "@machineGUID";
                cmdQuery.Parameters.Add(parameterMachineGUID);

                IDbDataParameter parameterUserLastName = cmdQuery.CreateParameter();
                parameterUserLastName.ParameterName = "@userLastName";
                cmdQuery.Parameters.Add(parameterUserLastName);
                
                IDbDataParameter parameterUserFirstName = cmdQuery.CreateParameter();
                parameterUserFirstName.ParameterName = "@userFirstName";
                cmdQuery.Parameters.Add(parameterUserFirstName);
                
                IDbDataParameter parameterJobID = cmdQuery.CreateParameter();
                parameterJobID.ParameterName = "@jobID";
                cmdQuery.Parameters.Add(parameterJobID);

                // Get a dictionary of the parameters
                Dictionary<String, Object> parameters = new Dictionary<string, object>();
                parameters.Add("@machineGUID", GeneralInformation.Instance.CurrentMachineGUID);
                parameters.Add("@userLastName", user.LastName);
                parameters.Add("@userFirstName", user.FirstName);
                parameters.Add("@jobID", job.ID);

                // Assign values to parameters
                CommonDatabaseUtilities.AssignParameters(cmdQuery, connectionType, parameters);

                // Execute the database command
                CommonDatabaseUtilities.ExecuteSQL(cmdQuery, connectionType, false);
            }

            // Report success
            return true;
        } // DeleteOrCancelJob

        /// <summary>
        /// Helper method for getting the appropriate procedure call based upon job creation source.
        /// </summary>
        /// <param name="isCreatedByOrderDesk">Flag indicating if the job was created by OrderDesk.</param>
        /// <returns>The appropriate procedure call based upon job creation source.</returns>
        private static String DeleteOrCancelProcedureCall(Boolean isCreatedByOrderDesk)
        {
            // Check for OrderDesk source
            if (isCreatedByOrderDesk)
            {
                return "EXEC DeleteJob @machineGUID, @userLastName, @userFirstName, @jobID ";
            }

            // Assume Pathfinder source
            return "EXEC CancelJob @machineGUID, @userLastName, @userFirstName, @jobID ";
        } // DeleteOrCancelProcedureCall
    }
}
