using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// A VM name given where a VirtualMachine is expected; it is resolved to the VM before any of its
   /// properties is read.
   /// </summary>
   public class StringWrapperVirtualMachine : StringWrapperImpl, VirtualMachine
   {
      public StringWrapperVirtualMachine(string str) : base(str)
      {
      }

      public string Id => throw new System.NotImplementedException();

      public string Name => throw new System.NotImplementedException();

      public string Uid => throw new System.NotImplementedException();

      public object ExtensionData => throw new System.NotImplementedException();

      public PowerState PowerState => throw new System.NotImplementedException();

      public VMHost VMHost => throw new System.NotImplementedException();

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
