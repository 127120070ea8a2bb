using System;

namespace DRADEREX.Pathfinder.Data.Exceptions
{
    public class DRADEREXDataLayerException : ApplicationException
    {
        private int sqlErrorNumber_;
        private string sqlMessage_;

        public DRADEREXDataLayerException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructs the exception using an outside sql error-message and number
        /// </summary>
        /// <param name="sqlErrorNumber">sql error number</param>
        /// <param name="sqlMessage">sql error message</param>
        public DRADEREXDataLayerException(int sqlErrorNumber, string sqlMessage) : this(sqlMessage)
        {
            sqlErrorNumber_ = sqlErrorNumber;
            sqlMessage_ = sqlMessage;
        }

        /// <summary>
        /// outside access function for sql error number
        /// </summary>
        public int ErrorNumber { get { return sqlErrorNumber_; } }

        /// <summary>
        /// outside access function for sql error message
        /// </summary>
        public string ErrorMessage { get { return sqlMessage_; } }
    }
    /// <summary>
    /// This class is used to reflect an error in data-access layer, which is probably due to a 
    /// discrepancy between codebase version and database version.
    /// </summary>
    public class DRADEREXDatabaseVersionException : ApplicationException
    {
        private string databaseVersion;
        private string requiredVersion;
        private bool needDatabaseUpgrade;

        /// <summary>
        /// Constructor - takes the necessary parameters to generate the exception data later on
        /// </summary>
        /// <param name="databaseVersion">The version of the database being detected</param>
        /// <param name="requiredVersion">The version of the database we need</param>
        /// <param name="needDatabaseUpgrade">Whether this exception requires a database upgrade before continuing</param>
        public DRADEREXDatabaseVersionException(string databaseVersion, string requiredVersion, bool needDatabaseUpgrade)
        {
            this.databaseVersion = databaseVersion;
            this.requiredVersion = requiredVersion;
            this.needDatabaseUpgrade = needDatabaseUpgrade;
        }

        /// <summary>
        /// Public access to the database version that generated this exception
        /// </summary>
        public string DatabaseVersion
        {
            get { return databaseVersion; }
        }

        /// <summary>
        /// Public access to the version the database needs to be at for the application to work
        /// </summary>
        public string RequiredVersion
        {
            get { return requiredVersion; }
        }

        /// <summary>
        /// Public access to the needDatabaseUpgrade parameter inside this exception object
        /// </summary>
        public bool NeedDatabaseUpgrade
        {
            get { return needDatabaseUpgrade; }
        }
    }
}
