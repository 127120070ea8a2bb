/*
 * Delegate type for callbacks taking an int then a bool, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void IntBoolDelegate(int value1, bool value2);

} // End namespace
