/*
 * Holds six capability flags, three outbound jog events and two methods; the jog events use the
 * same delegate types as the matching events of IMainDialogPresenter and IToolsViewPresenter.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    internal interface IManualJogDialogPresenter : IPresenter, IDisposable
    {
        event EmptyDelegate DialogClosed;
        /// <summary>
        /// IsRadiusEnabled, IsShearEnabled and IsClampRotateEnabled share axis names with the
        /// Radius, Shear and ClampCW/CCW members of JogState.
        /// </summary>
        bool IsRadiusEnabled { get; set; }
        bool IsShearEnabled { get; set; }
        bool IsClampRotateEnabled { get; set; }
        bool HasTwoSpeedBeam { get; set; }
        bool AreLimitsChangeable { get; set; }
        bool IsPressureEnabled { get; set; }
        event JogStateChangedDelegate JogStateChanged;
        event BoolDelegate JogSpeedChanged;
        event BoolDelegate LimitsEnabledChanged;
        void ShowDialog();
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
    }
}
