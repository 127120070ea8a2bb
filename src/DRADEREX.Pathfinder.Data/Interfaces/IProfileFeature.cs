using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    /// <summary>
    /// One feature of a profile: its kind, its bend, hem, radius and arc settings, and the step and
    /// bend type it maps to in a sequence. The Is... properties classify the feature and are
    /// read-only. PerformSwitch and ReverseAngleDirection change the feature in place. Three events
    /// report changes: PropertyChanged with two flags, SequencePropertyChanged, and
    /// ProfileEditorFeatureChanged with a feature argument.
    /// </summary>
    public interface IProfileFeature
    {
        event BoolBoolDelegate PropertyChanged;
        event EmptyDelegate SequencePropertyChanged;
        event ProfileFeatureDelegate ProfileEditorFeatureChanged;
        
        ProfileFeatureType ProfileFeatureType { get; }
        void PerformSwitch();
        void ReverseAngleDirection();
        
        bool IsInSketchMode { get; set; }
        
        bool IsHem { get; }
        bool IsSegment { get; }
        bool IsAngle { get; }
        bool IsRadius { get; }
        bool IsAngleOrHem { get; }

        float Length { get; set; }
        float Angle { get; set; }
        /// <summary>
        /// AngleDirection is a plain int, so the interface sets no allowed range for it.
        /// </summary>
        int AngleDirection { get; set; }
        float OverbendAngle { get; set; }
        float ClampClosedPosition { get; set; }
        int ClampPressure { get; set; }
        float HemOffset { get; set; }
        float Radius { get; set; }
        float Arc { get; set; }
        Quality Quality { get; set; }
        
        float StepLength { get; set; }
        float ActualBendingAngle { get; set; }
        float ActualArc { get; }
        
        bool IsValidInternalHem { get; }
        
        string FeatureLabel { get; set; }
        SequenceStepType StepType { get; set; }
        SequenceBendType BendType { get; set; }
    }
}
