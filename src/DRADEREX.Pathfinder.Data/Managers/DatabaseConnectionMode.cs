/*
 * Database connection modes; Local and Dual are aliases, and None, Offline, RO and AIMBackup take
 * the values 3 to 6.
 */
namespace DRADEREX.Pathfinder.Data.Managers
{
    public enum DatabaseConnectionMode
    {
        LocalOnly,
        NetworkOnly,
        LocalAndNetwork,
        Local = LocalOnly,
        Dual = LocalAndNetwork,
        None,
        Offline,
        RO,
        AIMBackup
    }
}
