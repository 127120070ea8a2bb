namespace DRADEREX.Pathfinder.Data.Resources
{
    /// <summary>
    /// Ids of the number display parameters (ParameterID in the Parameter table).
    /// </summary>
    public enum MathematicalParameters
    {
        DecimalSeparator = 700,
        NumericDisplayFormat = 701
    }
}
