/*
 * Presenter contract for the non-graphical profile view. Apart from IsShearAllowed and the name
 * ShowNonGraphicalProfileView, each member also appears with the same signature in
 * IGraphicalProfileViewPresenter. Code that drives both presenters can therefore make the same
 * calls for flags, profile, material, run preparation and progress updates.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface INonGraphicalProfileViewPresenter : IPresenter, IDisposable
    {
        event EmptyDelegate EditButtonClick;
        event EmptyDelegate ReadyToRunProfiles;
        bool IsPressureAllowed { get; set; }
        bool IsShearAllowed { get; set; }
        bool IsBatchStopAllowed { get; set; }
        bool IsEnableAllowed { get; set; }
        bool IsRadiusAdjustmentAllowed { get; set; }
        bool IsInAutomaticMode { get; set; }
        void SetProfile(IProfile profile);
        void SetMaterial(IMaterial material, IMaterialDetail materialDetail);
        void RefreshProfile();
        void PrepareForAutomaticRun();
        void SetCurrentOperation(int currentOperationIndex, int currentRadiusSubStepIndex);
        /// <summary>
        /// Takes the automatic mode flag again alongside the list, separately from the
        /// IsInAutomaticMode property.
        /// </summary>
        void UpdateCurrentBatch(bool isInAutomaticMode, System.Collections.Generic.IList<bool> isInCurrentBatchList);
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
        void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation);

        IView ShowNonGraphicalProfileView();
        void CloseView();
    }
}
