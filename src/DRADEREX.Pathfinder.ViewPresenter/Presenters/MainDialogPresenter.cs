/*
 * Owns the main window. ShowMainDialog creates it; once it is shown the login dialog comes up,
 * and after a successful login the view chosen there. Each toolbar or status-bar click closes the
 * view on screen (its presenter disposes it, because MainDialog.SetView only adds) and shows the
 * next one through PresenterFactory. Login, shutdown, run and jog requests go out through the
 * events of IMainDialogPresenter; the host answers and pushes the machine state back in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    /// <summary>
    /// Main dialog presenter: the owner of the main window and of every other presenter.
    /// </summary>
    internal class MainDialogPresenter : IMainDialogPresenter
    {
        #region Constructors

        /// <summary>
        /// Default MainDialogPresenter Constructor.
        /// </summary>
        public MainDialogPresenter()
        {
            // The power and stamping buttons are shown by default and the machine starts idle;
            // every other flag starts false until the host sets it.
            this.showPowerMode = true;
            this.showStampingMode = true;
            this.isInIdle = true;
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            // Teardown runs on the first call only; the flag is set regardless, so later calls do
            // nothing.
            if (!this.isDisposed)
            {
                this.CloseCurrentView();
                this.CloseDialogs();

                if (this.view != null)
                {
                    // The window's handlers are removed before it is disposed, and the field is
                    // cleared so the pushes from the host that check for a window skip it.
                    this.view.ButtonClick -= this.view_ButtonClick;
                    this.view.Shown -= this.view_Shown;
                    this.view.DialogClosing -= this.view_DialogClosing;
                    this.view.Dispose();
                    this.view = null;
                }
            }
            this.isDisposed = true;
        }

        #endregion

        #region IMainDialogPresenter Members

        /// <summary>
        /// Requests to the host. Each is raised only when a subscriber exists, so with none the
        /// request is dropped.
        /// </summary>
        public event BoolDelegate MainDialogClosed;
        public event BoolDelegate PowerModeActiveChanged;
        public event BoolDelegate StampingModeActiveChanged;
        public event LoginDelegate LoginValidation;
        public event ShutdownDelegate ShutdownValidation;
        public event ProfileDelegate RunOrStopProfile;
        public event ProfileDelegate RunOneStep;
        public event EmptyDelegate ChangeMachineTypeRequested;
        public event EmptyDelegate ConnectionInfoChanged;
        public event EmptyDelegate CheckForUpdatesRequested;
        public event JogStateChangedDelegate JogStateChanged;
        public event BoolDelegate JogSpeedChanged;
        public event BoolDelegate LimitsEnabledChanged;
        public event BoolDelegate ReferenceModeActiveChanged;
        public event ReferenceStateChangedDelegate ReferenceStateChanged;

        /// <summary>
        /// Creates the main window; the login dialog follows once it is shown.
        /// </summary>
        public IView ShowMainDialog()
        {
            // A new window each call. The stored flags are copied in because setters called before
            // this only stored their values.
            this.view = new MainDialog();

            this.view.ShowTitleBar = this.showTitleBar;
            this.view.ShowPowerMode = this.showPowerMode;
            this.view.AllowPowerMode = this.allowPowerMode;
            this.view.IsInPowerMode = this.isInPowerMode;
            this.view.ShowStampingMode = this.showStampingMode;
            this.view.AllowStampingMode = this.allowStampingMode;
            this.view.IsInStampingMode = this.isInStampingMode;

            // Shown brings up the login, ButtonClick drives every toolbar action, and
            // DialogClosing clears the content view and dialogs.
            this.view.ButtonClick += this.view_ButtonClick;
            this.view.Shown += this.view_Shown;
            this.view.DialogClosing += this.view_DialogClosing;

            return this.view;
        }

        public bool ShowTitleBar
        {
            get { return this.showTitleBar; }
            // This and the following mode setters store the value and pass it on only once a
            // window exists; values set earlier are applied in ShowMainDialog.
            set { this.showTitleBar = value; if (this.view != null) this.view.ShowTitleBar = value; }
        }

        public bool ShowPowerMode
        {
            get { return this.showPowerMode; }
            set { this.showPowerMode = value; if (this.view != null) this.view.ShowPowerMode = value; }
        }

        public bool AllowPowerMode
        {
            get { return this.allowPowerMode; }
            set { this.allowPowerMode = value; if (this.view != null) this.view.AllowPowerMode = value; }
        }

        public bool IsInPowerMode
        {
            get { return this.isInPowerMode; }
            set { this.isInPowerMode = value; if (this.view != null) this.view.IsInPowerMode = value; }
        }

        public bool ShowStampingMode
        {
            get { return this.showStampingMode; }
            set { this.showStampingMode = value; if (this.view != null) this.view.ShowStampingMode = value; }
        }

        public bool AllowStampingMode
        {
            get { return this.allowStampingMode; }
            set { this.allowStampingMode = value; if (this.view != null) this.view.AllowStampingMode = value; }
        }

        public bool IsInStampingMode
        {
            get { return this.isInStampingMode; }
            set { this.isInStampingMode = value; if (this.view != null) this.view.IsInStampingMode = value; }
        }

        /// <summary>
        /// The host ends a run it cannot start or that stops at a batch stop.
        /// </summary>
        public bool IsInAutomaticMode
        {
            get { return this.isInAutomaticMode; }
            // Goes through SetAutomaticMode, so the window, the open views and the enabled buttons
            // follow the new value.
            set { this.SetAutomaticMode(value); }
        }

        public bool IsCommunicating
        {
            get { return this.isCommunicating; }
            set { this.isCommunicating = value; }
        }

        /// <summary>
        /// While the machine is busy (not idle) only the run/pause button stays enabled.
        /// </summary>
        public bool IsInIdle
        {
            get { return this.isInIdle; }
            // Recomputes the enabled toolbar buttons at once.
            set { this.isInIdle = value; this.UpdateEnabledButtons(); }
        }

        public bool IsConnectedToSharedDatabase
        {
            get { return this.isConnectedToSharedDatabase; }
            // Read when the login and profile-details dialogs open, so a change applies to dialogs
            // opened after it.
            set { this.isConnectedToSharedDatabase = value; }
        }

        public void UpdateControllerStatus(StatusMessageType messageType, string message)
        {
            if (this.view != null)
            {
                this.view.SetControllerStatus(messageType, message);
            }
        }

        public void ShowStatusMessage(string message)
        {
            if (this.view != null)
            {
                this.view.DisplayStatusMessage(message);
            }
        }

        /// <summary>
        /// Counts a finished profile: down from the remaining count or up from the produced count.
        /// </summary>
        public void AdjustProducedOrRemainingProfileCount(int adjustmentValue, bool isProfileComplete)
        {
            // Without a window there is no counter to change.
            if (this.view == null)
            {
                return;
            }

            int count = this.view.CurrentProducedOrRemainingProfileCount;
            if (this.view.IsInProfileCountDownMode)
            {
                // Counting down stops at zero: 2 remaining minus 3 gives 0, not -1. Counting up
                // adds with no cap.
                count = Math.Max(0, count - adjustmentValue);
            }
            else
            {
                count += adjustmentValue;
            }
            this.view.CurrentProducedOrRemainingProfileCount = count;

            // Only a completed profile in count-down mode ends the run at zero. Example: 1
            // remaining, adjustment 1, complete gives 0, and automatic mode goes off. Reaching 0
            // without isProfileComplete leaves the run on.
            if (isProfileComplete && this.view.IsInProfileCountDownMode && count == 0)
            {
                // The batch is done: the automatic run ends.
                this.SetAutomaticMode(false);
            }
        }

        public void LoginStatus(bool isLoginSuccess)
        {
            // The host's answer reaches the login dialog only while it is open; otherwise it is
            // dropped.
            if (this.loginPresenter != null)
            {
                this.loginPresenter.LoginStatus(isLoginSuccess);
            }
        }

        public void ShutdownStatus(bool isShutdownEntireMachine)
        {
            if (this.loginPresenter != null)
            {
                this.loginPresenter.ShutdownStatus(isShutdownEntireMachine);
            }
        }

        public void UpdateCurrentSelectedOperation(int newSelectedOperationIndex, int newSelectedSubStepIndex)
        {
            // CloseCurrentView clears all view presenters and each Show method sets one, so at
            // most one of these two is open.
            if (this.graphicalProfilePresenter != null)
            {
                this.graphicalProfilePresenter.SetCurrentOperation(newSelectedOperationIndex, newSelectedSubStepIndex);
            }
            if (this.nonGraphicalProfilePresenter != null)
            {
                this.nonGraphicalProfilePresenter.SetCurrentOperation(newSelectedOperationIndex, newSelectedSubStepIndex);
            }
        }

        /// <summary>
        /// Axis readings go to whichever view on screen takes them, and also to the manual jog
        /// dialog when it is open beside it.
        /// </summary>
        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
        {
            if (this.graphicalProfilePresenter != null)
            {
                this.graphicalProfilePresenter.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
            if (this.nonGraphicalProfilePresenter != null)
            {
                this.nonGraphicalProfilePresenter.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
            if (this.oneStepPresenter != null)
            {
                this.oneStepPresenter.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
            if (this.toolsPresenter != null)
            {
                this.toolsPresenter.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
            if (this.manualJogPresenter != null)
            {
                this.manualJogPresenter.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
        }

        public void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation)
        {
            // Only the two profile editors and the one-step view take this display.
            if (this.graphicalProfilePresenter != null)
            {
                this.graphicalProfilePresenter.ShowProfileManipulationDisplay(profileManipulation);
            }
            if (this.nonGraphicalProfilePresenter != null)
            {
                this.nonGraphicalProfilePresenter.ShowProfileManipulationDisplay(profileManipulation);
            }
            if (this.oneStepPresenter != null)
            {
                this.oneStepPresenter.ShowProfileManipulationDisplay(profileManipulation);
            }
        }

        #endregion

        #region Main dialog handlers

        private void view_Shown(object sender, EventArgs e)
        {
            // The login comes up every time the window is shown.
            this.ShowLogin();
        }

        private void view_DialogClosing(FormClosingEventArgs args)
        {
            // The content view and the open dialogs are torn down; the window itself is left to
            // close.
            this.CloseCurrentView();
            this.CloseDialogs();
        }

        private void view_ButtonClick(MainDialogButtonType buttonType)
        {
            switch (buttonType)
            {
                case MainDialogButtonType.NewProfile:
                    // With isEdit false the details dialog starts a new, unsaved profile.
                    this.ShowProfileDetailsDialog(false);
                    break;
                case MainDialogButtonType.OpenProfile:
                    this.ShowOpenProfileView();
                    break;
                case MainDialogButtonType.SaveProfile:
                    this.ShowSaveDialog(false);
                    break;
                case MainDialogButtonType.ViewProfileConfirmation:
                    // The confirmation summary opens only when a job is loaded, since it ignores a
                    // null job.
                    this.ShowJobConfirmationSummaryDialog(CurrentJobManager.Instance.CurrentJob);
                    break;
                case MainDialogButtonType.SequenceProfile:
                    this.ShowSequenceView();
                    break;
                case MainDialogButtonType.ViewJobList:
                    this.ShowJobLibraryView();
                    break;
                case MainDialogButtonType.Tools:
                    this.ShowToolsView();
                    break;
                case MainDialogButtonType.RunAutomatic:
                    this.ToggleAutomaticRun();
                    break;
                case MainDialogButtonType.RunOneStep:
                    this.ShowOneStepView();
                    break;
                case MainDialogButtonType.RunManual:
                    this.ShowManualJogDialog();
                    break;
                case MainDialogButtonType.Help:
                    // No help content ships with the program: the click is taken and nothing shown.
                    break;
                case MainDialogButtonType.PowerMode:
                    // The setter updates the window first, then the new state goes to the host.
                    this.IsInPowerMode = !this.isInPowerMode;
                    Fire(this.PowerModeActiveChanged, this.isInPowerMode);
                    break;
                case MainDialogButtonType.StampingMode:
                    this.IsInStampingMode = !this.isInStampingMode;
                    Fire(this.StampingModeActiveChanged, this.isInStampingMode);
                    break;
                case MainDialogButtonType.ProfileCounter:
                    this.ChangeProfileCounter();
                    break;
                case MainDialogButtonType.LogOut:
                    // A run is stopped first, as a Run press does.
                    if (this.isInAutomaticMode)
                    {
                        this.ToggleAutomaticRun();
                    }
                    // An edit not yet saved is saved or ignored first (a prompt already open is dropped); the
                    // log-out goes on when the prompt closes.
                    if (!this.isLoggingOut && this.savePresenter == null && this.AskToSaveChanges(null))
                    {
                        // savePresenter_DialogClosed sees this flag and calls this case again when
                        // the prompt closes. On that second pass the flag skips the prompt and the
                        // log-out completes.
                        this.isLoggingOut = true;
                        break;
                    }
                    // Cleared before the teardown, so a later log-out asks about unsaved changes
                    // again.
                    this.isLoggingOut = false;
                    this.CloseCurrentView();
                    this.CloseDialogs();
                    // The loaded job is unloaded for the current user before the next login.
                    this.UnloadJob();
                    // The next user is not asked about this user's edit (a prompt left open included), and gets
                    // the profile as last saved (none, for one never saved).
                    IProfile edited = CurrentProfileManager.Instance.CurrentProfile;
                    if (this.isProfileChanged && edited != null)
                    {
                        CurrentProfileManager.Instance.CurrentProfile = edited.IsNewProfile ? null : LoadSavedProfile(edited.ID, edited.ProfileType);
                    }
                    this.isProfileChanged = false;
                    this.isNextProfileWaiting = false;
                    // The window is disabled again until the next login completes.
                    this.ShowLogin();
                    break;
            }
        }

        #endregion

        #region Login

        private void ShowLogin()
        {
            // The roles offered are the names of every LoginRole value, in declaration order.
            List<string> roles = new List<string>(Enum.GetNames(typeof(LoginRole)));

            // Only loginPresenter_DialogClosed enables the window again.
            this.view.EnableApplication(false);
            this.view.SetLoggedInUserName(string.Empty);

            this.loginPresenter = (ILoginDialogPresenter)PresenterFactory.GetPresenter(PresenterType.LoginDialog);
            this.loginPresenter.DefineRoles(roles);
            // The last role and start view are preselected.
            this.loginPresenter.SelectedRole = GlobalData.Instance.CurrentLoginRole;
            this.loginPresenter.InitialView = MachineProfile.Instance.InitialView;
            // Loading a job is offered only with a shared-database connection.
            this.loginPresenter.IsJobAvailable = this.isConnectedToSharedDatabase;
            this.loginPresenter.Login += this.loginPresenter_Login;
            this.loginPresenter.Shutdown += this.loginPresenter_Shutdown;
            this.loginPresenter.DialogClosed += this.loginPresenter_DialogClosed;
            this.loginPresenter.ShowDialog();
        }

        private void loginPresenter_Login(LoginRole currentRole, string password)
        {
            if (this.LoginValidation != null)
            {
                // Forwarded unchanged; the host answers through LoginStatus.
                this.LoginValidation(currentRole, password);
            }
        }

        private void loginPresenter_Shutdown(LoginRole previousRole, LoginRole currentRole, string password)
        {
            if (this.ShutdownValidation != null)
            {
                this.ShutdownValidation(previousRole, currentRole, password);
            }
        }

        private void loginPresenter_DialogClosed(bool shutdownApplication, bool shutdownMachine)
        {
            // Read before the presenter is disposed, since the values live in it.
            LoginRole role = this.loginPresenter.SelectedRole;
            InitialView initialView = this.loginPresenter.InitialView;

            this.loginPresenter.Login -= this.loginPresenter_Login;
            this.loginPresenter.Shutdown -= this.loginPresenter_Shutdown;
            this.loginPresenter.DialogClosed -= this.loginPresenter_DialogClosed;
            this.loginPresenter.Dispose();
            this.loginPresenter = null;

            if (shutdownApplication)
            {
                // The host learns about the close before the window goes; shutdownMachine says
                // whether the whole machine is shut down as well.
                Fire(this.MainDialogClosed, shutdownMachine);
                // Enabled again first: Mono ignores the close of a disabled window.
                this.view.EnableApplication(true);
                ((Form)this.view).Close();
                return;
            }

            // The role and the start view are kept for the next login.
            GlobalData.Instance.CurrentLoginRole = role;
            MachineProfile.Instance.InitialView = initialView;
            this.view.SetLoggedInUserName(role.ToString());
            this.view.EnableApplication(true);
            this.view.Activate();

            // OpenProfile, OpenJobList and RunOneStep open their views; any other start view opens
            // the new-profile dialog.
            switch (initialView)
            {
                case InitialView.OpenProfile:
                    this.ShowOpenProfileView();
                    break;
                case InitialView.OpenJobList:
                    this.ShowJobLibraryView();
                    break;
                case InitialView.RunOneStep:
                    this.ShowOneStepView();
                    break;
                default:
                    this.ShowProfileDetailsDialog(false);
                    break;
            }
        }

        #endregion

        #region Views

        /// <summary>
        /// Hands a new view to the main window after the one on screen has been disposed.
        /// </summary>
        private void SetView(IDisposable presenter, IView newView)
        {
            // Stored even when newView is null, so the next CloseCurrentView still disposes this
            // presenter, as with a sequence view that has nothing to show.
            this.currentPresenter = presenter;
            if (newView != null)
            {
                this.view.SetView(newView);
            }
        }

        /// <summary>
        /// Disposes the presenter on screen, which disposes its view and so takes it out of the
        /// main window.
        /// </summary>
        private void CloseCurrentView()
        {
            // Nothing on screen, nothing to dispose.
            if (this.currentPresenter == null)
            {
                return;
            }

            // Handlers are removed from whichever typed presenter is set, so a disposed view
            // raises nothing back here.
            if (this.graphicalProfilePresenter != null)
            {
                this.graphicalProfilePresenter.EditButtonClick -= this.profilePresenter_EditButtonClick;
                this.graphicalProfilePresenter.JobNoteButtonClick -= this.ShowJobNoteDialog;
                this.graphicalProfilePresenter.MainSearchClick -= this.graphicalProfilePresenter_MainSearchClick;
            }
            if (this.nonGraphicalProfilePresenter != null)
            {
                this.nonGraphicalProfilePresenter.EditButtonClick -= this.profilePresenter_EditButtonClick;
            }
            if (this.openProfilePresenter != null)
            {
                this.openProfilePresenter.ViewClosed -= this.openProfilePresenter_ViewClosed;
                this.openProfilePresenter.DeleteProfile -= this.openProfilePresenter_DeleteProfile;
                this.openProfilePresenter.CopyProfile -= this.openProfilePresenter_CopyProfile;
            }
            if (this.oneStepPresenter != null)
            {
                this.oneStepPresenter.RunOneStep -= this.oneStepPresenter_RunOneStep;
                // The one-step view is closed explicitly before its presenter is disposed.
                this.oneStepPresenter.CloseView();
            }
            if (this.jobLibraryPresenter != null)
            {
                this.jobLibraryPresenter.ViewClosed -= this.jobLibraryPresenter_ViewClosed;
                this.jobLibraryPresenter.JobNoteButtonClicked -= this.ShowJobNoteDialog;
                this.jobLibraryPresenter.JobConfirmationsButtonClicked -= this.ShowJobConfirmationSummaryDialog;
            }
            if (this.sequencePresenter != null)
            {
                this.sequencePresenter.ViewClosed -= this.sequencePresenter_ViewClosed;
            }
            if (this.toolsPresenter != null)
            {
                this.toolsPresenter.ViewClosed -= this.ShowCurrentProfileView;
                this.toolsPresenter.StopApplication -= this.toolsPresenter_StopApplication;
                this.toolsPresenter.ChangeMachineTypeRequested -= this.toolsPresenter_ChangeMachineTypeRequested;
                this.toolsPresenter.ConnectionInfoChanged -= this.toolsPresenter_ConnectionInfoChanged;
                this.toolsPresenter.CheckForUpdatesRequested -= this.toolsPresenter_CheckForUpdatesRequested;
                // The three jog events go through the shared helper; the reference events follow.
                this.UnhookJogEvents(this.toolsPresenter);
                this.toolsPresenter.ReferenceModeActiveChanged -= this.toolsPresenter_ReferenceModeActiveChanged;
                this.toolsPresenter.ReferenceStateChanged -= this.toolsPresenter_ReferenceStateChanged;
            }

            // currentPresenter is the same object as the typed field that was set, so one Dispose
            // covers it. Every typed field is then cleared so the host's pushes skip them.
            this.currentPresenter.Dispose();
            this.currentPresenter = null;
            this.graphicalProfilePresenter = null;
            this.nonGraphicalProfilePresenter = null;
            this.openProfilePresenter = null;
            this.oneStepPresenter = null;
            this.jobLibraryPresenter = null;
            this.sequencePresenter = null;
            this.toolsPresenter = null;
        }

        /// <summary>
        /// Shows the current profile in its editor, graphical or not; with no profile the content
        /// area stays empty.
        /// </summary>
        private void ShowCurrentProfileView()
        {
            // Read before the view closes; a null profile leaves the content area empty.
            IProfile profile = CurrentProfileManager.Instance.CurrentProfile;

            this.CloseCurrentView();
            // Subscriptions move only when a different profile object arrives. Showing the same
            // profile again keeps isProfileChanged as it was.
            if (profile != this.shownProfile)
            {
                // Changes count from here on, for the save-or-ignore prompt.
                if (this.shownProfile != null)
                {
                    this.shownProfile.ProfileChanged -= this.currentProfile_ProfileChanged;
                    this.shownProfile.ProfileSequencesOrOperationsChanged -= this.currentProfile_ProfileSequencesOrOperationsChanged;
                }
                this.shownProfile = profile;
                this.isProfileChanged = false;
                if (profile != null)
                {
                    profile.ProfileChanged += this.currentProfile_ProfileChanged;
                    profile.ProfileSequencesOrOperationsChanged += this.currentProfile_ProfileSequencesOrOperationsChanged;
                }
            }
            if (profile == null)
            {
                return;
            }

            // The material is found by type and the detail by thickness. A thickness with no
            // defined entry leaves materialDetail null.
            MaterialDetailList thicknesses = CollectionManager.Instance.Materials[profile.MaterialType];
            IMaterial material = thicknesses.Material;
            IMaterialDetail materialDetail = null;
            int thicknessIndex = thicknesses.FindThickness(profile.Thickness);
            if (thicknessIndex >= 0 && thicknessIndex < thicknesses.Count)
            {
                materialDetail = thicknesses[thicknessIndex];
            }

            if (profile.IsNonGraphicalProfile)
            {
                this.nonGraphicalProfilePresenter = (INonGraphicalProfileViewPresenter)PresenterFactory.GetPresenter(PresenterType.NonGraphicalProfileView);
                // The editor's options follow the machine's hydraulics, shear and
                // radius-adjustment features; batch stops are always allowed.
                this.nonGraphicalProfilePresenter.IsPressureAllowed = MachineManager.Instance.IsHydraulicWithPressure;
                this.nonGraphicalProfilePresenter.IsShearAllowed = MachineManager.Instance.IsShearEnabled;
                this.nonGraphicalProfilePresenter.IsRadiusAdjustmentAllowed = MachineManager.Instance.IsRadiusAdjustmentEnabled;
                this.nonGraphicalProfilePresenter.IsBatchStopAllowed = true;
                this.nonGraphicalProfilePresenter.IsInAutomaticMode = this.isInAutomaticMode;
                this.nonGraphicalProfilePresenter.EditButtonClick += this.profilePresenter_EditButtonClick;
                // The view is created and handed to the window before the profile and the material
                // are given to it.
                this.SetView(this.nonGraphicalProfilePresenter, this.nonGraphicalProfilePresenter.ShowNonGraphicalProfileView());
                this.nonGraphicalProfilePresenter.SetProfile(profile);
                this.nonGraphicalProfilePresenter.SetMaterial(material, materialDetail);
            }
            else
            {
                this.graphicalProfilePresenter = (IGraphicalProfileViewPresenter)PresenterFactory.GetPresenter(PresenterType.GraphicalProfileView);
                this.graphicalProfilePresenter.IsPressureAllowed = MachineManager.Instance.IsHydraulicWithPressure;
                this.graphicalProfilePresenter.IsRadiusAdjustmentAllowed = MachineManager.Instance.IsRadiusAdjustmentEnabled;
                this.graphicalProfilePresenter.IsBatchStopAllowed = true;
                this.graphicalProfilePresenter.IsInAutomaticMode = this.isInAutomaticMode;
                this.graphicalProfilePresenter.EditButtonClick += this.profilePresenter_EditButtonClick;
                this.graphicalProfilePresenter.JobNoteButtonClick += this.ShowJobNoteDialog;
                this.graphicalProfilePresenter.MainSearchClick += this.graphicalProfilePresenter_MainSearchClick;
                this.SetView(this.graphicalProfilePresenter, this.graphicalProfilePresenter.ShowGraphicalProfileView());
                this.graphicalProfilePresenter.SetProfile(profile);
                this.graphicalProfilePresenter.SetMaterial(material, materialDetail);
                IJob job = CurrentJobManager.Instance.CurrentJob;
                // Job details appear only with a loaded job; the graphical editor alone takes
                // them.
                if (job != null)
                {
                    this.graphicalProfilePresenter.ShowJobDetails(job.JobIdentifier, job.HasUnreadNotesForPathfinder);
                }
            }
        }

        private void profilePresenter_EditButtonClick()
        {
            this.ShowProfileDetailsDialog(true);
        }

        /// <summary>
        /// Quick search: the machine profile's search kinds in turn (profile identifier, profile
        /// name); the first profile found opens, else the library.
        /// </summary>
        private void graphicalProfilePresenter_MainSearchClick(string searchText)
        {
            int identifier;
            // The machine profile's three search kinds are tried in that order.
            foreach (MainSearchType searchType in new MainSearchType[] { MachineProfile.Instance.MainSearchType01,
                MachineProfile.Instance.MainSearchType02, MachineProfile.Instance.MainSearchType03 })
            {
                IProfileQueryCriterion criterion = DatabaseLoadManager.Instance.GetNewProfileCriterion();
                // An identifier search needs numeric text, so "abc" skips to the next kind. Kinds
                // other than identifier and name are skipped too.
                if (searchType == MainSearchType.ProfileIdentifier && int.TryParse(searchText, out identifier))
                {
                    criterion.Identifier = identifier;
                }
                else if (searchType == MainSearchType.ProfileName)
                {
                    criterion.Name = searchText;
                }
                else
                {
                    continue;
                }

                // The first match of the first kind that finds anything opens, with its details
                // loaded.
                IList<IProfile> found = DatabaseLoadManager.Instance.GetProfilesByCriterion(criterion);
                if (found.Count > 0)
                {
                    IProfile profile = found[0];
                    DatabaseLoadManager.Instance.GetProfileDetails(ref profile);
                    this.UnloadJob();
                    // If the current profile has unsaved changes, the found profile waits behind
                    // the prompt and appears when it closes.
                    if (!this.AskToSaveChanges(profile))
                    {
                        CurrentProfileManager.Instance.CurrentProfile = profile;
                        this.ShowCurrentProfileView();
                    }
                    return;
                }
            }
            // Nothing found in any kind: the library opens.
            this.ShowOpenProfileView();
        }

        private void ShowOpenProfileView()
        {
            this.CloseCurrentView();
            this.openProfilePresenter = (IOpenProfileViewPresenter)PresenterFactory.GetPresenter(PresenterType.OpenProfileView);
            // The library opens with the layout and profile type kept from its last use.
            this.openProfilePresenter.ProfileDisplayQuantityType = MachineProfile.Instance.LibraryProfileDisplayQuantityType;
            this.openProfilePresenter.ProfileSearchType = MachineProfile.Instance.LibraryProfileSearchType;
            this.openProfilePresenter.ViewClosed += this.openProfilePresenter_ViewClosed;
            this.openProfilePresenter.DeleteProfile += this.openProfilePresenter_DeleteProfile;
            this.openProfilePresenter.CopyProfile += this.openProfilePresenter_CopyProfile;
            this.SetView(this.openProfilePresenter, this.openProfilePresenter.ShowOpenProfileView());
        }

        private void openProfilePresenter_ViewClosed(bool loadProfile)
        {
            // The library keeps the page layout and profile type the operator chose.
            MachineProfile.Instance.LibraryProfileDisplayQuantityType = this.openProfilePresenter.ProfileDisplayQuantityType;
            MachineProfile.Instance.LibraryProfileSearchType = this.openProfilePresenter.ProfileSearchType;
            if (loadProfile)
            {
                IProfile selected = this.openProfilePresenter.SelectedProfile;
                // The profile is read again from the database by ID and type rather than taken
                // from the list row.
                IProfile loaded = DatabaseLoadManager.Instance.GetProfileByIDAndType(selected.ID, selected.ProfileType);
                // The profile rows come without features, sequences or operations.
                DatabaseLoadManager.Instance.GetProfileDetails(ref loaded);
                this.UnloadJob();
                // True means the prompt is open and the profile is waiting;
                // savePresenter_DialogClosed shows it later.
                if (this.AskToSaveChanges(loaded))
                {
                    return;
                }
                CurrentProfileManager.Instance.CurrentProfile = loaded;
            }
            // A cancel also brings back the current profile's view.
            this.ShowCurrentProfileView();
        }

        private void openProfilePresenter_DeleteProfile(IProfile profile)
        {
            // The profile is deleted only on Yes, and the library is then told to drop it.
            if (MessageDialogPresenter.ShowYesNoMessageDialog(MessageResource.DeleteProfile))
            {
                DatabaseTransactionManager.Instance.DeleteProfile(profile, false);
                this.openProfilePresenter.ProfileDeleted();
            }
        }

        private void openProfilePresenter_CopyProfile(IProfile profile)
        {
            string name = profile.Name;
            ProfileCopyType copyType = ProfileCopyType.None;
            // Copying to or from the shared database is possible only when the connection mode is
            // not local.
            bool canCopyToFromShared = (DatabaseConnectionMode.Local != DatabaseConnectionManager.Instance.ConnectionMode);

            // The dialog can change the name and the copy type through its ref parameters; true
            // means confirmed.
            if (MessageDialogPresenter.ShowProfileCopyMessageDialog(ref name, ref copyType, profile.ID,
                profile.ProfileType != ProfileType.Local, !profile.IsNonGraphicalProfile, canCopyToFromShared, !canCopyToFromShared))
            {
                IProfile copy = DatabaseLoadManager.Instance.GetProfileByIDAndType(profile.ID, profile.ProfileType);
                DatabaseLoadManager.Instance.GetProfileDetails(ref copy);
                // ID -1 and IsNewProfile make the insert create a new row; the source profile
                // stays.
                copy.ID = -1;
                copy.Name = name;
                copy.IsNewProfile = true;
                if (copyType == ProfileCopyType.CopyToNonGraphical)
                {
                    copy.IsNonGraphicalProfile = true;
                }
                else if (copyType == ProfileCopyType.CopyToShared)
                {
                    copy.ProfileType = ProfileType.Network;
                }
                else if (copyType == ProfileCopyType.CopyToLocal)
                {
                    copy.ProfileType = ProfileType.Local;
                }
                DatabaseTransactionManager.Instance.InsertProfile(ref copy);
                // Re-queried so the copy shows in the library.
                this.openProfilePresenter.ForceRequery();
            }
        }

        private void ShowOneStepView()
        {
            this.CloseCurrentView();
            this.oneStepPresenter = (IOneStepViewPresenter)PresenterFactory.GetPresenter(PresenterType.OneStepView);
            // The one-step limits come from the current parameter values.
            this.oneStepPresenter.MaxBendingAngle = CollectionManager.Instance.Parameters.BendingBeamMaximumAngle.CurrentValue;
            this.oneStepPresenter.MinBackgauge = CollectionManager.Instance.Parameters.BackgaugeMinimumPosition.CurrentValue;
            this.oneStepPresenter.MaxBackgauge = CollectionManager.Instance.Parameters.BackgaugeMaximumPosition.CurrentValue;
            this.oneStepPresenter.IsPressureAllowed = MachineManager.Instance.IsHydraulicWithPressure;
            this.oneStepPresenter.IsRadiusAdjustmentAllowed = MachineManager.Instance.IsRadiusAdjustmentEnabled;
            this.oneStepPresenter.IsShearAllowed = MachineManager.Instance.IsShearEnabled;
            this.oneStepPresenter.RunOneStep += this.oneStepPresenter_RunOneStep;
            this.SetView(this.oneStepPresenter, this.oneStepPresenter.ShowOneStepView());
        }

        private void oneStepPresenter_RunOneStep(IProfile profile)
        {
            if (this.RunOneStep != null)
            {
                this.RunOneStep(profile);
            }
        }

        private void ShowJobLibraryView()
        {
            this.CloseCurrentView();
            this.jobLibraryPresenter = (IJobLibraryViewPresenter)PresenterFactory.GetPresenter(PresenterType.JobLibraryView);
            // The library is told which job is loaded.
            this.jobLibraryPresenter.LoadedJob = CurrentJobManager.Instance.CurrentJob;
            this.jobLibraryPresenter.ViewClosed += this.jobLibraryPresenter_ViewClosed;
            this.jobLibraryPresenter.JobNoteButtonClicked += this.ShowJobNoteDialog;
            this.jobLibraryPresenter.JobConfirmationsButtonClicked += this.ShowJobConfirmationSummaryDialog;
            this.SetView(this.jobLibraryPresenter, this.jobLibraryPresenter.ShowJobLibraryView());
        }

        private void jobLibraryPresenter_ViewClosed(bool loadJob)
        {
            if (loadJob)
            {
                // The job is loaded on this machine: its shared profile comes up (none when the shared
                // database lacks it: ProfileID -1, which would match any) and the counter counts down the
                // parts that remain.
                IJob job = this.jobLibraryPresenter.LoadedJob;
                this.UnloadJob();
                CurrentJobManager.Instance.CurrentJob = job;
                DatabaseStoreManager.Instance.LoadJob(GlobalData.Instance.CurrentUser, job);
                IProfile profile = (job.ProfileID == -1) ? null : LoadSavedProfile(job.ProfileID, ProfileType.Network);
                // The counter switches to count-down before the prompt, so it shows the job's
                // remaining quantity even while the profile waits.
                this.view.IsInProfileCountDownMode = true;
                this.view.CurrentProducedOrRemainingProfileCount = job.QuantityRemaining;
                if (this.AskToSaveChanges(profile))
                {
                    return;
                }
                CurrentProfileManager.Instance.CurrentProfile = profile;
            }
            this.ShowCurrentProfileView();
        }

        /// <summary>
        /// The saved profile with its features, sequences and operations (the profile rows come
        /// without them), or null when the database has none.
        /// </summary>
        private static IProfile LoadSavedProfile(int profileID, ProfileType profileType)
        {
            // Details are fetched only for a profile that exists; a missing one returns null.
            IProfile profile = DatabaseLoadManager.Instance.GetProfileByIDAndType(profileID, profileType);
            if (profile != null)
            {
                DatabaseLoadManager.Instance.GetProfileDetails(ref profile);
            }
            return profile;
        }

        /// <summary>
        /// The job loaded on this machine is unloaded when another job or profile is loaded or the
        /// user logs out.
        /// </summary>
        private void UnloadJob()
        {
            IJob job = CurrentJobManager.Instance.CurrentJob;
            if (job != null)
            {
                // The unload is recorded for the current user before the job is cleared.
                DatabaseStoreManager.Instance.UnloadJob(GlobalData.Instance.CurrentUser, job);
                CurrentJobManager.Instance.CurrentJob = null;
            }
        }

        private void ShowSequenceView()
        {
            // Without a profile there is nothing to sequence, and the click is ignored.
            if (CurrentProfileManager.Instance.CurrentProfile == null)
            {
                return;
            }

            this.CloseCurrentView();
            this.sequencePresenter = (ISequenceViewPresenter)PresenterFactory.GetPresenter(PresenterType.SequenceView);
            this.sequencePresenter.ViewClosed += this.sequencePresenter_ViewClosed;
            IView sequenceView = this.sequencePresenter.ShowSequenceView();
            // Registered before the null check, so the presenter is still disposed by the next
            // CloseCurrentView.
            this.SetView(this.sequencePresenter, sequenceView);
            if (sequenceView == null)
            {
                // Too few features to sequence: the profile comes back.
                this.ShowCurrentProfileView();
            }
        }

        private void sequencePresenter_ViewClosed(bool loadSequence)
        {
            if (loadSequence)
            {
                // The steps are built again from the sequence the view made the default.
                CurrentProfileManager.Instance.CurrentProfile.Operations.Clear();
            }
            this.ShowCurrentProfileView();
        }

        private void ShowToolsView()
        {
            this.CloseCurrentView();
            this.toolsPresenter = (IToolsViewPresenter)PresenterFactory.GetPresenter(PresenterType.ToolsView);
            this.toolsPresenter.IsInAutomaticMode = this.isInAutomaticMode;
            // Closing the tools view brings back the current profile's view.
            this.toolsPresenter.ViewClosed += this.ShowCurrentProfileView;
            this.toolsPresenter.StopApplication += this.toolsPresenter_StopApplication;
            this.toolsPresenter.ChangeMachineTypeRequested += this.toolsPresenter_ChangeMachineTypeRequested;
            this.toolsPresenter.ConnectionInfoChanged += this.toolsPresenter_ConnectionInfoChanged;
            this.toolsPresenter.CheckForUpdatesRequested += this.toolsPresenter_CheckForUpdatesRequested;
            // Jog events from the tools page use the same relays as the manual jog dialog.
            this.toolsPresenter.JogStateChanged += this.jog_JogStateChanged;
            this.toolsPresenter.JogSpeedChanged += this.jog_JogSpeedChanged;
            this.toolsPresenter.LimitsEnabledChanged += this.jog_LimitsEnabledChanged;
            this.toolsPresenter.ReferenceModeActiveChanged += this.toolsPresenter_ReferenceModeActiveChanged;
            this.toolsPresenter.ReferenceStateChanged += this.toolsPresenter_ReferenceStateChanged;
            this.SetView(this.toolsPresenter, this.toolsPresenter.ShowToolsView());
        }

        private void UnhookJogEvents(IToolsViewPresenter presenter)
        {
            // The reference events are unhooked separately, in CloseCurrentView.
            presenter.JogStateChanged -= this.jog_JogStateChanged;
            presenter.JogSpeedChanged -= this.jog_JogSpeedChanged;
            presenter.LimitsEnabledChanged -= this.jog_LimitsEnabledChanged;
        }

        private void toolsPresenter_StopApplication()
        {
            // The host is told the machine is not shut down, then the window closes.
            Fire(this.MainDialogClosed, false);
            ((Form)this.view).Close();
        }

        private void toolsPresenter_ChangeMachineTypeRequested()
        {
            if (this.ChangeMachineTypeRequested != null)
            {
                this.ChangeMachineTypeRequested();
            }
        }

        private void toolsPresenter_ConnectionInfoChanged()
        {
            if (this.ConnectionInfoChanged != null)
            {
                this.ConnectionInfoChanged();
            }
        }

        private void toolsPresenter_CheckForUpdatesRequested()
        {
            if (this.CheckForUpdatesRequested != null)
            {
                this.CheckForUpdatesRequested();
            }
        }

        private void toolsPresenter_ReferenceModeActiveChanged(bool isActive)
        {
            Fire(this.ReferenceModeActiveChanged, isActive);
        }

        private void toolsPresenter_ReferenceStateChanged(ReferenceState state)
        {
            if (this.ReferenceStateChanged != null)
            {
                this.ReferenceStateChanged(state);
            }
        }

        private void jog_JogStateChanged(JogState state)
        {
            if (this.JogStateChanged != null)
            {
                this.JogStateChanged(state);
            }
        }

        private void jog_JogSpeedChanged(bool isFast)
        {
            Fire(this.JogSpeedChanged, isFast);
        }

        private void jog_LimitsEnabledChanged(bool isEnabled)
        {
            Fire(this.LimitsEnabledChanged, isEnabled);
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// New profile (isEdit false) or the details of the current one (isEdit true).
        /// </summary>
        private void ShowProfileDetailsDialog(bool isEdit)
        {
            // One details dialog at a time; a second click is ignored.
            if (this.profileDetailsPresenter != null)
            {
                return;
            }

            IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
            // Editing with no current profile becomes a new profile.
            isEdit = isEdit && profile != null;

            this.profileDetailsPresenter = (IProfileDetailsCategoryDialogPresenter)PresenterFactory.GetPresenter(PresenterType.ProfileDetailsCategoryDialog);
            this.profileDetailsPresenter.IsSharedDatabaseAvailable = this.isConnectedToSharedDatabase;
            this.profileDetailsPresenter.IsProfileSearchIdentifierAvailable = CollectionManager.Instance.Parameters.ShouldUseProfileSearchIdentifier;
            this.profileDetailsPresenter.IsNewUnsavedProfile = !isEdit;
            this.profileDetailsPresenter.IsEditedProfile = isEdit;
            this.profileDetailsPresenter.DialogClosed += this.profileDetailsPresenter_DialogClosed;
            this.profileDetailsPresenter.ShowDialog();
            if (isEdit)
            {
                // The profile is loaded only after the dialog is shown.
                this.profileDetailsPresenter.LoadProfile(profile);
            }
        }

        private void profileDetailsPresenter_DialogClosed(bool isCommit)
        {
            // The presenter is read and the field cleared before any work, so a new details dialog
            // can open from here on.
            IProfileDetailsCategoryDialogPresenter details = this.profileDetailsPresenter;
            bool isEdit = details.IsEditedProfile;

            details.DialogClosed -= this.profileDetailsPresenter_DialogClosed;
            this.profileDetailsPresenter = null;

            if (isCommit)
            {
                // An edit writes into the current profile object; a new profile comes from
                // NewProfile.
                IProfile profile = isEdit ? CurrentProfileManager.Instance.CurrentProfile : DatabaseStoreManager.Instance.NewProfile();
                // a new profile is inserted on its first save, updated after that
                profile.IsNewProfile = profile.IsNewProfile || !isEdit;

                profile.Name = details.Name;
                profile.Description = details.Description;
                // The identifier is kept when the next available one is to be used.
                if (!details.UseNextAvailableIdentifier)
                {
                    profile.Identifier = details.Identifier;
                }
                profile.MaterialType = details.Material;
                profile.Thickness = details.Thickness;
                profile.Category = details.Category;
                profile.SubCategory = details.SubCategory;
                profile.IsNonGraphicalProfile = details.IsNonGraphical;
                // Shared means a Network profile; anything else is Local.
                profile.ProfileType = details.IsShared ? ProfileType.Network : ProfileType.Local;
                profile.PaintedSide = details.PaintedSide;
                profile.BlankWidth = details.BlankWidth;

                // Every value has been read from the dialog before it is disposed.
                details.Dispose();
                // Only a new profile unloads the job; an edit keeps it.
                if (!isEdit)
                {
                    this.UnloadJob();
                }
                // The new profile waits behind the prompt when the current one has unsaved
                // changes.
                if (!isEdit && this.AskToSaveChanges(profile))
                {
                    return;
                }
                CurrentProfileManager.Instance.CurrentProfile = profile;
            }
            details.Dispose();

            // The profile view comes after a commit, or when nothing is on screen, as after login
            // with the new-profile start view. A cancel over another view leaves that view.
            if (isCommit || this.currentPresenter == null)
            {
                this.ShowCurrentProfileView();
            }
        }

        /// <summary>
        /// Save (isSecondarySave false), or save or ignore the changes of the profile being left.
        /// </summary>
        private void ShowSaveDialog(bool isSecondarySave)
        {
            IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
            // No profile, or a Save form or prompt already open: nothing happens.
            if (profile == null || this.savePresenter != null)
            {
                return;
            }

            this.savePresenter = (ISaveDialogPresenter)PresenterFactory.GetPresenter(PresenterType.SaveDialog);
            this.savePresenter.ProfileName = profile.Name;
            // True marks the save-or-ignore prompt; false the Save form.
            this.savePresenter.IsSecondarySave = isSecondarySave;
            this.savePresenter.DialogClosed += this.savePresenter_DialogClosed;
            this.savePresenter.LoadProfile(profile, profile.IsNewProfile);
        }

        private void savePresenter_DialogClosed(bool isSave)
        {
            ISaveDialogPresenter save = this.savePresenter;
            save.DialogClosed -= this.savePresenter_DialogClosed;
            // Cleared first, so AskToSaveChanges below can open a new prompt.
            this.savePresenter = null;

            if (isSave)
            {
                IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
                profile.Name = save.ProfileName;
                profile.Thumbnail = save.Thumbnail;
                if (profile.IsNewProfile)
                {
                    // The insert returns true on success. IsNewProfile therefore stays true after
                    // a failed insert, and the next save tries the insert again.
                    profile.IsNewProfile = !DatabaseTransactionManager.Instance.InsertProfile(ref profile);
                }
                else
                {
                    DatabaseTransactionManager.Instance.UpdateProfile(ref profile);
                }
                CurrentProfileManager.Instance.CurrentProfile = profile;
                // Saved, so no longer changed.
                this.isProfileChanged = false;
                // A waiting profile that is this one (same database) comes up as saved.
                if (!profile.IsNewProfile && this.nextProfile != null && this.nextProfile.ID == profile.ID && this.nextProfile.ProfileType == profile.ProfileType)
                {
                    this.nextProfile = profile;
                }
                // The view on screen shows the name the profile was saved under.
                if (this.graphicalProfilePresenter != null)
                {
                    this.graphicalProfilePresenter.RefreshProfile();
                }
                if (this.nonGraphicalProfilePresenter != null)
                {
                    this.nonGraphicalProfilePresenter.RefreshProfile();
                }
            }
            save.Dispose();

            if (this.isLoggingOut)
            {
                // A log-out waiting on the prompt now completes.
                this.view_ButtonClick(MainDialogButtonType.LogOut);
            }
            else if (this.isNextProfileWaiting)
            {
                // After Cancel on the Save form, changes are still saved or ignored before the waiting profile comes.
                if (!isSave && !save.IsSecondarySave && this.AskToSaveChanges(this.nextProfile))
                {
                    // A new prompt opened; its close comes back here with the same waiting
                    // profile.
                    return;
                }
                // The profile (none for a job without one) that was waiting for the changes to be saved or ignored.
                CurrentProfileManager.Instance.CurrentProfile = this.nextProfile;
                this.nextProfile = null;
                this.isNextProfileWaiting = false;
                this.ShowCurrentProfileView();
            }
        }

        /// <summary>
        /// Before another profile replaces a changed one: shows the save-or-ignore prompt and keeps
        /// the next profile until it closes (true), or returns false when nothing changed. While the
        /// prompt or the Save form is open, the latest profile chosen waits for it instead.
        /// </summary>
        private bool AskToSaveChanges(IProfile next)
        {
            // With a Save form or prompt already open, none is added. The latest profile replaces
            // any earlier waiting one, and true is returned.
            if (this.savePresenter == null)
            {
                if (!this.isProfileChanged)
                {
                    // Nothing changed, so the caller switches profiles itself.
                    return false;
                }
                this.ShowSaveDialog(true);
            }
            this.nextProfile = next;
            this.isNextProfileWaiting = true;
            return true;
        }

        private void currentProfile_ProfileChanged()
        {
            // Cleared only when a different profile is shown, on a successful save and at log-out.
            this.isProfileChanged = true;
        }

        /// <summary>
        /// Edited steps or operations are a change, but not the sequence that the graphical view
        /// finds for steps it first shows (no operations built yet): that one is the program's own.
        /// </summary>
        private void currentProfile_ProfileSequencesOrOperationsChanged()
        {
            // With the graphical editor open, a profile with 0 operations is not marked changed,
            // while one with 2 operations is. With any other view, every such event counts.
            this.isProfileChanged |= this.graphicalProfilePresenter == null || this.shownProfile.Operations.Count > 0;
        }

        private void ShowManualJogDialog()
        {
            // One manual jog dialog at a time.
            if (this.manualJogPresenter != null)
            {
                return;
            }

            this.manualJogPresenter = (IManualJogDialogPresenter)PresenterFactory.GetPresenter(PresenterType.ManualJogDialog);
            this.manualJogPresenter.IsRadiusEnabled = MachineManager.Instance.IsRadiusAdjustmentEnabled;
            this.manualJogPresenter.IsShearEnabled = MachineManager.Instance.IsShearEnabled;
            this.manualJogPresenter.IsClampRotateEnabled = MachineManager.Instance.IsClampRotateEnabled;
            this.manualJogPresenter.HasTwoSpeedBeam = MachineManager.Instance.HasTwoSpeedBeam;
            this.manualJogPresenter.IsPressureEnabled = MachineManager.Instance.IsHydraulicWithPressure;
            // Only an administrator may change the limits.
            this.manualJogPresenter.AreLimitsChangeable = GlobalData.Instance.IsAdministratorLogin;
            this.manualJogPresenter.JogStateChanged += this.jog_JogStateChanged;
            this.manualJogPresenter.JogSpeedChanged += this.jog_JogSpeedChanged;
            this.manualJogPresenter.LimitsEnabledChanged += this.jog_LimitsEnabledChanged;
            this.manualJogPresenter.DialogClosed += this.manualJogPresenter_DialogClosed;
            this.manualJogPresenter.ShowDialog();
        }

        private void manualJogPresenter_DialogClosed()
        {
            IManualJogDialogPresenter manualJog = this.manualJogPresenter;
            manualJog.JogStateChanged -= this.jog_JogStateChanged;
            manualJog.JogSpeedChanged -= this.jog_JogSpeedChanged;
            manualJog.LimitsEnabledChanged -= this.jog_LimitsEnabledChanged;
            manualJog.DialogClosed -= this.manualJogPresenter_DialogClosed;
            // Cleared before the dispose; CloseDialogs also calls this handler to close the
            // dialog.
            this.manualJogPresenter = null;
            manualJog.Dispose();
        }

        private void ShowJobNoteDialog(IJob job)
        {
            // No job, or a note dialog already open: ignored.
            if (job == null || this.jobNotePresenter != null)
            {
                return;
            }

            this.jobNotePresenter = (IJobNoteDialogPresenter)PresenterFactory.GetPresenter(PresenterType.JobNoteDialog);
            this.jobNotePresenter.Job = job;
            this.jobNotePresenter.DialogClosed += this.jobNotePresenter_DialogClosed;
            this.jobNotePresenter.ShowDialog();
        }

        private void jobNotePresenter_DialogClosed()
        {
            IJobNoteDialogPresenter jobNote = this.jobNotePresenter;
            jobNote.DialogClosed -= this.jobNotePresenter_DialogClosed;
            this.jobNotePresenter = null;
            jobNote.Dispose();

            if (this.jobLibraryPresenter != null)
            {
                // The library is told only when it is on screen.
                this.jobLibraryPresenter.JobNoteDialogClosed();
            }
        }

        private void ShowJobConfirmationSummaryDialog(IJob job)
        {
            if (job == null || this.jobConfirmationPresenter != null)
            {
                return;
            }

            this.jobConfirmationPresenter = (IJobConfirmationSummaryDialogPresenter)PresenterFactory.GetPresenter(PresenterType.JobConfirmationSummaryDialog);
            this.jobConfirmationPresenter.Job = job;
            this.jobConfirmationPresenter.DialogClosed += this.jobConfirmationPresenter_DialogClosed;
            this.jobConfirmationPresenter.ShowDialog();
        }

        private void jobConfirmationPresenter_DialogClosed()
        {
            IJobConfirmationSummaryDialogPresenter confirmation = this.jobConfirmationPresenter;
            confirmation.DialogClosed -= this.jobConfirmationPresenter_DialogClosed;
            this.jobConfirmationPresenter = null;
            confirmation.Dispose();

            if (this.jobLibraryPresenter != null)
            {
                this.jobLibraryPresenter.JobConfirmationsDialogClosed();
            }
        }

        /// <summary>
        /// Closes the modeless dialogs still open (at log-out and when the window closes).
        /// </summary>
        private void CloseDialogs()
        {
            // The details and save dialogs are disposed without running their closed handlers, so
            // no profile is set and no waiting profile comes up. The other three go through their
            // own closed handlers.
            if (this.profileDetailsPresenter != null)
            {
                this.profileDetailsPresenter.DialogClosed -= this.profileDetailsPresenter_DialogClosed;
                this.profileDetailsPresenter.Dispose();
                this.profileDetailsPresenter = null;
            }
            if (this.savePresenter != null)
            {
                this.savePresenter.DialogClosed -= this.savePresenter_DialogClosed;
                this.savePresenter.Dispose();
                this.savePresenter = null;
            }
            if (this.manualJogPresenter != null)
            {
                this.manualJogPresenter_DialogClosed();
            }
            if (this.jobNotePresenter != null)
            {
                this.jobNotePresenter_DialogClosed();
            }
            if (this.jobConfirmationPresenter != null)
            {
                this.jobConfirmationPresenter_DialogClosed();
            }
        }

        #endregion

        #region Running

        /// <summary>
        /// Run/pause: asks the host to run or stop the current profile and shows the new mode.
        /// </summary>
        private void ToggleAutomaticRun()
        {
            IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
            // No run starts under the Save form or the prompt: the profile shown after it runs.
            if (profile == null || (this.savePresenter != null && !this.isInAutomaticMode))
            {
                // A stop is still allowed under the Save form; only a start is blocked.
                return;
            }

            if (!this.isInAutomaticMode)
            {
                // The open editor is prepared only when a run starts.
                if (this.graphicalProfilePresenter != null)
                {
                    this.graphicalProfilePresenter.PrepareForAutomaticRun();
                }
                if (this.nonGraphicalProfilePresenter != null)
                {
                    this.nonGraphicalProfilePresenter.PrepareForAutomaticRun();
                }
            }

            // The mode flips before the request goes out. The host gets the same profile for a
            // start and a stop, and can end a run through IsInAutomaticMode.
            this.SetAutomaticMode(!this.isInAutomaticMode);

            if (this.RunOrStopProfile != null)
            {
                this.RunOrStopProfile(profile);
            }
        }

        private void SetAutomaticMode(bool isAutomatic)
        {
            this.isInAutomaticMode = isAutomatic;
            // The window, the open editors and the tools view all follow the new mode.
            this.view.IsInAutomaticMode = isAutomatic;
            if (this.graphicalProfilePresenter != null)
            {
                this.graphicalProfilePresenter.IsInAutomaticMode = isAutomatic;
            }
            if (this.nonGraphicalProfilePresenter != null)
            {
                this.nonGraphicalProfilePresenter.IsInAutomaticMode = isAutomatic;
            }
            if (this.toolsPresenter != null)
            {
                this.toolsPresenter.IsInAutomaticMode = isAutomatic;
            }
            this.UpdateEnabledButtons();
        }

        /// <summary>
        /// Count up (Yes) or count down (No) from the value entered; Cancel keeps the counter.
        /// </summary>
        private void ChangeProfileCounter()
        {
            int count = this.view.CurrentProducedOrRemainingProfileCount;
            // Null means Cancel. On Yes or No, count holds the value entered.
            bool? isCountUp = MessageDialogPresenter.ShowProfileCountMessageDialog(ref count);
            if (isCountUp.HasValue)
            {
                this.view.IsInProfileCountDownMode = !isCountUp.Value;
                this.view.CurrentProducedOrRemainingProfileCount = count;
            }
        }

        private void UpdateEnabledButtons()
        {
            if (this.view == null)
            {
                return;
            }

            // Every button is enabled when the machine is idle and not running. Otherwise only
            // RunAutomatic and ProfileCounter stay enabled.
            MainDialogButtonType enabled = MainDialogButtonType.All;
            if (!this.isInIdle || this.isInAutomaticMode)
            {
                enabled = MainDialogButtonType.RunAutomatic | MainDialogButtonType.ProfileCounter;
            }
            this.view.EnabledToolstripButtons = enabled;
        }

        private static void Fire(BoolDelegate handler, bool value)
        {
            // A bool event is raised only when it has subscribers.
            if (handler != null)
            {
                handler(value);
            }
        }

        #endregion

        #region Member variables

        private bool isDisposed;
        private bool showTitleBar;
        private bool showPowerMode;
        private bool allowPowerMode;
        private bool isInPowerMode;
        private bool showStampingMode;
        private bool allowStampingMode;
        private bool isInStampingMode;
        private bool isInAutomaticMode;
        private bool isCommunicating;
        private bool isInIdle;
        private bool isConnectedToSharedDatabase;

        // The profile on screen, whether it changed since it was shown or saved, and the profile
        // waiting for the save-or-ignore prompt or the Save form to close (if one waits).
        private IProfile shownProfile;
        private bool isProfileChanged;
        private IProfile nextProfile;
        private bool isNextProfileWaiting;
        /// <summary>
        /// Set while a log-out waits for the save-or-ignore prompt to close.
        /// </summary>
        private bool isLoggingOut;

        private IMainDialog view;
        /// <summary>
        /// Set only while the login dialog is open.
        /// </summary>
        private ILoginDialogPresenter loginPresenter;

        // The presenter of the view on screen, and the same object under its own interface.
        private IDisposable currentPresenter;
        private IGraphicalProfileViewPresenter graphicalProfilePresenter;
        private INonGraphicalProfileViewPresenter nonGraphicalProfilePresenter;
        private IOpenProfileViewPresenter openProfilePresenter;
        private IOneStepViewPresenter oneStepPresenter;
        private IJobLibraryViewPresenter jobLibraryPresenter;
        private ISequenceViewPresenter sequencePresenter;
        private IToolsViewPresenter toolsPresenter;

        // Modeless dialogs.
        private IProfileDetailsCategoryDialogPresenter profileDetailsPresenter;
        /// <summary>
        /// Non-null while the Save form or the save-or-ignore prompt is open; no run starts and no
        /// second one opens meanwhile.
        /// </summary>
        private ISaveDialogPresenter savePresenter;
        private IManualJogDialogPresenter manualJogPresenter;
        private IJobNoteDialogPresenter jobNotePresenter;
        private IJobConfirmationSummaryDialogPresenter jobConfirmationPresenter;

        #endregion
    }
}
