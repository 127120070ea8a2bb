/*
 * Passes two mutable string lists, inputs first and outputs second, to one callback.
 */
using System.Collections.Generic;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal delegate void UpdateFunctionAssignmentsCallback(List<string> inputs, List<string> outputs);
}
