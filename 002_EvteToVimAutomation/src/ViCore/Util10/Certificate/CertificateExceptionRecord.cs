/*
 * Builds the "host,thumbprint" line that certificate exceptions are stored and compared as.
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public static class CertificateExceptionRecord
   {
      public const string RECORD_FORMAT = "{0},{1}";

      public static string CreateRecord(string host,string certificate)
      {
         return string.Format(RECORD_FORMAT, host, certificate);
      }
   }
}
