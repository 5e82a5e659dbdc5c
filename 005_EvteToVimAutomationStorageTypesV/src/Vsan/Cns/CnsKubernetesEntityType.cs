namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    /// <summary>
    /// Unknown is the first member and therefore the default value.
    /// </summary>
    public enum CnsKubernetesEntityType
    {
      Unknown,
      PersistentVolume,
      PersistentVolumeClaim,
      Pod,

      // Other names the callers use for the same values.
      PV = PersistentVolume, PVC = PersistentVolumeClaim
    }
}
