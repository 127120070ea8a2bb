/*
 * Upgrades a SQL Server Compact local database step by step from the schema version it reports to
 * the version declared by an assembly attribute, and checks that the network database is recent
 * enough. Versions are read through UtilityQueries.GetDatabaseVersion, and each step is chosen by
 * the current version string. Most steps run an embedded resource script, which is split into
 * statements at blank lines and run in one transaction. Three steps add C# migrations: 1.42 saves
 * settings into static fields before its script and writes them back after it, 2.04 copies
 * parameter values to new IDs for each machine type, and 2.10 rewrites part blank widths and
 * thicknesses before its script. The update loop reads the version again after every step and
 * stops once it matches the target or after five passes without change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.Utilities.Attributes;

using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.SQL;


namespace DRADEREX.Pathfinder.Data.DatabaseUpdater
{
    internal class DatabaseUpdateManager
    {
        #region Members

        #region Static Upgrade 2.05 Variables
        /// <summary>
        /// These values are shared by the 1.42 step. GetParametersForUpgrade fills them before the
        /// 2.00 script runs, and ApplyParametersForUpgrade reads them after it. They are static so
        /// the values last across that script, which means the two calls must stay in this order.
        /// </summary>
        private static MachineType previousMachineType;
        private static DRADEREXBlackBox previousBlackBoxType;
        private static MachineOptions previousMachineOptions;
        private static string previousLanguage;
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Gets the Local Database version that this assembly requires.
        /// </summary>
        /// <remarks>
        /// This is read from an attribute placed on this assembly.
        /// </remarks>
        private static DatabaseVersionAttribute ApplicationRequiredLocalDatabaseVersion
        {
            get
            {
                // A NetworkDatabaseVersionAttribute is also a DatabaseVersionAttribute, so it
                // matches this filter as well. The type test below skips it, so the first plain
                // attribute is returned. If the assembly declares no plain one, the result is
                // null.
                foreach (DatabaseVersionAttribute a in System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(DatabaseVersionAttribute), false))
                {
                    if (!(a is NetworkDatabaseVersionAttribute))
                    {
                        return a;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the Network Database version that this assembly requires.
        /// </summary>
        /// <remarks>
        /// This is read from an attribute placed on this assembly.
        /// </remarks>
        private static DatabaseVersionAttribute ApplicationRequiredNetworkDatabaseVersion
        {
            get
            {
                // This mirrors the local property: only an attribute of the derived network type
                // is returned, and null is returned when none is declared.
                foreach (DatabaseVersionAttribute a in System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(DatabaseVersionAttribute), false))
                {
                    if (a is NetworkDatabaseVersionAttribute)
                    {
                        return a;
                    }
                }
                return null;
            }
        }
        #endregion

        #region Constructors
        #endregion

        #region Methods
        /// <summary>
        /// Creates an empty database file from connectionString, then runs the creation script. The
        /// script runs over the Local connection that DatabaseConnectionManager supplies, not over
        /// connectionString, so both must name the same database for the tables to land in the new
        /// file.
        /// </summary>
        public static void CreateNewLocalDatabase(string connectionString)
        {
            SqlCeEngine engine = new SqlCeEngine(connectionString);
            try
            {
                engine.CreateDatabase();
            }
            finally
            {
                // The engine is disposed even when CreateDatabase throws, and in that case the
                // script below is never reached.
                engine.Dispose();
            }

            // ApplySQLStatementsFromResource rolls back and swallows any failure, so a broken
            // creation script does not raise an error here.
            ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.CREATE_DATABASE.txt", DatabaseConnectionType.Local);
        }

        /// <summary>
        /// Verifies the network database is at readable version.
        /// </summary>
        public static void VerifyNetworkDatabaseIsAtCorrectVersion()
        {
            // A network database newer than required is accepted; only an older or unreadable one
            // fails. For example, if 2.16 is required, a database at 2.20 passes, while one at
            // 2.10 throws.
            DatabaseVersionAttribute requiredVersion = ApplicationRequiredNetworkDatabaseVersion;
            DatabaseVersionAttribute currentVersion = UtilityQueries.GetDatabaseVersion(DatabaseConnectionType.Network);
            if (currentVersion != DatabaseVersionAttribute.Invalid && requiredVersion <= currentVersion)
            {
                return;
            }
            else 
            { 
                // The third argument is true when the required version is above the current one,
                // which marks the database as too old rather than unknown.
                throw new DRADEREXDatabaseVersionException(currentVersion.Version, requiredVersion.Version, requiredVersion > currentVersion); 
            }
        }



        /// <summary>
        /// The version read from the database is written to the ref parameter whether or not the
        /// check passes, so callers can report it either way. The result is true for 1.20 or later;
        /// for example, 1.19 gives false.
        /// </summary>
        public static bool IsLocalDatabaseAtRestorableVersion(ref DatabaseVersionAttribute currentVersion, DatabaseConnectionType connectionType)
        {
            DatabaseVersionAttribute firstRestorableVersion = new DatabaseVersionAttribute(1, 20);
            currentVersion = UtilityQueries.GetDatabaseVersion(connectionType);
            if (firstRestorableVersion <= currentVersion)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each pass of the loop runs the one step for the current version string, then reads the
        /// version again. The loop relies on each script or migration changing the stored version
        /// that GetDatabaseVersion returns. When the loop gives up it returns without throwing, so
        /// callers must compare the version themselves if they need to know whether the target was
        /// reached.
        /// </summary>
        public static void UpdateLocalDatabaseToCurrentVersion(DatabaseConnectionType connectionType)
        {
            DatabaseVersionAttribute requiredVersion = ApplicationRequiredLocalDatabaseVersion;
            DatabaseVersionAttribute currentVersion = UtilityQueries.GetDatabaseVersion(connectionType);
            // This counts consecutive passes in which the version did not change. A stored version
            // with no case below, such as 1.02 or anything past 2.15, runs nothing and ends the
            // loop after five such passes.
            int passesWithoutProgress = 0;

            // Equals is used here, so the loop stops only on an exact match with the required
            // version; passing beyond the target does not stop it by itself.
            while ((!currentVersion.Equals(requiredVersion)) && (passesWithoutProgress < 5))
            {
                // Cases match the version text exactly, with two decimals, such as "1.05". A value
                // formatted any other way runs no step.
                switch (currentVersion.Version)
                {
                    case "1.00": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.00_TO_1.01.txt", connectionType); break;
                    // Some scripts span several versions, for example 1.01 to 1.04 and 1.05 to
                    // 1.09, so the versions in between have no case of their own.
                    case "1.01": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.01_TO_1.04.txt", connectionType); break;
                    case "1.04": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.04_TO_1.05.txt", connectionType); break;
                    case "1.05": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.05_TO_1.09.txt", connectionType); break;
                    case "1.09": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.09_TO_1.10.txt", connectionType); break;
                    case "1.10": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.10_TO_1.11.txt", connectionType); break;
                    case "1.11": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.11_TO_1.12.txt", connectionType); break;
                    case "1.12": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.12_TO_1.13.txt", connectionType); break;
                    case "1.13": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.13_TO_1.14.txt", connectionType); break;
                    case "1.14": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.14_TO_1.15.txt", connectionType); break;
                    case "1.15": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.15_TO_1.16.txt", connectionType); break;
                    case "1.16": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.16_TO_1.17.txt", connectionType); break;
                    case "1.17": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.17_TO_1.18.txt", connectionType); break;
                    case "1.18": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.18_TO_1.19.txt", connectionType); break;
                    case "1.19": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.19_TO_1.20.txt", connectionType); break;
                    case "1.20": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.20_TO_1.21.txt", connectionType); break;
                    case "1.21": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.21_TO_1.22.txt", connectionType); break;
                    case "1.22": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.22_TO_1.23.txt", connectionType); break;
                    case "1.23": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.23_TO_1.24.txt", connectionType); break;
                    case "1.24": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.24_TO_1.25.txt", connectionType); break;
                    case "1.25": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.25_TO_1.26.txt", connectionType); break;
                    case "1.26": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.26_TO_1.27.txt", connectionType); break;
                    case "1.27": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.27_TO_1.28.txt", connectionType); break;
                    case "1.28": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.28_TO_1.29.txt", connectionType); break;
                    case "1.29": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.29_TO_1.30.txt", connectionType); break;
                    case "1.30": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.30_TO_1.31.txt", connectionType); break;
                    case "1.31": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.31_TO_1.32.txt", connectionType); break;
                    case "1.32": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.32_TO_1.33.txt", connectionType); break;
                    case "1.33": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.33_TO_1.34.txt", connectionType); break;
                    case "1.34": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.34_TO_1.35.txt", connectionType); break;
                    case "1.35": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.35_TO_1.36.txt", connectionType); break;
                    case "1.36": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.36_TO_1.37.txt", connectionType); break;
                    case "1.37": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.37_TO_1.38.txt", connectionType); break;
                    case "1.38": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.38_TO_1.39.txt", connectionType); break;
                    case "1.39": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.39_TO_1.40.txt", connectionType); break;
                    case "1.40": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.40_TO_1.41.txt", connectionType); break;
                    case "1.41": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR1.41_TO_1.42.txt", connectionType); break;
                    // The settings are read from MachineProfile, Machine and Parameter before the
                    // script runs, and written into GeneralInformation after it. If the read
                    // fails, nothing runs and the version stays at 1.42, so repeated failures end
                    // the loop after five passes.
                    case "1.42": 
                        if (GetParametersForUpgrade(connectionType))
                        {
                            ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR_TO_2.00.txt", connectionType);
                            // The boolean result is not checked, so a failed write does not stop
                            // the version from moving on, if the script has already changed it.
                            ApplyParametersForUpgrade(connectionType);
                        }
                        break;
                    case "2.00": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.00_TO_2.01.txt", connectionType); break;
                    case "2.01": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.01_TO_2.02.txt", connectionType); break;
                    case "2.02": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.02_TO_2.03.txt", connectionType); break;
                    case "2.03": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.03_TO_2.04.txt", connectionType); break;
                    // The script runs first, then the parameter copy for each machine type. The
                    // copy only updates existing rows, so it depends on the rows the script
                    // creates.
                    case "2.04": 
                        ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.04_TO_2.05.txt", connectionType);
                        // The results of these calls are ignored, so a failed copy for one model
                        // does not stop the others or the step.
                        ApplyUpgrade_2_05(connectionType, MachineType.Jorns);
                        ApplyUpgrade_2_05(connectionType, MachineType.Schechtl);
                        ApplyUpgrade_2_05(connectionType, MachineType.Premel);
                        ApplyUpgrade_2_05(connectionType, MachineType.Ralsaza);
                        ApplyUpgrade_2_05(connectionType, MachineType.Jouanel);
                        ApplyUpgrade_2_05(connectionType, MachineType.JouanelHydraulic);
                        ApplyUpgrade_2_05(connectionType, MachineType.Roper);
                        ApplyUpgrade_2_05(connectionType, MachineType.Schechtl305);
                        ApplyUpgrade_2_05(connectionType, MachineType.Ralsaza);
                        break;
                       
                    case "2.05": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.05_TO_2.06.txt", connectionType); break;
                    case "2.06": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.06_TO_2.07.txt", connectionType); break;
                    case "2.07": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.07_TO_2.08.txt", connectionType); break;
                    case "2.08": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.08_TO_2.09.txt", connectionType); break;
                    case "2.09": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.09_TO_2.10.txt", connectionType); break;
                    
                    // Unlike the other steps, the C# migration runs before the script here, and
                    // its boolean result is ignored.
                    case "2.10":
                        
                        ApplyUpgrade_2_11(connectionType);
                        ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.10_TO_2.11.txt", connectionType); 
                        break;
                    
                    case "2.11": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.11_TO_2.12.txt", connectionType); break;
                    case "2.12": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.12_TO_2.13.txt", connectionType); break;
                    case "2.13": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.13_TO_2.14.txt", connectionType); break;
                    case "2.14": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.14_TO_2.15.txt", connectionType); break;
                    case "2.15": ApplySQLStatementsFromResource("DRADEREX.Pathfinder.Data.DatabaseUpdater.DBVR2.15_TO_2.16.txt", connectionType); break;
                }
                // Reading the version again after the step is the only way the loop learns whether
                // the step worked, because script failures are rolled back silently.
                DatabaseVersionAttribute newDatabaseVersion = UtilityQueries.GetDatabaseVersion(connectionType);
                // Here the == operator is used. An unchanged version adds to the stall count, and
                // any change resets it, so only five consecutive stalls end the loop.
                if(currentVersion == newDatabaseVersion){
                    passesWithoutProgress++;
                }
                else {
                    currentVersion = newDatabaseVersion;
                    passesWithoutProgress = 0;
                }
            }

        }
        #endregion

        /// <summary>
        /// Gets the SQL Statements from the resources and splits
        /// them into individual statements at empty lines.
        /// Lines of one statement are joined without separators.
        /// Handle with care.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns>List of SQL Command Strings</returns>
        private static List<string> GetSQLStatementsFromResource(string resourceName)
        {
            // GetManifestResourceStream returns null for an unknown name, and the StreamReader
            // constructor rejects a null stream with an exception before the try block is entered.
            StreamReader sr = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName));
            List<string> text = new List<string>();

            StringBuilder CurrentStatement = new StringBuilder();

            try
            {
                while (!sr.EndOfStream)
                {
                    string newText = sr.ReadLine();

                    // A line whose trimmed text starts with "<//" is dropped entirely. It neither
                    // ends the current statement nor adds to it.
                    if (!newText.Trim().StartsWith("<//"))  //It is not a comment
                    {
                        // Only a truly empty line ends a statement. A line holding only spaces is
                        // appended as text, so it does not split statements.
                        if (newText == string.Empty)
                        {
                            // Several blank lines in a row produce no empty statements, because an
                            // empty builder is never added.
                            if (CurrentStatement.ToString().Length > 0)
                            {
                                text.Add(CurrentStatement.ToString());
                            }
                            CurrentStatement = new StringBuilder();
                        }
                        else
                        {
                            // Lines are joined with no space or newline, so a statement split as
                            // "SELECT a" and "FROM t" becomes "SELECT aFROM t". Each line must
                            // therefore carry its own leading or trailing space.
                            CurrentStatement.Append(newText);
                        }
                    }




                }

                
                // This keeps the last statement when the file does not end with a blank line.
                if (CurrentStatement.ToString().Length > 0)
                {
                    text.Add(CurrentStatement.ToString());
                }
            }
            finally
            {
                sr.Dispose();
            }

            return text;
   
        }

        /// <summary>
        /// All statements from one resource run in a single transaction, in file order. If any
        /// statement throws, the whole script is rolled back and the exception is not rethrown, so
        /// callers see no error. The update loop notices only because the version it reads stays
        /// the same.
        /// </summary>
        private static void ApplySQLStatementsFromResource(string resourceName, DatabaseConnectionType connectionType)
        {
            List<string> text = GetSQLStatementsFromResource(resourceName);
                      
            IDbCommand cmd = new SqlCeCommand();
            cmd.Connection = DatabaseConnectionManager.Instance.GetOpenConnection(connectionType);
            // The transaction is begun on the shared open connection from
            // DatabaseConnectionManager. It must be attached to the command before any statement
            // runs, so that everything can be rolled back together.
            IDbTransaction tran = cmd.Connection.BeginTransaction();
            try
            {
                cmd.Transaction = tran;
                foreach(string s in text) 
                {

                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }

                tran.Commit();
            }
            catch
            {
                // This empty catch also swallows errors thrown by Commit, so a failed commit looks
                // like a success to the caller.
                tran.Rollback();
            }
            finally
            {
                tran.Dispose();
                cmd.Dispose();
                // The connection is closed after every script, so the next call to
                // GetOpenConnection must open it again.
                DatabaseConnectionManager.Instance.CloseConnection(connectionType);
            }
        }




        #region 2.05 Upgrade

        /// <summary>
        /// Gets the parameters for the upgrade and sets the static class variables
        /// </summary>
        private static bool GetParametersForUpgrade(DatabaseConnectionType connectionType)
        {
            //set sane defaults
            previousMachineType = MachineType.Jorns;
            // These defaults stay in place for any value that a later query does not manage to
            // replace.
            previousBlackBoxType = (DRADEREXBlackBox)3;
            previousMachineOptions = MachineOptions.NONE;
            previousLanguage = "en";

            // If the settings query does not return exactly three rows, this default description
            // is what the model lookup below searches for.
            string machine = "Jorns";
            // The first two reads must run in this order: the settings give the machine
            // description, which gives the model ID, which in turn is needed for the black box
            // query.
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                // Get language, machine type and machine option.
                cmd.CommandText = "SELECT SettingValue "
                                + "FROM MachineProfile "
                                + " WHERE SettingName IN ( 'Language', 'Machine', 'Machine Options' ) "
                                + " ORDER BY SettingName ";
                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);

                //verify row integrity
                if ((ds != null) && (ds.Tables.Count == 1) && (ds.Tables[0].Rows.Count == 3))
                {
                    DataTable dt = ds.Tables[0];

                    // ORDER BY SettingName sorts the rows as Language, Machine, Machine Options,
                    // so rows 0, 1 and 2 map to those settings. That is why exactly three rows are
                    // required before they are read.
                    previousLanguage = dt.Rows[0]["SettingValue"].ToString();
                    machine = dt.Rows[1]["SettingValue"].ToString();
                    string machineOption = dt.Rows[2]["SettingValue"].ToString();
                    // The option mask may be stored as hex or decimal. "0x0" gives NONE, "0x5" is
                    // read as base 16 and gives 5, and "12" is read as decimal and gives 12.
                    if (machineOption == "0x0")
                    {
                        previousMachineOptions = MachineOptions.NONE;
                    }
                    else if (machineOption.StartsWith("0x"))
                    {
                        // Convert.ToInt32 with base 16 accepts the "0x" prefix. Non-numeric text
                        // throws FormatException, which the DRADEREXDataLayerException catch does
                        // not handle, so it escapes the method.
                        previousMachineOptions = (MachineOptions)Convert.ToInt32(machineOption, 16);
                    }
                    else
                    {
                        previousMachineOptions = (MachineOptions)Convert.ToInt32(machineOption);
                    }
                    

                }
            }
            catch (DRADEREXDataLayerException)
            {
                // if this failed we can't continue
                return false;
            } 


            // Get machine ID from description string and from DB.
            cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                // This turns the stored machine description into a model number through the
                // Description column. The parameter below is created without a value, and
                // AssignParameters fills it by name from the dictionary.
                cmd.CommandText = "SELECT CONVERT(INT, Model) "
                                + "FROM Machine "
                                + "WHERE Description = @machine ";

                
                IDbDataParameter paMachine = cmd.CreateParameter();
                paMachine.ParameterName = "@machine";
                cmd.Parameters.Add(paMachine);

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("@machine", machine);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, param);

                object result = CommonDatabaseUtilities.ExecuteScalarSQL(cmd, connectionType);
                // If the lookup returns null, Convert.ToInt32 gives 0, which is then cast to
                // MachineType without any check.
                previousMachineType = (MachineType)Convert.ToInt32(result);                
            }
            catch (DRADEREXDataLayerException)
            {
                // if this failed we can't continue
                return false;
            }

            // Get blackbox type from parameters.
            cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                // This reads parameter 805 for the model found above, so it depends on
                // previousMachineType being set first.
                cmd.CommandText = "SELECT CONVERT(INT, Value) "
                                + "FROM Parameter "
                                + "WHERE ParameterID = 805 "
                                + "AND ModelID = @modelID ";

                IDbDataParameter paModel = cmd.CreateParameter();
                paModel.ParameterName = "@modelID";
                cmd.Parameters.Add(paModel);

                Dictionary<string, object> param = new Dictionary<string, object>();
                // The enum value is passed as the parameter; how it is converted for SQL is left
                // to AssignParameters.
                param.Add("@modelID", previousMachineType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, param);

                object result = CommonDatabaseUtilities.ExecuteScalarSQL(cmd, connectionType);
                previousBlackBoxType = (DRADEREXBlackBox)Convert.ToInt32(result);                
            }
            catch (DRADEREXDataLayerException)
            {
                // if this failed we can't continue
                return false;
            }

            // True means all three queries completed without a data-layer exception. It does not
            // mean every value came from the database, because defaults survive empty results.
            return true;
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so every row in GeneralInformation receives the four
        /// saved values. The result comes from ExecuteSQL, or is false on a data-layer exception.
        /// </summary>
        private static bool ApplyParametersForUpgrade(DatabaseConnectionType connectionType)
        {
            bool Result = false;
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                cmd.CommandText = " UPDATE GeneralInformation "
                + " SET MachineType = @machineType, "
                    + " MachineOptions = @machineOptions, "
                    + " BlackBoxType = @blackBoxType, "
                    + " Language = @language ";


                IDbDataParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@machineType";
                cmd.Parameters.Add( parameter );

                IDbDataParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@machineOptions";
                cmd.Parameters.Add( parameter2 );

                IDbDataParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@blackBoxType";
                cmd.Parameters.Add( parameter3 );

                IDbDataParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@language";
                cmd.Parameters.Add( parameter4 );

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add( "@machineType", previousMachineType );
                param.Add("@machineOptions", previousMachineOptions);
                param.Add( "@blackBoxType", previousBlackBoxType );
                param.Add( "@language", previousLanguage );

                CommonDatabaseUtilities.AssignParameters( cmd, connectionType, param );

                Result = CommonDatabaseUtilities.ExecuteSQL( cmd, connectionType, false );
            }
            catch ( DRADEREXDataLayerException )
            {
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Copies the values of up to six old parameter IDs for one model onto their new IDs: 123
        /// to 137, 129 to 138, 204 to 213, 205 to 214, 304 to 318 and 305 to 319. Only UPDATEs are
        /// issued, so the target rows must already exist. Each update is committed on its own, so
        /// updates made before a failure stay in place.
        /// </summary>
        private static bool ApplyUpgrade_2_05(DatabaseConnectionType connectionType, MachineType machineType)
        {
            bool Result = false;

            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                cmd.CommandText = "SELECT ParameterID, Value "
                                + "FROM Parameter "
                                + " WHERE ParameterID IN ( 123, 129, 204, 205, 304, 305 ) "
                                + " AND ModelID = @modelID ";

                IDbDataParameter paModel = cmd.CreateParameter();
                paModel.ParameterName = "@modelID";
                cmd.Parameters.Add(paModel);

                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("@modelID", machineType);

                CommonDatabaseUtilities.AssignParameters(cmd, connectionType, param);

                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);
                // With more than six rows, Result stays false and nothing is copied. With zero
                // rows, Result is true and there is nothing to do.
                if ((ds != null) && (ds.Tables.Count == 1) && (ds.Tables[0].Rows.Count <= 6))
                {
                    // we'll take what we have
                    Result = true;

                    DataTable dt = ds.Tables[0];
                    // All rows are read into memory before any update, so the loop below never
                    // touches the DataSet while writing.
                    List<Pair<int, float>> ParameterRowsToUpgrade = new List<Pair<int, float>>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int parameterID = Convert.ToInt32(dt.Rows[i]["ParameterID"]);
                        // Values are converted to float before being copied, so the new row
                        // receives the single-precision value rather than the stored text.
                        float parameterValue = Convert.ToSingle(dt.Rows[i]["Value"]);
                        ParameterRowsToUpgrade.Add(new Pair<int, float>(parameterID, parameterValue));
                    }

                    foreach (Pair<int, float> parameterRow in ParameterRowsToUpgrade)
                    {
                        // Because the query only selects the six listed IDs, every row should find
                        // a new ID. The -1 value only guards the update below.
                        int newParameterID = -1;
                        if (parameterRow.First == 123)
                        {
                            newParameterID = 137;
                        }
                        else if (parameterRow.First == 129)
                        {
                            newParameterID = 138;
                        }
                        else if (parameterRow.First == 204)
                        {
                            newParameterID = 213;
                        }
                        else if (parameterRow.First == 205)
                        {
                            newParameterID = 214;
                        }
                        else if (parameterRow.First == 304)
                        {
                            newParameterID = 318;
                        }
                        else if (parameterRow.First == 305)
                        {
                            newParameterID = 319;
                        }

                        // copy the value to the new parameterID
                        if (-1 != newParameterID)
                        {
                            // Each copy uses its own disposed command. Its model ID is the same as
                            // the one in the read query, so values never cross between models.
                            using (IDbCommand cmdUpdate = CommonDatabaseUtilities.CreateCommand(connectionType)) 
                            {
                                cmdUpdate.CommandText = "UPDATE Parameter "
                                                      + "   SET Value = @parameterValue "
                                                      + "WHERE ParameterID = @parameterID "
                                                      + "AND ModelID = @modelID ";

                                IDbDataParameter paValue = cmdUpdate.CreateParameter();
                                paValue.ParameterName = "@parameterValue";
                                cmdUpdate.Parameters.Add(paValue);

                                IDbDataParameter paParameter = cmdUpdate.CreateParameter();
                                paParameter.ParameterName = "@parameterID";
                                cmdUpdate.Parameters.Add(paParameter);

                                IDbDataParameter paModel2 = cmdUpdate.CreateParameter();
                                paModel2.ParameterName = "@modelID";
                                cmdUpdate.Parameters.Add(paModel2);

                                Dictionary<string, object> param2 = new Dictionary<string, object>();
                                param2.Add("@parameterValue", parameterRow.Second);
                                param2.Add("@parameterID", newParameterID);
                                param2.Add("@modelID", machineType);

                                CommonDatabaseUtilities.AssignParameters(cmdUpdate, connectionType, param2);

                                Result = CommonDatabaseUtilities.ExecuteSQL(cmdUpdate, connectionType, false);
                            }
                        }

                        // The method stops at the first update that fails and returns false,
                        // leaving the remaining rows uncopied.
                        if (Result == false)
                        {
                            break;
                        }
                    }
                }
            }
            catch (DRADEREXDataLayerException)
            {
                Result = false;
            }

            return Result;
        }


        #endregion

        #region 2.10 Upgrade

        /// <summary>
        /// Collects, for each part, a corrected blank width and thickness in memory, then writes
        /// only the parts that changed. With no parts it returns true. It returns false on the
        /// first failed update, leaving earlier updates in place.
        /// </summary>
        private static bool ApplyUpgrade_2_11(DatabaseConnectionType connectionType)
        {
            // Obtain list of all part profiles for change tracking.
            IList<Quartet<int, float, MaterialType, float>> profiles = GetProfiles(connectionType);
            // GetProfiles also returns null after a query error, so a failed read is treated here
            // like an empty Part table.
            if (null == profiles) 
            {
                // No part profiles to update.
                return true;
            }

            // Each entry holds the part ID, the new blank width and the new thickness, in that
            // order, matching the UPDATE parameters below.
            IList<Triplet<int, float, float>> profilesToUpgrade = new List<Triplet<int, float, float>>();

            // also obtain BlankWidths as calculated from part segments.
            IList<Pair<int, float>> calculatedBlankWidths = GetCalculatedBlankWidths(connectionType);

            // This is a merge walk over two lists, both sorted by PartId, so the index only ever
            // moves forward. For example, with parts 3, 5 and 8 and widths (5, 40) and (8, 60):
            // part 3 finds 5 at the index and keeps its width, part 5 matches and takes 40, and
            // part 8 matches and takes 60.
            int blankWidthIndex = 0; // walk down as needed.
            // Iterate over part profiles updating blankwidth and thickness parameters as needed.
            foreach (Quartet<int, float, MaterialType, float> profile in profiles)
            {
                int partID = profile.First;
                bool needsUpdate = false;

                float newBlankWidth = profile.Second;
                // Update blankwidth honoring value in part segment data.
                if (null != calculatedBlankWidths) 
                {
                    // The walk skips width entries for lower part IDs. This is correct only
                    // because both queries use ORDER BY PartId.
                    while (blankWidthIndex < calculatedBlankWidths.Count && calculatedBlankWidths[blankWidthIndex].First < profile.First)
                    {
                        ++blankWidthIndex;
                    }

                    // Floats are compared exactly, so any difference, however small, marks the
                    // part for update. A part with no segment sums keeps its stored width.
                    if (blankWidthIndex < calculatedBlankWidths.Count && calculatedBlankWidths[blankWidthIndex].First == profile.First &&
                        calculatedBlankWidths[blankWidthIndex].Second != newBlankWidth)
                    {
                        needsUpdate = true;
                        newBlankWidth = calculatedBlankWidths[blankWidthIndex].Second;
                    }
                }
                
                // When the material in the collection has no entry for the stored thickness, the
                // thickness is reset to 0.02 and the part is marked for update.
                float newThickness = profile.Fourth;
                // Update thickness if material does not contain a matching thickness
                if (false == CollectionManager.Instance.Materials.ThicknessExists(profile.Third, profile.Fourth))
                {
                    needsUpdate = true;
                    newThickness = 0.02f;
                }

                
                // Store updated part profiles.
                if (true == needsUpdate)
                {
                    // Parts needing neither change are left out, so no UPDATE is issued for them.
                    profilesToUpgrade.Add(new Triplet<int, float, float>(profile.First, newBlankWidth, newThickness));
                }
            }


            try
            {
                // Update part profiles as needed.
                foreach (Triplet<int, float, float> updatedProfile in profilesToUpgrade)
                {
                    // Each part is updated with a separate command and no shared transaction.
                    using (IDbCommand updateCommand = CommonDatabaseUtilities.CreateCommand(connectionType))
                    {
                        updateCommand.CommandText = "UPDATE Part "
                                                  + "   SET BlankWidth = @blankWidth, "
                                                  + "       Thickness = @thickness "
                                                  + " WHERE PartId = @profileID ";

                        IDbDataParameter blankWidthParameter = updateCommand.CreateParameter();
                        blankWidthParameter.ParameterName = "@blankWidth";
                        updateCommand.Parameters.Add(blankWidthParameter);

                        IDbDataParameter thicknessParameter = updateCommand.CreateParameter();
                        thicknessParameter.ParameterName = "@thickness";
                        updateCommand.Parameters.Add(thicknessParameter);

                        IDbDataParameter partIdParameterParameter = updateCommand.CreateParameter();
                        partIdParameterParameter.ParameterName = "@profileID";
                        updateCommand.Parameters.Add(partIdParameterParameter);

                        Dictionary<string, object> param = new Dictionary<string, object>();
                        param.Add("@blankWidth", updatedProfile.Second);
                        param.Add("@thickness", updatedProfile.Third);
                        param.Add("@profileID", updatedProfile.First);

                        CommonDatabaseUtilities.AssignParameters(updateCommand, connectionType, param);

                        // The check on ExecuteSQL's result stops the loop, while a data-layer
                        // exception is caught below, so both kinds of failure return false.
                        if (false == CommonDatabaseUtilities.ExecuteSQL(updateCommand, connectionType, false))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (DRADEREXDataLayerException)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Queries the PhysicalSegment table and builds a sorted list of Pairs that 
        /// contain the partID and the corresponding blank width calculated from the sum of 
        /// the segment lengths. If there are no rows then return null.
        /// </summary>
        /// <param name="connectionType"></param>
        /// <returns></returns>
        private static IList<Pair<int, float>> GetCalculatedBlankWidths(DatabaseConnectionType connectionType)
        {
            // The sums cover only parts whose GraphicalPartFlag is 0; other parts get no entry and
            // so keep their stored width in the caller.
            List<Pair<int, float>> result = new List<Pair<int, float>>();
            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                // The ORDER BY is required, because the caller's merge walk assumes ascending
                // PartId order.
                cmd.CommandText = "SELECT ps.PartId, SUM(ps.Length) as BlankWidth "
                                + "FROM PhysicalSegment ps "
                                + "JOIN Part p ON p.PartId = ps.PartId "
                                + "WHERE p.GraphicalPartFlag = 0 "
                                + "GROUP BY ps.PartId "
                                + "ORDER BY ps.PartId ";

                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);

                // Null here means no usable width data, and the caller then keeps every stored
                // blank width.
                if ((ds != null) && (ds.Tables.Count == 1))
                {
                    DataTable dt = ds.Tables[0];

                    // Build ordered list.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int partID = Convert.ToInt32( dt.Rows[i]["PartId"]);
                        float blankWidth = Convert.ToSingle( dt.Rows[i]["BlankWidth"] );
                        result.Add(new Pair<int, float>(partID, blankWidth));
                    }
                }
                else
                {
                    // We only handle result sets with a single table.
                    return null;
                }

            }
            catch (DRADEREXDataLayerException)
            {
                return null;
            }

            // If we got no rows then return null.
            if (0 == result.Count)
            {
                return null;
            }

            return result;
        }


        /// <summary>
        /// Queries the Part table and builds a sorted list of Quartets that
        /// encapsulate the initial profile values of - PartId, BlankWidth, MaterialType and Thickness.
        /// </summary>
        /// <param name="connectionType"></param>
        /// <returns></returns>
        private static IList<Quartet<int, float, MaterialType, float>> GetProfiles(DatabaseConnectionType connectionType)
        {
            // Builds a list of every part in ascending PartId order, and returns null for an empty
            // table, a result that is not a single table, or a data-layer error.
            List<Quartet<int, float, MaterialType, float>> result = new List<Quartet<int, float, MaterialType, float>>();

            IDbCommand cmd = CommonDatabaseUtilities.CreateCommand(connectionType);
            try
            {
                // The ORDER BY must match the order of GetCalculatedBlankWidths, because the merge
                // in ApplyUpgrade_2_11 depends on both lists being sorted the same way.
                cmd.CommandText = "SELECT PartId, BlankWidth, MaterialType, Thickness "
                                + "FROM Part "
                                + "ORDER BY PartId ";

                DataSet ds = CommonDatabaseUtilities.BuildDataSet(cmd, connectionType);

 
                if ((ds != null) && (ds.Tables.Count == 1))
                {
                    DataTable dt = ds.Tables[0];

                    // Build ordered list.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int partID = Convert.ToInt32( dt.Rows[i]["PartId"] );
                        float blankWidth = Convert.ToSingle( dt.Rows[i]["BlankWidth"] );
                        // Enum.Parse is case-sensitive here and accepts either a member name or a
                        // numeric string. An unknown value throws ArgumentException, which the
                        // catch below does not handle.
                        MaterialType materialType = (MaterialType)Enum.Parse( typeof(MaterialType), dt.Rows[i]["MaterialType"].ToString(), false );
                        float thickness = Convert.ToSingle( dt.Rows[i]["Thickness"] );
                        result.Add(new Quartet<int, float, MaterialType, float>(partID, blankWidth, materialType, thickness));
                    }
                }
                else
                {
                    // We only handle result sets with a single table.
                    return null;
                }
            }
            catch (DRADEREXDataLayerException)
            {
                return null;
            }
            

            // As per the contract we'll return null if there are no rows.
            if (0 == result.Count)
            {
                return null;
            }

            return result;
        }



        #endregion

    }
}
