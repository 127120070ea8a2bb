using System;using System.Data;using System.Text;using DRADEREX.Pathfinder.Data.Exceptions;using DRADEREX.Pathfinder.Data.Managers;using DRADEREX.Pathfinder.Utilities.Attributes;using System.Data.SqlServerCe;using System.Data.SqlClient;namespace DRADEREX.Pathfinder.Data.SQL
{
	/// <summary>
	/// The UtilityQueries class encapsulates some method calls for queries which don't matter what kind of data we're dealing with.
	/// </summary>
	internal class UtilityQueries
	{
        #region Public Methods

		/// <summary>
		/// Retrieve the major and minor version information.
		/// </summary>
		/// <returns>The version information of the database represent by the connection type passed in.</returns>
		public static DatabaseVersionAttribute GetDatabaseVersion(DatabaseConnectionType connectionType)
		{
			if(connectionType != DatabaseConnectionType.Network)
			{
                IDbCommand commandSettingsInformation = CommonDatabaseUtilities.CreateCommand(connectionType);
                commandSettingsInformation.CommandText = @"Select Version From MachineProfile";
                try
                {
                    DataSet dataSetVersionNumber = CommonDatabaseUtilities.BuildDataSet(commandSettingsInformation, connectionType);
                    string version = dataSetVersionNumber.Tables[0].Rows[0]["Version"].ToString();

                    DatabaseConnectionManager.Instance.CloseConnection(connectionType);
                    int majorVerNumber;
                    int minorVerNumber;

                    int.TryParse(version.Split('.')[0], out majorVerNumber);
                    int.TryParse(version.Split('.')[1], out minorVerNumber);

                    return new DatabaseVersionAttribute(majorVerNumber, minorVerNumber);
                }
                catch { }

                IDbCommand oldCommandSettingTable = CommonDatabaseUtilities.CreateCommand(connectionType);
                oldCommandSettingTable.CommandText = @"SELECT SettingValue FROM MachineProfile Where SettingName = 'DBVR'";

                // Try to get the DBVR and split it up on '.' if it is valid
                try
                {
                    string version = oldCommandSettingTable.ExecuteScalar().ToString();

                    DatabaseConnectionManager.Instance.CloseConnection(connectionType);
                    int majorVerNumber;
                    int minorVerNumber;

                    int.TryParse(version.Split('.')[0], out majorVerNumber);
                    int.TryParse(version.Split('.')[1], out minorVerNumber);

                    return new DatabaseVersionAttribute(majorVerNumber, minorVerNumber);
                }
                catch { }
			}

			// This is the table, added for version 4.0 and greater.
			IDbCommand commandGeneralInformation = CommonDatabaseUtilities.CreateCommand(connectionType);
			commandGeneralInformation.CommandText = @"SELECT VersionMajor, VersionMinor FROM GeneralInformation";

			IDataReader sqlDataReader = null;
			try
			{
				// We don't lock on the connection here, this call is just being used to check for the 
				// existence of the table. If that's the case, we don't need to worry about other commands
				// interfering and causing this to fail. If the table doesn't exist then an exception is raised
				// BEFORE any records can be read or returned, so there's no chance of other commands changing
				// the data between now and when we actually read it.
				sqlDataReader = commandGeneralInformation.ExecuteReader();
			}
			catch (SqlException)
			{
				/* Do nothing, this is expected in a previous version. */
			}
			catch (SqlCeException)
			{
				/* Do nothing, this is expected in a previous version. */
			}
			if(sqlDataReader != null)
			{
				using (sqlDataReader)
				{
					if (sqlDataReader.Read())
					{
						int majorVerNumber = sqlDataReader.GetInt16(0);
						int minorVerNumber = sqlDataReader.GetInt16(1);
						return new DatabaseVersionAttribute(majorVerNumber, minorVerNumber);
					}
				}
			}
			return DatabaseVersionAttribute.Invalid;
		}

        #endregion
    }
}
