/*
 * Forwards log messages to the core service's diagnostics output as info entries.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Common.Util10.Util
{
   public class DiagnosticsWriter : ILogWriter
   {
      public void Write(string message)
      {
         CoreServiceFactory.CoreService.Diagnostics.WriteInfo(message);
      }
   }
}
