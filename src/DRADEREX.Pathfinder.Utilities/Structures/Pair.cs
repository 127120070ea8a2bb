namespace DRADEREX.Pathfinder.Utilities.Structures
{
   /// <summary>
   /// Holds two values that belong together (e.g. a parameter id and its value).
   /// </summary>
   public class Pair<T1, T2>
   {
      private T1 first;
      private T2 second;

      public Pair(T1 first, T2 second)
      {
         this.first = first;
         this.second = second;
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
   }
}
