/*
 * A flags enum whose bits can be ORed together, for example Segment | Radius = 0x21; Length, Hem,
 * Teardrop and Arc are aliases that reuse existing bits.
 */
using System;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor
{
    [FlagsAttribute]
    internal enum AddFeatureType : uint
    {
        None            = 0x0,
        Segment         = 0x1,
        Angle           = 0x2,
        ClosedHem       = 0x4,
        OpenHem         = 0x8,
        TeardropHem     = 0x10,
        Radius          = 0x20,
        Mirror          = 0x40,
        // Names the feature panel uses for the same features.
        Length          = Segment,
        /// <summary>
        /// Hem equals ClosedHem (0x4), so HasFlag with either name tests the same bit, and ToString
        /// may print either name.
        /// </summary>
        Hem             = ClosedHem,
        Teardrop        = TeardropHem,
        Arc             = Angle
    }
}
