using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;

using DRADEREX.Pathfinder.Data.DatabaseUpdater;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Utilities.Attributes;

namespace DRADEREX.Pathfinder.Data.Managers
{
    /// <summary>
    /// Owns the database connections: the machine's local database file, a temporary database file
    /// (a backup being restored or imported) and the shared network database. Each type has one
    /// connection object, handed out open every time, so callers can lock on it and run transactions
    /// on it. The local file is created and brought to the current version when the manager starts.
    /// </summary>
    public class DatabaseConnectionManager
    {
        #region Members

        /// <summary>
        /// Environment variable that names the local database file; unset, the file lies beside the program.
        /// </summary>
        public const string LocalDatabasePathSetting = "PATHFINDER_DATABASE";

        private const string DefaultLocalDatabaseFileName = "Pathfinder.sdf";

        private static DatabaseConnectionManager databaseConnectionManager = null;

        private readonly string localDatabasePath;
        private string temporaryDatabasePath = string.Empty;
        private string networkConnectionString = string.Empty;
        private DatabaseConnectionMode connectionMode = DatabaseConnectionMode.LocalOnly;

        private SqlCeConnection localConnection = null;
        private SqlCeConnection temporaryConnection = null;
        private SqlConnection networkConnection = null;

        #endregion

        #region Public Properties

        public static DatabaseConnectionManager Instance
        {
            get
            {
                if (databaseConnectionManager == null)
                {
                    // Set before the start-up work, which itself asks for connections through Instance.
                    databaseConnectionManager = new DatabaseConnectionManager();
                    databaseConnectionManager.PrepareLocalDatabase();
                }

                return databaseConnectionManager;
            }
        }

        /// <summary>
        /// Gets or sets which databases the program works with. Setting it drops the open connections
        /// (e.g. after a restore replaced the local file); the next use opens them again.
        /// </summary>
        public DatabaseConnectionMode ConnectionMode
        {
            get { return connectionMode; }
            set
            {
                connectionMode = value;
                DropConnection(ref localConnection);
                DropNetworkConnection();
            }
        }

        /// <summary>
        /// Gets the path of the local database file.
        /// </summary>
        public string LocalDatabasePath
        {
            get { return localDatabasePath; }
        }

        /// <summary>
        /// Sets the database file opened as the Temporary database (a backup to restore or import from);
        /// an empty string closes it. A file that can't be restored still stays set, so that
        /// ForceTemporaryDatabaseUpgrade can bring it up to date.
        /// </summary>
        /// <exception cref="DRADEREXDataLayerException">UNRESTORABLE_DATABASE_VERSION when the file is not a
        /// database of a restorable version; ErrorMessage holds the version found.</exception>
        public string TemporaryDatabasePath
        {
            set
            {
                DropConnection(ref temporaryConnection);
                temporaryDatabasePath = value ?? string.Empty;
                if (temporaryDatabasePath.Length == 0)
                {
                    return;
                }

                // A restore copies over the local file: let go of it first.
                DropConnection(ref localConnection);

                DatabaseVersionAttribute version = null;
                bool isRestorable = false;
                try
                {
                    isRestorable = DatabaseUpdateManager.IsLocalDatabaseAtRestorableVersion(ref version, DatabaseConnectionType.Temporary);
                }
                catch (SqlCeException)
                {
                    // Not a database this program wrote.
                }
                catch (DRADEREXDataLayerException)
                {
                    // Not a database this program wrote.
                }

                if (!isRestorable)
                {
                    throw new DRADEREXDataLayerException(DRADEREXDataLayerErrorCodes.UNRESTORABLE_DATABASE_VERSION,
                                                         version == null ? string.Empty : version.Version);
                }
            }
        }

        /// <summary>
        /// Gets the version of the local database, or null when it can't be read.
        /// </summary>
        public DatabaseVersionAttribute LocalDatabaseVersion
        {
            get { return GetDatabaseVersion(DatabaseConnectionType.Local); }
        }

        /// <summary>
        /// Gets the version of the shared network database, or null when the program does not use one
        /// or it can't be read.
        /// </summary>
        public DatabaseVersionAttribute NetworkDatabaseVersion
        {
            get
            {
                if (connectionMode != DatabaseConnectionMode.NetworkOnly && connectionMode != DatabaseConnectionMode.LocalAndNetwork)
                {
                    return null;
                }
                return GetDatabaseVersion(DatabaseConnectionType.Network);
            }
        }

        #endregion

        #region Constructor

