/*
 * One iSCSI target in a cluster: its qualified name, LUN count, network interface, TCP port, I/O
 * owner host, health, storage policy and compliance, authentication settings and allowed
 * initiators.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   public interface VsanIscsiTarget : StorageObject
   {
      Cluster Cluster { get; }
      string IscsiQualifiedName { get; }
      int NumLuns { get; }
      string NetworkInterface { get; }
      VMHost IoOwnerVMHost { get; }
      int TcpPort { get; }
      string VsanHealth { get; }
      SpbmStoragePolicy StoragePolicy { get; }
      SpbmComplianceStatusType SpbmComplianceStatus { get; }
      /// <summary>
      /// AuthenticationType is nullable, so a target can report no type at all, which is different
      /// from None.
      /// </summary>
      VsanIscsiTargetAuthenticationType? AuthenticationType { get; }
      string IncomingChapUser { get; }
      string OutgoingChapUser { get; }
      string[] AllowedInitiator { get; }
   }
}
