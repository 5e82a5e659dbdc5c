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
      VsanEsaDiskLayer
   }
}
