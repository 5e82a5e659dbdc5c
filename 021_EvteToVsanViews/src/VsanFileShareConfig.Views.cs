/*
 * Configures a file share by name, domain, quotas, labels, storage policy, permissions, protocols,
 * SMB options, NFS security type and affinity location. Both quotas are held as strings, so this
 * class puts no check on their format.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanFileShareConfig : DynamicData
   {
      public string Name { get; set; }
      public string DomainName { get; set; }
      public string Quota { get; set; }
      public string SoftQuota { get; set; }
      public KeyValue[] Labels { get; set; }
      public VirtualMachineProfileSpec StoragePolicy { get; set; }
      public VsanFileShareNetPermission[] Permission { get; set; }
      public string[] Protocols { get; set; }
      public VsanFileShareSmbOptions SmbOptions { get; set; }
      public string NfsSecType { get; set; }
      public string AffinityLocation { get; set; }
   }
}
