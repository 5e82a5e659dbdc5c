/*
 * HostFailuresToTolerate always holds a value, 0 by default, while SubFailuresToTolerate may be
 * null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanAutoRAIDInfo : DynamicData
   {
      public long HostFailuresToTolerate { get; set; }
      public long? SubFailuresToTolerate { get; set; }
   }
}
