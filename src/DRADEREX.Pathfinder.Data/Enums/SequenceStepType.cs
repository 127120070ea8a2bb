/*
 * One-byte step kinds; the mixed-case names are aliases, and Hem, ZBend and End continue from
 * RADIUS as 4, 5 and 6.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SequenceStepType : byte
    {
        NOTSEQUENCE,
        CLOSE,
        BEND,
        RADIUS,
        Close = CLOSE,
        Bend = BEND,
        Radius = RADIUS,
        Hem,
        ZBend,
        End
    }
}
