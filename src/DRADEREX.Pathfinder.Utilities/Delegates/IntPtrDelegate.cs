/*
 * Delegate type for callbacks that take one IntPtr handle, returning nothing.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void IntPtrDelegate(IntPtr handle);

} // End namespace
