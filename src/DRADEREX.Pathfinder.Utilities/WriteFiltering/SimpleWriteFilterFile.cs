using System;
using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.WriteFiltering
{
	/// <summary>
	/// One file held by the write filter, filled in place by FindFirst and FindNext of FBWF_DRADEREX.dll.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal class SimpleWriteFilterFile
	{
		/// <summary>
		/// Full path of the file
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string Filename = string.Empty;

		/// <summary>
		/// Bytes of the filter's cache the file uses
		/// </summary>
		public UInt32 CacheConsumed;

		/// <summary>
		/// Handles open on the file
		/// </summary>
		public UInt32 OpenHandles;
	}
}
