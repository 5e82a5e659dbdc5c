using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Retention configuration for selecting snapshots.
   ///</summary>
   public class SnapshotSelectionSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Number of days for which to retain the snapshots.
      ///</summary>
      public Nullable<int> RetentionDays { get; set; }
   }
}
