/*
 * Holds the criteria of a volume query: ID, name, cluster, datastore and label lists, a policy ID,
 * three status strings and a Cursor. Every field is a reference type, so any field left unset
 * stays null. CnsKubernetesQueryFilter derives from this class and inherits all of these fields.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsQueryFilter : DynamicData {
      public CnsVolumeId[] VolumeIds { get; set; }
      public System.String[] Names { get; set; }
      public System.String[] ContainerClusterIds { get; set; }
      public System.String StoragePolicyId { get; set; }
      public EvteTo.Vim.ManagedObjectReference[] Datastores { get; set; }
      public EvteTo.Vim.KeyValue[] Labels { get; set; }
      public System.String ComplianceStatus { get; set; }
      public System.String DatastoreAccessibilityStatus { get; set; }
      public CnsCursor Cursor { get; set; }
      public System.String HealthStatus { get; set; }
   }
}
