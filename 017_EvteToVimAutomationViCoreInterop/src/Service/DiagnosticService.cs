/*
 * Declares an interface pairing register and unregister calls for SOAP capture in error reports.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public interface DiagnosticService
   {
      void RegisterSoapCaptureForErrorReport();
      void UnregisterSoapCaptureForErrorReport();
   }
}
