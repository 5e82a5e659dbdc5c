using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Identified problems with the catalog entry for a FCD found by reconciling the CNS database.
   ///</summary>
   public class VStorageObjectReconcileResultCatalogEntryInfo : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///ID of the FCD with problems with its catalog entry.
      ///</summary>
      public EvteTo.Vim.ID FcdId { get; set; }
      ///<summary>
      ///Datastore path of the FCD with problems with its catalog entry.
      ///</summary>
      public string DiskPath { get; set; }
      ///<summary>
      ///Identified problems with the SDDC catalog entry for the FCD.
      ///</summary>
      public string CatalogIssue { get; set; }
   }
}
