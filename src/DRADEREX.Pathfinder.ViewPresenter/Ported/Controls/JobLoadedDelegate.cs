/*
 * Event-style signature: a sender object followed by the loaded IJob instead of EventArgs.
 */
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Controls
{
    internal delegate void JobLoadedDelegate(object sender, IJob e);
}
