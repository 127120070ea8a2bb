/*
 * Sequential layout of two uints, low part first, for native marshaling.
 */
using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.Win32
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct LUID
  {
    public uint LowPart;
    public uint HighPart;
  }
}
