/*
 * Job search settings: filter, sort field and direction, search type and text, and a Pathfinder
 * flag; QueryCommand is read-only.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IJobQueryCriterion
    {
        JobFilterType FilterType { get; set; }
        JobFieldType SortFieldType { get; set; }
        bool IsSortedAscending { get; set; }
        JobSearchType SearchType { get; set; }
        string SearchText { get; set; }

        bool IsPathfinderQuery { get; set; }

        string QueryCommand { get; }
    }
}
