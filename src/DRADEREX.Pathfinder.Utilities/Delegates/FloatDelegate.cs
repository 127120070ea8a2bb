/*
 * Delegate type for callbacks that take one float and return nothing.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void FloatDelegate(float newValue);

} // End namespace
