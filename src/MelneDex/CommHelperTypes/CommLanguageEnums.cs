using System;

namespace MelneDex.CommHelperTypes
{
	/// <summary>
	/// Start of Text and End of Text Bits
	/// </summary>
	public enum StartStopBits : byte
	{
		STX = 0x02,
		ETX = 0x03
	}

	/// <summary>
	/// Errors thrown by the Comm Layer of the system
	/// </summary>
	public enum CommLayerError : int
	{
		CommPortSettingsNotSet = 0,
		CommPortNotOpen,
		CommPortOpenFailed,
		CommPortUnauthorizedException,
		QueueNotRunning,
		ChecksumError,
		SRecordChecksumError,
		Timeout,
		WrongDeviceAddress,
		PacketMismatch,
		SocketDisconnected,
		SocketCouldNotConnect,
		CommConnectionLost,
		StxNotAtFrontOfIncomingBytes,		//let this be a warning since it's possible that a controller will power up
		// in the middle of a message and we would need to throw away old bytes and finish building the message
		EtxReceivedNoStxReceived,			//This is a warning that generally is expected behavior after powering up in the middle of a message
		DataValueInvalid,
		DataFormatIncorrect,
		CommDeviceNotSet,
		ZeroLengthResponseReceived,
		ProfileCannotBeCreatedOrChangedAtThisTime,
		ControllerStateNotAllowedAtThisTime,
		InvalidBendIndex,
		InvalidRadiusIndex,
		UART_VersionMismatch,
		ConfigCouldNotBeSet,
		ConfigOrModelInvalid,
		CommandNotAllowedAtThisTime,
		StopCommunicationRequested,
		ParameterCannotBeChanged,
		ParameterID_NotFound,
		FlashProgrammingConnectionDenied,
		FlashProgramEraseFail,
		FlashProgramWriteNewProgramFail,
		FlashProgramDipSwitchSet,
		FlashProgramDipSwitchNotSet,
	}

	/// <summary>
	/// Byte format for IO Type of given part (switch or light)
	/// </summary>
	public enum IO_Type : int
	{
		Sinking = 0x00,
		Sourcing = 0x01
	}

	/// <summary>
	/// Current Config Options Sent By Controller On Status Response 2
	/// </summary>
	public enum CurrentConfigOptions : int
	{
		None = 0x00,											// default - no config is selected
		SERCOS_Backgauge = 0x01,								// used for 521X Hydraulic backgauge
		AutoRadiusAdjOption = 0x02,								// used on Standard Hydra-Mech Press Brakes
		ShearOption = 0x04										// used when shear option is available
	}

	/// <summary>
	/// Current mode command types
	/// </summary>
	public enum CurrentModeCommands : int
	{
		CalibrateModeActive = 0x01,
		CalibrateModeNonActive = 0x02,
		PowerModeActive = 0x03,
		PowerModeNonActive = 0x04,
		StampingModeActive = 0x05,
		StampingModeNonActive = 0x06,
		ReferenceModeActive = 0x07,
		ReferenceModeNonActive = 0x08,
		ShearForwardEnableModeActive = 0x09,
		ShearForwardEnableModeInactive = 0x0A,
		ShearReverseEnableModeActive = 0x0B,
		ShearReverseEnableModeInactive = 0x0C,
		JogModeFastSpeedActive = 0x0D,
		JogModeFastSpeedInactive = 0x0E,
	}

	/// <summary>
	/// Controller Run State Types
	/// </summary>
	public enum ControllerRunState : int
	{
		Halt = 0x01,
		AutoRefBackGauge = 0x05,
		AutoRefBendingBeam = 0x06,
		RefBendingBeamEncoder = 0x0A,
		RefClampingBeamEncoder = 0x0B,
		RefRadiusAdjustmentEncoder = 0x0C,
	}

	/// <summary>
	/// Exception response types
	/// </summary>
	public enum ExceptionResponses : int
	{
		NoError = -1,
		Reserved  = 0x00,
		IllegalFunction = 0x01,
		UnknownUartVersion = 0x02,
		IllegalPacketID = 0x03,
		IllegalDataValue = 0x04,
		InvalidState = 0x05,
		InvalidConfiguration = 0x06,
		InvalidSercosPhase = 0x07,
		ParameterID_NotFound = 0x08
	}

	/// <summary>
	/// Task Error Clear/Request Command Types
	/// </summary>
	public enum TaskErrorCommand : int
	{
		Request = 0x00,
		Clear = 0x01
	}

	/// <summary>
	/// Axis To Jog
	/// </summary>
	public enum JogAxis : int
	{
		MoveBackgaugeAxis = 0x00,		// 0x00 - Move Back Gauge Axis, requires Station 0, Axis 1
		MoveBendingBeam = 0x01,			// 0x01 - Move Bend Beam, requires Station 1, Axis 1
		MoveClampingBeam = 0x02,		// 0x02 - Move Clamp Beam, requires Station 1, Axis 2
		MoveRadiusAdjustment = 0x03,	// 0x03 - Move RAS axis, requires Station 1, Axis 3
		MoveShear = 0x04,				// 0x04 - Move Shear, requires Station 2, Axis 1
		RotateClampingBeam = 0x05		// 0x05 - Rotate Clamping Beam, requires Station 1, Axis 4
	}

