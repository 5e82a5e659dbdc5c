/*
 * Lists disk mapping creation types, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VimVsanHostDiskMappingCreationSpecDiskMappingCreationType enum
   // Code generator version: 0

   public enum VimVsanHostDiskMappingCreationSpecDiskMappingCreationType
   {
      /// <summary>
      /// Here the unknown member comes first, so it is 0 and hybrid is 1.
      /// </summary>
      DiskMappingCreationType_Unknown, hybrid, allFlash, vsandirect, pmem,
}
}
