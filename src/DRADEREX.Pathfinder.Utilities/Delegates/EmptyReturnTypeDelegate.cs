/*
 * Delegate that takes one int and returns a System.Type to the caller.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate Type EmptyReturnTypeDelegate(int value);

} // End namespace
