/*
 * Pairs a VM instance UUID with the VsanVnicVdsMigrationSpec entries for its vnics.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVmVdsMigrationSpec : DynamicData {
      public System.String VmInstanceUuid { get; set; }
      public VsanVnicVdsMigrationSpec[] Vnics { get; set; }
   }
}
