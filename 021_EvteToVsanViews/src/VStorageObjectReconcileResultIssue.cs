using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Identified problems with the CNS database.
   ///</summary>
   public class VStorageObjectReconcileResultIssue : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Datastore path of the FCD with the problems.
      ///</summary>
      public string DiskPath { get; set; }
      ///<summary>
      ///Identified problems with the catalog entry for the FCD.
      ///</summary>
      public EvteTo.Vsan.Views.VStorageObjectReconcileResultCatalogEntryInfo CatalogEntryInfo { get; set; }
      ///<summary>
      ///Identified problems with the FCD entry.
      ///</summary>
      public EvteTo.Vsan.Views.VStorageObjectReconcileResultFcdDdbEntryIssue FcdDdbEntryIssue { get; set; }
      ///<summary>
      ///True when the FCD extent file is missing for that FCD.
      ///</summary>
      public Nullable<bool> ExtentFileMissing { get; set; }
      ///<summary>
      ///Additional details that listing all the identified problems with the entry.
      ///</summary>
      public string[] Details { get; set; }
   }
}
