/*
 * Unlike LoginDelegate, carries both the previous and the current role, then the password, in that
 * order.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void ShutdownDelegate(LoginRole previousRole,
                                          LoginRole currentRole,
                                          string password);
}
