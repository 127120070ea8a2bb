/*
 * Presenter contract for the tools view; its events from ChangeMachineTypeRequested through
 * ReferenceStateChanged repeat IMainDialogPresenter's by name and delegate type, so a handler
 * written for one fits the other.
 */
using System;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface IToolsViewPresenter : IPresenter, IDisposable
    {
        /// <summary>
        /// Unlike the BoolDelegate ViewClosed of the other views, this one is an EmptyDelegate, so
        /// no bool arrives.
        /// </summary>
        event EmptyDelegate ViewClosed;
        /// <summary>
        /// StopApplication has no counterpart event in IMainDialogPresenter.
        /// </summary>
        event EmptyDelegate StopApplication;
        event EmptyDelegate ChangeMachineTypeRequested;
        event EmptyDelegate ConnectionInfoChanged;
        event EmptyDelegate CheckForUpdatesRequested;
        event JogStateChangedDelegate JogStateChanged;
        event BoolDelegate JogSpeedChanged;
        event BoolDelegate LimitsEnabledChanged;
        event BoolDelegate ReferenceModeActiveChanged;
        event ReferenceStateChangedDelegate ReferenceStateChanged;
        bool IsInAutomaticMode { get; set; }
        IView ShowToolsView();
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
    }
}
