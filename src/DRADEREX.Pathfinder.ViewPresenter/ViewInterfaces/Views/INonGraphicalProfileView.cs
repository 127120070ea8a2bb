/*
 * Defines the non-graphical profile view, a smaller contract than the graphical one. It raises
 * only EditButtonClick and exposes message-button flags, the mode and the machine step position.
 * It takes profile text, batch state and axis readings.
 */
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using System;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views
{
    internal interface INonGraphicalProfileView : IView
    {
        #region Events

        event EmptyDelegate EditButtonClick;

        #endregion

        #region Properties

        #region Message Buttons

        Boolean IsPressureAllowed { get; set; }
        /// <summary>
        /// IsShearAllowed has no equivalent among the graphical view's message-button flags.
        /// </summary>
        Boolean IsShearAllowed { get; set; }
        Boolean IsBatchStopAllowed { get; set; }
        Boolean IsEnableAllowed { get; set; }
        Boolean IsRadiusAdjustmentAllowed { get; set; }

        #endregion

        Boolean IsInAutomaticMode { get; set; }

        Int32 MachineStepsCurrentIndex { get; set; }
        Int32 MachineStepsCurrentRadiusSubStep { get; set; }

        #endregion

        void SetProfileName(String name);
        void SetProfileBlankWidth(String blankWidth);

        void SetMaterialAndThickness(String materialAndThickness);
        void SetMaterialOverbend(String overbend);

        #region Machine Steps

        /// <summary>
        /// Takes no arguments, unlike the graphical view's InitializeOperations, which is handed
        /// the list and the current index.
        /// </summary>
        void InitializeOperationsInCurrentProfile();
        void UpdateCurrentBatch(Boolean isInAutomaticMode, IList<Boolean> isInCurrentBatchList);

        void UpdateAxisPositions(Single backgauge, Single bendingBeam, Single clampingBeam, Single radius, Int32 pressure);

        #endregion

        void DisplayProfileManipulation(ProfileManipulationDisplayType messageType);
    }
}
