namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    /// <summary>
    /// Selects which parts of the health test to return; each member matches a property of the
    /// health test result. Numbering follows declaration order.
    /// </summary>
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
    }
}
