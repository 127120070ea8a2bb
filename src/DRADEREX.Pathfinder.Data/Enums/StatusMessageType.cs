/*
 * Status categories for messages; Offline is zero and so is the default value.
 */
namespace DRADEREX.Pathfinder.Data.Enums
{
    public enum StatusMessageType
    {
        Offline,
        Idle,
        Configuration,
        Jog,
        Automatic,
        Error,
        Ready,
        Normal,
        Ok,
        Attention
    }
}
