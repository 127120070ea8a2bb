namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum ProfileType
    {
        Local,      // Profile only exists in the Local Profile/Part Database
        Network,    // Profile only exists in the Network Profile/Part Database
        Dual,        // Profile exists in both the Network AND the Local Profile/Part Databases
        Profile = Local,    // the library's name for a local profile (only these the operator may delete)
        Shared = Network,
        Both = Dual,
        Ideal,
        ProfileTypeLocal = Local,
        ReadOnly,
        UserGenerated
    }
}
