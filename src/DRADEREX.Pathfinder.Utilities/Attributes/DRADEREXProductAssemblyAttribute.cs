/*
 * Marks an assembly with the single product it belongs to; the value passed to the constructor is
 * stored and exposed read-only through ProductDescription.
 */
using System;
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class DRADEREXProductAssemblyAttribute : Attribute
   {
      private DRADEREXProduct productDescription;
      public DRADEREXProductAssemblyAttribute(DRADEREXProduct product)
      {
         productDescription = product;
      }

      public DRADEREXProduct ProductDescription
      {
         get { return productDescription; }
      }
   }
}
