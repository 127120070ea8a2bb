/*
 * Defines the link to the machine controller as request methods paired with events. Every request
 * method returns void, so its data can reach callers only through the event declared beside it,
 * such as GetSystemInfo with SystemInfoAvailable or GetSERCOSData with SERCOSDataFound. Handlers
 * should be attached before the request is made, so that no reply is missed. Only the two status
 * properties can be read directly.
 */
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public delegate void SystemInfoDataDelegate(SystemInfoData data);
    public delegate void SERCOSDataDelegate(int currentPhase, string diagnosticsCode, string driveStatus);
    /// <summary>
    /// Reports reference state as seven flags in one call: whether reference mode is active,
    /// whether the machine is referenced, and which clamp, bend and backgauge actions are called
    /// for.
    /// </summary>
    public delegate void ReferenceStatusDelegate(bool isReferenceModeActive, bool isMachineReferenced, bool shouldRaiseClamp, bool shouldLowerClamp,
                  bool shouldLowerBend, bool shouldRefBend, bool shouldRefBackgauge);
    /// <summary>
    /// Carries packet totals split into good and bad, four raw input words, the encoder count and
    /// home value, and the home switch state as an int.
    /// </summary>
    public delegate void ExpandedIODelegate(uint totalPackets, uint goodPackets, uint badPackets, uint input1Value, uint input2Value, uint input3Value, uint input4Value,
                  uint encoderCounts, uint encoderHome, int homeSwitchState);
    public interface ICommunicationProxy
    {
        event EmptyDelegate NumericDisplayFormatChanged;

        // Expanded I/O Packets
        void GetExpandedIOData();
        event ExpandedIODelegate ExpandedIODataFound;

        // I/O Definitions
        void GetInputFunctions();
        void GetOutputFunctions();
        event UInt32UInt32Delegate IOStatusAvailable;
        event StringListDelegate InputFunctionsFound;
        event StringListDelegate OutputFunctionsFound;

        // System Information
        void GetSystemInfo();
        event SystemInfoDataDelegate SystemInfoAvailable;

        // SERCOS
        void ChangeSERCOSPhase(int newPhase);
        void SetSERCOSReferencePosition(float newPosition);
        void GetSERCOSData();
        event SERCOSDataDelegate SERCOSDataFound;

        // Calibration
        event ReferenceStatusDelegate ReferenceStatusAvailable;

        /// <summary>
        /// Completion arrives later as a single bool through ReferenceAxisEncoderComplete.
        /// </summary>
        void ReferenceAxisEncoder(MachineAxisType axisType);

        void StartCalibrationEncoderAnalogCapture(MachineAxisType axisType);
        /// <summary>
        /// Stop takes no axis, so it ends whichever capture Start began; samples arrive as ints
        /// through EncoderAnalogDataCapture.
        /// </summary>
        void StopCalibrationEncoderAnalogCapture();
        event Int32Delegate EncoderAnalogDataCapture;
        event BoolDelegate ReferenceAxisEncoderComplete;

        // Operation
        void UpdateOperationFunctions();

        // Status
        bool IsCommEnabled { get; }
        /// <summary>
        /// Both status members have getters only, so callers can read them but never set them.
        /// </summary>
        bool MachineIsReferenced { get; }
    }
}
