/*
 * Records an assembly's build time from separate year, month, day, hour and minute arguments, with
 * seconds fixed at zero; an impossible combination makes the DateTime constructor throw when the
 * attribute is created.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class AssemblyBuildDateAttribute : Attribute
   {
      private DateTime buildDate;
      public AssemblyBuildDateAttribute(int year, int month, int day, int hour, int minutes)
      {
         buildDate = new DateTime(year, month, day, hour, minutes, 0);
      }

      public DateTime BuildDate
      {
         get { return buildDate; }
      }
   }
}
