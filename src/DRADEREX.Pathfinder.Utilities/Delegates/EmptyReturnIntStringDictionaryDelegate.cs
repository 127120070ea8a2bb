/*
 * Parameterless delegate returning a Dictionary that maps int keys to string values.
 */
using System.Collections.Generic;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate Dictionary<int, string> EmptyReturnIntStringDictionaryDelegate();

} // End namespace
