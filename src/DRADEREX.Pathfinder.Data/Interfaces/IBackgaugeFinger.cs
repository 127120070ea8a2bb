/*
 * Settable description of one backgauge finger: its identity, whether it is selected, its length
 * and its minimum and maximum positions.
 */
namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IBackgaugeFinger
    {
        int ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool IsSelected { get; set; }
        float FingerLength { get; set; }
        float MinimumPosition { get; set; }
        float MaximumPosition { get; set; }
    }
}
