/*
 * Bundles four values of any types into one mutable object whose constructor sets all four at once
 * and whose properties read or replace each value on its own; nothing ties the values together
 * after that.
 */
namespace DRADEREX.Pathfinder.Utilities.Structures
{
   /// <summary>
   /// Holds four values that belong together.
   /// </summary>
   public class Quartet<T1, T2, T3, T4>
   {
      private T1 first;
      private T2 second;
      private T3 third;
      private T4 fourth;

      /// <summary>
      /// Stores the arguments as given, with no checks, so a reference-type member may start null.
      /// </summary>
      public Quartet(T1 first, T2 second, T3 third, T4 fourth)
      {
         this.first = first;
         this.second = second;
         this.third = third;
         this.fourth = fourth;
      }

      public T1 First
      {
         get { return this.first; }
         set { this.first = value; }
      }

      public T2 Second
      {
         get { return this.second; }
         set { this.second = value; }
      }

      public T3 Third
      {
         get { return this.third; }
         set { this.third = value; }
      }

      public T4 Fourth
      {
         get { return this.fourth; }
         set { this.fourth = value; }
      }
   }
}
