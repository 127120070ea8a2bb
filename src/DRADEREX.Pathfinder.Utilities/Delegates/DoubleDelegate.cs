/*
 * Delegate type for callbacks that take one double and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void DoubleDelegate(double newValue);

} // End namespace
