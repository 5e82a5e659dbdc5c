/*
 * Hba has the IScsiHba and FibreChannelHba variants, and IScsiHbaTarget has send and static
 * variants. VMHostDisk links to a Scsi.ScsiLun; the other types declare no members of their own.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage
{
   /// <summary>
   /// Prohibited is 0, so an unassigned ChapType reads Prohibited; the values rise in order up to
   /// Required at 3.
   /// </summary>
   public enum ChapType
   {
      Prohibited,
      Discouraged,
      Preferred,
      Required
   }

   public enum HbaType
   {
   }

   public interface Hba : VIObject, V1.ExtensionData
   {
   }

   public interface VMHostDisk : VIObject
   {
      Scsi.ScsiLun ScsiLun { get; }
   }

   public interface IScsiHba : Hba
   {
   }

   public interface FibreChannelHba : Hba
   {
   }

   public interface VMHostStorageInfo : V1.ExtensionData
   {
   }

   public interface VMHostDiagnosticPartition : V1.ExtensionData
   {
   }

   public interface IScsiHbaTarget : VIObject, V1.ExtensionData
   {
   }

   public interface IScsiHbaSendTarget : IScsiHbaTarget
   {
   }

   public interface IScsiHbaStaticTarget : IScsiHbaTarget
   {
   }

   public enum IScsiHbaTargetType
   {
   }

   public interface VMHostDiskPartition
   {
   }
}
