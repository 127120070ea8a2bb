/*
 * Bundles a requery flag, page number, page size and a job criterion, and returns an int; if
 * several handlers are attached, only the last one's return value is kept.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    internal delegate int SearchManagementJobsDelegate(bool requery,
                                                       int pageNumber,
                                                       int pageSize,
                                                       IJobQueryCriterion criterion);
}
