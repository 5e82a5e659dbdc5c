using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Srm.Types.V1
{
   /// <summary>
   /// A connection to an SRM server; the SRM commands take it as their Server.
   /// </summary>
   public interface SrmServer : VIConnection
   {
   }
}
