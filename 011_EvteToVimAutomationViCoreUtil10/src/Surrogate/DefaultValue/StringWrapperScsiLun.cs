using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// A SCSI device name given where a ScsiLun is expected; it is resolved to the device before any
   /// of its properties is read.
   /// </summary>
   public class StringWrapperScsiLun : StringWrapperImpl, ScsiLun
   {
      public StringWrapperScsiLun(string str) : base(str)
      {
      }

      public string Id => throw new System.NotImplementedException();

      public string Name => throw new System.NotImplementedException();

      public string Uid => throw new System.NotImplementedException();

      public object ExtensionData => throw new System.NotImplementedException();

      public string CanonicalName => throw new System.NotImplementedException();

      public VMHost VMHost => throw new System.NotImplementedException();

      public decimal CapacityGB => throw new System.NotImplementedException();

      public string VsanStatus => throw new System.NotImplementedException();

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
