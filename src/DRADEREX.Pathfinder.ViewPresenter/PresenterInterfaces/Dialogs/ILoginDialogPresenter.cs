/*
 * Presenter contract for the login dialog: the Login and Shutdown events carry a role and password
 * outward, while LoginStatus and ShutdownStatus take a bool result back in.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    internal interface ILoginDialogPresenter : IPresenter, IDisposable
    {
        event LoginDelegate Login;
        /// <summary>
        /// Uses ShutdownDelegate, whereas ILoginDialog.Shutdown is a LoginDelegate, so only this
        /// side carries a previous role alongside the current one.
        /// </summary>
        event ShutdownDelegate Shutdown;
        event BoolBoolDelegate DialogClosed;
        LoginRole SelectedRole { get; set; }
        InitialView InitialView { get; set; }
        bool IsJobAvailable { get; set; }
        void ShowDialog();
        void DefineRoles(IList<string> roles);
        void LoginStatus(bool isLoginSuccess);
        void ShutdownStatus(bool isShutdownEntireMachine);
    }
}
