/*
 * Delegate type for callbacks taking a float then a bool, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void FloatBoolDelegate(float value1, bool value2);

} // End namespace
