/*
 * Links one device Key, an Int32 that reads 0 when unset, to a VdsBacking device backing.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVnicVdsMigrationSpec : DynamicData {
      public System.Int32 Key { get; set; }
      public EvteTo.Vim.VirtualDeviceBackingInfo VdsBacking { get; set; }
   }
}
