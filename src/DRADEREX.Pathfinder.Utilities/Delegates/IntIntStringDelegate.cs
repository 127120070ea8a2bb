/*
 * Delegate for callbacks taking two ints then a string, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void IntIntStringDelegate(int value1, int value2, string value3);

} // End namespace
