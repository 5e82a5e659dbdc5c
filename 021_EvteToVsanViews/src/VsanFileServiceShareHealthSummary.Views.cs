/*
 * Summarizes one file share's health: overall health string, domain, share UUID and name, object
 * health, description and storage policy ids. Extensible and SharePolicyMismatch are nullable, so
 * null means not set rather than false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanFileServiceShareHealthSummary : DynamicData
   {
      public string OverallHealth { get; set; }
      public string DomainName { get; set; }
      public string ShareUuid { get; set; }
      public string ShareName { get; set; }
      public VsanObjectOverallHealth ObjectHealth { get; set; }
      public string Description { get; set; }
      public bool? Extensible { get; set; }
      public string SpbmProfileUuid { get; set; }
      public string SpbmProfileGenerationId { get; set; }
      public bool? SharePolicyMismatch { get; set; }
   }
}
