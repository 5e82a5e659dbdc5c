using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Identified problems with a FCD entry that was found in CNS database with missing corresponding entry in the catalog.
   ///</summary>
   public class VStorageObjectReconcileResultFcdDdbEntryIssue : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///UUID of the FCD with the catalog entry issue.
      ///</summary>
      public string Uuid { get; set; }
      ///<summary>
      ///Name of the FCD.
      ///</summary>
      public string Name { get; set; }
      ///<summary>
      ///Timestamp showing when the FCD was created.
      ///</summary>
      public string CreateTime { get; set; }
      ///<summary>
      ///Control flags of the FCD entry.
      ///</summary>
      public string ControlFlags { get; set; }
   }
}
