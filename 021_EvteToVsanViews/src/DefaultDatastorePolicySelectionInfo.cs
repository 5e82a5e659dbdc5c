/*
 * Settings record pairing an enabled flag and a policy id string with a selection time that may be
 * left null.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class DefaultDatastorePolicySelectionInfo : DynamicData
   {
      public bool Enabled { get; set; } 

      public string DefaultPolicyId { get; set; } 

      public System.DateTime? LastPolicySelectionTime { get; set; } 

   }
}
