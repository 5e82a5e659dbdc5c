/*
 * Holds one snapshot's config with a nullable creation time and a nullable used capacity, both
 * null until assigned.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanFileShareSnapshot : DynamicData
   {
      public VsanFileShareSnapshotConfig Config { get; set; } 

      public System.DateTime? CreationTime { get; set; } 

      public long? UsedCapacity { get; set; } 

   }
}
