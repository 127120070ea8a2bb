namespace DRADEREX.Pathfinder.Data.Resources
{
    /// <summary>
    /// Ids of the date and time display parameters (ParameterID in the Parameter table).
    /// </summary>
    public enum DateTimeParameters
    {
        TimeDisplayFormat = 600,
        DateDisplayFormat = 601,
        DateSeparator = 602
    }
}
