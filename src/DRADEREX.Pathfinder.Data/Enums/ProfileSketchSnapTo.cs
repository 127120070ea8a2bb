/*
 * Snap steps for profile sketching, in inch fractions or millimetres; the Length_ and Mil_ names
 * are aliases with the same values.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum ProfileSketchSnapTo
    {
        InchQuarter,
        InchEighth,
        InchSixteenth,
        MillimeterFive,
        MillimeterTen,
        Length_Fourths = InchQuarter,
        Length_Eighth = InchEighth,
        Length_Sixteenth = InchSixteenth,
        Mil_5 = MillimeterFive,
        Mil_10 = MillimeterTen
    }
}
