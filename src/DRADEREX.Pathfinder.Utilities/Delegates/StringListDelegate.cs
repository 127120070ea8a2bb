/*
 * Delegate type for callbacks that take an IList of string values.
 */
using System.Collections.Generic;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void StringListDelegate(IList<string> valueList);

} // End namespace
