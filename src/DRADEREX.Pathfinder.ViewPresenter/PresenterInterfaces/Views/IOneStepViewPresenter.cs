/*
 * Presenter contract for running a single step: the float limits MaxBendingAngle, MinBackgauge and
 * MaxBackgauge and the allowed flags are settable inputs, PrepAndStartRun starts the run, and
 * RunOneStep passes the profile out.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface IOneStepViewPresenter : IPresenter, IDisposable
    {
        /// <summary>
        /// Same ProfileDelegate type as IMainDialogPresenter.RunOneStep, so one handler can attach
        /// to both.
        /// </summary>
        event ProfileDelegate RunOneStep;
        float MaxBendingAngle { get; set; }
        float MinBackgauge { get; set; }
        float MaxBackgauge { get; set; }
        bool IsPressureAllowed { get; set; }
        bool IsRadiusAdjustmentAllowed { get; set; }
        bool IsShearAllowed { get; set; }
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
        void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation);
        void PrepAndStartRun();

        IView ShowOneStepView();
        void CloseView();
    }
}
