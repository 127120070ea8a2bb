/*
 * Sort state of a list: unsorted (zero), ascending or descending.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SortType
    {
        NotSorted,
        SortedAscending,
        SortedDescending
    }
}
