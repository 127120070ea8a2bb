/*
 * Names the internal keys for machine profile settings: display and search preferences, One Step
 * defaults, pedal operation options, last used text values and SmartPath weightings.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Members carry no explicit values, so each is numbered by its position from 0, and inserting
	/// or reordering one renumbers every member after it.
	/// </summary>
	internal enum MachineProfileValueType
	{
		ShowTitleBar,
		ControllerShutoffTime,
		InitialView,
		LibraryProfileDisplayQuantityType,
		LibraryProfileSearchType,
		OneStepMaterialThickness,
		OneStepBackgaugePosition,
		OneStepClampOpenPosition,
		OneStepBendingAngle,
		OneStepCustomBendingAngle,
		OneStepBlankWidth,
		OneStepMaterialType,
		OneStepOperationType,
		OperationAllowPedalJogBendingBeam,
		OperationAllowPedalJogClampingBeamDown,
		OperationRequirePedalToFinishHemClose,
		OperationRequirePedalToStampRadius,
		OperationRequireSustainedPedalToBend,
		MainSearchType01,
		MainSearchType02,
		MainSearchType03,
		SequenceScreenOption,

		LastUsedCustomerCompanyName,
		LastUsedUserInstructionText,
		ManufacturerCompanyName,

		/// <summary>
		/// The SmartPath group runs to the end of the list, and its last two members lack the
		/// Percent suffix.
		/// </summary>
		SmartPathAvoidFlipPercent,
		SmartPathAvoidRotatePercent,
		SmartPathAvoidTurnPercent,
		SmartPathAvoidInterferencePercent,
		SmartPathBendWideProfileMiddleFirstPercent,
		SmartPathMinBackgaugeMovePercent,
		SmartPathAvoidAngledBackgaugeSurfacePercent,
		SmartPathDoEndHemsFirstPercent,
		SmartPathDoHemsOutsideMachinePercent,
		SmartPathAvoidClampingOnHemPercent,
		SmartPathAllowDoubleThicknessBend,
		SmartPathAllowHalfBend

	}
}
