/*
 * Presenter contract for the graphical profile view. It shares its core with
 * INonGraphicalProfileViewPresenter: the flag properties, SetProfile, SetMaterial, run
 * preparation, operation and batch updates, axis positions and the manipulation display. It adds
 * search, material, job note and radius sketch events, the operations tab members and
 * ShowJobDetails, and it has no IsShearAllowed.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views
{
    internal interface IGraphicalProfileViewPresenter : IPresenter, IDisposable
    {
        event EmptyDelegate EditButtonClick;
        event EmptyDelegate MaterialButtonClick;
        event EmptyDelegate ReadyToRunProfiles;
        event StringDelegate MainSearchClick;
        event JobDelegate JobNoteButtonClick;
        event EmptyDelegate RadiusFeatureSketchAttempted;
        bool IsPressureAllowed { get; set; }
        bool IsBatchStopAllowed { get; set; }
        bool IsEnableAllowed { get; set; }
        bool IsRadiusAdjustmentAllowed { get; set; }
        bool IsInAutomaticMode { get; set; }
        bool IsInOperationsTab { get; }
        void SetProfile(IProfile profile);
        void SetMaterial(IMaterial material, IMaterialDetail materialDetail);
        void RefreshProfile();
        void FocusOnFeatureList();
        void JumpToOperationsTab();
        void PrepareForAutomaticRun();
        void SetCurrentOperation(int currentOperationIndex, int currentRadiusSubStepIndex);
        void UpdateCurrentBatch(bool isInAutomaticMode, System.Collections.Generic.IList<bool> isInCurrentBatchList);
        void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure);
        void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation);
        void ShowJobDetails(string jobIdentifier, bool isJobNoteFlashing);
        /// <summary>
        /// The IView result fits IMainDialog.SetView, which takes an IView, so the caller need not
        /// know the concrete view type.
        /// </summary>
        IView ShowGraphicalProfileView();
        void CloseView();
    }
}
