using DRADEREX.Pathfinder.Data.Enums;
using System;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class ClosedHem : ProfileFeatureBase
    {
        public ClosedHem() : base(ProfileFeatureType.ClosedHem)
        {
            //This needs to be 0 so when we max and deselect max it sets the 
            // clamp closed position back to zero so it is not a negative number
            this.ClampClosedPosition = 0;
        }
        public override void PerformSwitch()
        {
            this.AngleDirection = Math.Abs(AngleDirection - 360);
        }
        public override void ReverseAngleDirection()
        {
            this.AngleDirection = Math.Abs(AngleDirection - 360);
        }
        public override string ToString()
        {
            return "Closed Hem";
        }
    }
}