	/// <summary>
	/// Axis Jog Direction
	/// </summary>
	public enum JogDirection : int
	{
		JogForward = 0x03,				// 0x03 - Jog Forward, requires an AxisID
		JogReverse = 0x04				// 0x04 - Jog Reverse, requires an AxisID
	}

	/// <summary>
	/// Fast/Slow Jog
	/// </summary>
	public enum JogSpeed : int
	{
		MoveSlow = 0x00,				// 0x00 - Move Slow, no data is required
		MoveFast = 0x01					// 0x01 - Move Fast, no data is required
	}

	/// <summary>
	/// Error Cmd
	/// </summary>
	public enum ErrorMsgCommand : int
	{
		RequestErrorStatus = 0x02,		// 0x02 - Request Error Status, data should be null
		ClearCurrentError = 0x00,		// 0x00 - Clear Current Error, data should be null
		ClearAllErrors = 0x01			// 0x01 - Clear All Errors, data should be null
	}

	/// <summary>
	/// Error Masking IO
	/// </summary>
	public enum ShearEnableCommands : int
	{
		Disable = 0x00,					// Disable Shear
		Enable = 0x01					// Enable Shear
	}

	/// <summary>
	/// Finite State Machine Bits - Set if communications error occurs
	/// </summary>
	public enum SERCOS_GeneralErrorCodeType : int
	{
		NoError = 0x00,
		ControllerNotSERCOS_Configured = 0x01,
		ControllerStateMustBeIdle = 0x02,
		SERCOSMustBeInPhase4 = 0x03
	}

	/// <summary>
	/// SERCOS axis specific diagnostic bits
	/// </summary>
	public enum SERCOS_DiagnosticBits : int
	{
		OK =  0x0000,			// Bit 0 -  No error! Everything should be ok
		OverloadShutDown = 0x0001,			// Bit 1 -  Overload shutdown
		AmplifierOverTemp = 0x0002,			// Bit 2 -  Amplifier overtemperature
		MotorOverTemp = 0x0004,			// Bit 3 -  Motor overtemperature
		CoolingError = 0x0008,			// Bit 4 -  Cooling error
		ControlVoltageError = 0x0010,			// Bit 5 -  Control voltage error
		FeedbackError = 0x0020,			// Bit 6 -  Encoder error
		CommutationSystemError = 0x0040,			// Bit 7 -  Commutation system error
		OverCurrentError = 0x0080,			// Bit 8 -  Overcurrent error
		OverVoltageError = 0x0100,			// Bit 9 -  DC Bus over voltage
		UnderVoltageError = 0x0200,			// Bit 10 -  Undervoltage error
		PowerSupplyPhaseError = 0x0400,			// Bit 11 -  Power supply phase error
		ExcessivePositionDeviation = 0x0800,			// Bit 12 -  Cannot follow feda tracking error
		CommunicationError = 0x1000,			// Bit 13 -  Serial communications error
		OverTravelLimitExceeded = 0x2000,			// Bit 14 -  Overtravel limit exceeded
		OK_1 = 0x4000,			// Bit 15 -  Everything is fine still, this is the standard error bit
		OK_2 = 0x8000,			// Bit 16 -  Everything is fine still, this bit is always active for DDS drives
	}

	/// <summary>
	/// Time-out before resending data (in
	/// milliseconds) 
	/// </summary>
	public enum StatusRequestInterval : int
	{
		STATUS_REQUEST_INTERVAL = 250 // Standard Request says time is 250 ms
	}

	/// <summary>
	/// Time-out before resending data (in
	/// milliseconds) 
	/// </summary>
	public enum ResponseTimeout : int
	{
		RESPONSE_TIMEOUT = 250,
		FLASH_ERASE_TIMEOUT = 180000
	}

	/// <summary>
	/// Watch Dog Timout 
	/// </summary>
	public enum WatchDogTimeout : int
	{
		WATCHDOG_TIMEOUT = 5000
	}

	/// <summary>
	/// Operation buffer sizes
	/// </summary>
	public enum BufferLengths : int
	{
		MINIMUM_FOLDBUS_PACKET = 6,
		SEND_BUFFER_LENGTH = 128,
		RECEIVE_BUFFER_LENGTH = 128
	}

	public enum ChecksumLength : int
	{
		CHECKSUM_LENGTH = 2
	}

	public enum ProfileDataErrorCodeType : int
	{
		NoError = 0x00,					// Provide Tooling data was successful
		CannotBeCreatedAtThisTime = 0x01,
	}

	public enum ProfileRepositionCommands : int
	{
		NoReposition = 0x00,
		Flip = 0x01,
		Rotate = 0x02,
		FlipAndRotate = 0x03
	}

	public delegate void CommLogRequestCallback(byte[] sendBytes);
	public delegate void CommLogResponseCallback(byte[] headerBytes, byte[] dataBytes);
}
