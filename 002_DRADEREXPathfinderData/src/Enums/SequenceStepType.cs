namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum SequenceStepType : byte
    {
        NOTSEQUENCE,
        CLOSE,
        BEND,
        RADIUS
    }
}
