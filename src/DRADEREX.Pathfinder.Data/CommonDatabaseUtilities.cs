using System;using System.Collections.Generic;using System.Data;using System.Data.SqlClient;using System.Data.SqlServerCe;using DRADEREX.Pathfinder.Data.Managers;using DRADEREX.Pathfinder.Data.Exceptions;namespace DRADEREX.Pathfinder.Data.SQL
{
	internal class CommonDatabaseUtilities
	{
		private static IDbTransaction localTransactionInProgress = null;
		private static IDbTransaction networkTransactionInProgress = null;
		/// <summary>
		/// Factory method to build an actual command object based on the connection type passed in. By abstracting
		/// the construction of these commands we can implement our implementation classes based on an abstract base
		/// class or interface.
		/// </summary>
		/// <param name="connectionType">The connection type.</param>
		/// <returns>An IDbCommand that has been assigned a live or open connection.</returns>
		public static IDbCommand CreateCommand(DatabaseConnectionType connectionType)
		{
			IDbCommand newCommand = null;
			switch(connectionType)
			{
				case DatabaseConnectionType.Network:
					newCommand = new SqlCommand();
					break;
				case DatabaseConnectionType.Local:
					newCommand = new SqlCeCommand();
					break;
				case DatabaseConnectionType.Temporary:
					newCommand = new SqlCeCommand();
					break;
			}
			// Grab an open connection that may or may not have existed before. This takes the burden off of the caller. We don't 
			// know (or care) whether this connection had been open or was just allocated.
			newCommand.Connection = DatabaseConnectionManager.Instance.GetOpenConnection(connectionType);
			newCommand.CommandType = CommandType.Text;
			return newCommand;
		}
		/// <summary>
		/// Begins the transaction. This is abstracted here instead of in the DatabaseConnectionManager to
		/// avoid concreting those connection objects to a particular implementation.
		/// </summary>
		public static void BeginTransaction()
		{
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly )
			{
				localTransactionInProgress = DatabaseConnectionManager.Instance.GetOpenConnection(DatabaseConnectionType.Local).BeginTransaction();
			}
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
			    DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly )
			{
				networkTransactionInProgress = DatabaseConnectionManager.Instance.GetOpenConnection(DatabaseConnectionType.Network).BeginTransaction();			
			}
		}
		/// <summary>
		/// Commits the transaction. This is abstracted here instead of in the DatabaseConnectionManager to
		/// avoid concreting those connection objects to a particular implementation.
		/// </summary>
		public static void CommitTransaction()
		{
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly )
			{
				if(localTransactionInProgress != null)
				{
					localTransactionInProgress.Commit();
				}
				// Commit() closes the connection and doesn't let us know about it, this informs the manager that the connection
				// has been closed.
				DatabaseConnectionManager.Instance.CloseConnection(DatabaseConnectionType.Local);
				localTransactionInProgress = null;
			}
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly )
			{
				if(networkTransactionInProgress != null)
				{
					networkTransactionInProgress.Commit();
				}
				// Commit() closes the connection and doesn't let us know about it, this informs the manager that the connection
				// has been closed.
				DatabaseConnectionManager.Instance.CloseConnection(DatabaseConnectionType.Network);
				networkTransactionInProgress = null;
			}
		}
		/// <summary>
		/// Rolls back the transaction. This is abstracted here instead of in the DatabaseConnectionManager to
		/// avoid concreting those connection objects to a particular implementation.
		/// </summary>
		public static void RollbackTransaction()
		{
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly )
			{
				if(localTransactionInProgress != null)
				{
					localTransactionInProgress.Rollback();
				}
				// Rollback() closes the connection and doesn't let us know about it, this informs the manager that the connection
				// has been closed.
				DatabaseConnectionManager.Instance.CloseConnection(DatabaseConnectionType.Local);
				localTransactionInProgress = null;
			}
			if( DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
				DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly )
			{
				if(networkTransactionInProgress != null)
				{
					networkTransactionInProgress.Rollback();
				}
				// Rollback() closes the connection and doesn't let us know about it, this informs the manager that the connection
				// has been closed.
				DatabaseConnectionManager.Instance.CloseConnection(DatabaseConnectionType.Network);
				networkTransactionInProgress = null;
			}
		}
		/// <summary>
		/// Extracts the list of parameter names and parameter values from the dictionary and assigns the values to the
		/// actual command.
		/// </summary>
		/// <param name="command">The prepared command object.</param>
		/// <param name="connectionType">The connection type.</param>
		/// <param name="parameters">A list of key-value pairs that map to the Name and Value of the parameters for the prepared
		/// commadn.</param>
		public static void AssignParameters(IDbCommand command, DatabaseConnectionType connectionType, Dictionary<string, object> parameters)
		{
			foreach(KeyValuePair<string, object> parameterPair in parameters)
			{
				switch(connectionType)
				{
					case DatabaseConnectionType.Network:
						((SqlParameter)command.Parameters[parameterPair.Key]).Value = parameterPair.Value;
						break;
					case DatabaseConnectionType.Local:
						((SqlCeParameter)command.Parameters[parameterPair.Key]).Value = parameterPair.Value;
						break;
					case DatabaseConnectionType.Temporary:
						((SqlCeParameter)command.Parameters[parameterPair.Key]).Value = parameterPair.Value;
						break;
				}
			}
		}
		/// <summary>
		/// Executes a non-returning SQL command (Insert, Update, Delete, etc).
		/// </summary>
		/// <param name="sqlCommand">The prepared SQL Command</param>
		/// <param name="connectionType">The connection type.</param>
		/// <param name="affectsMultipleRows">If false, this command expects to affect only one row in the database. If true,
		/// we are expected to affect more than one row. Left out, one row is expected.</param>
		/// <returns>true if it executed succesfully, false on some type of failure.</returns>
		public static bool ExecuteSQL(IDbCommand sqlCommand, DatabaseConnectionType connectionType, bool affectsMultipleRows = false)
		{
			bool commandSuccess = false;
			// If we're in a transaction then grab the proper transaction object and assign it to the command object.
			if(localTransactionInProgress != null && connectionType == DatabaseConnectionType.Local)
			{
				sqlCommand.Transaction = localTransactionInProgress;
			}
			if(networkTransactionInProgress != null && connectionType == DatabaseConnectionType.Network)
			{
				sqlCommand.Transaction = networkTransactionInProgress;
			}
			try
			{
				// We've had problems with the collection being modified during this operation. Locking without waiting for
				// the lock just raises the possibility of failure, this should eliminate that problem.
				lock(DatabaseConnectionManager.Instance.GetOpenConnection(connectionType))
				{
					int rowsAffected = sqlCommand.ExecuteNonQuery();
					// This is used when operations affects more than one row in the database. If the command successfully
					// completes then we're ok.
					if(affectsMultipleRows)
					{
						commandSuccess = true;
					}
					// We expect to affect one row and we should have affected only one row.
					else
					{
						commandSuccess = (rowsAffected == 1);
					}
				}
			}
			catch(SqlCeException e)
			{
				throw new DRADEREXDataLayerException(e.HResult, e.Message);
			}
			catch(SqlException e)
			{
				throw new DRADEREXDataLayerException(e.ErrorCode, e.Message);
			}
			finally
			{
				// If we're supposed to have a transaction in progress then leave the connection open until the caller
				// commits or rollsback. This assumes that the caller will do either to release the connection. If we're
				// not in a transaction then close and release this guy now.
				if( (localTransactionInProgress == null && connectionType == DatabaseConnectionType.Local) ||
					(networkTransactionInProgress == null &&  connectionType == DatabaseConnectionType.Network) )
				{
					DatabaseConnectionManager.Instance.CloseConnection(connectionType);
				}
			}
			return commandSuccess;
		}
		/// <summary>
		/// Executes a scalar SQL command. This type of operation is used when you need to return a single value from the
		/// database such as a record count or an identifier of a record. e.g. "Select Count(*) From Part".
		/// </summary>
		/// <param name="sqlCommand">The prepared SQL Command</param>
		/// <param name="connectionType">The connection type.</param>
		/// <returns>An object that is the return value of the query. The caller will need to know how to atomically
		/// resolve this object.</returns>
		public static object ExecuteScalarSQL(IDbCommand sqlCommand, DatabaseConnectionType connectionType)
		{
			object scalarResult = null;
			// If we're in a transaction then grab the proper transaction object and assign it to the command object.
			if(localTransactionInProgress != null && connectionType == DatabaseConnectionType.Local)
			{
				sqlCommand.Transaction = localTransactionInProgress;
			}
			if(networkTransactionInProgress != null && connectionType == DatabaseConnectionType.Network)
			{
				sqlCommand.Transaction = networkTransactionInProgress;
			}
			try
			{
				// We've had problems with the collection being modified during this operation. Locking without waiting for
				// the lock just raises the possibility of failure, this should eliminate that problem.
				lock(DatabaseConnectionManager.Instance.GetOpenConnection(connectionType))
				{
					scalarResult = sqlCommand.ExecuteScalar();
				}
			}
			catch(SqlCeException e)
			{
				throw new DRADEREXDataLayerException(e.HResult, e.Message);
			}
			catch(SqlException e)
			{
				throw new DRADEREXDataLayerException(e.ErrorCode, e.Message);
			}
			finally
			{
				// If we're supposed to have a transaction in progress then leave the connection open until the caller
				// commits or rollsback. This assumes that the caller will do either to release the connection. If we're
				// not in a transaction then close and release this guy now.
				if( (localTransactionInProgress == null && connectionType == DatabaseConnectionType.Local) ||
					(networkTransactionInProgress == null &&  connectionType == DatabaseConnectionType.Network) )
				{
					DatabaseConnectionManager.Instance.CloseConnection(connectionType);
				}
			}
			return scalarResult;
		}
		/// <summary>
		/// Creates a DataSet from the Select command that we have. Most requests for data need to
		/// be returned from the database as a DataSet so that the records can be resolved in an 
		/// atomic way.
		/// </summary>
		/// <param name="selectCommand">The prepared select command we are executing</param>
		/// <param name="connectionType">The connection type.</param>
		/// <returns>The result of the underlying Select Command as a DataSet</returns>
		public static DataSet BuildDataSet(IDbCommand selectCommand, DatabaseConnectionType connectionType)
		{
			DataSet resultantDataSet = new DataSet();
			IDbDataAdapter dataAdapter = null;
			switch(connectionType)
			{
				case DatabaseConnectionType.Network:
					dataAdapter = new SqlDataAdapter();
					break;
				case DatabaseConnectionType.Local:
					dataAdapter = new SqlCeDataAdapter();
					break;
				case DatabaseConnectionType.Temporary:
					dataAdapter = new SqlCeDataAdapter();
					break;
			}
			// If we're in a transaction then grab the proper transaction object and assign it to the command object.
			if(localTransactionInProgress != null && connectionType == DatabaseConnectionType.Local)
			{
				selectCommand.Transaction = localTransactionInProgress;
			}
			if(networkTransactionInProgress != null && connectionType == DatabaseConnectionType.Network)
			{
				selectCommand.Transaction = networkTransactionInProgress;
			}
			dataAdapter.SelectCommand = selectCommand;
			try
			{
				// We've had problems with the collection being modified during this operation. Locking without waiting for
				// the lock just raises the possibility of failure, this should eliminate that problem.
				lock(DatabaseConnectionManager.Instance.GetOpenConnection(connectionType))
				{
					dataAdapter.Fill(resultantDataSet);
				}
			}
			catch(SqlCeException e)
			{
				throw new DRADEREXDataLayerException(e.HResult, e.Message);
			}
			catch(SqlException e)
			{
				throw new DRADEREXDataLayerException(e.ErrorCode, e.Message);
			}
			finally
			{
				// If we're supposed to have a transaction in progress then leave the connection open until the caller
				// commits or rollsback. If we're not in a transaction then close and release this guy now.
				if( (localTransactionInProgress == null && connectionType == DatabaseConnectionType.Local) ||
					(networkTransactionInProgress == null &&  connectionType == DatabaseConnectionType.Network) )
				{
					DatabaseConnectionManager.Instance.CloseConnection(connectionType);
				}
			}
			return resultantDataSet;
		}
		/// <summary>
		/// Returns Last Identity Value
		/// </summary>
		/// <returns>The highest ID value.</returns>
		public static int GetLastIdentity(DatabaseConnectionType connectionType)
		{
			IDbCommand Command = CreateCommand(connectionType);
			Command.CommandText = "SELECT @@identity ";
			return Convert.ToInt32(ExecuteScalarSQL(Command, connectionType));
		}
	}
}
