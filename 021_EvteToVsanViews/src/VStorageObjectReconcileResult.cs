using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Result of reconciling the CNS database against actual storage state on a datastore.
   ///</summary>
   public class VStorageObjectReconcileResult : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Returns true when CNS database is reconciled against actual state.
      ///</summary>
      public bool Reconciled { get; set; }
      ///<summary>
      ///Whether all the issues were reported or the scan stopped after the first one.
      ///</summary>
      public bool DeepScan { get; set; }
      ///<summary>
      ///Number of FCDs in the scanned objects.
      ///</summary>
      ///<remarks>
      ///Used to evaluate the time it took to complete reconciliation.
      ///</remarks>
      public int NumberOfFcds { get; set; }
      ///<summary>
      ///Number of VMs in the scanned objects.
      ///</summary>
      ///<remarks>
      ///Used to evaluate the time it took to complete reconciliation.
      ///</remarks>
      public Nullable<int> NumberOfVms { get; set; }
      ///<summary>
      ///Number of FCDs that are attached to VMs on the scanned objects.
      ///</summary>
      ///<remarks>
      ///Used to evaluate the time it took to complete reconciliation.
      ///</remarks>
      public Nullable<int> NumberOfAttachedFcds { get; set; }
      ///<summary>
      ///Identified problems with the CNS database.
      ///</summary>
      public EvteTo.Vsan.Views.VStorageObjectReconcileResultIssue[] Issues { get; set; }
   }
}
