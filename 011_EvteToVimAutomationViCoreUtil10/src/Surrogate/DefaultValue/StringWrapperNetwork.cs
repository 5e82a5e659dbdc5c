using EvteTo.VimAutomation.ViCore.Types.V1.Network;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// A network name given where a Network is expected; it is resolved to the network before any of
   /// its properties is read.
   /// </summary>
   public class StringWrapperNetwork : StringWrapperImpl, Network
   {
      public StringWrapperNetwork(string str) : base(str)
      {
      }

      public string Id => throw new System.NotImplementedException();

      public string Name => throw new System.NotImplementedException();

      public string Uid => throw new System.NotImplementedException();

      public object ExtensionData => throw new System.NotImplementedException();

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
