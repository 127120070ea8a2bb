/*
 * Loads the machine settings (language, machine type and options, black box type, connection mode,
 * shared database location, machine name, password and GUID) from the database into one instance,
 * created lazily on first access. The constructor reads a value list from DatabaseLoadManager and
 * picks its layout from the list length and from DatabaseConnectionManager's mode. Every setter
 * writes the whole record back through DatabaseStoreManager, but only when the new value differs
 * from the stored one. The stored machine type is folded onto a base type, and that base type
 * chooses the parameter collection that CollectionManager holds.
 */
using System;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class GeneralInformation
    {
        /// <summary>
        /// Raw stored type, which may be a variant such as JornsFull; CurrentMachineType folds it
        /// and RealMachineType exposes it unchanged.
        /// </summary>
        private MachineType currentMachineType;
        private MachineOptions currentMachineOptions;
        private DatabaseConnectionMode currentConnectionMode;
        private string currentLanguage;
        private string currentSharedDatabaseInstance;
        private string currentSharedDatabaseName;
        private string currentMachineName;
        private string currentMachinePassword;
        /// <summary>
        /// Nullable, so a machine with no GUID stored keeps null here.
        /// </summary>
        private Guid? currentMachineGUID;

        #region Singleton implementation

        private static GeneralInformation generalInformation;
        /// <summary>
        /// The first read runs the constructor, which queries the database; if that throws, the
        /// field stays null and the next read tries again.
        /// </summary>
        public static GeneralInformation Instance
        {
            get
            {
                if (generalInformation == null)
                {
                    generalInformation = new GeneralInformation();
                }

                return generalInformation;
            }
        }
        private GeneralInformation()
        {
            currentBlackBoxType = DRADEREXBlackBox.DRADEREX5206;
            DatabaseLoadManager dbl = DatabaseLoadManager.Instance;
            // Set on the load manager before the read so that the values come from the regular
            // database, not the temporary local one.
            dbl.UseTemporaryLocalDatabase = false;
            System.Collections.Generic.List<object> values = dbl.GetGeneralInformation();
            // The layout is chosen by the connection manager's current mode, not by the mode
            // stored at index 4; for example, nine values under NetworkOnly map index 6 to the
            // machine name, while ten values under any other mode put the shared database name
            // there and shift the rest by one.
            if (9 == values.Count && DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.NetworkOnly)
            {
                currentLanguage = (string)values[0];
                currentMachineType = (MachineType)Convert.ToInt16(values[1]);
                // The stored number passes through Convert.ToInt16, so an options value outside
                // the Int16 range throws OverflowException before the cast to uint.
                currentMachineOptions = (MachineOptions)(uint)Convert.ToInt16(values[2]);
                currentBlackBoxType = (DRADEREXBlackBox)Convert.ToInt16(values[3]);
                currentConnectionMode = (DatabaseConnectionMode)Convert.ToInt16(values[4]);
                currentSharedDatabaseInstance = (string)values[5];
                currentMachineName = (string)values[6];
                currentMachinePassword = (string)values[7];
                // The entry must be a boxed Guid or null; any other object throws
                // InvalidCastException.
                currentMachineGUID = (Guid?)values[8];
                // The nine-value layout has no shared database name, so an empty string stands in
                // for it.
                currentSharedDatabaseName = string.Empty;
            }
            else if (10 == values.Count && DatabaseConnectionManager.Instance.ConnectionMode != DatabaseConnectionMode.NetworkOnly)
            {
                currentLanguage = (string)values[0];
                currentMachineType = (MachineType)Convert.ToInt16(values[1]);
                currentMachineOptions = (MachineOptions)(uint)Convert.ToInt16(values[2]);
                currentBlackBoxType = (DRADEREXBlackBox)Convert.ToInt16(values[3]);
                currentConnectionMode = (DatabaseConnectionMode)Convert.ToInt16(values[4]);
                currentSharedDatabaseInstance = (string)values[5];
                currentSharedDatabaseName = (string)values[6];              
                currentMachineName = (string)values[7];
                currentMachinePassword = (string)values[8];
                currentMachineGUID = (Guid?)values[9];
            }
            else
            {
                // Reached when the list length does not match the mode, e.g. ten values while
                // NetworkOnly is active, so no partially filled instance is ever published.
                throw new InvalidOperationException("Incorrect number of values returned in GeneralInformation!");
            }
        }
        #endregion

        /// <summary>
        /// Creates the parameter collection of the current machine type, which loads its values from the
        /// database; a machine type without a collection of its own gets the shared parameters only.
        /// </summary>
        internal ParameterCollectionBase CreateParameterCollection()
        {
            // Switches on the folded type, so Vector, JornsFull and JornsFullWithInvertRelays all
            // get ParameterCollectionJornsVector, and ThalmannZR gets ParameterCollectionThalmann.
            switch (CurrentMachineType)
            {
                case MachineType.Jorns: return new ParameterCollectionJornsVector();
                case MachineType.Schechtl: return new ParameterCollectionSchechtl();
                case MachineType.Premel: return new ParameterCollectionPremel();
                case MachineType.Ralsaza: return new ParameterCollectionRalsaza();
                case MachineType.Jouanel: return new ParameterCollectionJouanel();
                case MachineType.JouanelHydraulic: return new ParameterCollectionJouanelHydraulic();
                case MachineType.Roper: return new ParameterCollectionRoper();
                case MachineType.Schechtl305: return new ParameterCollectionSchechtl305();
                case MachineType.Thalmann: return new ParameterCollectionThalmann();
                case MachineType.ASC: return new ParameterCollectionASC();
                case MachineType.Tensol: return new ParameterCollectionTensol();
                default: return new ParameterCollectionOrderDesk();
            }
        }

        /// <summary>
        /// Given a default in the constructor, but both accepted load layouts overwrite it from
        /// index 3.
        /// </summary>
        private DRADEREXBlackBox currentBlackBoxType;
        /// <summary>
        /// Read-only view of the stored type; for example, a stored Jouanel15MM reads as Jouanel
        /// here, while any type not listed comes back as stored.
        /// </summary>
        public MachineType CurrentMachineType { 
            get{
                switch(currentMachineType)
                {
                    case MachineType.Vector :
                        return MachineType.Jorns;
                    case MachineType.JornsFullWithInvertRelays :
                        return MachineType.Jorns;
                    case MachineType.JornsFull :
                        return MachineType.Jorns;
                    case MachineType.ThalmannZR :
                        return MachineType.Thalmann;
                    case MachineType.Jouanel15MM :
                        return MachineType.Jouanel;
                    default :
                        return currentMachineType;
                }
            }
        }
        
        public MachineType RealMachineType
        {
            get
            {
                return currentMachineType;
            }
            set
            {
                // An unchanged value skips both the database write and the rebuild of the
                // parameter collection.
                if (value != currentMachineType)
                {
                    // The field is assigned before CreateParameterCollection runs, because that
                    // method reads CurrentMachineType and must see the new type.
                    currentMachineType = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                    // Replaces the collection that CollectionManager holds with a new one for the
                    // new type; when the new type is a variant of the old base type, such as
                    // JornsFull after Vector, the collection class stays the same but is still
                    // rebuilt.
                    CollectionManager.Instance.Parameters = CreateParameterCollection();
                }
            }
        }

        public MachineOptions CurrentMachineOptions
        {
            get
            {
                return currentMachineOptions;
            }
            set
            {
                // Like the other setters below, this persists the full general information record,
                // not only this field, and only when the value changed.
                if (value != currentMachineOptions)
                {
                    currentMachineOptions = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public DRADEREXBlackBox CurrentBlackBoxType
        {
            get
            {
                return currentBlackBoxType;
            }
            set
            {
                if (value != currentBlackBoxType)
                {
                    currentBlackBoxType = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        /// <summary>
        /// True for just two black box types, the 5206 and the 5215; any other value gives false.
        /// </summary>
        public bool IsBlackBox52XX
        {
            get
            {
                return (currentBlackBoxType == DRADEREXBlackBox.DRADEREX5206 || currentBlackBoxType == DRADEREXBlackBox.DRADEREX5215);
            }
        }

        public string CurrentLanguage
        {
            get
            {
                return currentLanguage;
            }
            set
            {
                // String != compares by value, so setting an equal string, or null while the field
                // is already null, causes no write.
                if (value != currentLanguage)
                {
                    currentLanguage = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public DatabaseConnectionMode CurrentConnectionMode
        {
            get
            {
                return currentConnectionMode;
            }
            set
            {
                // This changes only the stored setting; the constructor's layout choice depends on
                // DatabaseConnectionManager's mode, not on this field.
                if (value != currentConnectionMode)
                {
                    currentConnectionMode = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public string CurrentSharedDatabaseInstance
        {
            get
            {
                return currentSharedDatabaseInstance;
            }
            set
            {
                if (value != currentSharedDatabaseInstance)
                {
                    currentSharedDatabaseInstance = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public string CurrentSharedDatabaseName
        {
            get
            {
                return currentSharedDatabaseName;
            }
            set
            {
                if (value != currentSharedDatabaseName)
                {
                    currentSharedDatabaseName = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public string CurrentMachineName
        {
            get
            {
                return currentMachineName;
            }
            set
            {
                if (value != currentMachineName)
                {
                    currentMachineName = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public string CurrentMachinePassword
        {
            get
            {
                return currentMachinePassword;
            }
            set
            {
                if (value != currentMachinePassword)
                {
                    currentMachinePassword = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        public Guid? CurrentMachineGUID
        {
            get
            {
                return currentMachineGUID;
            }
            set
            {
                // Nullable comparison: null against null counts as equal, and null against any
                // GUID counts as a change and is written.
                if (value != currentMachineGUID)
                {
                    currentMachineGUID = value;
                    DatabaseStoreManager.Instance.UpdateGeneralInformation();
                }
            }
        }

        /// <summary>
        /// Writes the current values without the change check that the setters apply, so the record
        /// is stored even when nothing differs.
        /// </summary>
        public void ForceUpdate()
        {
            DatabaseStoreManager.Instance.UpdateGeneralInformation();
        }
    }
}
