/*
 * Passes one IProfile; RunOrStopProfile, RunOneStep, DeleteProfile and CopyProfile all use this
 * signature.
 */
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void ProfileDelegate(IProfile profile);
}
