/*
 * Presenter contract for saving a profile: LoadProfile supplies the profile, ProfileName and
 * IsSecondarySave are settable, Thumbnail is read-only, and DialogClosed reports a bool.
 */
using System;
using System.Drawing;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    internal interface ISaveDialogPresenter : IPresenter, IDisposable
    {
        bool IsSecondarySave { get; set; }
        Image Thumbnail { get; }
        string ProfileName { get; set; }
        event BoolDelegate DialogClosed;
        void LoadProfile(IProfile profile, bool forceKeyboardPrompt);
    }
}
