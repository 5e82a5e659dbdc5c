using EvteTo.VimAutomation.Cis.Core.Types.V1.StringWrapper;

namespace EvteTo.VimAutomation.Cis.Nsxt.Types.V1.StringWrapper
{
   /// <summary>
   /// A server name typed where an NsxtServer is expected; the core service resolves it by name.
   /// </summary>
   public class StringWrapperNsxtServer : StringWrapperCisServer, NsxtServer
   {
      public StringWrapperNsxtServer(string str) : base(str)
      {
      }
   }
}
