/*
 * None, at 0, is the default; the other seven states name which point is being created or moved.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    internal enum ProfileSketchState
    {
        None,
        CreateNewPointAtEnd,
        CreateNewPointAtBeginning,
        MoveExistingEndPoint,
        MoveExistingBeginningPoint,
        MovePointBeforeActiveMidPoint,
        MovePointAfterActiveMidPoint,
        MoveActivePointWithOrientationAngle
    }
}
