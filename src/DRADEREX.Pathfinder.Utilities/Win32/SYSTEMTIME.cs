/*
 * Sequential layout of eight shorts in native SYSTEMTIME order; reordering fields would break
 * marshaling.
 */
using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.Win32
{
  [StructLayout(LayoutKind.Sequential)]
  public struct SYSTEMTIME
  {
    public short wYear;
    public short wMonth;
    public short wDayOfWeek;
    public short wDay;
    public short wHour;
    public short wMinute;
    public short wSecond;
    public short wMilliseconds;
  }
}
