/*
 * Delegate type for callbacks that take one string and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void StringDelegate(string message);

} // End namespace
