/*
 * Breaks down space use for one object type into overhead, temporary overhead, primary,
 * provisioned, reserved, over-reserved, physical-used, used and snapshot-used figures. Every
 * figure is a nullable Int64, so null marks a figure that was not supplied, which differs from 0.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanObjectSpaceSummary : DynamicData {
      public System.String ObjType { get; set; }
      public System.Nullable<System.Int64> OverheadB { get; set; }
      public System.Nullable<System.Int64> TemporaryOverheadB { get; set; }
      public System.Nullable<System.Int64> PrimaryCapacityB { get; set; }
      public System.Nullable<System.Int64> ProvisionCapacityB { get; set; }
      public System.Nullable<System.Int64> ReservedCapacityB { get; set; }
      public System.Nullable<System.Int64> OverReservedB { get; set; }
      public System.Nullable<System.Int64> PhysicalUsedB { get; set; }
      public System.Nullable<System.Int64> UsedB { get; set; }
      /// <summary>
      /// ObjTypeExt and ObjTypeExtDesc add an extended type string and its description alongside
      /// the ObjType string.
      /// </summary>
      public System.String ObjTypeExt { get; set; }
      public System.String ObjTypeExtDesc { get; set; }
      public System.Nullable<System.Int64> SnapshotUsedB { get; set; }
   }
}
