/*
 * Each number equals the Win32 system error code of the same meaning, so keep the values exactly
 * as written.
 */
namespace DRADEREX.Pathfinder.Utilities.WriteFiltering
{
  internal enum WriteFilterErrorCodes : ulong
  {
    NoError           = 0,
    InvalidFunction   = 1,
    FileNoFound       = 2,
    NotEnoughMemory   = 8,
    InvalidDrive      = 15,
    NoMoreFiles       = 18,
    InvalidParameter  = 87,
    MoreDataAvailable = 234
  }
}
