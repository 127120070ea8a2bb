/*
 * Delegate type for callbacks that take three strings and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void StringStringStringDelegate(string value1, string value2, string value3);

} // End namespace
