/*
 * Passes a single OperationType value to its handler.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void OperationDelegate(OperationType operationType);
}
