/*
 * Internal connection kinds; TemporaryLocal is an alias of Temporary, value 2.
 */
namespace DRADEREX.Pathfinder.Data.Managers
{
    internal enum DatabaseConnectionType
    {
        Local,
        Network,
        Temporary,
        TemporaryLocal = Temporary
    }
}
