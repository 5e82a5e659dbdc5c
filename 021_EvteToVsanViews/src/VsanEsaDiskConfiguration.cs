/*
 * Wraps an array of DiskClaimConfiguration entries in one configuration object.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanEsaDiskConfiguration : DynamicData {
      public DiskClaimConfiguration[] DiskClaimConfiguration { get; set; }
   }
}
