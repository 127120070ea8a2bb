/*
 * Declares delegates that each pass a display-quantity type or a profile type as their single
 * argument.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    internal delegate void ProfileDisplayQuantityTypeDelegate(ProfileDisplayQuantityType displayType);
    internal delegate void ProfileTypeDelegate(ProfileType profileType);
}
