/*
 * Mutable generic holder for two values of independent types, set by the constructor and read or
 * replaced through Left and Right.
 */
namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class Pair<TLeft, TRight>
   {
      private TLeft _left;
      private TRight _right;

      public Pair(TLeft left, TRight right)
      {
         Left = left;
         Right = right;
      }

      public TLeft Left
      {
         get { return _left; }
         set { _left = value; }
      }

      public TRight Right
      {
         get { return _right; }
         set { _right = value; }
      }
   }
}
