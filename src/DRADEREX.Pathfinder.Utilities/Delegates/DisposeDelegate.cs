/*
 * Delegate with one bool parameter named isDisposing, the Dispose(bool) parameter shape.
 */
namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void DisposeDelegate(bool isDisposing);

} // End namespace
