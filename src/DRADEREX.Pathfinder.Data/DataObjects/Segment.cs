/*
 * Straight segment starting at length -1. It keeps the base class's empty switch methods, so
 * flipping direction changes nothing.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class Segment : ProfileFeatureBase
    {
        public Segment() : base(ProfileFeatureType.Segment) 
        {
            this.Length = -1;
        }

        public override string ToString()
        {
            return "Segment - " + this.Length + "\"";
        }
    }
}
