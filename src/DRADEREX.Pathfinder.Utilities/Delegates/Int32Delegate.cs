/*
 * Delegate type for callbacks that take one int and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void Int32Delegate(int value);

} // End namespace
