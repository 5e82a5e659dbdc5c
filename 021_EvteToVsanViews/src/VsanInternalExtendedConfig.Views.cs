/*
 * Two nullable settings; null means the value was not given.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanInternalExtendedConfig : DynamicData
   {
      public int? VcMaxDiskVersion { get; set; }
      public bool? StretchedClient { get; set; }
   }
}
