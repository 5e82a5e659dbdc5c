/*
 * Lists the local PMem datastore references in an array that stays null until set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VimVsanHostVsanManagedPMemInfo : DynamicData
   {
      public ManagedObjectReference[] LocalPMemDatastores { get; set; }
   }
}
