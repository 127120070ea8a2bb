/*
 * Presenter contract for the main window, mixing state flags, outbound events and inbound update
 * calls. Power mode and stamping mode each have Show, Allow and IsIn flags plus an ActiveChanged
 * event. Login and shutdown requests leave through events, and their results return through
 * LoginStatus and ShutdownStatus, the same pairing ILoginDialogPresenter uses. The jog, reference,
 * machine type, connection and update events match IToolsViewPresenter's events by name and
 * delegate type.
 */
using System;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    public interface IMainDialogPresenter : IPresenter, IDisposable
    {
        event BoolDelegate MainDialogClosed;
        event BoolDelegate PowerModeActiveChanged;
        event BoolDelegate StampingModeActiveChanged;
        IView ShowMainDialog();
        void UpdateControllerStatus(StatusMessageType messageType, string message);
        void AdjustProducedOrRemainingProfileCount(int adjustmentValue, bool isProfileComplete);
        bool ShowTitleBar { get; set; }
        bool ShowPowerMode { get; set; }
        bool AllowPowerMode { get; set; }
        bool IsInPowerMode { get; set; }
        bool ShowStampingMode { get; set; }
        bool AllowStampingMode { get; set; }
        bool IsInStampingMode { get; set; }
        bool IsInAutomaticMode { get; set; }
        bool IsCommunicating { get; set; }
        bool IsInIdle { get; set; }
        bool IsConnectedToSharedDatabase { get; set; }
        event LoginDelegate LoginValidation;
        event ShutdownDelegate ShutdownValidation;
        void LoginStatus(bool isLoginSuccess);
        void ShutdownStatus(bool isShutdownEntireMachine);
        /// <summary>
        /// RunOrStopProfile and RunOneStep use ProfileDelegate, the same type as
        /// IOneStepViewPresenter.RunOneStep, so one handler fits both.
        /// </summary>
        event ProfileDelegate RunOrStopProfile;
        void ShowStatusMessage(string message);
        event ProfileDelegate RunOneStep;
        event EmptyDelegate ChangeMachineTypeRequested;
        event EmptyDelegate ConnectionInfoChanged;
        event EmptyDelegate CheckForUpdatesRequested;
        event JogStateChangedDelegate JogStateChanged;
        event BoolDelegate JogSpeedChanged;
        event BoolDelegate LimitsEnabledChanged;
        event BoolDelegate ReferenceModeActiveChanged;
        event ReferenceStateChangedDelegate ReferenceStateChanged;
        /// <summary>
        /// Takes the same pair of int indices as SetCurrentOperation on the graphical and
        /// non-graphical profile presenters.
        /// </summary>
        void UpdateCurrentSelectedOperation(int newSelectedOperationIndex, int newSelectedSubStepIndex);
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
        void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation);
    }
}
