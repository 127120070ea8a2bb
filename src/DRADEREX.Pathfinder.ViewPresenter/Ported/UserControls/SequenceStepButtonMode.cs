/*
 * Three button modes; Unselected is 0 and is therefore the default.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal enum SequenceStepButtonMode
    {
        Unselected,
        SelectedInvalid,
        SelectedValid
    }
}
