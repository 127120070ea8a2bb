/*
 * Reports a ProfileManipulationDisplayType value, the type the ShowProfileManipulationDisplay
 * methods take.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    public delegate void ProfileManipulationDisplayDelegate(ProfileManipulationDisplayType messageType);
}
