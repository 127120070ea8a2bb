/*
 * Gives each operator preference a fixed numeric id; stored rows are matched by these numbers, so
 * renaming a member is harmless but changing a value is not.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    /// <summary>
    /// Ids of the operator preference parameters (ParameterID in the Parameter table).
    /// </summary>
    public enum PreferenceParameters
    {
        /// <summary>
        /// Ids run on from the number display parameters, which use 700 and 701.
        /// </summary>
        ApplicationOperatorMode = 702,
        StampingMode = 703,
        BatchMode = 704,
        BatchCount = 705,
        SmartPath = 706,
        ProfileBendingAngleMode = 707,
        KeepFavoriteSequences = 708,
        SharedProfilesEditable = 709,
        /// <summary>
        /// No member has 710.
        /// </summary>
        SpringbackMode = 711,
        AddSecondHemClose = 712,
        SecondHemCloseInsideOffset = 713,
        AddSecondInsideHemBend = 714,
        SecondHemCloseOutsideOffset = 715,
        ProfileSketchSnapToLength = 716,
        ProfileSketchSnapToAngle = 717,
        UseProfileSearchIdentifier = 750,
        ConverterPort = 800
    }
}
