/*
 * Two static helpers for dialog text: one estimates how many lines a message fills once long lines
 * wrap, and one checks that a string holds only the ASCII digits 0 to 9.
 */
using System;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.Utilities.Formatting
{
	public class DialogUtilities
	{
		/// <summary>
		/// Counts one line per NewLine-separated piece plus one per full maxCharsPerLine chunk, so
		/// "abcdefghij" then "xy" at width 4 gives 2 + 2 + 0 = 4; a width of zero throws
		/// DivideByZeroException.
		/// </summary>
		public static int CountNewLinesInString(string message, int maxCharsPerLine)
		{
         string[] strArray = message.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
         int numnewLines = strArray.Length;
         int chopSize;
         foreach (string str in strArray)
		   {
            chopSize = str.Length / maxCharsPerLine;
            numnewLines += chopSize;
			}
			return numnewLines;
		}

      /// <summary>
      /// Returns true for an empty string and for digit runs of any length, even past int range; a
      /// sign, space or separator returns false.
      /// </summary>
      public static bool IsStringInt(string inputString)
      {
         foreach (char c in inputString.ToCharArray())
         {
            if (c != '0' &&
                c != '1' &&
                c != '2' &&
                c != '3' &&
                c != '4' &&
                c != '5' && 
                c != '6' && 
                c != '7' && 
                c != '8' && 
                c != '9')
            {
               return false;
            }
         }

         return true;
      }

	}
}
