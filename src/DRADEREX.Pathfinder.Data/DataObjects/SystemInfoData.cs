/*
 * Carries system-info values for clients as a plain property bag of strings, unsigned integers, a
 * flag and floats. Every property reads and writes its field directly, with no parsing, range
 * checks or links between fields. The constructor fills each string with string.Empty and each
 * number with zero, so a fresh instance holds no null strings.
 */
using System;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Clients can use this object when getting system-info data.
    /// </summary>
    public class SystemInfoData
    {
        /// <summary>
        /// Version, file name and creation date and time are kept as strings exactly as supplied,
        /// and none of them is parsed into a DateTime or a version type.
        /// </summary>
        private string appSoftwareVersion;
        private string appFileName;
        private string appCreationDate;
        private string appCreationTime;
        /// <summary>
        /// ModelType is a plain int with no mapping to named values in this class.
        /// </summary>
        private int modelType;
        /// <summary>
        /// ConfigOptions is a raw unsigned 32-bit value; this class does not read or interpret any
        /// of its bits.
        /// </summary>
        private UInt32 configOptions;
        private string osVersion;
        private string keyboardVersion;
        private string bootVersion;
        private string bootCreationDate;
        private string bootCreationTime;
        private string controllerSerialNumber;
        private string circuitBoard1Name;
        private string circuitBoard2Name;
        private string circuitBoard1SerialNumber;
        private string circuitBoard2SerialNumber;
        private string cpuID;
        /// <summary>
        /// DIPSwitchConfig is stored as an unsigned 32-bit value, and FusePowerStatus as an
        /// unsigned 16-bit value, with no decoding here.
        /// </summary>
        private UInt32 dipSwitchConfig;
        private UInt16 fusePowerStatus;
        private bool isSinking;
        /// <summary>
        /// The four memory figures are independent floats; nothing checks that an in-use value
        /// stays at or below its matching total.
        /// </summary>
        private float totalMemory;
        private float systemMemory;
        private float totalMemoryInUse;
        private float systemMemoryInUse;

        /// <summary>
        /// Defaults avoid null strings, so callers can call string methods on any text property
        /// until someone assigns null through a setter.
        /// </summary>
        public SystemInfoData()
        {
            appSoftwareVersion = string.Empty;
            appFileName = string.Empty;
            appCreationDate = string.Empty;
            appCreationTime = string.Empty;
            modelType = 0;
            configOptions = 0;
            osVersion = string.Empty;
            keyboardVersion = string.Empty;
            bootVersion = string.Empty;
            bootCreationDate = string.Empty;
            bootCreationTime = string.Empty;
            controllerSerialNumber = string.Empty;
            circuitBoard1Name = string.Empty;
            circuitBoard1SerialNumber = string.Empty;
            circuitBoard2Name = string.Empty;
            circuitBoard2SerialNumber = string.Empty;
            cpuID = string.Empty;
            dipSwitchConfig = 0;
            fusePowerStatus = 0;
            isSinking = false;
            totalMemory = 0;
            totalMemoryInUse = 0;
            systemMemory = 0;
            systemMemoryInUse = 0;
        }

        public string AppSoftwareVersion
        {
            get { return appSoftwareVersion; }
            set { appSoftwareVersion = value; }
        }

        public string AppFileName
        {
            get { return appFileName; }
            set { appFileName = value; }
        }

        public string AppCreationDate
        {
            get { return appCreationDate; }
            set { appCreationDate = value; }
        }

        public string AppCreationTime
        {
            get { return appCreationTime; }
            set { appCreationTime = value; }
        }

        public int ModelType
        {
            get { return modelType; }
            set { modelType = value; }
        }

        /// <summary>
        /// The setter accepts any UInt32, so the full range from 0 to 4294967295 can be stored.
        /// </summary>
        public UInt32 ConfigOptions
        {
            get { return configOptions; }
            set { configOptions = value; }
        }

        public string OSVersion
        {
            get { return osVersion; }
            set { osVersion = value; }
        }

        public string KeyboardVersion
        {
            get { return keyboardVersion; }
            set { keyboardVersion = value; }
        }

        public string BootVersion
        {
            get { return bootVersion; }
            set { bootVersion = value; }
        }

        public string BootCreationDate
        {
            get { return bootCreationDate; }
            set { bootCreationDate = value; }
        }

        public string BootCreationTime
        {
            get { return bootCreationTime; }
            set { bootCreationTime = value; }
        }

        public string ControllerSerialNumber
        {
            get { return controllerSerialNumber; }
            set { controllerSerialNumber = value; }
        }

        public string CircuitBoard1Name
        {
            get { return circuitBoard1Name; }
            set { circuitBoard1Name = value; }
        }

        public string CircuitBoard2Name
        {
            get { return circuitBoard2Name; }
            set { circuitBoard2Name = value; }
        }

        public string CircuitBoard1SerialNumber
        {
            get { return circuitBoard1SerialNumber; }
            set { circuitBoard1SerialNumber = value; }
        }

        public string CircuitBoard2SerialNumber
        {
            get { return circuitBoard2SerialNumber; }
            set { circuitBoard2SerialNumber = value; }
        }

        public string CPUID
        {
            get { return cpuID; }
            set { cpuID = value; }
        }

        public UInt32 DIPSwitchConfig
        {
            get { return dipSwitchConfig; }
            set { dipSwitchConfig = value; }
        }

        /// <summary>
        /// UInt16 limits this value to the range 0 to 65535, and any narrowing from a wider type
        /// must happen in the caller.
        /// </summary>
        public UInt16 FusePowerStatus
        {
            get { return fusePowerStatus; }
            set { fusePowerStatus = value; }
        }

        /// <summary>
        /// Defaults to false, and nothing in this class derives it from the other values.
        /// </summary>
        public bool IsSinking
        {
            get { return isSinking; }
            set { isSinking = value; }
        }

        public float TotalMemory
        {
            get { return totalMemory; }
            set { totalMemory = value; }
        }

        public float SystemMemory
        {
            get { return systemMemory; }
            set { systemMemory = value; }
        }

        /// <summary>
        /// Stored as given; a caller that needs free memory must subtract this from TotalMemory
        /// itself.
        /// </summary>
        public float TotalMemoryInUse
        {
            get { return totalMemoryInUse; }
            set { totalMemoryInUse = value; }
        }

        public float SystemMemoryInUse
        {
            get { return systemMemoryInUse; }
            set { systemMemoryInUse = value; }
        }
    }
}
