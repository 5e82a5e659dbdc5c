using EvteTo.VimAutomation.Sdk.Util10.Surrogate;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// A server name given where a VIServer is expected; it is resolved to the connected server(s) of
   /// that name.
   /// </summary>
   public class StringWrapperVIServer : StringWrapperVIConnection, VIServer
   {
      public StringWrapperVIServer(string str) : base(str)
      {
      }
   }
}
