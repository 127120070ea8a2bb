/*
 * Pairs a calibration measurement value with a count, both settable.
 */
namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface ICalibrationMeasurement
    {
        float Measurement { get; set; }
        int Count { get; set; }
    }
}
