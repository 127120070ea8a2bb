/*
 * The login window runs modelessly, and its Login and Shutdown requests are relayed outward while
 * the outcome logic stays here. ShowDialog creates the view, pushes the roles, initial view, job
 * availability and selected role into it, then subscribes to its events. The owner answers a
 * raised Login by calling LoginStatus and a Shutdown by calling ShutdownStatus. A successful login
 * or a confirmed shutdown unhooks and disposes the view and raises DialogClosed with two flags. A
 * failed login or a declined shutdown keeps the view open and clears its password field.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    /// <summary>
    /// Login dialog presenter
    /// </summary>
    internal class LoginDialogPresenter : ILoginDialogPresenter
    {
        #region Constructors

        /// <summary>
        /// Default LoginDialogPresenter Constructor.
        /// </summary>
        public LoginDialogPresenter()
        {
            // These defaults apply until the owner changes them. ShowDialog copies them into the
            // view.
            selectedRole = LoginRole.Production;
            this.attemptedLoginRole = LoginRole.Production;
            this.initialView = InitialView.Default;
            this.isJobAvailable = true;

            this.roleList = new List<string>();
        }

        #endregion

        #region Destructor

        ~LoginDialogPresenter()
        {
            this.Dispose();
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            // The view is torn down at most once through Dispose; later calls only re-set the
            // flag.
            if (!this.isDisposed)
            {
                if (this.view != null)
                {
                    this.DisposeView();
                }
            }
            this.isDisposed = true;
            GC.SuppressFinalize(this);
        }

        private void DisposeView()
        {
            // The handlers are detached before the view is disposed, so no further Login or
            // Shutdown from the view reaches this presenter.
            this.view.Login -= new LoginDelegate(this.view_Login);
            this.view.Shutdown -= new LoginDelegate(this.view_Shutdown);

            this.view.Dispose();
        }

        #endregion

        #region ILoginDialogPresenter Members

        /// <summary>
        /// Occurs when the dialog has closed
        /// </summary>
        public event DRADEREX.Pathfinder.Utilities.Delegates.BoolBoolDelegate DialogClosed;


        public event LoginDelegate Login;

        public event ShutdownDelegate Shutdown;


        public LoginRole SelectedRole
        {
            get
            {
                return this.selectedRole;
            }
            set
            {
                // The role is pushed to the view only when it changes and a view exists. Before
                // ShowDialog, the stored value is applied when the view is created.
                if (value != this.selectedRole)
                {
                    this.selectedRole = value;

                    if (this.view != null)
                    {
                        this.view.SelectRole(this.selectedRole);
                    }
                }
            }
        }


        public InitialView InitialView
        {
            get
            {
                return this.initialView;
            }
            set
            {
                this.initialView = value;
            }
        }


        public bool IsJobAvailable
        {
            get
            {
                return this.isJobAvailable;
            }
            set
            {
                this.isJobAvailable = value;
            }
        }


        /// <summary>
        /// Shows the login dialog
        /// </summary>
        public void ShowDialog()
        {
            // Each call builds a fresh view, and every stored setting is copied onto it before it
            // is shown.
            this.view = new LoginDialog();

            this.view.RoleList = this.roleList;
            this.view.InitialView = this.initialView;
            this.view.IsJobAvailable = this.isJobAvailable;
            this.view.SelectRole(this.selectedRole);

            this.view.Login += new LoginDelegate(this.view_Login);
            this.view.Shutdown += new LoginDelegate(this.view_Shutdown);

            // Show is modeless and returns at once, so results arrive only through the Login and
            // Shutdown handlers.
            this.view.Show();
            this.view.Focus();
        }


        /// <summary>
        /// Defines the roles that are available for selection
        /// </summary>
        /// <param name="roles">Roles to offer</param>
        public void DefineRoles(IList<string> roles)
        {
            // The roles are copied into the presenter's own list. That same list instance is what
            // gets handed to the view, so later changes to the caller's collection do not reach
            // it.
            this.roleList.Clear();

            foreach (string role in roles)
            {
                this.roleList.Add(role);
            }

            if (this.view != null)
            {
                this.view.RoleList = this.roleList;
            }
        }


        /// <summary>
        /// Set login result status
        /// </summary>
        /// <param name="isLoginSuccess">true if login success</param>
        public void LoginStatus(bool isLoginSuccess)
        {
            if (isLoginSuccess)
            {
                // The selected role is promoted only now, from the role recorded by view_Login, so
                // a failed attempt never changes SelectedRole.
                this.selectedRole = this.attemptedLoginRole;
                this.CloseLoginDialog(false, false);
            }
            else
            {
                // The view stays open, and the password is cleared for another attempt.
                MessageDialogPresenter.ShowOKMessageDialog(DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource.InvalidPassword);

                this.view.ClearAndFocusPassword();
            }
        }


        /// <summary>
        /// Show shutdown status.  Also ask if they are sure which is shutdown
        /// </summary>
        /// <param name="isShutdownEntireMachine">true if shutdown entire machine</param>
        public void ShutdownStatus(bool isShutdownEntireMachine)
        {
            bool ok = false;

            string message = string.Empty;

            if (isShutdownEntireMachine)
            {
                message = DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource.ShutdownMachine;
            }
            else
            {
                message = DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource.ShutdownPathfinderApplication;
            }

            // The user must confirm the shutdown. The message depends on whether the whole machine
            // or only the application is being shut down.
            ok = MessageDialogPresenter.ShowYesNoMessageDialog(message);

            if (ok)
            {
                // DialogClosed receives (true, isShutdownEntireMachine); a successful login sends
                // (false, false) instead.
                this.CloseLoginDialog(true, isShutdownEntireMachine);
            }
            else
            {
                view.ClearAndFocusPassword();
            }
        }

        #endregion
        #region Private view handlers

        private void view_Shutdown(LoginRole currentRole, string password)
        {
            if (this.Shutdown != null)
            {
                // Both the last successfully logged-in role and the role picked in the view are
                // passed on, along with the password.
                this.Shutdown(this.selectedRole, currentRole, password);
            }
        }

        /// <summary>
        /// Handler for the login event.  
        /// </summary>
        /// <param name="currentRole">Role the user is logging in as</param>
        /// <param name="password">Entered password</param>
        private void view_Login(LoginRole currentRole, string password)
        {
            // The initial view and the attempted role are recorded before Login is raised, because
            // LoginStatus reads attemptedLoginRole when the owner answers.
            this.initialView = view.InitialView;
            this.attemptedLoginRole = currentRole;

            if (Login != null)
            {
                Login(currentRole, password);
            }
        }
        #endregion

        #region Private Methods


        private void CloseLoginDialog(bool shutdownApplication, bool shutdownMachine)
        {
            if (view != null)
            {
                this.DisposeView();
            }



            // DialogClosed is raised after the view has been torn down, so handlers never see a
            // live login window.
            this.Fire_LoginDialogClosed(shutdownApplication, shutdownMachine);
        }


        /// <summary>
        /// Fire the DialogClosed event.
        /// </summary>
        private void Fire_LoginDialogClosed(bool shutdownApplication, bool shutdownMachine)
        {
            if (this.DialogClosed != null)
            {
                this.DialogClosed(shutdownApplication, shutdownMachine);
            }
        }
        #endregion

        #region Member variables

        // ILoginDialogPresenter 
        bool isDisposed = false;
        LoginRole selectedRole;
        LoginRole attemptedLoginRole;
        InitialView initialView;
        bool isJobAvailable;

        private List<string> roleList;
        private ILoginDialog view;

        #endregion
    }
}
