/*
 * A profile: its identity, category, blank width, material, thumbnail and painted side, with its
 * features, operations and sequences as lists. The counts, the validity flag, the feature errors
 * and Checksum are read-only. The two delegate properties are write-only, so the owner supplies
 * how blank width is calculated and whether a favourite sequence is kept. Three events report
 * changes to the profile, to its sequences or operations, and to features added or removed.
 */
using System;
using System.Drawing;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public delegate float CalculateBlankWidthDelegate();
    public delegate bool KeepFavoriteSequenceDelegate();

    /// <summary>
    /// IComparable&lt;IProfile&gt; lets lists of profiles be ordered through CompareTo.
    /// </summary>
    public interface IProfile : IComparable<IProfile>
    {
        int ID { get; set; }
        int Identifier { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        float BlankWidth { get; set; }
        float Thickness { get; set; }
        MaterialType MaterialType { get; set; }
        Image Thumbnail { get; set; }
        DateTime EntryDate { get; set; }
        bool IsNonGraphicalProfile { get; set; }
        int BendCount { get; }
        int HemCount { get; }
        int RadiusCount { get; }
        float OrientationAngle { get; set; }
        PaintedSide PaintedSide { get; set; }
        ProfileType ProfileType { get; set; }
        int LocalDetailProfileID { get; set; }

        /// <summary>
        /// These delegates have setters only, so callers supply them and can never read them back.
        /// </summary>
        CalculateBlankWidthDelegate CalculateBlankWidthDelegate { set; }
        KeepFavoriteSequenceDelegate KeepFavoriteSequenceDelegate { set; }

        ProfileFeatureList ProfileFeatures { get; }

        OperationList Operations { get; }
        SequenceList Sequences { get; }

        bool IsNewProfile { get; set; }

        bool IsValidProfile { get; }
        ProfileFeatureErrorType ProfileFeatureErrors { get; }

        byte[] ThumbnailAsByteArray { get; set; }

        uint Checksum { get; }

        event EmptyDelegate ProfileChanged;
        event EmptyDelegate ProfileSequencesOrOperationsChanged;
        event EmptyDelegate ProfileFeaturesAddedOrRemoved;
    }
}
