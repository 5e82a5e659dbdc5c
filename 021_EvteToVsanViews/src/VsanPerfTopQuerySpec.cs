/*
 * Top-entity query at one TimeStamp, for an entity and a metric id, with a nullable NumEntities
 * count.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPerfTopQuerySpec : DynamicData
   {
      public System.DateTime TimeStamp { get; set; } 

      public string Entity { get; set; } 

      public string MetricId { get; set; } 

      public int? NumEntities { get; set; } 

   }
}
