/*
 * Names each check a cluster health query can return; each upper-case alias shares the value of a
 * short name.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public enum VsanClusterHealthResultFilter
    {
      AdvancedConfigInSync,
      ClomdLiveness,
      HealthSystemStatus,
      HealthSystemVersion,
      CreateVMHealth,
      DiskBalance,
      HclInfo,
      LimitHealth,
      NetworkHealth,
      PhysicalDiskHealth,
      EncryptionHealth,
      FileServiceHealth,

      // Other names the callers use for the same values.
      ADV_CFG_SYNC = AdvancedConfigInSync, CLO_MD_LIVENESS = ClomdLiveness,
      /// <summary>
      /// Parsing either name gives the same value, so Enum.Parse("CLUSTER_STATUS") yields
      /// HealthSystemStatus, which is 2, and so does "HealthSystemStatus".
      /// </summary>
      CLUSTER_STATUS = HealthSystemStatus, CLUSTER_VERSIONS = HealthSystemVersion,
      CREATE_VM_HEALTH = CreateVMHealth, DISK_BALANCE = DiskBalance, HCL_INFO = HclInfo,
      LIMIT_HEALTH = LimitHealth, NETWORK_HEALTH = NetworkHealth,
      PHYSICAL_DISKS_HEALTH = PhysicalDiskHealth, ENCRYPTION_HEALTH = EncryptionHealth,
      /// <summary>
      /// FileServiceHealth is the last value, 11; adding a member after it keeps earlier values
      /// unchanged.
      /// </summary>
      FILE_SERVICE_HEALTH = FileServiceHealth
    }
}
