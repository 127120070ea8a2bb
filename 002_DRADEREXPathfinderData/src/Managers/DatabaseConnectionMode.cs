namespace DRADEREX.Pathfinder.Data.Managers
{
    public enum DatabaseConnectionMode
    {
        LocalOnly,
        NetworkOnly,
        LocalAndNetwork
    }
}