        private DatabaseConnectionManager()
        {
            string configuredPath = Environment.GetEnvironmentVariable(LocalDatabasePathSetting);
            if (string.IsNullOrEmpty(configuredPath))
            {
                configuredPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultLocalDatabaseFileName);
            }
            localDatabasePath = Path.GetFullPath(configuredPath);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Brings the Temporary database up to the current version (used to import from an older file).
        /// </summary>
        public void ForceTemporaryDatabaseUpgrade()
        {
            DatabaseUpdateManager.UpdateLocalDatabaseToCurrentVersion(DatabaseConnectionType.Temporary);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns the connection of the given type, opened if it was closed. It is the same object each
        /// time until the mode or the temporary file changes.
        /// </summary>
        internal IDbConnection GetOpenConnection(DatabaseConnectionType connectionType)
        {
            switch (connectionType)
            {
                case DatabaseConnectionType.Network:
                    return GetOpenNetworkConnection();
                case DatabaseConnectionType.Temporary:
                    if (temporaryConnection == null)
                    {
                        temporaryConnection = new SqlCeConnection(BuildConnectionString(temporaryDatabasePath));
                    }
                    return OpenIfClosed(temporaryConnection);
                default:
                    if (localConnection == null)
                    {
                        localConnection = new SqlCeConnection(BuildConnectionString(localDatabasePath));
                    }
                    return OpenIfClosed(localConnection);
            }
        }

        /// <summary>
        /// Tells the manager that callers are done with the connection for now. The network connection
        /// goes back to the pool; the local files stay open, so the connection keeps its state (such as
        /// the last inserted identity) for the next command.
        /// </summary>
        internal void CloseConnection(DatabaseConnectionType connectionType)
        {
            if (connectionType == DatabaseConnectionType.Network && networkConnection != null)
            {
                networkConnection.Close();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Creates the local database file if there is none, brings it to the current version and reads
        /// the connection mode and the shared database settings from its GeneralInformation row.
        /// </summary>
        private void PrepareLocalDatabase()
        {
            if (!File.Exists(localDatabasePath))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(localDatabasePath));
                DatabaseUpdateManager.CreateNewLocalDatabase(BuildConnectionString(localDatabasePath));
            }
            DatabaseUpdateManager.UpdateLocalDatabaseToCurrentVersion(DatabaseConnectionType.Local);
            ReadConnectionSettings();
        }

        /// <summary>
        /// Reads the connection mode and the shared database settings from the local GeneralInformation
        /// row again (after the connection wizard changed them); the next use opens the connections anew.
        /// </summary>
        public void ReadConnectionSettings()
        {
            // Read directly: GeneralInformation itself needs the connection mode before it can load.
            IDbCommand command = CommonDatabaseUtilities.CreateCommand(DatabaseConnectionType.Local);
            command.CommandText = "SELECT DatabaseConnectionMode, SharedDatabaseInstance, SharedDatabaseName, MachineName, MachinePassword " +
                                  "FROM GeneralInformation";
            DataSet settings = CommonDatabaseUtilities.BuildDataSet(command, DatabaseConnectionType.Local);
            if (settings.Tables.Count == 1 && settings.Tables[0].Rows.Count == 1)
            {
                DataRow row = settings.Tables[0].Rows[0];
                connectionMode = (DatabaseConnectionMode)Convert.ToInt16(row["DatabaseConnectionMode"]);

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = Convert.ToString(row["SharedDatabaseInstance"]);
                builder.InitialCatalog = Convert.ToString(row["SharedDatabaseName"]);
                builder.UserID = Convert.ToString(row["MachineName"]);
                builder.Password = Convert.ToString(row["MachinePassword"]);
                networkConnectionString = builder.ConnectionString;
            }
            DropNetworkConnection();
        }

        /// <summary>
        /// Opens the shared database the first time it is asked for and checks its version.
        /// </summary>
        /// <exception cref="DRADEREXDataLayerException">NETWORK_DATABASE_NOT_FOUND when it can't be reached,
        /// NETWORK_DATABASE_INVALID_VERSION when its version doesn't fit this program.</exception>
        private IDbConnection GetOpenNetworkConnection()
        {
            bool isNew = (networkConnection == null);
            if (isNew)
            {
                networkConnection = new SqlConnection(networkConnectionString);
            }
            try
            {
                OpenIfClosed(networkConnection);
            }
            catch (SqlException e)
            {
                DropNetworkConnection();
                throw new DRADEREXDataLayerException(DRADEREXDataLayerErrorCodes.NETWORK_DATABASE_NOT_FOUND, e.Message);
            }
            catch (InvalidOperationException e)
            {
                // No shared database is configured.
                DropNetworkConnection();
                throw new DRADEREXDataLayerException(DRADEREXDataLayerErrorCodes.NETWORK_DATABASE_NOT_FOUND, e.Message);
            }

            if (isNew)
            {
                try
                {
                    DatabaseUpdateManager.VerifyNetworkDatabaseIsAtCorrectVersion();
                }
                catch (DRADEREXDatabaseVersionException e)
                {
                    DropNetworkConnection();
                    throw new DRADEREXDataLayerException(DRADEREXDataLayerErrorCodes.NETWORK_DATABASE_INVALID_VERSION, e.DatabaseVersion);
                }
            }
            return networkConnection;
        }

        private DatabaseVersionAttribute GetDatabaseVersion(DatabaseConnectionType connectionType)
        {
            try
            {
                return UtilityQueries.GetDatabaseVersion(connectionType);
            }
            catch (DRADEREXDataLayerException)
            {
                return null;
            }
            catch (System.Data.Common.DbException)
            {
                return null;
            }
        }

        private static IDbConnection OpenIfClosed(IDbConnection connection)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            return connection;
        }

        private void DropNetworkConnection()
        {
            if (networkConnection != null)
            {
                networkConnection.Dispose();
                networkConnection = null;
            }
        }

        private static void DropConnection(ref SqlCeConnection connection)
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        private static string BuildConnectionString(string databasePath)
        {
            return string.Format("Data Source={0};", databasePath);
        }

        #endregion
    }
}
