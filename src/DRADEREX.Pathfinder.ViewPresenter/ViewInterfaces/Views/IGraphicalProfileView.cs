/*
 * Defines the graphical profile view. Events go out to subscribers for button clicks, search text,
 * sketch and feature edits, value changes, exceeded limits and operation selection. Data comes in
 * through the setters and methods, which set profile details, load and update features and
 * operations, and push axis readings. Features are referred to by Int32 index or by a list of
 * indexes.
 */
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using System;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views
{
    internal interface IGraphicalProfileView : IView
    {
        #region Events

        event EmptyDelegate EditButtonClick;
        event EmptyDelegate JobNoteButtonClick;

        event StringDelegate MainSearchClick;

        /// <summary>
        /// Removals carry a list of Int32 values, so one event can report several features at once.
        /// </summary>
        event FeaturesInsertedDelegate SketchFeaturesInserted;
        event Int32ListDelegate SketchFeaturesRemoved;

        #region Features

        event AddFeatureDelegate AddFeature;
        event Int32ListDelegate RemoveFeatures;
        event Int32Delegate SwitchFeature;

        #endregion

        #region Property Changes

        event FloatBoolDelegate OrientationAngleChanged;

        #endregion

        #region Sketch Exceptions

        event EmptyDelegate InvalidProfileSketchAttempted;
        event EmptyDelegate RadiusFeatureSketchAttempted;

        #endregion

        #region Property Changes

        event FeaturePropertyValueChangedDelegate FeatureValueChanged;
        event OperationPropertyValueChangedDelegate OperationValueChanged;

        #endregion

        event StringStringStringDelegate LimitsExceeded;

        event Int32Delegate CurrentOperationChanged;
        event EmptyDelegate OperationsRequested;

        #endregion

        #region Properties

        #region Message Buttons

        Boolean IsPressureAllowed { get; set; }
        Boolean IsBatchStopAllowed { get; set; }
        Boolean IsEnableAllowed { get; set; }
        Boolean IsRadiusAdjustmentAllowed { get; set; }

        #endregion

        #region Sketch Properties

        /// <summary>
        /// Sketch tuning uses a hem threshold as a Single, a length snap mode from
        /// ProfileSketchSnapTo, and an angle snap as a whole number.
        /// </summary>
        Single SketchAngleToHemThreshold { get; set; }
        ProfileSketchSnapTo SketchSnapToLength { get; set; }
        Int32 SketchSnapToAngle { get; set; }

        #endregion

        Boolean IsInAutomaticMode { get; set; }

        Boolean CanViewInnerInterferencePolygons { get; set; }
        Boolean CanViewOuterInterferencePolygons { get; set; }

        Boolean IsInMachineStepsTab { get; set; }

        /// <summary>
        /// These two are get-only, so the selected rows of the editor and of machine steps are only
        /// read from the view. MachineStepsCurrentIndex and its radius sub-step below are both read
        /// and written.
        /// </summary>
        Int32 ProfileEditorSelectedIndex { get; }
        Int32 MachineStepsSelectedIndex { get; }

        Int32 MachineStepsCurrentIndex { get; set; }
        Int32 MachineStepsCurrentRadiusSubStep { get; set; }

        #endregion

        #region Features

        void InitializeFeatures(IList<IProfileFeature> featureList);

        void FocusOnFeatureList();

        void AddProfileEditorFeature(IProfileFeature feature);
        /// <summary>
        /// Inserts a list of features starting at startIndex, unlike AddProfileEditorFeature, which
        /// takes a single feature.
        /// </summary>
        void InsertMultipleFeatures(Int32 startIndex, IList<IProfileFeature> featureList);
        /// <summary>
        /// Sets one property of one feature, named by FeaturePropertyType, to a Single value, so
        /// each changed property needs its own call.
        /// </summary>
        void UpdateFeature(Int32 featureIndex, FeaturePropertyType changedProperty, Single changedValue);

        #endregion

        void SetProfileName(String name);
        void SetProfileBlankWidth(String blankWidth);
        void SetProfilePaintedSide(PaintedSide paintedSide);
        void SetProfileOrientationAngle(Single angle);

        void SetMaterialAndThickness(String materialAndThickness);
        void SetMaterialOverbend(String overbend);

        #region Machine Steps

        /// <summary>
        /// Loads the full operation list together with the index of the current operation, while
        /// UpdateOperation later passes just one operation.
        /// </summary>
        void InitializeOperations(IList<IOperation> operationList, Int32 currentOperationIndex);
        void UpdateOperation(IOperation operation);
        void UpdateCurrentBatch(Boolean isInAutomaticMode, IList<Boolean> isInCurrentBatchList);

        /// <summary>
        /// Pressure is an Int32 while the four axis positions are Single values, and the same
        /// signature appears on the other views and on the jog dialog.
        /// </summary>
        void UpdateAxisPositions(Single backgauge, Single bendingBeam, Single clampingBeam, Single radius, Int32 pressure);

        #endregion

        #region Display

        void DisplayProfileManipulation(ProfileManipulationDisplayType messageType);

        void DisplayJobDetails(String jobIdentifier, Boolean isNoteFlashing);

        #endregion
    }
}
