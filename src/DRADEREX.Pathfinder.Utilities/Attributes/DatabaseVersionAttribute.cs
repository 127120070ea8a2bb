/*
 * Carries a database version as a major and a minor number and compares two versions by value.
 * Equality and ordering look only at the integer pair, major first and then minor, while the
 * padded Version string serves for display and hashing. The relational operators treat a null on
 * either side as neither less nor greater, and >= and <= are built by negating < and >.
 */
using System;

namespace DRADEREX.Pathfinder.Utilities.Attributes
{
   [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
   public class DatabaseVersionAttribute : Attribute
   {
      private int major;
      private int minor;
      private string version;

      public DatabaseVersionAttribute(int major, int minor)
      {
         // Minor is padded to two digits for the string only: (2, 5) gives "2.05" and (2, 10)
         // gives "2.10"; comparisons still use the raw integers, so 5 stays below 10.
         version = string.Format("{0}.{1}", major, minor.ToString().PadLeft(2, '0'));
         this.major = major;
         this.minor = minor;
      }

      public string Version
      {
         get { return version; }
      }

      /// <summary>
      /// Accepts any DatabaseVersionAttribute, including the network subclass, so a base instance
      /// and a network instance with the same numbers are equal.
      /// </summary>
      public override bool Equals(object obj)
      {
         DatabaseVersionAttribute dva = obj as DatabaseVersionAttribute;
         if (dva == null)
            return false;

         return major == dva.major && minor == dva.minor;
      }

      /// <summary>
      /// Equal major and minor always produce the same Version string, so equal instances share a
      /// hash code.
      /// </summary>
      public override int GetHashCode()
      {
         return this.version.GetHashCode();
      }

      /// <summary>
      /// Builds a fresh (-1, -1) instance, Version "-1.-1", on every read, so comparisons against
      /// it have to use == or Equals rather than reference identity.
      /// </summary>
      public static DatabaseVersionAttribute Invalid
      {
         get { return new DatabaseVersionAttribute(-1, -1); }
      }

      public static bool operator ==(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         // If both are null, or both are same instance, return true. 
         if (System.Object.ReferenceEquals(a, b))
         {
            return true;
         }

         // If one is null, but not both, return false. 
         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         return a.major == b.major && a.minor == b.minor;
      }

      public static bool operator !=(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         return !(a == b);
      }

      public static bool operator <(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         // If both are null, or both are same instance, return false. 
         if (System.Object.ReferenceEquals(a, b))
         {
            return false;
         }

         // If one is null, but not both, return false. 
         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         if (a.major < b.major)
            return true;

         if (a.major == b.major && a.minor < b.minor)
            return true;

         return false;
      }

      /// <summary>
      /// Because &lt; returns false when either side is null, this returns true for a null operand;
      /// &lt;= behaves the same way through &gt;.
      /// </summary>
      public static bool operator >=(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         return !(a < b);
      }

      public static bool operator >(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         // If both are null, or both are same instance, return false. 
         if (System.Object.ReferenceEquals(a, b))
         {
            return false;
         }

         // If one is null, but not both, return false. 
         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         if (a.major > b.major)
            return true;

         if (a.major == b.major && a.minor > b.minor)
            return true;

         return false;

      }

      public static bool operator <=(DatabaseVersionAttribute a, DatabaseVersionAttribute b)
      {
         return !(a > b);
      }

   }
}
