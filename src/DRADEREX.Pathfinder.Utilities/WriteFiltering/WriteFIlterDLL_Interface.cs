/*
 * Declares the native entry points of FBWF_DRADEREX.dll that WriteFilterManager forwards to: filter
 * and volume state, committing or restoring one file, cache size and settings, and a walk over the
 * files the filter holds. Each is a static extern with no managed body, so every result comes
 * straight from the native library. FindFirst starts the file walk and FindNext continues it, each
 * filling the object it is given.
 */
using System;
using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.WriteFiltering
{
	internal class WriteFilterDLL_Interface
	{
		#region ***  FBWF_DRADEREX.dll  ***

		/// <summary>
		/// No CharSet is given, so string arguments are marshalled as ANSI; ExactSpelling makes the
		/// runtime look up exactly this export name, with no A or W suffix added.
		/// </summary>
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool CommitFile(string path);
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool RestoreFile(string path);
		/// <summary>
		/// A bool return is marshalled by default as a 4-byte Win32 BOOL, so any nonzero native
		/// value reads as true.
		/// </summary>
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsFilterEnabledCurrentSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsFilterEnabledNextSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool EnableFilter();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool DisableFilter();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsVolumeProtectedCurrentSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsVolumeProtectedNextSession();

		/// <summary>
		/// The class is passed by reference with [In, Out], so the native side fills its fields in
		/// place and they are copied back; callers cast the uint result to WriteFilterErrorCodes.
		/// </summary>
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)]
		public static extern uint FindFirst([In, Out] SimpleWriteFilterFile FileStruct);
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)]
		public static extern uint FindNext([In, Out] SimpleWriteFilterFile FileStruct);

		/// <summary>
		/// Unlike the other string imports, this one marshals its string as UTF-16 (LPWStr); Size
		/// is returned through an out parameter.
		/// </summary>
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)]
		public static extern bool ReturnString(
												[In, Out, MarshalAs(UnmanagedType.LPWStr)] string newString,
												[MarshalAs(UnmanagedType.U4)] out UInt32 Size
												);

		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern uint GetMemoryUsage();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern uint GetCacheThresholdCurrentSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern uint GetCacheThresholdNextSession();
		/// <summary>
		/// The threshold is passed unchanged as a 32-bit unsigned value; the bool result reports
		/// whether the native call succeeded.
		/// </summary>
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool SetCacheThreshold(UInt32 Threshold);

		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool EnableCachePreAllocation();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool DisableCachePreAllocation();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsCachePreAllocationEnabledCurrentSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsCachePreAllocationEnabledNextSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsCompressionEnabledCurrentSession();
		[DllImport("FBWF_DRADEREX.dll", ExactSpelling = true)] public static extern bool IsCompressionEnabledNextSession();

		#endregion
	}
}
