/*
 * Reads machine settings, users, parameters, materials, backgauge fingers, calibration data,
 * profiles and jobs from data-access classes, and turns the DataTable and DataRow results into the
 * library's data objects and collections. A single lazily created instance holds one flag that
 * says whether a temporary local database is used. Many loaders copy that flag into the static
 * UseTemporaryLocalDatabase property of the data-access class they call, just before they query
 * it. Profiles load in two stages: GetProfilesByCriterion or GetImportProfiles build profile
 * headers with BuildProfileFromDataRow, then GetProfileDetails or its import and copy variants
 * fill in features, sequences with their steps, or operations. For dual profiles, local detail
 * rows are fetched by LocalDetailProfileID and network rows by ID; if the two feature lists
 * differ, the profile is turned back into a network profile through the transaction manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.SQL;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.DataAccessClasses;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Managers
{
    /// <summary>
    /// Holds no data of its own except the temporary-database flag, so callers reach it only
    /// through Instance and always get the same object; every loader builds fresh lists and objects
    /// on each call rather than caching results.
    /// </summary>
    public class DatabaseLoadManager
    {
        /// <summary>
        /// Starts false and is changed only through UseTemporaryLocalDatabase; it does nothing
        /// until a loader copies it into a data-access class, so a change made after a load does
        /// not affect results already returned.
        /// </summary>
        bool useTemporaryLocalDatabase;

        /// <summary>
        /// Backing store for Instance; it stays null until the first Instance access creates the
        /// manager.
        /// </summary>
        static DatabaseLoadManager databaseManager;

        /// <summary>
        /// Gets the instance of the Database Manager.
        /// (To ensure there is always only one instance of the Database manager)
        /// </summary>
        public static DatabaseLoadManager Instance
        {
            get
            {
                // Lazy creation on first access; later calls return the same object, so a flag set
                // through one reference is seen by every caller.
                if (databaseManager == null)
                {
                    databaseManager = new DatabaseLoadManager();
                }

                return databaseManager;
            }
        }

        /// <summary>
        /// Constructs an instance of the Database Manager.
        /// </summary>
        DatabaseLoadManager()
        {
            // The constructor is private (the default accessibility), which leaves Instance as the
            // only way to obtain a manager, and the manager starts out reading the regular
            // databases.
            useTemporaryLocalDatabase = false;
        }

        /// <summary>
        /// Setting this does not touch any data-access class directly; the value reaches them only
        /// when a loader such as GetMachineProfile or GetGeneralInformation next copies it across
        /// before querying.
        /// </summary>
        public bool UseTemporaryLocalDatabase
        {
            get { return useTemporaryLocalDatabase; }
            set { useTemporaryLocalDatabase = value; }
        }

        /// <summary>
        /// Loads the DataRow with the Machine's general information.
        /// </summary>
        internal List<object> GetGeneralInformation()
        {
            // The result is positional, so callers read items by index: 0 Language, 1 MachineType,
            // 2 MachineOptions, 3 BlackBoxType, 4 DatabaseConnectionMode, 5
            // SharedDatabaseInstance, then SharedDatabaseName, MachineName, MachinePassword and
            // MachineGUID.
            List<object> values = new List<object>();
            values.Clear();

            // Set whether to access a temporary local database or not...
            GeneralInformationDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Get General information and set information according
            // to the connection path used.
            DataRow row = GeneralInformationDAC.GetGeneralInformation();

            // The string casts throw InvalidCastException if the column holds DBNull, so these
            // text columns must be non-null for the load to succeed; Trim removes padding such as
            // that of fixed-width character columns.
            values.Add(((string)row["Language"]).Trim());
            values.Add(row["MachineType"]);
            values.Add(row["MachineOptions"]);
            values.Add(row["BlackBoxType"]);
            values.Add(row["DatabaseConnectionMode"]);
            values.Add(((string)row["SharedDatabaseInstance"]).Trim());
            // The branch checks the connection manager's current mode, not the
            // DatabaseConnectionMode value just read from the row. In NetworkOnly mode
            // SharedDatabaseName is left out and later items move up one place: MachineName lands
            // at index 6 instead of 7, and MachineGUID at 8 instead of 9.
            if (DatabaseConnectionManager.Instance.ConnectionMode != DatabaseConnectionMode.NetworkOnly)
            {
                values.Add(((string)row["SharedDatabaseName"]).Trim());
            }
            values.Add(((string)row["MachineName"]).Trim());
            values.Add(((string)row["MachinePassword"]).Trim());
            // A null GUID column is returned as a C# null rather than DBNull, so callers can test
            // the last item against null.
            if (row["MachineGUID"] is System.DBNull)
            {
                values.Add(null);
            }
            else
            {
                values.Add(row["MachineGUID"]);
            }

            return values;
        }

        /// <summary>
        /// Gets the user profile information.
        /// </summary>
        /// <returns>Returns a list of objects containing user profile information.</returns>
        public IList<IPathfinderUser> GetPathfinderUsers()
        {
            // An empty list is returned when the data-access call yields null, so callers never
            // have to check for null.
            List<IPathfinderUser> users = new List<IPathfinderUser>();

            // Unlike most loaders here, this call does not copy the temporary-database flag, so
            // the data-access class uses whatever setting it already holds.
            DataTable usersTable = PathfinderUserDAC.GetPathfinderUsers();
            if (usersTable != null)
            {
                PathfinderUser user;
                foreach (DataRow row in usersTable.Rows)
                {
                    user = new PathfinderUser();
                    // Convert.ToInt32 accepts any numeric column type, but throws
                    // InvalidCastException on DBNull, so ID and Identifier must be present in
                    // every row.
                    user.ID = Convert.ToInt32(row["ID"]);
                    user.Identifier = Convert.ToInt32(row["Identifier"]);
                    user.FirstName = row["FirstName"].ToString();
                    user.LastName = row["LastName"].ToString();

                    users.Add(user);
                }
            }

            return users;
        }

        /// <summary>
        /// Gets the ignorable messages, as a dictionary of ignorable message types to whether they are enabled or not,
        /// for the given pathfinder user.
        /// </summary>
        public Dictionary<IgnorableMessageType, bool> GetIgnorableMessagesByUser(IPathfinderUser user)
        {
            // Keys are the enum values built from IgnorableMessageID; a user with no rows, or a
            // null table, yields an empty dictionary.
            Dictionary<IgnorableMessageType, bool> ignorableMessagesDictionary = new Dictionary<IgnorableMessageType, bool>();

            DataTable ignorableMessagesTable = IgnorableMessageDAC.GetIgnorableMessagesByUser(user);
            if (ignorableMessagesTable != null)
            {
                IgnorableMessageType type;
                bool isEnabled;
                foreach (DataRow row in ignorableMessagesTable.Rows)
                {
                    // The integer is cast straight to the enum with no range check, so an ID with
                    // no named member still becomes a key with that numeric value.
                    type = (IgnorableMessageType)Convert.ToInt32(row["IgnorableMessageID"]);
                    isEnabled = Convert.ToBoolean(row["IsEnabled"]);

                    // Dictionary.Add throws ArgumentException if two rows carry the same
                    // IgnorableMessageID, so the query must return at most one row per message
                    // type for the user.
                    ignorableMessagesDictionary.Add(type, isEnabled);
                }
            }

            return ignorableMessagesDictionary;
        }

        /// <summary>
        /// Loads the Machine Profile information for the machine.
        /// </summary>
        internal void GetMachineProfile(out List<string> initialKeys, out List<object> initialValues)
        {
            // Both out lists are created fresh, so data from an earlier call is never carried
            // over; the two lists are parallel, and a key at position n pairs with the value at
            // position n.
            initialKeys = new List<string>();
            initialKeys.Clear();

            initialValues = new List<object>();
            initialValues.Clear();

            // Set whether to access a temporary local database or not...
            MachineProfileDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Get Machine Sequence Steps ...
            DataTable initialTable = MachineProfileDAC.GetMachineProfile();

            string key;
            // A key is added for every row, but a value only for names matched in the switch
            // below, so the lists stay aligned only while every SettingName is one of those cases.
            foreach (DataRow row in initialTable.Rows)
            {
                key = row["SettingName"].ToString();

                initialKeys.Add(key);

                // The name picks the type that SettingValue is converted to. For example, a
                // "Controller Shutoff Time Delay" row with SettingValue "5" adds the int 5, and a
                // "Show Top Caption" row with "True" adds the bool true.
                switch (key)
                {
                    // Integer Values
                    case "Controller Shutoff Time Delay":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;

                    // Enum Values
                    case "Initial View":
                        // Enum.Parse expects the member name or its number as text; it throws
                        // ArgumentException for any other text, and the (string) cast throws if
                        // SettingValue is not a string column.
                        initialValues.Add(Enum.Parse(typeof(InitialView), (string)row["SettingValue"]));
                        break;
                    case "Library Profile Display Quantity Type":
                        initialValues.Add(Enum.Parse(typeof(ProfileDisplayQuantityType), (string)row["SettingValue"]));
                        break;
                    case "Library Profile Search Type":
                        initialValues.Add(Enum.Parse(typeof(ProfileType), (string)row["SettingValue"]));
                        break;
                    case "Manual Mode Backgauge Position":
                        // The Manual Mode measurements are stored as floats; Convert.ToSingle
                        // parses text with the current culture, so a value such as "1.5" depends
                        // on the decimal separator in use.
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Bending Angle":
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Blank Width":
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Clamp Open Position":
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Custom Angle":
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Material Thickness":
                        initialValues.Add(Convert.ToSingle(row["SettingValue"]));
                        break;
                    case "Manual Mode Material Type":
                        initialValues.Add(Enum.Parse(typeof(MaterialType), (string)row["SettingValue"]));
                        break;
                    case "Manual Mode Operation Type":
                        initialValues.Add(Enum.Parse(typeof(OperationType), (string)row["SettingValue"]));
                        break;
                    case "Operation Allow Pedal Jog Bending Beam":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "Operation Allow Pedal Jog Clamping Beam Down":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "Operation Require Pedal to Finish Hem Close":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "Operation Require Pedal to Stamp Radius":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "Operation Require Sustained Pedal to Bend":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "Quick Launch Search 01":
                        initialValues.Add(Enum.Parse(typeof(MainSearchType), (string)row["SettingValue"]));
                        break;
                    case "Quick Launch Search 02":
                        initialValues.Add(Enum.Parse(typeof(MainSearchType), (string)row["SettingValue"]));
                        break;
                    case "Quick Launch Search 03":
                        initialValues.Add(Enum.Parse(typeof(MainSearchType), (string)row["SettingValue"]));
                        break;
                    case "Sequence Screen Option":
                        initialValues.Add(Enum.Parse(typeof(SequenceScreenOptions), (string)row["SettingValue"]));
                        break;
                    case "Show Top Caption":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "SmartPath Allow Double Thickness Bends":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;
                    case "SmartPath Allow Half Bends":
                        initialValues.Add(Convert.ToBoolean(row["SettingValue"]));
                        break;

                    // Integer Percentages
                    case "SmartPath Avoid Angled Backgauge Surface Percent":
                        // The percentage settings are kept as plain ints with no range check here,
                        // so values outside 0–100 pass through unchanged.
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Avoid Clamping On Hem Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Avoid Flip Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Avoid Interference Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Avoid Rotate Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Avoid Turn Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Bend Wide Profile Middle First Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Do End Hems First Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Do Hems Outside Machine Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    case "SmartPath Min Backgauge Move Percent":
                        initialValues.Add(Convert.ToInt32(row["SettingValue"]));
                        break;
                    // These text settings use ToString, so a DBNull value becomes an empty string
                    // instead of throwing.
                    case "Last Used Customer Company Name":
                        initialValues.Add(row["SettingValue"].ToString());
                        break;
                    case "Last Used User Instruction Text":
                        initialValues.Add(row["SettingValue"].ToString());
                        break;
                    case "Manufacturer Company Name":
                        initialValues.Add(row["SettingValue"].ToString());
                        break;

                }
            }
        }

        /// <summary>
        /// Loads the details for the parameters that belong to the machine at hand.
        /// </summary>
        public Dictionary<int, ParameterDetail> GetMachineParameters()
        {
            // Keyed by ParameterID. ParameterDetail is a struct, so the dictionary indexer returns
            // a copy; a caller that edits a detail must store it back for the change to stick.
            Dictionary<int, ParameterDetail> initialValues = new Dictionary<int, ParameterDetail>();

            ParameterDetail detail;
            int parameterID;
            
            // Set whether to access a temporary local database or not...
            MachineParameterDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Get Machine parameters ...
            DataTable parametersTable = MachineParameterDAC.GetParameters();
            // The table is used without a null check, so the data-access call must return a table,
            // which may be empty.
            foreach (DataRow row in parametersTable.Rows)
            {
                // Min, max, default and current values are copied as stored, with no check here
                // that the current value lies within the minimum and maximum.
                parameterID = Convert.ToInt32(row["ParameterID"]);
                detail = new ParameterDetail();
                detail.IsEnabled = Convert.ToBoolean(row["IsEnabled"]);
                detail.MinValue = Convert.ToSingle(row["MinimumValue"]);
                detail.MaxValue = Convert.ToSingle(row["MaximumValue"]);
                detail.DefaultValue = Convert.ToSingle(row["DefaultValue"]);
                detail.CurrentValue = Convert.ToSingle(row["CurrentValue"]);

                // Dictionary.Add throws ArgumentException on a repeated ParameterID, which stops
                // the whole load.
                initialValues.Add(parameterID, detail);
            }

            return initialValues;
        }

        /// <summary>
        /// Loads the initial parameters for all machine types
        /// </summary>
        public Dictionary<int, float> GetParameters()
        {
            // Maps ParameterID to its single Value for the current machine type, while
            // GetMachineParameters returns the full detail record for each parameter.
            Dictionary<int, float> initialValues = new Dictionary<int, float>();

            // Set whether to access a temporary local database or not
            ParameterDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Get Machine parameters ...
            DataTable parameterTable = ParameterDAC.GetParameters(GeneralInformation.Instance.CurrentMachineType);
            // The rows come from the query for GeneralInformation.Instance.CurrentMachineType, so
            // that machine type must be set before this is called.
            foreach (DataRow row in parameterTable.Rows)
            {
                int parameterID = Convert.ToInt32(row["ParameterID"]);
                float value = Convert.ToSingle(row["Value"]);

                // A repeated ParameterID in the result throws ArgumentException from
                // Dictionary.Add.
                initialValues.Add(parameterID, value);
            }

            return initialValues;
        }

        /// <summary>
        /// Gets a new BackgaugeFinger object.
        /// </summary>
        public IBackgaugeFinger GetNewBackgaugeFinger()
        {
            // Returns a blank concrete finger behind the interface so callers outside the data
            // layer can create one without knowing the concrete type.
            return new BackgaugeFinger();
        }

        /// <summary>
        /// Loads all of the Backgauge Finger objects for the machine/database.
        /// </summary>
        public IList<IBackgaugeFinger> GetBackgaugeFingers()
        {
            // Fingers are returned in the order the query gives them, filtered by the current
            // machine type.
            IList<IBackgaugeFinger> fingers = new List<IBackgaugeFinger>();

            // Set whether to access a temporary local database or not
            BackgaugeFingerDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            DataTable fingerTable = BackgaugeFingerDAC.GetBackgaugeFingers(GeneralInformation.Instance.CurrentMachineType);
            
            BackgaugeFinger finger;

            foreach (DataRow row in fingerTable.Rows)
            {	 
                finger = new BackgaugeFinger();

                finger.ID = Convert.ToInt32(row["BackgaugeFingerID"]);
                finger.FingerLength = Convert.ToSingle(row["FingerLength"]);
                finger.Name = row["Name"].ToString();
                finger.Description = row["Description"].ToString();
                // This is a direct unboxing cast, not Convert, so IsSelected must hold a real bool
                // (a SQL bit column); a DBNull or numeric value throws InvalidCastException.
                finger.IsSelected = (bool)row["IsSelected"];
                finger.MinimumPosition = Convert.ToSingle(row["MinimumPosition"]);
                finger.MaximumPosition = Convert.ToSingle(row["MaximumPosition"]);

                fingers.Add(finger);
            }

            return fingers;
        }

        /// <summary>
        /// Gets a new CalibrationMeasurement object.
        /// </summary>
        public ICalibrationMeasurement GetNewCalibrationMeasurement()
        {
            // Blank concrete measurement exposed through its interface, for callers that build
            // measurements to save.
            return new CalibrationMeasurement();
        }

        /// <summary>
        /// Loads all of the Calibration Measurement objects for the machine/database for a given axis.
        /// </summary>
        public IList<ICalibrationMeasurement> GetCalibrationMeasurements(DRADEREX.Pathfinder.Data.Enums.MachineAxisType axisType)
        {
            // Only MeasuredValue and InputCount are read for each row; the axis and machine type
            // act as the query filter and are not stored on the objects.
            IList<ICalibrationMeasurement> measurements = new List<ICalibrationMeasurement>();

            // Set whether to access a temporary local database or not
            CalibrationDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;
            
            // Uses the current machine type from GeneralInformation together with the given axis,
            // so the same axis can return different rows on different machine types.
            DataTable measurementTable = CalibrationDAC.GetCalibrationMeasurements(GeneralInformation.Instance.CurrentMachineType, 
                                                                                   axisType);

            CalibrationMeasurement measurement;

            foreach (DataRow row in measurementTable.Rows)
            {
                measurement = new CalibrationMeasurement();

                measurement.Measurement = Convert.ToSingle(row["MeasuredValue"]);
                measurement.Count = Convert.ToInt32(row["InputCount"]);

                measurements.Add(measurement);
            }

            return measurements;
        }

        /// <summary>
        /// Gets a new MaterialDetail object.
        /// </summary>
        public IMaterialDetail GetNewMaterialDetail()
        {
            // Blank concrete detail exposed through its interface, for callers that build material
            // details themselves.
            return new MaterialDetail();
        }

        /// <summary>
        /// Loads the list of possible Material types.
        /// </summary>
        public IList<IMaterial> GetMaterials()
        {
            // One Material per row, holding only its MaterialType parsed from the stored name.
            IList<IMaterial> materials = new List<IMaterial>();

            // Set whether to access a temporary local database or not
            MaterialDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            DataTable materialTable = MaterialDAC.GetMaterials();

            Material material;
            foreach (DataRow row in materialTable.Rows)
            {
                material = new Material();

                // Unlike the profile and job builders, there is no fallback here, so a
                // MaterialType text that Enum.Parse cannot read throws ArgumentException and
                // aborts the whole list.
                material.MaterialType = (MaterialType)Enum.Parse(typeof(MaterialType), (string)row["MaterialType"]);

                materials.Add(material);
            }

            return materials;
        }

        /// <summary>
        /// Loads the list of Material Detail objects for the machine/database for a particular material type.
        /// </summary>
        public IList<IMaterialDetail> GetMaterialDetails(MaterialType materialType)
        {
            // Each detail describes one thickness of the requested material; the rows come back in
            // query order.
            IList<IMaterialDetail> details = new List<IMaterialDetail>();

            // Set whether to access a temporary local database or not
            MaterialDetailDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            DataTable detailTable = MaterialDetailDAC.GetMaterialDetails(materialType);

            MaterialDetail detail;
            foreach (DataRow row in detailTable.Rows)
            {
                detail = new MaterialDetail();

                // The material type is taken from the argument, not from the row, since the query
                // is already filtered by it.
                detail.MaterialType = materialType;
                detail.Thickness = Convert.ToSingle(row["Thickness"]);
                detail.NormalBendPressure = Convert.ToSingle(row["Pressure"]);
                detail.CloseHemPressure = Convert.ToSingle(row["CloseHemPressure"]);
                detail.OverbendAngle = Convert.ToSingle(row["OverbendAngle"]);
                detail.RadiusAdjustmentPosition = Convert.ToSingle(row["RadiusAdjustment"]);
                detail.ClampClosingDistance = Convert.ToSingle(row["ClosingDistance"]);

                details.Add(detail);
            }

            return details;
        }

        /// <summary>
        /// Gets a new ProfileCategory object.
        /// </summary>
        public IProfileCategory GetNewProfileCategory()
        {
            // Blank concrete category exposed through its interface.
            return new ProfileCategory();
        }

        /// <summary>
        /// Loads the list of Categories and all of its Sub categories.
        /// </summary>
        public IList<IProfileCategory> GetProfileCategories(ProfileType profileType)
        {
            // Local profiles read the local database, while Network and Dual profiles read
            // categories from the network database; any other ProfileType value keeps the Local
            // default.
            DatabaseConnectionType connectionType = DatabaseConnectionType.Local;
            switch (profileType)
            {
                case ProfileType.Local:
                    connectionType = DatabaseConnectionType.Local;
                    break;

                case ProfileType.Network:
                case ProfileType.Dual:
                    connectionType = DatabaseConnectionType.Network;
                    break;
            }

            // Sub-categories are attached to their parent category by name while both tables are
            // walked in step, so the two queries must return rows in matching category order.
            List<IProfileCategory> categories = new List<IProfileCategory>();

            DataTable categoryTable = ProfileCategoryDAC.GetProfileCategories(connectionType);
            DataTable subCategoryTable = ProfileSubCategoryDAC.GetProfileSubCategories(connectionType);

            // A single cursor into the sub-category table is shared by all categories and never
            // reset, so each sub-category row is visited at most once in total.
            int count = 0;
            ProfileCategory category;
            ProfileSubCategory subCategory;
            foreach (DataRow row in categoryTable.Rows)
            {
                category = new ProfileCategory();

                category.Name = row["Name"].ToString();

                // For the current category, sub-category rows are taken while their
                // PartCategory_Name matches. Example: categories A, B and sub-categories (A,x),
                // (A,y), (B,z): A takes rows 0–1 and stops at row 2; B then takes row 2. A
                // sub-category row whose parent does not come next in that order stops the walk
                // and is not attached.
                while (count != subCategoryTable.Rows.Count)
                {
                    if (subCategoryTable.Rows[count]["PartCategory_Name"].ToString() == category.Name)
                    {
                        subCategory = new ProfileSubCategory();
                        subCategory.Name = subCategoryTable.Rows[count]["Name"].ToString();
                        category.SubCategories.Add(subCategory);
                    }
                    else
                    {
                        // Leaves the cursor on the first non-matching row so the next category
                        // starts its scan there.
                        break;
                    }
                    count++;
                }

                // A category with no matching sub-category rows is still added, with an empty
                // SubCategories list.
                categories.Add(category);
            }

            return categories;
        }
        /// <summary>
        /// Loads the number of Profiles that are assigned to category.
        /// </summary>
        /// <param name="category">Profile Category to search for.</param>
        public int GetProfileCountByCategory(IProfileCategory category)
        {
            // Only the category name is passed, so the count depends on names, not on any ID.
            return ProfileCategoryDAC.CountProfilesAssignedToCategory(category.Name);
        }

        /// <summary>
        /// Loads the number of Profiles that are assigned to a sub product.
        /// </summary>
        /// <param name="category">Profile Category to search for.</param>
        /// <param name="subCategory">Profile Subcategory to search for.</param>
        public int GetProfileCountBySubCategory(IProfileCategory category, IProfileSubCategory subCategory)
        {
            // The sub-category is identified by both names, since the same sub-category name may
            // appear under different categories.
            return ProfileSubCategoryDAC.CountProfilesAssignedToSubCategory(category.Name, subCategory.Name);
        }

        /// <summary>
        /// Blank criterion for callers to fill before passing to GetProfilesByCriterion.
        /// </summary>
        public IProfileQueryCriterion GetNewProfileCriterion()
        {
            return new ProfileQueryCriterion();
        }

        /// <summary>
        /// Blank sequence exposed through its interface for callers that build sequences to save.
        /// </summary>
        public ISequence GetNewSequence()
        {
            return new Sequence();
        }

        /// <summary>
        /// Blank step exposed through its interface for callers that build sequences to save.
        /// </summary>
        public ISequenceStep GetNewSequenceStep()
        {
            return new SequenceStep();
        }



        public IProfile GetProfileByIDAndType(int profileID, ProfileType profileType)
        {
            // Builds a criterion with just ID and ProfileType set and runs the general query
            // through the singleton.
            IProfileQueryCriterion criterion = Instance.GetNewProfileCriterion();
            criterion.ID = profileID;
            criterion.ProfileType = profileType;

            IList<IProfile> profiles = Instance.GetProfilesByCriterion(criterion);

            // Anything other than exactly one match, whether none or several, gives null, so
            // callers must handle null.
            if (profiles.Count != 1)
            {
                return null;
            }
                
            return profiles[0];
        }

        public IList<IProfile> GetProfilesByCriterion(IProfileQueryCriterion queryCriterion)
        {
            // The query returns either three tables or one; any other count, or a null array,
            // leaves this list empty.
            List<IProfile> profiles = new List<IProfile>();

            DataTable[] profileTables = ProfileDAC.GetProfiles(queryCriterion);
            if (profileTables != null)
            {
                // With three tables, table 0 holds the rows passed to the merge step, table 1 the
                // rows listed here as network profiles, and table 2 the rows listed here as
                // local-network profiles.
                if (profileTables.Length == 3)
                {
                    // Build Profiles from DataTables returned from database
                    List<IProfile> parentProfiles = new List<IProfile>();
                    List<IProfile> localNetworkProfiles = new List<IProfile>();
                    List<IProfile> networkProfiles = new List<IProfile>();

                    // Each table is turned into profile headers only; features, sequences and
                    // operations are loaded later by GetProfileDetails.
                    foreach (DataRow parentRow in profileTables[0].Rows)
                    {
                        parentProfiles.Add(BuildProfileFromDataRow(parentRow));
                    }
                    foreach (DataRow networkRow in profileTables[1].Rows)
                    {
                        networkProfiles.Add(BuildProfileFromDataRow(networkRow));
                    }
                    foreach (DataRow localRow in profileTables[2].Rows)
                    {
                        localNetworkProfiles.Add(BuildProfileFromDataRow(localRow));
                    }

                    // If we are getting profiles from a query that searched for all profiles,
                    // then we have child profiles in the result list that belong in the parents.
                    // We must merge them to create dual profiles.
                    if (parentProfiles.Count > 0)
                    {
                        // Passes the table-2 list as the list to update and the table-0 list as
                        // the rows to search for: each table-0 profile whose LocalDetailProfileID
                        // equals a table-2 profile's ID turns that table-2 profile into a Dual
                        // profile.
                        MergeLocalNetworkProfiles(ref localNetworkProfiles, parentProfiles);
                    }

                    // Sort Network Profile List so that it is ordered by Name ...
                    // Sorted by the database...
                    int networkIndex = 0;
                    // Two-pointer merge of the two name-sorted lists into one name-ordered list.
                    // Example: network names [A, C] and local names [B, C] give A, B, C (network),
                    // C (local).
                    int localIndex = 0;
                    int sortField;
                    // The loop runs until both cursors reach the end; each pass adds at least one
                    // profile, so it ends after at most the combined count of passes.
                    while (networkIndex != networkProfiles.Count || localIndex != localNetworkProfiles.Count)
                    {
                        // Once one list is used up, the rest of the other list is added in its
                        // existing order.
                        if (networkIndex == networkProfiles.Count)
                        {
                            profiles.Add(localNetworkProfiles[localIndex]);
                            localIndex++;
                        }
                        else if (localIndex == localNetworkProfiles.Count)
                        {
                            profiles.Add(networkProfiles[networkIndex]);
                            networkIndex++;
                        }
                        else
                        {
                            // String.CompareTo is culture-sensitive, so the merged order follows
                            // the current culture's rules, which need to match the database's sort
                            // for the result to stay fully ordered.
                            sortField = networkProfiles[networkIndex].Name.CompareTo(localNetworkProfiles[localIndex].Name);
                            if (sortField < 0)
                            {
                                // Network Name comes FIRST in the list (smaller)
                                profiles.Add(networkProfiles[networkIndex]);
                                networkIndex++;
                                continue;
                            }
                            else if (sortField > 0)
                            {
                                // Local Network Name comes FIRST in the list (smaller)
                                profiles.Add(localNetworkProfiles[localIndex]);
                                localIndex++;
                                continue;
                            }
                            else if (sortField == 0)
                            {
                                // Names are same -- add both local and network of same name...
                                profiles.Add(networkProfiles[networkIndex]);
                                // On equal names the network profile goes first, then the local
                                // one, and both cursors move on, so neither copy is dropped.
                                networkIndex++;
                                profiles.Add(localNetworkProfiles[localIndex]);
                                localIndex++;
                            }
                        }
                    }
                }
                else if (profileTables.Length == 1)
                {
                    // Build Profiles from DataTables returned from database
                    foreach (DataRow parentRow in profileTables[0].Rows)
                    {
                        // A single table is used as returned, with no merging and no reordering.
                        profiles.Add(BuildProfileFromDataRow(parentRow));
                    }
                }
            }

            return profiles;
        }



        /// <summary>
        /// This method gets a list of profiles to be imported.
        /// 
        /// All of these profiles will be from a temporary local database.
        /// </summary>
        internal IList<IProfile> GetImportProfiles()
        {
            // Import profiles are read through ProfileDAC, using a blank criterion, after the
            // temporary-database flag is copied across, so setting UseTemporaryLocalDatabase first
            // lets the import read the temporary database.
            List<IProfile> profiles = new List<IProfile>();

            // Set whether to access a temporary local database or not
            ProfileDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;
            
            DataTable profileTable = ProfileDAC.GetImportProfiles(GetNewProfileCriterion());

            foreach (DataRow profileRow in profileTable.Rows)
            {
                profiles.Add(BuildProfileFromDataRow(profileRow));
            }

            return profiles;
        }

        /// <summary>
        /// Loads the details of the Profile object
        /// </summary>
        public void GetProfileDetails(ref IProfile profile)
        {
            // Set only when a dual profile gets split back into a network profile and has an
            // identifier, so the saved profile record is updated once the new details are loaded.
            bool needToUpdateProfileInfo = false;

            // Graphical profiles carry features and sequences; non-graphical ones carry only an
            // operation list, handled in the else branch.
            if (!profile.IsNonGraphicalProfile)
            {
                IList<IProfileFeature> profileFeatures = null;

                if (profile.ProfileType == ProfileType.Local)
                {
                    profileFeatures = GetProfileFeatures(profile, DatabaseConnectionType.Local);
                }
                else if (profile.ProfileType == ProfileType.Network)
                {
                    profileFeatures = GetProfileFeatures(profile, DatabaseConnectionType.Network);
                }
                else if (profile.ProfileType == ProfileType.Dual)
                {
                    // Get Local and Network Features, and verify that they still match...
                    profileFeatures = GetProfileFeatures(profile, DatabaseConnectionType.Local);
                    // For a Dual profile the local features are looked up by LocalDetailProfileID
                    // and the network features by ID, so the two results describe the two stored
                    // copies of the same part.
                    IList<IProfileFeature> networkFeatures = GetProfileFeatures(profile, DatabaseConnectionType.Network);
                    // The comparison is by position and checks type, angle, direction, arc, hem
                    // offset, length, quality and radius; a difference in any of these, or in the
                    // feature count, counts as no longer matching.
                    if (!ProfileFeaturesMatch(profileFeatures, networkFeatures))
                    {
                        // Convert network profile type to disconnected ...
                        DatabaseTransactionManager.Instance.DeleteProfile(profile, true);

                        // After the local copy is deleted, the profile is reset to a plain network
                        // profile: LocalDetailProfileID is set to -1 and the network features are
                        // used.
                        profile.ProfileType = ProfileType.Network;
                        profile.LocalDetailProfileID = -1;
                        profileFeatures = networkFeatures;

                        // An Identifier of -1 skips the update, so only profiles with an assigned
                        // identifier are written back.
                        if (profile.Identifier != -1)
                        {
                            needToUpdateProfileInfo = true;
                        }
                    }
                }

                // Features are replaced, not appended, so loading details twice does not duplicate
                // them.
                profile.ProfileFeatures.Clear();

                // To get the selected sequence, look at each physical segment and find one of them that 
                // has a status of IsMatching...
                // Profile's graphical data only ...
                if (profileFeatures != null)
                {
                    foreach (IProfileFeature profileFeature in profileFeatures)
                    {
                        profile.ProfileFeatures.Add(profileFeature);
                    }
                }

                // Profile's sequence data only ...
                profile.Sequences.Clear();
                // Sequences are queried only for Dual and Local profiles, so a Network profile,
                // including one just split from Dual, ends up with an empty Sequences list.
                IList<ISequence> sequences = GetProfileSequences(profile);
                foreach (ISequence sequence in sequences)
                {
                    profile.Sequences.Add(sequence);
                }

                // The update runs after features and sequences are reloaded, so the saved profile
                // reflects the state loaded here.
                if (needToUpdateProfileInfo)
                {
                    DatabaseTransactionManager.Instance.UpdateProfile(ref profile);
                }
            }
            else
            {
                // Operations are fetched only for Dual or Local profiles; any other type ends with
                // an empty Operations list.
                profile.Operations.Clear();
                IList<IOperation> operations = GetProfileOperations(profile);
                foreach (IOperation operation in operations)
                {
                    profile.Operations.Add(operation);
                }
            }
        }

        /// <summary>
        /// This method updates a Profile with the details from an imported profile.
        /// </summary>
        internal void GetImportProfileDetails(ref IProfile profile)
        {
            // Same flow as GetProfileDetails, but with no dual-profile check and no writes back to
            // the database.
            if (!profile.IsNonGraphicalProfile)
            {
                // Features come from the temporary local database when the flag is set and from
                // the local database otherwise; note that a Dual profile read from Local is looked
                // up by LocalDetailProfileID.
                IList<IProfileFeature> profileFeatures = null;

                // Read from the temporary local database when one is in use...
                profileFeatures = GetProfileFeatures(profile, useTemporaryLocalDatabase ? DatabaseConnectionType.TemporaryLocal : DatabaseConnectionType.Local);

                profile.ProfileFeatures.Clear();

                // To get the selected sequence, look at each physical segment and find one of them that 
                // has a status of IsMatching...
                // Profile's graphical data only ...
                if (profileFeatures != null)
                {
                    foreach (IProfileFeature profileFeature in profileFeatures)
                    {
                        profile.ProfileFeatures.Add(profileFeature);
                    }
                }

                // Profile's sequence data only ...
                profile.Sequences.Clear();
                // Sequences still depend on ProfileType, as in GetProfileDetails: only Dual and
                // Local profiles get sequence rows.
                IList<ISequence> sequences = GetProfileSequences(profile);
                foreach (ISequence sequence in sequences)
                {
                    profile.Sequences.Add(sequence);
                }
            }
            else
            {
                profile.Operations.Clear();
                IList<IOperation> operations = GetProfileOperations(profile);
                foreach (IOperation operation in operations)
                {
                    profile.Operations.Add(operation);
                }
            }
        }

        /// <summary>
        /// This method updates a Profile with the details from a passed in profile to be copied...
        /// </summary>
        internal void GetCopyProfileDetails(ref IProfile profile)
        {
            // Copies only the graphical features, with no graphical flag test and no sequences or
            // operations, reading the temporary local database when the flag is set.
            IList<IProfileFeature> profileFeatures = null;

            // Read from the temporary local database when one is in use...
            profileFeatures = GetProfileFeatures(profile, useTemporaryLocalDatabase ? DatabaseConnectionType.TemporaryLocal : DatabaseConnectionType.Local);

            profile.ProfileFeatures.Clear();

            // To get the selected sequence, look at each physical segment and find one of them that 
            // has a status of IsMatching...
            // Profile's graphical data only ...
            if (profileFeatures != null)
            {
                foreach (IProfileFeature profileFeature in profileFeatures)
                {
                    profile.ProfileFeatures.Add(profileFeature);
                }
            }
        }

        /// <summary>
        /// Compares the given profile's graphical data with the graphical data
        /// stored for it in the shared database.
        /// </summary>
        public bool CompareProfileToShared(IProfile profile)
        {
            // A local profile has no shared data to compare against...
            if (profile.ProfileType == ProfileType.Local)
            {
                // Returns false for Local profiles, so a false result does not by itself mean the
                // shared data differs.
                return false;
            }

            // Get network features ...
            IList<IProfileFeature> networkFeatureList = GetProfileFeatures(profile, DatabaseConnectionType.Network);

            // Compares the features already held on the profile with a fresh network read by ID,
            // so unsaved edits to the in-memory features show up as a mismatch.
            return ProfileFeaturesMatch(profile.ProfileFeatures, networkFeatureList);
        }

        /// <summary>
        /// This method will find out if there are local and network profiles with matching names.
        /// </summary>
        public bool CheckProfileNameConflicts(IProfile profile, ref int networkMatchingID, ref int localMatchingID)
        {
            // Convenience overload that checks by the profile's name; it has the same ref outputs
            // and return value as the string overload.
            return CheckProfileNameConflicts(profile.Name, ref networkMatchingID, ref localMatchingID);
        }

        /// <summary>
        /// This method will find out if there are local and network profiles with matching names.
        /// </summary>
        public bool CheckProfileNameConflicts(string profileName, ref int networkMatchingID, ref int localMatchingID)
        {
            // Both IDs start at -1, and a database that the current connection mode does not cover
            // keeps -1, so callers can tell "not checked" from a returned ID.
            networkMatchingID = -1;
            localMatchingID = -1;

            // Network is searched in LocalAndNetwork and NetworkOnly modes, local in
            // LocalAndNetwork and LocalOnly modes.
            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                networkMatchingID = ProfileDAC.FindProfileWithMatchingName(profileName, DatabaseConnectionType.Network);
            }

            if (DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalAndNetwork ||
                DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.LocalOnly)
            {
                localMatchingID = ProfileDAC.FindProfileWithMatchingName(profileName, DatabaseConnectionType.Local);
            }

            // Returns true in every path; the results are carried only by the two ref IDs.
            return true;
        }

        /// <summary>
        /// Gets all profile identifiers from the network and the local databases.
        /// This function is used by the profile save, to assign the next unique identifier to a profile.
        /// </summary>
        public IList<int> GetAllProfileIdentifiers()
        {
            // Returns the union of identifiers from the databases in use, without duplicates, for
            // choosing the next free identifier.
            IList<int> identifiers = new List<int>();

            // One table means a single database and is used as is; two tables are network then
            // local; a null or differently sized array gives an empty list.
            DataTable[] identifierTables = ProfileDAC.GetProfileIdentifiers();
            
            if (identifierTables != null)
            {
                if (identifierTables.Length == 1)
                {
                    // There is only one database -- just use its identifiers...
                    identifiers = BuildIdentiferList(identifierTables[0]);
                }
                else if (identifierTables.Length == 2)
                {
                    // Load identifiers into two lists (guaranteed to be in order from query)
                    IList<int> networkIdentifiers = BuildIdentiferList(identifierTables[0]);
                    // Both lists must be in ascending order for the merge below to stay ordered.
                    IList<int> localNetworkIdentifiers = BuildIdentiferList(identifierTables[1]);

                    // The lists will be ordered. Step through and compare them to generate
                    // a list that only has the unique items, no duplicates...
                    int networkCount = 0;
                    int localNetworkCount = 0;

                    // Ascending merge with duplicates dropped. Example: network [1, 3, 5] and
                    // local [2, 3] give 1, 2, 3, 5, with the shared 3 added once.
                    while (networkCount != networkIdentifiers.Count || localNetworkCount != localNetworkIdentifiers.Count)
                    {
                        // When local is used up, the remaining network identifiers are added; a
                        // value already in the result, such as a repeat within one list, is
                        // skipped.
                        if (localNetworkCount == localNetworkIdentifiers.Count)
                        {
                            if (!IdentiferAlreadyExists(networkIdentifiers[networkCount], identifiers))
                            {
                                identifiers.Add(networkIdentifiers[networkCount]);
                                networkCount++;
                            }
                            else
                            {
                                networkCount++;
                            }
                        }
                        else if (networkCount == networkIdentifiers.Count)
                        {
                            if (!IdentiferAlreadyExists(localNetworkIdentifiers[localNetworkCount], identifiers))
                            {
                                identifiers.Add(localNetworkIdentifiers[localNetworkCount]);
                                localNetworkCount++;
                            }
                            else
                            {
                                localNetworkCount++;
                            }
                        }
                        else
                        {
                            // The smaller head goes first, which keeps the result ascending.
                            if (localNetworkIdentifiers[localNetworkCount] < networkIdentifiers[networkCount])
                            {
                                if (!IdentiferAlreadyExists(localNetworkIdentifiers[localNetworkCount], identifiers))
                                {
                                    identifiers.Add(localNetworkIdentifiers[localNetworkCount]);
                                    localNetworkCount++;
                                }
                                else
                                {
                                    localNetworkCount++;
                                }
                            }
                            else if (localNetworkIdentifiers[localNetworkCount] > networkIdentifiers[networkCount])
                            {
                                if (!IdentiferAlreadyExists(networkIdentifiers[networkCount], identifiers))
                                {
                                    identifiers.Add(networkIdentifiers[networkCount]);
                                    networkCount++;
                                }
                                else
                                {
                                    networkCount++;
                                }
                            }
                            else
                            {
                                // Equal heads are the same identifier in both databases, so one
                                // copy is added and both cursors advance.
                                if (!IdentiferAlreadyExists(localNetworkIdentifiers[localNetworkCount], identifiers))
                                {
                                    identifiers.Add(localNetworkIdentifiers[localNetworkCount]);
                                }
                                // Both cursors advance whether or not the value was added, so the
                                // loop always makes progress.
                                localNetworkCount++;
                                networkCount++;
                            }
                        }
                    }
                }
            }

            return identifiers;
        }

        /// <summary>
        /// Creates and builds a Profile's Graphical data from the Database.
        /// </summary>
        private IProfile BuildProfileFromDataRow(DataRow profileRow)
        {
            // Builds only the header fields from the profile row; features, sequences and
            // operations are left for the detail loaders.
            Profile profile = new Profile();

            profile.ID = Convert.ToInt32(profileRow["PartId"]);
            profile.Identifier = Convert.ToInt32(profileRow["PartIdentifier"]);
            profile.Name = profileRow["Name"].ToString();
            profile.Description = profileRow["Description"].ToString();
            profile.Category = profileRow["Category"].ToString();
            profile.SubCategory = profileRow["SubCategory"].ToString();
            profile.BlankWidth = Convert.ToSingle(profileRow["BlankWidth"]);
            profile.Thickness = Convert.ToSingle(profileRow["Thickness"]);
            // An unknown material name falls back to Steel instead of failing the whole profile
            // list; text holding a number is still accepted by Enum.Parse as that numeric value.
            try
            {
                profile.MaterialType = (MaterialType)Enum.Parse(typeof(MaterialType), profileRow["MaterialType"].ToString());
            }
            catch (ArgumentException)
            {
                profile.MaterialType = MaterialType.Steel;
            }
            // A direct cast, so Thumbnail must be a binary column; DBNull throws
            // InvalidCastException.
            profile.ThumbnailAsByteArray = (byte[])profileRow["Thumbnail"];
            // The date passes through ToString before parsing, so it is read as text in the
            // current culture.
            profile.EntryDate = Convert.ToDateTime(profileRow["EntryDate"].ToString());
            profile.IsNonGraphicalProfile = Convert.ToBoolean(profileRow["GraphicalPartFlag"]);
            profile.OrientationAngle = Convert.ToSingle(profileRow["OrientationAngle"]);
            profile.PaintedSide = (PaintedSide)Convert.ToInt32(profileRow["PaintOption"]);
            // PartType is cast to ProfileType without a range check; this value drives which
            // database and ID the detail loaders use.
            profile.ProfileType = (ProfileType)Convert.ToInt32(profileRow["PartType"]);
            // A null NetworkPartID leaves LocalDetailProfileID as the new Profile's default; any
            // other value is copied into LocalDetailProfileID.
            if (System.DBNull.Value != profileRow["NetworkPartID"])
            {
                profile.LocalDetailProfileID = Convert.ToInt32(profileRow["NetworkPartID"]);
            }

            return profile;
        }

        /// <summary>
        /// When getting connected profile, take into account that a local profile
        /// may be connected to a network profile that happens to not be in the list of 
        /// network profiles ...
        /// If this happens, convert the local profile to a local-network profile ...
        /// </summary>
        private void MergeLocalNetworkProfiles(ref List<IProfile> networkProfiles,
                                               IList<IProfile> localNetworkProfiles)
        {
            // In GetProfilesByCriterion the first argument is the table-2 list (updated in place)
            // and the second is the table-0 list (searched through).
            bool searchProfileFoundInNetwork;
            int count;
            IProfile networkProfile;

            foreach (IProfile searchProfile in localNetworkProfiles)
            {
                searchProfileFoundInNetwork = false;

                for (count = 0; count < networkProfiles.Count; count++)
                {
                    // A match is a first-list profile whose ID equals the searched profile's
                    // LocalDetailProfileID; only the first such profile is changed.
                    if ((searchProfile.LocalDetailProfileID == networkProfiles[count].ID))
                    {
                        // The matched profile becomes Dual, points its LocalDetailProfileID at the
                        // searched profile's ID, and takes its Identifier.
                        networkProfiles[count].LocalDetailProfileID = searchProfile.ID;
                        networkProfiles[count].ProfileType = ProfileType.Dual;
                        networkProfiles[count].Identifier = searchProfile.Identifier;
                        searchProfileFoundInNetwork = true;
                        break;
                    }
                }

                // When no match exists, a throwaway Profile with the searched ID as
                // LocalDetailProfileID and type Dual is passed to DeleteProfile with true; nothing
                // is added to either list.
                if (!searchProfileFoundInNetwork)
                {
                    // Convert network profile type to disconnected ...
                    networkProfile = new Profile();
                    networkProfile.LocalDetailProfileID = searchProfile.ID;
                    networkProfile.ProfileType = ProfileType.Dual;
                    DatabaseTransactionManager.Instance.DeleteProfile(networkProfile, true);
                }
            }
       }

        /// <summary>
        /// Takes in a collection of DataRows that represent rows from the table PartIdentifiers,
        /// and returns a list containing the identifier integers from those rows...
        /// </summary>
        private IList<int> BuildIdentiferList(DataTable identifierTable)
        {
            // Returns the PartIdentifier values in table order; GetAllProfileIdentifiers relies on
            // that order being ascending.
            List<int> identifierList = new List<int>();

            // Add all the values from the first table to the list...
            int identifier;
            foreach (DataRow identifierRow in identifierTable.Rows)
            {
                identifier = Convert.ToInt32(identifierRow["PartIdentifier"]);
                identifierList.Add(identifier);
            }

            return identifierList;
        }

        /// <summary>
        /// Linear scan, so each check costs time in proportion to the current result size; the
        /// identifier merge calls it once per candidate value.
        /// </summary>
        private bool IdentiferAlreadyExists(int identifier, IList<int> identifierTable)
        {
            foreach (int id in identifierTable)
            {
                if (id == identifier)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates and builds a Profile's Graphical data from the Database.
        /// </summary>
        private IList<IProfileFeature> GetProfileFeatures(IProfile profile, DatabaseConnectionType connectionType)
        {
            // Returns an empty list, never null, when the segment table is null or has no
            // recognized rows.
            List<IProfileFeature> features = new List<IProfileFeature>();

            // For Dual profiles the Local read uses LocalDetailProfileID and every other case uses
            // ID, because the two databases store the same part under different IDs.
            DataTable physicalSegmentTable = null;

            // If this profile is a dual ID profile, then we must
            // use the local version of the ID when querying...
            if (profile.ProfileType == ProfileType.Dual && connectionType == DatabaseConnectionType.Local)
            {
                physicalSegmentTable = PhysicalSegmentDAC.GetPhysicalSegments(profile.LocalDetailProfileID, connectionType);
            }
            else
            {
                physicalSegmentTable = PhysicalSegmentDAC.GetPhysicalSegments(profile.ID, connectionType);
            }

            if (physicalSegmentTable != null)
            {
                IProfileFeature profileFeature;
                ProfileFeatureType physicalSegmentType;
                foreach (DataRow physicalSegmentRow in physicalSegmentTable.Rows)
                {
                    profileFeature = null;
                    // SegmentType is cast to ProfileFeatureType and picks the concrete feature
                    // class and which columns are read; each type reads only the columns that
                    // apply to it.
                    physicalSegmentType = (ProfileFeatureType)Convert.ToInt32(physicalSegmentRow["SegmentType"]);
                    switch (physicalSegmentType)
                    {
                        case ProfileFeatureType.Angle:
                            profileFeature = new Angle();
                            profileFeature.Angle = Convert.ToSingle(physicalSegmentRow["Angle"]);
                            profileFeature.OverbendAngle = Convert.ToSingle(physicalSegmentRow["OverbendAngle"]);
                            profileFeature.ClampPressure = Convert.ToInt32(physicalSegmentRow["ClampPressure"]);
                            break;
                        case ProfileFeatureType.ClosedHem:
                            profileFeature = new ClosedHem();
                            profileFeature.AngleDirection = Convert.ToInt32(physicalSegmentRow["AngleDirection"]);
                            // For hems and radius the overbend comes through Convert.ToInt32,
                            // which rounds to the nearest whole number (halves to even, so 2.5
                            // gives 2), while Angle features keep the fractional value via
                            // ToSingle.
                            profileFeature.OverbendAngle = Convert.ToInt32(physicalSegmentRow["OverbendAngle"]);
                            profileFeature.ClampPressure = Convert.ToInt32(physicalSegmentRow["ClampPressure"]);
                            profileFeature.ClampClosedPosition = Convert.ToSingle(physicalSegmentRow["ClampClosingHeight"]);
                            break;
                        case ProfileFeatureType.OpenHem:
                            profileFeature = new OpenHem();
                            profileFeature.AngleDirection = Convert.ToInt32(physicalSegmentRow["AngleDirection"]);
                            profileFeature.OverbendAngle = Convert.ToInt32(physicalSegmentRow["OverbendAngle"]);
                            profileFeature.ClampPressure = Convert.ToInt32(physicalSegmentRow["ClampPressure"]);
                            profileFeature.ClampClosedPosition = Convert.ToSingle(physicalSegmentRow["ClampClosingHeight"]);
                            break;
                        case ProfileFeatureType.Radius:
                            profileFeature = new Radius();
                            profileFeature.Radius = Convert.ToSingle(physicalSegmentRow["Radius"]);
                            profileFeature.Arc = Convert.ToSingle(physicalSegmentRow["Arc"]);
                            profileFeature.Quality = (Quality)Convert.ToInt32(physicalSegmentRow["RadiusQuality"]);
                            profileFeature.ClampPressure = Convert.ToInt32(physicalSegmentRow["ClampPressure"]);
                            profileFeature.OverbendAngle = Convert.ToInt32(physicalSegmentRow["OverbendAngle"]);
                            break;
                        case ProfileFeatureType.Segment:
                            profileFeature = new Segment();
                            profileFeature.Length = Convert.ToSingle(physicalSegmentRow["Length"]);
                            break;
                        case ProfileFeatureType.TearDropHem:
                            profileFeature = new TearDropHem();
                            profileFeature.HemOffset = Convert.ToSingle(physicalSegmentRow["ClampHemOffset"]);
                            profileFeature.AngleDirection = Convert.ToInt32(physicalSegmentRow["AngleDirection"]);
                            profileFeature.OverbendAngle = Convert.ToInt32(physicalSegmentRow["OverbendAngle"]);
                            profileFeature.ClampPressure = Convert.ToInt32(physicalSegmentRow["ClampPressure"]);
                            profileFeature.ClampClosedPosition = Convert.ToSingle(physicalSegmentRow["ClampClosingHeight"]);
                            break;
                    }

                    // A segment type with no case leaves the feature null and the row is skipped,
                    // so feature positions shift for any later features.
                    if (profileFeature != null)
                    {
                        features.Add(profileFeature);
                    }
                }
            }

            return features;
        }

        private IList<IOperation> GetProfileOperations(IProfile profile)
        {
            // Operations belong to non-graphical profiles; each row becomes one concrete operation
            // object.
            List<IOperation> operations = new List<IOperation>();

            DataTable operationTable = null;

            // Set whether to access a temporary local database or not
            OperationDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Dual profiles read operations by LocalDetailProfileID and Local ones by ID; other
            // types issue no query and get an empty list.
            if (profile.ProfileType == ProfileType.Dual)
            {
                operationTable = OperationDAC.GetOperations(profile.LocalDetailProfileID);
            }
            else if (profile.ProfileType == ProfileType.Local)
            {
                operationTable = OperationDAC.GetOperations(profile.ID);
            }

            if (operationTable != null)
            {
                IOperation operation;
                OperationType operationType;
                foreach (DataRow operationRow in operationTable.Rows)
                {
                    operation = null;
                    operationType = (OperationType)Convert.ToInt32(operationRow["OperationType"]);
                    // OperationType picks the concrete class and any extra columns it needs; the
                    // columns shared by all types are filled after the switch.
                    switch (operationType)
                    {

                        case OperationType.CloseHem:
                            operation = new OperationCloseHem();
                            operation.ClampClosedPosition = Convert.ToSingle(operationRow["ClampClosedPosition"]);
                            break;

                        case OperationType.Flip:
                            operation = new OperationFlip();
                            break;

                        // FlipAndRotate rows are built as OperationTurn.
                        case OperationType.FlipAndRotate:
                            operation = new OperationTurn();
                            break;
                        
                        case OperationType.NormalBend:
                            operation = new OperationNormalBend();
                            operation.BendingAngle = Convert.ToSingle(operationRow["BendAngle"]);
                            operation.OverbendAngle = Convert.ToSingle(operationRow["OverbendAngle"]);
                            operation.ClampClosedPosition = Convert.ToSingle(operationRow["ClampClosedPosition"]);
                            break;

                        case OperationType.RadiusBend:
                            operation = new OperationRadiusBend();
                            operation.Radius = Convert.ToSingle(operationRow["Radius"]);
                            operation.Arc = Convert.ToSingle(operationRow["Arc"]);
                            operation.Quality = (Quality)Convert.ToInt32(operationRow["RadiusQuality"]);
                            operation.OverbendAngle = Convert.ToSingle(operationRow["OverbendAngle"]);
                            break;

                        case OperationType.Reclamp:
                            operation = new OperationReclamp();
                            break;

                        case OperationType.Rotate:
                            operation = new OperationRotate();
                            break;

                        case OperationType.Shear:
                            // The Shear-only properties are set through a cast to OperationShear
                            // since they are not part of IOperation.
                            operation = new OperationShear();
                            ((OperationShear)operation).IsEnabled = Convert.ToBoolean(operationRow["ShearEnabled"]);
                            ((OperationShear)operation).BlankWidth = Convert.ToSingle(operationRow["BlankWidth"]);
                            ((OperationShear)operation).ForwardTimerPercentage = Convert.ToInt32(operationRow["ShearForwardTimer"]);
                            break;

                    }

                    // An unrecognized OperationType gives null and the row is skipped; otherwise
                    // the batch stop, backgauge, clamp and pressure columns are read for every
                    // kind.
                    if (operation != null)
                    {
                        // Add the base operation detail ...
                        operation.IsBatchStop = Convert.ToBoolean(operationRow["BatchStop"]);
                        operation.BackgaugePosition = Convert.ToSingle(operationRow["BackgaugePosition"]);
                        operation.ClampOpenPosition = Convert.ToSingle(operationRow["ClampOpenPosition"]);
                        operation.ClampPressure = Convert.ToInt32(operationRow["ClampPressure"]);

                        operations.Add(operation);
                    }

                }
            }

            return operations;
        }

        private IList<ISequence> GetProfileSequences(IProfile profile)
        {
            // Dual profiles read by LocalDetailProfileID and Local ones by ID; any other type gets
            // an empty list.
            List<ISequence> sequences = new List<ISequence>();

            DataTable sequenceTable = null;

            // Get Sequences ...
            // Set whether to access a temporary local database or not
            SequenceDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            if (profile.ProfileType == ProfileType.Dual)
            {
                sequenceTable = SequenceDAC.GetSequences(profile.LocalDetailProfileID);
            }
            else if (profile.ProfileType == ProfileType.Local)
            {
                sequenceTable = SequenceDAC.GetSequences(profile.ID);
            }

            if (sequenceTable != null)
            {
                ISequence sequence;
                // SequenceNumber is used only to fetch this sequence's steps and is not stored on
                // the Sequence object.
                int sequenceNumber = 0;
                foreach (DataRow sequenceRow in sequenceTable.Rows)
                {
                    // Each sequence makes its own step query, so a profile with N sequences costs
                    // N+1 queries.
                    sequence = new Sequence();

                    sequenceNumber = Convert.ToInt32(sequenceRow["SequenceNumber"]);
                    sequence.Name = sequenceRow["Name"].ToString();
                    sequence.IsDefault = Convert.ToBoolean(sequenceRow["IsDefault"]);
                    sequence.Cost = Convert.ToSingle(sequenceRow["Cost"]);

                    // Add Sequence steps ...
                    foreach (ISequenceStep step in GetProfileSequenceSteps(profile, sequenceNumber))
                    {
                        sequence.Steps.Add(step);
                    }

                    sequences.Add(sequence);
                }
            }

            return sequences;
        }

        private IList<ISequenceStep> GetProfileSequenceSteps(IProfile profile, int sequenceNumber)
        {
            IList<ISequenceStep> sequenceSteps = new List<ISequenceStep>();

            DataTable sequenceStepTable = null;

            // Get Sequence Steps ...
            // Set whether to access a temporary local database or not
            SequenceStepDAC.UseTemporaryLocalDatabase = useTemporaryLocalDatabase;

            // Uses the same ID choice as the sequence query, so the steps come from the same
            // database rows as their sequence.
            if (profile.ProfileType == ProfileType.Dual)
            {
                sequenceStepTable = SequenceStepDAC.GetSequenceSteps(profile.LocalDetailProfileID, sequenceNumber);
            }
            else if (profile.ProfileType == ProfileType.Local)
            {
                sequenceStepTable = SequenceStepDAC.GetSequenceSteps(profile.ID, sequenceNumber);
            }

            if (sequenceStepTable != null)
            {
                ISequenceStep step;
                foreach (DataRow sequenceStepRow in sequenceStepTable.Rows)
                {
                    step = new SequenceStep();

                    // The int goes through a byte cast before becoming the enum, so only the low
                    // eight bits count: a stored 258 would become 2.
                    step.StepType = (SequenceStepType)(byte)Convert.ToInt32(sequenceStepRow["StepType"]);
                    step.ProfileFeatureIndex = Convert.ToInt32(sequenceStepRow["PhysicalSegmentIndex"]);
                    step.AdjacentProfileFeatureIndex = Convert.ToInt32(sequenceStepRow["AdjacentPhysicalSegmentIndex"]);
                    step.Manipulation = (SequenceStepManipulation)(byte)Convert.ToInt32(sequenceStepRow["Manipulation"]);
                    step.BackgaugePosition = Convert.ToSingle(sequenceStepRow["Backgauge"]);
                    step.BackgaugeOffset = Convert.ToSingle(sequenceStepRow["BackgaugeOffset"]);
                    step.ClampOpenPosition = Convert.ToSingle(sequenceStepRow["ClampOpenPosition"]);
                    step.ClampClosedPosition = Convert.ToSingle(sequenceStepRow["ClampClosedPosition"]);
                    step.ClampPressure = Convert.ToInt32(sequenceStepRow["ClampPressure"]);
                    step.RadiusIndex = Convert.ToInt32(sequenceStepRow["RadiusIndex"]);

                    sequenceSteps.Add(step);
                }
            }

            return sequenceSteps;
        }

        /// <summary>
        /// Pairs features by index, so the same features in a different order count as different;
        /// float fields are compared for exact equality.
        /// </summary>
        private bool ProfileFeaturesMatch(IList<IProfileFeature> leftFeatureList, IList<IProfileFeature> rightFeatureList)
        {
            // First check if they have the same number of profile features...
            if (leftFeatureList.Count != rightFeatureList.Count)
            {
                return false;
            }

            IProfileFeature leftProfileFeature;
            IProfileFeature rightProfileFeature;
            // OverbendAngle, ClampPressure and ClampClosedPosition are not compared, so
            // differences in those alone still count as a match.
            for (int count = 0; count < leftFeatureList.Count; count++)
            {
                leftProfileFeature = leftFeatureList[count];
                rightProfileFeature = rightFeatureList[count];

                // Check to see if the data mismatches ...
                if ((leftProfileFeature.ProfileFeatureType != rightProfileFeature.ProfileFeatureType) ||
                    (leftProfileFeature.Angle != rightProfileFeature.Angle) ||
                    (leftProfileFeature.AngleDirection != rightProfileFeature.AngleDirection) ||
                    (leftProfileFeature.Arc != rightProfileFeature.Arc) ||
                    (leftProfileFeature.HemOffset != rightProfileFeature.HemOffset) ||
                    (leftProfileFeature.Length != rightProfileFeature.Length) ||
                    (leftProfileFeature.Quality != rightProfileFeature.Quality) ||
                    (leftProfileFeature.Radius != rightProfileFeature.Radius))
                {
                    // A PhysicalSegment has no match here ...
                    return false;
                }
            }

            return true;
        }




        /// <summary>
        /// For Job Management...
        /// </summary>
        public IJobQueryCriterion GetNewJobManagementCriterion()
        {
            // Blank criterion for callers to fill before calling GetJobsByCriterion.
            return new JobQueryCriterion();
        }

        /// <summary>
        /// Gets a new JobNote object.
        /// </summary>
        public IJobNote GetNewJobNote()
        {
            // Blank note exposed through its interface for callers that add notes.
            return new JobNote();
        }

        public IList<IJob> GetJobsByCriterion(IJobQueryCriterion queryCriterion)
        {
            // A null table from the query gives an empty list through GetJobsFromDataTable.
            return GetJobsFromDataTable(JobDAC.GetJobs(queryCriterion));
        }

        /// <summary>
        /// This method gets a list of the identifiers for all jobs that 
        /// have not been cancelled or archived.
        /// </summary>
        public IList<string> GetAllActiveJobIdentifiers()
        {
            // A null from the data-access class is turned into an empty list, so callers can
            // enumerate the result directly.
            IList<string> identifiers = JobDAC.GetActiveJobIdentifiers();

            if (identifiers == null)
            {
                return new List<string>();
            }
            else
            {
                return identifiers;
            }
        }

        public void GetJobNotesByJob(ref IJob job)
        {
            List<IJobNote> notes = new List<IJobNote>();

            // Notes are collected into a local list first, so if reading a row throws, the job's
            // existing notes are left untouched.
            DataTable noteTable = JobNoteDAC.GetJobNotes(job.ID);

            if (noteTable != null)
            {
                IJobNote note;
                foreach (DataRow row in noteTable.Rows)
                {
                    note = new JobNote();

                    note.JobID = Convert.ToInt32(row["JobID"]);
                    note.SequenceNumber = Convert.ToInt32(row["SequenceNumber"]);
                    note.IsLabelNote = Convert.ToBoolean(row["IsLabelNote"]);
                    note.IsCreatedByPathfinder = Convert.ToBoolean(row["IsCreatedByPathfinder"]);
                    note.HasBeenRead = Convert.ToBoolean(row["HasBeenRead"]);
                    note.CreationMachineName = row["CreationMachineName"].ToString();
                    note.CreationDate = Convert.ToDateTime(row["CreationDate"]);
                    note.Text = row["NoteText"].ToString();

                    notes.Add(note);
                }
            }

            // Add all new notes to the job, checking to make sure the job has clear notes first...
            job.Notes.Clear();
            foreach (IJobNote note in notes)
            {
                job.Notes.Add(note);
            }
        }

        public bool AreUnreadOrderDeskJobNotes()
        {
            // True when the unread order-desk note count is above zero.
            return (JobNoteDAC.GetUnreadOrderDeskJobNoteCount() > 0);
        }

        public IList<IJobConfirmation> GetJobConfirmationsByJob(IJob job)
        {
            List<IJobConfirmation> confirmations = new List<IJobConfirmation>();

            DataTable confirmationTable = JobConfirmationDAC.GetJobConfirmationsByJob(job);

            if (confirmationTable != null)
            {
                IJobConfirmation confirmation;
                foreach (DataRow row in confirmationTable.Rows)
                {
                    confirmation = new JobConfirmation();

                    confirmation.JobID = Convert.ToInt32(row["JobID"]);
                    // A direct Guid cast, so GUID must be a uniqueidentifier column; DBNull throws
                    // InvalidCastException.
                    confirmation.MachineGUID = (Guid)row["GUID"];
                    confirmation.MachineName = row["Name"].ToString();
                    confirmation.ConfirmationDate = Convert.ToDateTime(row["ConfirmationDate"]);
                    confirmation.QuantityConfirmed = Convert.ToInt32(row["ConfirmedCompletions"]);
                    confirmation.QuantityAdded = Convert.ToInt32(row["AddedCompletions"]);

                    confirmations.Add(confirmation);
                }
            }

            return confirmations;
        }

        public IList<IJobProfileCompletionSummary> GetJobProfileCompletionSummariesByJob(IJob job)
        {
            List<IJobProfileCompletionSummary> summaries = new List<IJobProfileCompletionSummary>();

            DataTable summaryTable = JobCompletionDAC.GetJobProfileCompletionSummariesByJob(job);

            if (summaryTable != null)
            {
                IJobProfileCompletionSummary summary;
                foreach (DataRow row in summaryTable.Rows)
                {
                    summary = new JobProfileCompletionSummary();

                    summary.JobID = Convert.ToInt32(row["JobID"]);
                    // Rows give per-machine totals for the job, one summary per row, with
                    // confirmed and unconfirmed counts read separately.
                    summary.MachineGUID = (Guid)row["GUID"];
                    summary.MachineName = row["Name"].ToString();
                    summary.QuantityConfirmed = Convert.ToInt32(row["ConfirmedCompletions"]);
                    summary.QuantityUnconfirmed = Convert.ToInt32(row["UnconfirmedCompletions"]);

                    summaries.Add(summary);
                }
            }

            return summaries;
        }

        public IList<string> GetJobAssignmentsByJob(IJob job)
        {
            List<string> names = new List<string>();

            // Returns only the assigned machine names; a null table gives an empty list.
            DataTable nameTable = JobAssignmentDAC.GetJobAssignmentsByJob(job);

            if (nameTable != null)
            {
                foreach (DataRow row in nameTable.Rows)
                {
                    names.Add(row["MachineName"].ToString());
                }
            }

            return names;
        }

        public IList<IMachineDefinition> GetMachineDefinitions()
        {
            IList<IMachineDefinition> definitions = new List<IMachineDefinition>();

            // The table is used without a null check, so the data-access call must return a table,
            // which may be empty.
            DataTable definitionTable = MachineDefinitionDAC.GetMachineDefinitions();

            MachineDefinition definition;
            foreach (DataRow row in definitionTable.Rows)
            {
                definition = new MachineDefinition();

                definition.ID = Convert.ToInt32(row["ID"]);
                definition.GUID = (Guid)row["GUID"];
                definition.Name = row["Name"].ToString();
                definition.Description = row["Description"].ToString();
                definition.LastLoginDate = Convert.ToDateTime(row["LastLoginDate"]);

                definitions.Add(definition);
            }

            return definitions;
        }

        /// <summary>
        /// Creates and builds Jobs from the Database with only the
        /// data contained in the JobView query used for builing Job information.
        /// </summary>
        private IList<IJob> GetJobsFromDataTable(DataTable jobTable)
        {
            // Builds only the fields present in the job query's rows; notes, confirmations and
            // assignments are loaded by the separate methods above.
            List<IJob> jobs = new List<IJob>();

            if (jobTable != null)
            {
                IJob job;
                foreach (DataRow jobRow in jobTable.Rows)
                {
                    job = new Job();

                    // Get ID Info ...
                    job.ID = Convert.ToInt32(jobRow["ID"]);
                    job.JobIdentifier = jobRow["JobIdentifier"].ToString();

                    // Get Profile Info ...
                    job.ProfileID = Convert.ToInt32(jobRow["PartID"]);
                    job.ProfileName = jobRow["PartName"].ToString();
                    // Thumbnail must be binary data; DBNull throws InvalidCastException on this
                    // cast.
                    job.ThumbnailAsByteArray = (byte[])jobRow["Thumbnail"];
                    job.BlankWidth = Convert.ToSingle(jobRow["BlankWidth"]);
                    // An unreadable material name falls back to Steel, the same fallback
                    // BuildProfileFromDataRow uses for profiles.
                    try
                    {
                        job.MaterialType = (MaterialType)Enum.Parse(typeof(MaterialType), jobRow["MaterialType"].ToString());
                    }
                    catch (ArgumentException)
                    {
                        job.MaterialType = MaterialType.Steel;
                    }

                    // Get Pricing info ...
                    job.MaterialThickness = Convert.ToSingle(jobRow["MaterialThickness"]);
                    job.MaterialLength = Convert.ToSingle(jobRow["MaterialLength"]);
                    job.MaterialColor = jobRow["MaterialColor"].ToString();

                    // Get Date and Quantity info ...
                    job.CreationDate = Convert.ToDateTime(jobRow["CreationDate"].ToString());
                    // Dates are read through ToString and parsed in the current culture, as with
                    // profile EntryDate.
                    job.DueDate = Convert.ToDateTime(jobRow["DueDate"].ToString());
                    job.Quantity = Convert.ToInt32(jobRow["Quantity"]);
                    job.UnconfirmedCompletions = Convert.ToInt32(jobRow["UnconfirmedCompletions"]);
                    job.ConfirmedCompletions = Convert.ToInt32(jobRow["ConfirmedCompletions"]);
                    job.IsArchived = Convert.ToBoolean(jobRow["IsArchived"]);
                    job.IsCancelled = Convert.ToBoolean(jobRow["IsCancelled"]);
                    job.IsCreatedByOrderDesk = Convert.ToBoolean(jobRow["IsCreatedByOrderDesk"]);

                    // Get Miscellaneous Info ...
                    job.OrderName = jobRow["OrderName"].ToString();
                    job.ProductCode = jobRow["ProductCode"].ToString();
                    job.CustomerName = jobRow["CustomerName"].ToString();

                    jobs.Add(job);
                }
            }

            return jobs;
        }

        /// <summary>
        /// This struct represents the details of a parameter - its values and if it is enabled
        /// </summary>
        public struct ParameterDetail
        {
            /// <summary>
            /// A value type with plain backing fields; GetMachineParameters fills it from one
            /// parameter row and nothing here keeps the current value between the minimum and
            /// maximum.
            /// </summary>
            private bool isEnabled;
            private float currentValue;
            private float minValue;
            private float maxValue;
            private float defaultValue;

            /// <summary>
            /// The enabled flag
            /// </summary>
            public bool IsEnabled
            {
                get { return isEnabled; }
                set { isEnabled = value; }
            }
            /// <summary>
            /// The current value
            /// </summary>
            public float CurrentValue
            {
                get { return currentValue; }
                set { currentValue = value; }
            }
            /// <summary>
            /// The minimum value
            /// </summary>
            public float MinValue
            {
                get { return minValue; }
                set { minValue = value; }
            }
            /// <summary>
            /// The maxiumum value
            /// </summary>
            public float MaxValue
            {
                get { return maxValue; }
                set { maxValue = value; }
            }
            /// <summary>
            /// The default value
            /// </summary>
            public float DefaultValue
            {
                get { return defaultValue; }
                set { defaultValue = value; }
            }
        }

    }
}
