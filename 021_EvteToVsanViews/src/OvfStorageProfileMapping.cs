using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Mapping of a disk to a Storage Profile.
   ///</summary>
   public class OvfStorageProfileMapping : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///ID of the disk.
      ///</summary>
      public string DiskId { get; set; }
      ///<summary>
      ///ID of the Storage Profile to associate with the disk.
      ///</summary>
      public string StorageProfileId { get; set; }
   }
}
