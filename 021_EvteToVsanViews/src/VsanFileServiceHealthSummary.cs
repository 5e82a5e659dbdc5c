/*
 * Per-host file service health: a hostname, an overall health string and a nullable Enabled flag,
 * then separate status records for Vdfsd, Fsvm, the root FS, balance and host load, plus health
 * arrays for file servers and shares.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanFileServiceHealthSummary : DynamicData
   {
      public string Hostname { get; set; } 

      public string OverallHealth { get; set; } 

      public bool? Enabled { get; set; } 

      public VsanResourceHealth VdfsdStatus { get; set; } 

      public VsanResourceHealth FsvmStatus { get; set; } 

      public VsanFileServiceRootFsHealth RootFsStatus { get; set; } 

      public VsanFileServerHealthSummary[] FileServerHealth { get; set; } 

      public VsanFileServiceShareHealthSummary[] FileShareHealth { get; set; } 

      public VsanFileServiceBalanceHealth BalanceStatus { get; set; } 

      /// <summary>
      /// Uses the same VsanResourceHealth type as VdfsdStatus and FsvmStatus.
      /// </summary>
      public VsanResourceHealth HostLoadStatus { get; set; } 

   }
}
