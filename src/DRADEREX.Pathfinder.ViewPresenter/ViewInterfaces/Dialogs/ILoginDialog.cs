/*
 * View contract for the login dialog, holding a role list, the initial view and a job flag, plus
 * the Login and Shutdown events.
 */
using System;
using DRADEREX.Pathfinder.Data.Enums;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs
{
    internal interface ILoginDialog : IView, IDisposable
    {
        event LoginDelegate Login;
        /// <summary>
        /// Shutdown reuses LoginDelegate and so carries a single role; the presenter side adds the
        /// previous role itself.
        /// </summary>
        event LoginDelegate Shutdown;
        IList<string> RoleList { get; set; }
        InitialView InitialView { get; set; }
        bool IsJobAvailable { get; set; }
        void Show();
        bool Focus();
        void SelectRole(LoginRole role);
        void ClearAndFocusPassword();
    }
}
