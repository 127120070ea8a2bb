/*
 * Delegate type for callbacks that take two strings and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void StringStringDelegate(string value1, string value2);

} // End namespace
