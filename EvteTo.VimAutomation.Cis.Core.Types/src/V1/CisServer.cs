using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Cis.Core.Types.V1
{
   /// <summary>
   /// The server's own resource and its state, where the server offers them.
   /// </summary>
   public interface CisExtensionData
   {
      PSObject CisResource { get; }

      PSObject CisResourceState { get; }
   }

   /// <summary>
   /// A connection to a CIS (vAPI) server.
   /// </summary>
   public interface CisServer : VIConnection, CisExtensionData
   {
      /// <summary>
      /// How many connect calls share this connection.
      /// </summary>
      int RefCount { get; }

      /// <summary>
      /// Null while not connected.
      /// </summary>
      int? Port { get; }
   }
}
