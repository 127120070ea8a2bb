using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.Win32
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct TOKEN_PRIVILEGES
  {
    // Number of privileges
    public int PrivilegeCount;

    // Identifier of privilege
    public LUID Luid;

    // State of the privilege
    // SE_PRIVILEGE_ENABLED
    // SE_PRIVILEGE_REMOVED
    // SE_PRIVILEGE_USED_FOR_ACCESS
    //
    // DWORd if multiple privileges specified.
    public int Attributes;
  }
}
