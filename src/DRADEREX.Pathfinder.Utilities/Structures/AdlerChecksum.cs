using System.Runtime.InteropServices;

namespace DRADEREX.Pathfinder.Utilities.Structures
{
   /// <summary>
   /// Adler-32 checksum pieces, as used by the profile and material detail checksums.
   /// </summary>
   public static class AdlerChecksum
   {
      /// <summary>
      /// The 32-bit checksum with its two 16-bit halves laid over it: Sum1 is the low word,
      /// Sum2 the high word, so Sum is (Sum2 &lt;&lt; 16) | Sum1 and setting Sum = 1 starts
      /// Sum1 at 1 and Sum2 at 0.
      /// </summary>
      [StructLayout(LayoutKind.Explicit)]
      public struct ChecksumUInt
      {
         [FieldOffset(0)]
         public uint Sum;

         [FieldOffset(0)]
         public ushort Sum1;

         [FieldOffset(2)]
         public ushort Sum2;
      }
   }
}
