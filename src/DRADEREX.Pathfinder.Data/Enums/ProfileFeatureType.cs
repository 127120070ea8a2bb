/*
 * Kinds of profile feature; Arc, ButtPlate and Roll count on from TeardropHem's value 2, so they
 * share the values 3 to 5 with Angle, Segment and Radius.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum ProfileFeatureType
    {
        ClosedHem,
        OpenHem,
        TearDropHem,
        Angle,
        Segment,
        Radius,
        TeardropHem = TearDropHem,
        Arc,
        ButtPlate,
        Roll
    }
}
