/*
 * Pairs an int VCG id, 0 until set, with a model name.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanVcgDeviceInfo : DynamicData
   {
      public int VcgId { get; set; }
      public string VcgModelName { get; set; }
   }
}
