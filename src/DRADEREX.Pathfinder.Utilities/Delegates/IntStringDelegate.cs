/*
 * Delegate type for callbacks taking an int then a string, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void IntStringDelegate(int value1, string value2);

} // End namespace
