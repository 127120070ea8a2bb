/*
 * Delegate type with no parameters and no return value, for bare notifications.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void EmptyDelegate();

} // End namespace
