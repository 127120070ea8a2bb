/*
 * A machine record: a numeric ID, a GUID, a name, a description and its last login date.
 */
using System;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IMachineDefinition
    {
        int ID { get; set; }
        Guid GUID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        DateTime LastLoginDate { get; set; }
    }
}
