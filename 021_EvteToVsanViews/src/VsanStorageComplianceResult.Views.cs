/*
 * Records one object's storage compliance: nullable check time, profile, object UUID, status
 * string, violated policies and operational status. Mismatch cannot be null and reads false until
 * set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanStorageComplianceResult : DynamicData
   {
      public System.DateTime? CheckTime { get; set; }
      public string Profile { get; set; }
      public string ObjectUUID { get; set; }
      public string ComplianceStatus { get; set; }
      public bool Mismatch { get; set; }
      public VsanStoragePolicyStatus[] ViolatedPolicies { get; set; }
      public VsanStorageOperationalStatus OperationalStatus { get; set; }
      public string ObjPolicyGenerationId { get; set; }
   }
}
