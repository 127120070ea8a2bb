/*
 * A user record with a numeric ID, a separate integer Identifier, and first and last names.
 */
namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IPathfinderUser
    {
        int ID { get; set; }
        int Identifier { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}
