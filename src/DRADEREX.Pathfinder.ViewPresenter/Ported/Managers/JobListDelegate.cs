/*
 * Passes a job list together with an int total named totalFoundJobs.
 */
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    internal delegate void JobListDelegate(IList<IJob> jobList, int totalFoundJobs);
}
