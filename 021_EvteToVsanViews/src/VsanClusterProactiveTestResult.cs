/*
 * Holds an overall status, its description and the related health test; Timestamp is non-nullable,
 * so if never set it reads as DateTime.MinValue.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterProactiveTestResult : DynamicData
   {
      public string OverallStatus { get; set; } 

      public string OverallStatusDescription { get; set; } 

      public System.DateTime Timestamp { get; set; } 

      public VsanClusterHealthTest HealthTest { get; set; } 

   }
}
