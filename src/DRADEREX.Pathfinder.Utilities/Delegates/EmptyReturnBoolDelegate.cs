/*
 * Delegate with no parameters that hands a bool back to its caller.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate bool EmptyReturnBoolDelegate();

} // End namespace
