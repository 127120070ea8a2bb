/*
 * Hands a receiver a profile list and a ProfileDisplayQuantityType in one call, so both arrive
 * together.
 */
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    internal delegate void ProfileListDisplayTypeDelegate(IList<IProfile> profileList,
                                                          ProfileDisplayQuantityType displayType);
}
