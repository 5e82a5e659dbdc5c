using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Specification of what objects to scan as part of reconciling the CNS database against the actual storage state on the datastore.
   ///</summary>
   public class VStorageObjectReconcileSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Datastore to scan.
      ///</summary>
      ///<remarks>
      ///Overrides datastoreUrls previously specified.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference Datastore { get; set; }
      ///<summary>
      ///IDs of the FCDs to scan as part of the reconciliation operation.
      ///</summary>
      ///<remarks>
      ///When not empty, overrides diskpaths.
      ///When the value if not specified the complete CNS catalog will be reconciled.
      ///</remarks>
      public EvteTo.Vim.ID[] FcdIds { get; set; }
      ///<summary>
      ///Datastore paths of the FCDs to scan as part of the reconciliation operation.
      ///</summary>
      ///<remarks>
      ///When the value if not specified the complete CNS catalog will be reconciled.
      ///For each diskpath the deepScanning value is used to make the decision if all the issues should be reported or only the first one that is identified.
      ///</remarks>
      public string[] DiskPaths { get; set; }
      ///<summary>
      ///By default this value is set to false and the reconciliation will stop if the first problem with the CNS database synchronization with the real storage state is identified.
      ///When deepScanning is enabled, the scanning continues until all the issues are identified.
      ///This only applies to diffView* APIs, reconcileDatastoreInventory API always reports all the issues.
      ///</summary>
      public Nullable<bool> DeepScanning { get; set; }
      ///<summary>
      ///When this option is enabled, the reconcile operation will collect information about the number of attached FCDs.
      ///Only applies to the reconcileDatastoreInventory API.
      ///</summary>
      public Nullable<bool> VmStats { get; set; }
      ///<summary>
      ///When this option is enabled, the reconcile operation will only report the issues without fixing those. Only applies to the reconcileDatastoreInventory API.
      ///</summary>
      public Nullable<bool> DryRun { get; set; }
   }
}
