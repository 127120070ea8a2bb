/*
 * One-byte kind of bend a step makes: full, first half or second half.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SequenceBendType : byte
    {
        FullBend,
        FirstHalf,
        SecondHalf
    }
}
