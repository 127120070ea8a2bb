/*
 * Stores the BuildType value an assembly declares, allowing one per assembly, and exposes it
 * read-only exactly as it was passed.
 */
using System;
using DRADEREX.Pathfinder.Utilities.Attributes.Enums;

namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class AssemblyBuildTypeAttribute : Attribute
   {
      private BuildType buildType;
      public AssemblyBuildTypeAttribute(BuildType buildType)
      {
         this.buildType = buildType;
      }

      public BuildType BuildType
      {
         get { return buildType; }
      }
   }
}
