/*
 * Has the same shape as the QualityDelegate in the Delegates namespace, but it is a distinct type,
 * and neither converts to the other.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    internal delegate void QualityDelegate(Quality newQuality);
}
