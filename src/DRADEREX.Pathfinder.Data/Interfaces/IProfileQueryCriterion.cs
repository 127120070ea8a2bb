/*
 * Profile search settings by ID, identifier, name or description, category, material and profile
 * type. The two Force flags are settable, while QueryCommand, IsIDQuery and IsIdentifierQuery are
 * read-only.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IProfileQueryCriterion
    {
        int ID { get; set; }
        int Identifier { get; set; }
        string Name { get; set; }
        string NameOrDescription { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        MaterialType MaterialType { get; set; }
        ProfileType ProfileType { get; set; }
        bool ForceSearchOnProfileType { get; set; }
        bool ForceSearchOnNetworkID { get; set; }

        string QueryCommand { get; }

        bool IsIDQuery { get; }
        bool IsIdentifierQuery { get; }
    }
}
