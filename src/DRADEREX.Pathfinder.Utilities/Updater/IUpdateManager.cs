/*
 * Contract for finding and applying updates for a named source process and a DRADEREXProduct,
 * where LocateApplicationUpdates returns an int.
 */
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Utilities.Updater
{
    public interface IUpdateManager
    {
        int LocateApplicationUpdates(string sourceProcessName, DRADEREXProduct product);

        void PerformApplicationUpdate(string sourceProcessName, DRADEREXProduct product);

    } // End public interface IUpdateManager
} // End namespace
