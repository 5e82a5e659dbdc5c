/*
 * One named run with a state string, nullable start and end times, per-host info, and the host and
 * VM uuids it covers; EndTime stays null until assigned.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIoInsightInstance : DynamicData
   {
      public string RunName { get; set; } 

      public string State { get; set; } 

      public System.DateTime? StartTime { get; set; } 

      public System.DateTime? EndTime { get; set; } 

      public VsanHostIoInsightInfo[] HostsIoInsightInfo { get; set; } 

      public string[] HostUuids { get; set; } 

      public string[] VmUuids { get; set; } 

   }
}
