/*
 * Presenter contract for opening profiles: SelectedProfile is read-only and the search type and
 * display quantity are settable. The DeleteProfile and CopyProfile events pass a profile out,
 * while ProfileDeleted and ForceRequery come back in.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface IOpenProfileViewPresenter : IPresenter, IDisposable
    {
        event BoolDelegate ViewClosed;
        event ProfileDelegate DeleteProfile;
        event ProfileDelegate CopyProfile;
        IProfile SelectedProfile { get; }
        ProfileType ProfileSearchType { get; set; }
        ProfileDisplayQuantityType ProfileDisplayQuantityType { get; set; }
        IView ShowOpenProfileView();
        void CloseView();
        void ProfileDeleted();
        void ForceRequery();
        void EnableThumbnails(bool isEnabled);
    }
}
