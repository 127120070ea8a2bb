/*
 * Radius feature that starts with radius and arc at -1 and medium quality. Switching and reversing
 * both negate only the arc, leaving radius and quality unchanged; for example, an arc of 90
 * becomes -90.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class Radius : ProfileFeatureBase
    {
        public Radius() : base(ProfileFeatureType.Radius)
        {
            this.Radius = -1;
            this.Arc = -1;
            this.Quality = Quality.Medium;
        }
        public override void PerformSwitch()
        {
            this.Arc = this.Arc * -1;
        }
        public override void ReverseAngleDirection()
        {
            this.Arc = this.Arc * -1;
        }
        public override string ToString()
        {
            return "Radius - " + this.Arc + "°, " + this.Radius + "\"";
        }
    }
}
