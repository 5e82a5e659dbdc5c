/*
 * Holds the stats for one host as raw bytes, with a nullable read locality flag.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanHostDrsStats : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public byte[] Stats { get; set; }
      public bool? ReadLocalityPresented { get; set; }
   }
}
