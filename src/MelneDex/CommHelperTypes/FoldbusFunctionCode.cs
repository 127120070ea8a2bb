namespace MelneDex.CommHelperTypes
{
	/// <summary>
	/// Function codes of the Foldbus requests the communication proxy sends to the controller.
	/// The controller echoes the code in its reply (high byte | 0x80 on an exception reply).
	/// Numbers are little-endian, strings are one length byte followed by ASCII.
	/// </summary>
	public enum FoldbusFunctionCode : ushort
	{
		/// <summary>
		/// No operation, used as a probe.  No data either way.
		/// </summary>
		NoOp = 0x0010,

		/// <summary>
		/// Status, requested every StatusRequestInterval.  No request data.  Reply:
		/// run state (ControllerRunState, 1 byte), mode flags (1 byte: 0x01 power, 0x02 stamping, 0x04 reference,
		/// 0x08 calibrate, 0x10 jog fast), reference flags (1 byte: 0x01 reference mode active, 0x02 machine referenced,
		/// 0x04 raise clamp, 0x08 lower clamp, 0x10 lower bend, 0x20 reference bend, 0x40 reference backgauge),
		/// inputs (uint), outputs (uint), backgauge, bending beam, clamping beam, radius positions (4 floats),
		/// pressure (int), captured encoder/analog reading (int), referenced axes (1 byte, bit = JogAxis),
		/// steps completed since power-up (int), busy (1 byte: 1 while an axis moves or a step runs).
		/// </summary>
		Status = 0x0020,

		/// <summary>
		/// System information in two parts; request data: the part (1 byte).  Reply part 0: model type (int),
		/// config options (uint), DIP switches (uint), fuse/power status (ushort), is sinking (1 byte), then the strings
		/// application version, file name, creation date, creation time, OS version, keyboard version, boot version,
		/// boot creation date, boot creation time.  Reply part 1: total memory, system memory, total memory in use,
		/// system memory in use (4 floats), then the strings controller serial number, board 1 name, board 1 serial
		/// number, board 2 name, board 2 serial number, CPU id.
		/// </summary>
		SystemInfo = 0x0030,

		/// <summary>
		/// The function assigned to each of the 24 inputs.  Reply: 24 bytes, one InputFunctions value per port.
		/// </summary>
		InputFunctions = 0x0031,

		/// <summary>
		/// The function assigned to each of the 24 outputs.  Reply: 24 bytes, one OutputFunctions value per port.
		/// </summary>
		OutputFunctions = 0x0032,

		/// <summary>
		/// Expanded I/O data.  Reply: total, good, bad packets, 4 ADC inputs, encoder counts, encoder home (9 uints),
		/// home switch state (int).
		/// </summary>
		ExpandedIO = 0x0033,

		/// <summary>
		/// SERCOS data.  Reply: phase (1 byte), diagnostic bits (ushort, SERCOS_DiagnosticBits),
		/// general error code (1 byte, SERCOS_GeneralErrorCodeType).
		/// </summary>
		SERCOSData = 0x0040,

		/// <summary>
		/// Change the SERCOS phase; request data: the new phase (1 byte, 0..4).  No reply data.
		/// </summary>
		SERCOSChangePhase = 0x0041,

		/// <summary>
		/// Set the SERCOS reference position; request data: the position (float).  No reply data.
		/// </summary>
		SERCOSSetReferencePosition = 0x0042,

		/// <summary>
		/// Change the run state; request data: the ControllerRunState (1 byte).  No reply data.
		/// </summary>
		RunState = 0x0050,

		/// <summary>
		/// Change a mode; request data: the CurrentModeCommands value (1 byte) and, for the calibrate mode,
		/// the JogAxis whose reading is captured (1 byte).  No reply data.
		/// </summary>
		Mode = 0x0051,

		/// <summary>
		/// The operation functions (pedal options); request data: a bit mask (1 byte: 0x01 sustained pedal to bend,
		/// 0x02 pedal to finish hem close, 0x04 pedal to stamp radius, 0x08 pedal jogs bending beam,
		/// 0x10 pedal jogs clamping beam down).  No reply data.
		/// </summary>
		OperationFunctions = 0x0052,

		/// <summary>
		/// Jog an axis until Halt (RunState) or the limit; request data: the JogAxis (1 byte), the JogDirection
		/// (1 byte: forward toward larger positions) and the limit the axis stops at (float).  No reply data.
		/// </summary>
		Jog = 0x0053,

		/// <summary>
		/// Load one step on a referenced machine: backgauge, radius and clamp go to the step's positions; the
		/// operator's pedal then bends it (clamp closed, bending beam up to the angle and back, clamp open).
		/// Request data: backgauge position, bending angle, clamp open position, radius (4 floats), and the forward timer
		/// percentage of a shear (int; 0 for a bend).  The step count of the status reply advances when the bend is done.
		/// No reply data.
		/// </summary>
		Step = 0x0054,

		/// <summary>
		/// Write one of the controller's parameters; request data: the parameter id (ushort) and its value (float; a list
		/// parameter's index).  An id the controller does not have is refused with ParameterID_NotFound.  No reply data.
		/// </summary>
		Parameter = 0x0060,
	}
}
