using System;

namespace DRADEREX.Pathfinder.Data.Enums
{
    [Flags]
    public enum SequenceStepManipulation : byte
    {
        NOOPTIONS               = 0x00,
        FLIP                    = 0x01,
        ROTATE                  = 0x02,
        BACKGAUGESURFACE        = 0x04,
        HEMINSIDE               = 0x08,
        INTERFERENCE            = 0x10,
        BATCH_STOP              = 0x20,
        HEMTURNED               = 0x40,     // used to indicate if the hem has been turned (either/or arrow is shown based upon HEMINSIDE)
        HALFBEND                = 0x80,      // part is half bent (profile is open) will spring back to 180
        None = NOOPTIONS,
        Flipped = FLIP,
        Flip = FLIP,
        Rotate = ROTATE,
        BatchEndCode = BATCH_STOP,
        Raised = HALFBEND,
        Count = ROTATE,
        Reverse = HEMTURNED,
        FlipOut = HEMINSIDE,
        ClampingBeamFrontHem = HEMINSIDE,
        ClampingBeamBackHem = HEMTURNED
    }
}
