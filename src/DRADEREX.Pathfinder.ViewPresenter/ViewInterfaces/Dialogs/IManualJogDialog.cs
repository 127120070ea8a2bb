/*
 * Declares the manual jog dialog's contract. The view raises events when it closes or when the jog
 * state, jog speed or limit setting changes. The other side pushes axis readings through
 * UpdateAxisPositions and sets the Boolean properties that say which controls apply.
 */
using System;

using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs
{
    internal interface IManualJogDialog : IView
    {
        #region Events

        event EmptyDelegate DialogClosed;

        event JogStateChangedDelegate JogStateChanged;
        event BoolDelegate JogSpeedChanged;
        event BoolDelegate LimitsEnabledChanged;

        #endregion

        void Show();
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, Int32 pressure);

        #region Properties

        Boolean IsRadiusEnabled { get; set; }
        Boolean IsShearEnabled { get; set; }
        Boolean IsClampRotateEnabled { get; set; }
        Boolean HasTwoSpeedBeam { get; set; }
        Boolean AreLimitsChangeable { get; set; }
        Boolean IsPressureEnabled { get; set; }

        #endregion
    }
}
