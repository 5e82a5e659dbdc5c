/*
 * Per-host compatibility record: hostname, a HclChecked flag, release name, controller, NIC and
 * compute resource details, a host reference and compatibility strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanHostHclInfo : DynamicData
   {
      public string Hostname { get; set; } 

      public bool HclChecked { get; set; } 

      public string ReleaseName { get; set; } 

      /// <summary>
      /// The fault is held as data, so readers must test it for null themselves.
      /// </summary>
      public LocalizedMethodFault Error { get; set; } 

      public VsanHclControllerInfo[] Controllers { get; set; } 

      public VsanHclNicInfo[] Pnics { get; set; } 

      public ManagedObjectReference Host { get; set; } 

      public VsanHclComputeResource ComputeResource { get; set; } 

      public string[] VsanHostCompatibility { get; set; } 

   }
}
