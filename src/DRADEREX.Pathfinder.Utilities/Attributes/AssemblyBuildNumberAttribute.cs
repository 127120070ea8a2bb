/*
 * Stores one integer build number per assembly, given once to the constructor and exposed
 * read-only through BuildNumber; no range is enforced.
 */
using System;


namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class AssemblyBuildNumberAttribute : Attribute
   {
      private int buildNumber;
      public AssemblyBuildNumberAttribute(int buildNumber)
      {
         this.buildNumber = buildNumber;
      }

      public int BuildNumber
      {
         get { return buildNumber; }
      }
   }
}
