/*
 * Delegate with the usual sender-and-EventArgs handler shape, so ordinary handler methods fit.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Delegates
{
  public delegate void ClickEventDelegate(object sender, EventArgs args);

} // End namespace
