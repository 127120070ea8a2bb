/*
 * Holds the press settings recorded for one pairing of material type and thickness: bend and hem
 * pressures, overbend angle, radius adjustment position and clamp closing distance. Values come in
 * through the full constructor or the property setters, and setting Thickness also overwrites the
 * radius adjustment position and the clamp closing distance. The Checksum property folds all seven
 * stored values into an Adler-style running sum each time it is read, so the result always
 * reflects the current field values.
 */
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
   /// <summary>
   /// Data file for a single combination of material thickness and material type
   /// in the database.
   /// </summary>
   internal class MaterialDetail : IMaterialDetail
   {
      #region Private Members

      /// <summary>
      /// Defaults used only by the parameterless constructor, which casts the two pressures to
      /// float; thickness, radius adjustment position and clamp closing distance start at zero
      /// there.
      /// </summary>
      private static int DEFAULT_BENDPRESSURE = 50;
      private static int DEFAULT_HEMPRESSURE = 90;
      private static float DEFAULT_OVERBEND = 0;

      private MaterialType materialType;
      private float thickness = 0;
      private float normalBendPressure = 0;
      private float closeHemPressure = 0;
      private float overbendAngle = 0;
      private float radiusAdjustmentPosition;
      private float clampClosingDistance;

      #endregion

      #region Public Methods

      public MaterialDetail()
         : this( MaterialType.InvalidType, 0, (float)DEFAULT_BENDPRESSURE, (float)DEFAULT_HEMPRESSURE, DEFAULT_OVERBEND, 0, 0 )
      {
         
      }

      public MaterialDetail(MaterialType materialType, float thickness, float normalBendPressure, float closeHemPressure,
                        float overbendAngle, float radiusAdjustmentPosition,
                        float clampClosingDistance)
      {
         this.materialType = materialType;
         this.thickness = thickness;
         this.normalBendPressure = normalBendPressure;
         this.closeHemPressure = closeHemPressure;
         this.overbendAngle = overbendAngle;
         this.radiusAdjustmentPosition = radiusAdjustmentPosition;
         this.clampClosingDistance = clampClosingDistance;
      }

      public MaterialType MaterialType
      {
         get { return materialType; }
         set { materialType = value; }
      }

      public float Thickness
      {
         get {	return thickness;	}
         // Assigning a thickness also resets the clamp closing distance and the radius adjustment
         // position to that same value, so set those two after Thickness if they must differ; the
         // full constructor assigns the fields directly and skips this coupling.
         set
         {
                thickness = value;
                clampClosingDistance = value;
                radiusAdjustmentPosition = value;
         }
      }

    public float NormalBendPressure
    {
      get {	return normalBendPressure;	}
      set {	normalBendPressure = value;	}
    }

    public float CloseHemPressure
    {
      get {	return closeHemPressure;	}
      set {	closeHemPressure = value;	}
    }

    public float OverbendAngle
    {
      get {	return overbendAngle;	}
      set {	overbendAngle = value;	}
    }

      public float RadiusAdjustmentPosition
      {
         get { return radiusAdjustmentPosition; }
         set { radiusAdjustmentPosition = value; }
      }

      public float ClampClosingDistance
      {
         get { return clampClosingDistance; }
         set { clampClosingDistance = value; }
      }

      /// <summary>
      /// Produces text like "&lt;type name&gt; - 0.0625", using the enum name and the float's
      /// default formatting.
      /// </summary>
      public override string ToString() {
      return string.Format("{0} - {1}", materialType.ToString(), thickness);
   }

      #region IChecksummable Members

      public uint Checksum
      {
         // Computed on every read rather than cached, so it follows any change made through the
         // setters.
         get
         {
            return CalculateChecksum();
         }
      }

      /// <summary>
      /// Folds the seven values in a fixed order, alphabetical by property name; reordering the
      /// blocks changes the result for the same data, so checksums computed earlier would no longer
      /// match.
      /// </summary>
      private uint CalculateChecksum()
      {
         AdlerChecksum.ChecksumUInt checksum;
         checksum.Sum1 = 0;
         checksum.Sum2 = 0;
         // The three fields are initialised in this order before any character is folded in, and
         // the method's result is read back from Sum rather than from Sum1 or Sum2.
         checksum.Sum = 1;

         //"ClampClosingDistance"
         foreach (char c in ((int)(clampClosingDistance * 1000f)).ToString().ToCharArray())
         {
            // Each float is scaled by 1000 and truncated to an int before its decimal digits are
            // hashed, so only three decimal places count: a thickness of 0.0625 becomes 62 and
            // feeds the characters '6' and '2', and a negative value also feeds its minus sign.
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            // Each character code is added to Sum1, then the new Sum1 is added to Sum2, both
            // reduced modulo 65521, the Adler-32 prime; for "62", Sum1 grows by 54 and then by 50.
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //CloseHemPressure
         foreach (char c in ((int)(closeHemPressure * 1000f)).ToString().ToCharArray())
         {
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //MaterialType
         foreach (char c in materialType.ToString().ToCharArray())
         {
            // The enum's name is hashed rather than its numeric value, so renaming an enum member
            // changes the checksum.
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //NormalBendPressure
         foreach (char c in ((int)(normalBendPressure * 1000f)).ToString().ToCharArray())
         {
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //OverbendAngle
         foreach (char c in ((int)(overbendAngle * 1000f)).ToString().ToCharArray())
         {
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //RadiusAdjustmentPosition
         foreach (char c in ((int)(radiusAdjustmentPosition * 1000f)).ToString().ToCharArray())
         {
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         //Thickness
         foreach (char c in ((int)(thickness * 1000f)).ToString().ToCharArray())
         {
            checksum.Sum1 = (ushort)((checksum.Sum1 + (byte)c) % 65521);
            checksum.Sum2 = (ushort)((checksum.Sum1 + checksum.Sum2) % 65521);
         }
         return checksum.Sum;
      }

      #endregion

      #endregion
   }  // End of class MaterialDetail
}  // End of namespace DRADEREX.Pathfinder.Data.DataObjects
