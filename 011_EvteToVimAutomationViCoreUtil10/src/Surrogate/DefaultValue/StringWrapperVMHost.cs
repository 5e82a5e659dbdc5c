using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// A host name given where a VMHost is expected; it is resolved to the host before any of its
   /// properties is read.
   /// </summary>
   public class StringWrapperVMHost : StringWrapperImpl, VMHost
   {
      public StringWrapperVMHost(string str) : base(str)
      {
      }

      public string Id => throw new System.NotImplementedException();

      public string Name => throw new System.NotImplementedException();

      public string Uid => throw new System.NotImplementedException();

      public object ExtensionData => throw new System.NotImplementedException();

      public string Version => throw new System.NotImplementedException();

      public VMHostState ConnectionState => throw new System.NotImplementedException();

      public VMHostState State => throw new System.NotImplementedException();

      public VIContainer Parent => throw new System.NotImplementedException();

      public void LockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public void UnlockUpdates()
      {
         throw new System.NotImplementedException();
      }
   }
}
