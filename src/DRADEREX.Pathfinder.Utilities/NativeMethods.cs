using System.Runtime.InteropServices;
using DRADEREX.Pathfinder.Utilities.Win32;

namespace DRADEREX.Pathfinder.Utilities
{
    /// <summary>
    /// Windows messages the touch controls filter, and the kernel32 calls that set the clock and
    /// the computer (controller) name. The calls exist on Windows only.
    /// </summary>
    public static class NativeMethods
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_CHAR = 0x0102;
        public const int WM_SYSKEYDOWN = 0x0104;

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetLocalTime(ref SYSTEMTIME time);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool SetComputerNameEx(COMPUTER_NAME_FORMAT nameType, string name);
    }
}
