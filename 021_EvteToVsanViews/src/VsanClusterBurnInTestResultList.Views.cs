/*
 * Groups VsanBurnInTest entries in Items with a separate string array, Hosts; both stay null until
 * set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanClusterBurnInTestResultList : DynamicData
   {
      public VsanBurnInTest[] Items { get; set; }
      public string[] Hosts { get; set; }
   }
}
