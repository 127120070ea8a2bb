/*
 * Delegate type for callbacks that take an IList of int values.
 */
using System.Collections.Generic;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void Int32ListDelegate(IList<int> valueList);

} // End namespace
