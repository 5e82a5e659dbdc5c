/*
 * Supplies the current local time through IDateTimeProvider.
 */
namespace EvteTo.VimAutomation.Common.Util10.Util
{
   public class DefaultDateTimeProvider : IDateTimeProvider
   {
      public System.DateTime Now
      {
         get { return System.DateTime.Now; }
      }
   }
}
