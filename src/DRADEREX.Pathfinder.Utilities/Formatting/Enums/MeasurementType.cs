namespace DRADEREX.Pathfinder.Utilities.Formatting.Enums
{
  /// <summary>
  ///   Identifies the Measurements that are able to be formatted.
  /// </summary>
  public enum MeasurementType
  {
    NONE = 0,

    /// <summary>
    ///   Length of 3 to 8 decimal points.
    /// </summary>
    LENGTH = 1,

    /// <summary>
    ///   Length of 1 to 3 decimal points.
    /// </summary>
    LENGTH_LONG = 2,

    /// <summary>
    ///   Velocity of 3 to 8 decimal points
    /// </summary>
    VELOCITY = 3,

    /// <summary>
    ///   Velocity of 1 to 3 Decimal Points
    /// </summary>
    VELOCITY_SMALL = 4,

    /// <summary>
    ///   Time of 1 to 3 decimal points.
    /// </summary>
    TIME = 5,

    /// <summary>
    ///   Whole number expressed in minutes
    /// </summary>
    MINUTES = 6,

    /// <summary>
    ///   Whole number expressed in hours
    /// </summary>
    HOURS = 7,

    /// <summary>
    ///   Whole number expressed in days
    /// </summary>
    DAYS = 8,

    PERCENT = 9,

    CYCLES = 10,

    POTENTIAL = 11,

    ANGLE = 12,

    WEIGHT = 13,

    // Other names callers use for the values above.
    NoMeasurement = NONE,
    Number = NONE,
    Display = NONE,
    Length = LENGTH,
    Inches = LENGTH,
    Time = TIME,
    Seconds = TIME,
    Percent = PERCENT,
    PercentFloat = PERCENT,
    Angle = ANGLE,
    Degrees = ANGLE
    
  } // End enum MeasurementType
} // End namespace
