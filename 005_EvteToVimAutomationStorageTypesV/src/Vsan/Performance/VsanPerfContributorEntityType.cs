namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance
{
   /// <summary>
   /// Entity kinds that can appear as top performance contributors.
   /// </summary>
   public enum VsanPerfContributorEntityType
   {
      VirtualMachine,
      DiskGroup,
      HostDomClient,
      HostDomCompmgr,
      VsanEsaDiskLayer,

      // Other names the callers use for the same values.
      VIRTUAL_MACHINE = VirtualMachine, DISK_GROUP = DiskGroup, HOST_DOMCLIENT = HostDomClient,
      HOST_DOMCOMP = HostDomCompmgr, VSAN_ESA_DISK_LAYER = VsanEsaDiskLayer
   }
}
