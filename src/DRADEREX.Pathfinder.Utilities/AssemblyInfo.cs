using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Utilities.Attributes;
using DRADEREX.Pathfinder.Utilities.Attributes.Enums;

[assembly: DRADEREXProductAssemblyAttribute(DRADEREXProduct.PATHFINDER)]
[assembly: AssemblyBuildNumberAttribute(0)]
[assembly: AssemblyBuildDateAttribute(2009, 11, 19, 12, 00)]
[assembly: AssemblyBuildType(BuildType.Release)]
[assembly: DatabaseVersionAttribute(2, 5)]
[assembly: NetworkDatabaseVersionAttribute(2, 5)]
