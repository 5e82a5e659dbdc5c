/*
 * Holds an entity's capacity and component counts as pairs of current and post-operation figures.
 * VsanDiskResourceCheckResult and VsanStoragePoolResourceCheckResult derive from this class. Every
 * numeric field is nullable, so null marks a figure that was not supplied, which differs from 0.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class EntityResourceCheckDetails : DynamicData {
      public System.String Name { get; set; }
      public System.String Uuid { get; set; }
      public System.Nullable<System.Boolean> IsNew { get; set; }
      public System.Nullable<System.Int64> Capacity { get; set; }
      public System.Nullable<System.Int64> PostOperationCapacity { get; set; }
      public System.Nullable<System.Int64> UsedCapacity { get; set; }
      public System.Nullable<System.Int64> PostOperationUsedCapacity { get; set; }
      public System.Nullable<System.Int64> AdditionalRequiredCapacity { get; set; }
      public System.Nullable<System.Int64> MaxComponents { get; set; }
      public System.Nullable<System.Int64> Components { get; set; }
   }
}
