/*
 * Delegate type for callbacks that take two int values, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void Int32Int32Delegate(int value1, int    value2);

} // End namespace
