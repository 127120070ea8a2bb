namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum ProfileSketchSnapTo
    {
        InchQuarter,
        InchEighth,
        InchSixteenth,
        MillimeterFive,
        MillimeterTen
    }
}
