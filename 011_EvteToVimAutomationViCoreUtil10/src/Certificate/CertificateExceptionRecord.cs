/*
 * Builds one exception record by joining host and certificate with a comma; for example, host "h"
 * and certificate "t" give "h,t".
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public static class CertificateExceptionRecord
   {
      public const string RECORD_FORMAT = "{0},{1}";
      public static string CreateRecord(string host, string certificate)
      {
         return string.Format(RECORD_FORMAT, host, certificate);
      }
   }
}
