/*
 * View contract for the main window. Button clicks, closing and status display come out as events.
 * SetView accepts any IView, such as those returned by the presenters' Show view methods. The mode
 * flags mirror the Show, Allow and IsIn properties of IMainDialogPresenter.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs
{
    internal interface IMainDialog : IView, IDisposable
    {
        event MainDialogButtonClickDelegate ButtonClick;
        event MainDialogFormClosingDelegate DialogClosing;
        /// <summary>
        /// Declared as EventHandler, the same type as Form.Shown, so a Form subclass satisfies it
        /// without declaring a new event.
        /// </summary>
        event EventHandler Shown;
        event EmptyDelegate StatusMessageDisplayed;
        void EnableApplication(bool isEnabled);
        void SetView(IView view);
        void Activate();
        bool ShowTitleBar { get; set; }
        bool ShowStampingMode { get; set; }
        bool AllowStampingMode { get; set; }
        bool IsInStampingMode { get; set; }
        bool ShowPowerMode { get; set; }
        bool AllowPowerMode { get; set; }
        bool IsInPowerMode { get; set; }
        bool IsInProfileCountDownMode { get; set; }
        int CurrentProducedOrRemainingProfileCount { get; set; }
        bool IsInAutomaticMode { get; set; }
        bool ShouldDisableProfileCountSelection { get; set; }
        bool IsValidForSequencing { get; set; }
        bool IsFlashJobModeEnabled { get; set; }
        MainDialogButtonType VisibleToolstripButtons { get; set; }
        MainDialogButtonType EnabledToolstripButtons { get; set; }
        void SetStampingModeActive(bool isActive);
        void SetPowerModeActive(bool isActive);
        void SetControllerStatus(Data.Enums.StatusMessageType status, string message);
        void DisplayStatusMessage(string message);
        void SetLoggedInUserName(string userName);
    }
}
