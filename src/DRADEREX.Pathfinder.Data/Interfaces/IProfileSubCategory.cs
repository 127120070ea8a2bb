/*
 * A subcategory, which carries only a settable name.
 */
namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IProfileSubCategory
    {
        string Name { get; set; }
    }
}
