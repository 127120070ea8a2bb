namespace DRADEREX.Pathfinder.Utilities.Math
{
   /// <summary>
   /// Unit conversions and the radius (stepped bend) arithmetic.
   /// </summary>
   public static class MathFunctions
   {
      /// <summary>
      /// Millimeters in one inch.
      /// </summary>
      public const float InchesToMillimeters = 25.4f;

      /// <summary>
      /// Radians in one degree.
      /// </summary>
      public const float DegreesToRadians = (float)(System.Math.PI / 180.0);

      /// <summary>
      /// Splits a radius bend into steps no longer than radiusStepLength along the arc.
      /// </summary>
      /// <param name="radius">Radius of the bend.</param>
      /// <param name="arc">Angle of the whole arc in degrees.</param>
      /// <param name="radiusStepLength">Largest arc length of one step.</param>
      /// <param name="lengthInArcBetweenSubSteps">Arc length of each step.</param>
      /// <param name="angle">Bending angle of each step in degrees.</param>
      /// <returns>The number of steps (at least 1).</returns>
      public static int CalculateRadiusStepLengthAngleAndSteps(float radius, float arc, float radiusStepLength,
                                                               ref float lengthInArcBetweenSubSteps, ref float angle)
      {
         float arcLength = System.Math.Abs(radius * arc * DegreesToRadians);
         int steps = (int)System.Math.Ceiling(arcLength / System.Math.Abs(radiusStepLength) - 0.0001f);
         if (steps < 1)
         {
            steps = 1;
         }
         lengthInArcBetweenSubSteps = arcLength / steps;
         angle = arc / steps;
         return steps;
      }
   }
}
