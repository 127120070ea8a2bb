/*
 * Delegate type for callbacks that take one uint and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void Uint32Delegate(uint value);

} // End namespace
