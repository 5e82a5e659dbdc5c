/*
 * Declares the contract for a vSAN client connection. It holds the underlying Vim client and a
 * certificate validation handler, waits on a task given its reference, and answers namespace and
 * API version queries.
 */
using Vim90 = EvteTo.Vim;
using EvteTo.Vim;
using VsanEx = EvteTo.Vsan.Views;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;

namespace EvteTo.Vsan.Views {
   public interface VsanClient {
      object VsanService {
         get;
      }
      EvteTo.Vim.VimClient VimClient { get; set; }
      IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }

      object WaitForTask(ManagedObjectReference taskReference);
      bool IsVsanNamespace {
         get;
      }

      string ApiVersion {
         get;
      }

      /// <summary>
      /// Minor version, revision and exact matching are optional, so a call that passes only
      /// majorVersion is valid.
      /// </summary>
      bool IsVsanApiVersionSupported(int majorVersion, int? minorVersion = null, int? revision = null, bool exactVersion = false);
      bool IsVsanApiVersionSupported(string version);
      bool IsVsanApiVersion(int majorVersion, int? minorVersion = null, int? revision = null);
   }
}
