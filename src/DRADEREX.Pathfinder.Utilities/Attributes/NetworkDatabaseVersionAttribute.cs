/*
 * A separate version attribute for the network database that reuses all formatting, equality and
 * ordering from DatabaseVersionAttribute.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class NetworkDatabaseVersionAttribute : DatabaseVersionAttribute
   {
      public NetworkDatabaseVersionAttribute(int major, int minor)
         : base(major, minor)
      {
      }
   }
}
