/*
 * Quality levels; None and UnsetQuality follow Fine as values 3 and 4.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum Quality
    {
        Coarse,
        Medium,
        Fine,
        None,
        UnsetQuality
    }
}
