using System;
using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.Win32
{
    /// <summary>
    /// gdi32 block transfer used to copy a drawn control into a bitmap (Windows only).
    /// </summary>
    public static class Gdi32
    {
        public const int SRCCOPY = 0x00CC0020;

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height,
                                         IntPtr hdcSrc, int xSrc, int ySrc, int rop);
    }
}
