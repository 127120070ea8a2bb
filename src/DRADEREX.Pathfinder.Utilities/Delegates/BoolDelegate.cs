/*
 * Delegate type for callbacks that take one bool and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void BoolDelegate(bool value);

} // End namespace
