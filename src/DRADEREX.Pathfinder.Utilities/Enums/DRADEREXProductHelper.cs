/*
 * Maps a product to its application database file name; only PATHFINDER has one, and every other
 * product yields an empty string.
 */
namespace DRADEREX.Pathfinder.Utilities.Enums
{
   public class DRADEREXProductHelper
   {
      public static string GetApplicationDatabaseFile(DRADEREXProduct product)
      {
         switch (product)
         {
            case (DRADEREXProduct.PATHFINDER):
               return "Pathfinder.SDF";
            default:
               return string.Empty;
         }
      }
   }
}
