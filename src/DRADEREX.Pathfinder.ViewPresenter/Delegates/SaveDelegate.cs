/*
 * The profile is passed by ref, so a handler can replace the caller's instance.
 */
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void SaveDelegate(ref IProfile profile, ProfileCopyType copyType);
}
