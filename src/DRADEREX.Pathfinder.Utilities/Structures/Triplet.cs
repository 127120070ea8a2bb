/*
 * Bundles three values of any types into one mutable object; the constructor sets all three and
 * each property reads or replaces its own value.
 */
namespace DRADEREX.Pathfinder.Utilities.Structures
{
   /// <summary>
   /// Holds three values that belong together.
   /// </summary>
   public class Triplet<T1, T2, T3>
   {
      private T1 first;
      private T2 second;
      private T3 third;

      /// <summary>
      /// Stores the arguments as given, with no checks, so nulls are kept.
      /// </summary>
      public Triplet(T1 first, T2 second, T3 third)
      {
         this.first = first;
         this.second = second;
         this.third = third;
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
   }
}
