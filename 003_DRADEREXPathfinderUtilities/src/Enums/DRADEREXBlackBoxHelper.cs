/*
 * Maps each supported controller board to its firmware update file, returned as a path rooted at
 * the current drive with no drive letter. Any board without a case, including enum members added
 * later, yields an empty string, which callers need to check before opening a file.
 */
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Utilities.Enums
{
   public class DRADEREXBlackBoxHelper
   {
      public static string GetUpdateFileName(DRADEREXBlackBox blackBox)
      {
         switch (blackBox)
         {
            case(DRADEREXBlackBox.DRADEREX_XL250_REV_C):
               return @"\Program Files\DRADEREX Controls\Excluded\XL250BB.FMF";

            case(DRADEREXBlackBox.DRADEREX_XL250_REV_D):
               return @"\Program Files\DRADEREX Controls\Excluded\XL250BB_RevD.FMF";

            case (DRADEREXBlackBox.DRADEREX_5223_REV_A):
               return @"\Program Files\DRADEREX Controls\Excluded\5223BB.S19";

            case (DRADEREXBlackBox.DRADEREX_5225_REV_A):
               return @"\Program Files\DRADEREX Controls\Excluded\5225BB.S19";

            default :
               return string.Empty;
         }
      }
   }
}
