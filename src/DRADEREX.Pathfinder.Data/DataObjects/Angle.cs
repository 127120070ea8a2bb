/*
 * Angle feature that starts with an angle of -1, set through the Angle setter. Switching and
 * reversing both negate that angle, so doing either twice restores it.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class Angle : ProfileFeatureBase
    {
        public Angle():base(ProfileFeatureType.Angle)
        {
            this.Angle = -1;
        }
        public override void PerformSwitch()
        {
            this.Angle = this.Angle * -1;
        }
        public override void ReverseAngleDirection()
        {  
            this.Angle = this.Angle * -1;
        }
        public override string ToString()
        {
            return "Angle - " + this.Angle + "°";
        }
    }
}
