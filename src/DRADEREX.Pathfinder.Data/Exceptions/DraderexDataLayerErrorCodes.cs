/*
 * Defines data-layer error codes as static readonly ints, so callers read them at run time instead
 * of compiling them in as constants.
 */
namespace DRADEREX.Pathfinder.Data.Exceptions
{
    public class DRADEREXDataLayerErrorCodes
    {
        public DRADEREXDataLayerErrorCodes()
        {
        }

        public static readonly int NETWORK_DATABASE_NOT_FOUND = 100;
        public static readonly int NETWORK_DATABASE_INVALID_VERSION = 101;
        public static readonly int UNRESTORABLE_DATABASE_VERSION = 111;
    }
}
