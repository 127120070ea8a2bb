/*
 * Defines the one-step view. It raises one event for each edited value (angle, backgauge, blank
 * width, shear timer and clamp open), plus events for material selection, operation type, custom
 * bend and exceeded limits. The other side loads materials, sets edit limits and current values,
 * and pushes axis readings.
 */
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using System;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views
{
    internal interface IOneStepView : IView
    {
        #region Events

        /// <summary>
        /// Carries two Int32 values, the same count as the Pair&lt;Int32, Int32&gt; passed to
        /// SetInitialMaterial.
        /// </summary>
        event Int32Int32Delegate MaterialSelectionChanged;

        /// <summary>
        /// The operation type is switched with a single Boolean, so only two types can be reported.
        /// </summary>
        event BoolDelegate OperationTypeChanged;
        event EmptyDelegate CustomBendClicked;

        event FloatDelegate BendingAngleChanged;
        event FloatDelegate BackgaugePositionChanged;
        event FloatDelegate BlankWidthChanged;
        event Int32Delegate ShearTimerChanged;
        event FloatDelegate ClampOpenPositionChanged;

        event StringStringStringDelegate LimitsExceeded;

        #endregion

        #region Properties - Message Button

        Boolean IsPressureAllowed { get; set; }
        Boolean IsRadiusAdjustmentAllowed { get; set; }
        Boolean IsShearAllowed { get; set; }

        #endregion

        #region Edit Limits

        /// <summary>
        /// Edit bounds give only a maximum for the angle but both a minimum and a maximum for the
        /// backgauge.
        /// </summary>
        Single MaxBendingAngle { get; set; }
        Single MinBackgauge { get; set; }
        Single MaxBackgauge { get; set; }

        #endregion

        #region Properties - Direct

        void LoadMaterials(IList<Pair<String, IList<String>>> materials);

        void SetInitialMaterial(Pair<Int32, Int32> initialMaterialIndex);

        void SetMaterialOverbend(String overbend);

        void SetCurrentAngle(Single angle);
        void SetCurrentBackgauge(Single backgauge);
        void SetCurrentClampOpen(Single clampOpen);
        void SetCurrentBlankWidth(Single blankWidth);
        void SetCurrentShearTimer(Int32 shearTimer);

		void UpdateAxisPositions(Single backgauge, Single bendingBeam, Single clampingBeam, Single radius, Int32 pressure);

		void DisplayProfileManipulation(ProfileManipulationDisplayType messageType);

        #endregion
    }
}
