/*
 * Lists disk group creation types, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VimClusterVsanHostDiskMappingVsanDiskGroupCreationType enum
   // Code generator version: 0

   public enum VimClusterVsanHostDiskMappingVsanDiskGroupCreationType
   {
      /// <summary>
      /// hybrid is 0 and the unknown member is 1.
      /// </summary>
      hybrid, VsanDiskGroupCreationType_Unknown, allflash, vsandirect, pmem,
}
}
