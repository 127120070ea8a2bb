/*
 * Delegate type for callbacks that take two bool values and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void BoolBoolDelegate(bool value1, bool value2);

} // End namespace
