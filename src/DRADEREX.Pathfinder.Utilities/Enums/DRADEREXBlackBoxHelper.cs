/*
 * Maps each supported controller board to its firmware update file in the firmware folder: the program
 * setting FirmwareFolder (appSettings), by default the folder Excluded beside the program. Any board
 * without a case, including enum members added later, yields an empty string, which callers need to
 * check before opening a file.
 */
using System;
using System.Configuration;
using System.IO;
using DRADEREX.Pathfinder.Utilities.Enums;

namespace DRADEREX.Pathfinder.Utilities.Enums
{
   public class DRADEREXBlackBoxHelper
   {
      private static string FirmwareFolder
      {
         get { return ConfigurationManager.AppSettings["FirmwareFolder"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Excluded"); }
      }

      public static string GetUpdateFileName(DRADEREXBlackBox blackBox)
      {
         switch (blackBox)
         {
            case(DRADEREXBlackBox.DRADEREX_XL250_REV_C):
               return Path.Combine(FirmwareFolder, "XL250BB.FMF");

            case(DRADEREXBlackBox.DRADEREX_XL250_REV_D):
               return Path.Combine(FirmwareFolder, "XL250BB_RevD.FMF");

            case (DRADEREXBlackBox.DRADEREX_5223_REV_A):
               return Path.Combine(FirmwareFolder, "5223BB.S19");

            case (DRADEREXBlackBox.DRADEREX_5225_REV_A):
               return Path.Combine(FirmwareFolder, "5225BB.S19");

            default :
               return string.Empty;
         }
      }
   }
}
