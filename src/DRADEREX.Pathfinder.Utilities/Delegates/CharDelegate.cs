/*
 * Delegate type for callbacks that take one char and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void CharDelegate(char value);

} // End namespace
