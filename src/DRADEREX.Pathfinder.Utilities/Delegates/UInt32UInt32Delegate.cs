/*
 * Delegate type for callbacks that take two uint values, returning nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void UInt32UInt32Delegate(uint value1, uint value2);

} // End namespace
