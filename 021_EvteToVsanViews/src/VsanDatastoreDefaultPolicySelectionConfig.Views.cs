/*
 * Holds one non-nullable flag, so Enabled reads false until set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanDatastoreDefaultPolicySelectionConfig : DynamicData
   {
      public bool Enabled { get; set; }
   }
}
