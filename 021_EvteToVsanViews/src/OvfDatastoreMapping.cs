using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Mapping of a disk to a Datastore.
   ///</summary>
   public class OvfDatastoreMapping : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///ID of the disk.
      ///</summary>
      public string DiskId { get; set; }
      ///<summary>
      ///Datastore to place the disk on.
      ///</summary>
      public EvteTo.Vim.ManagedObjectReference Datastore { get; set; }
   }
}
