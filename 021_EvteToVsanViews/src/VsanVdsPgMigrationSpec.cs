/*
 * Maps a VssPgName to a DvPgName, with the port settings, type and per-host info for the move.
 * CollisionRename is a non-nullable bool that reads false when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVdsPgMigrationSpec : DynamicData {
      public System.String VssPgName { get; set; }
      public System.String DvPgName { get; set; }
      public EvteTo.Vim.EvteToDVSPortSetting VdsPgSetting { get; set; }
      public System.String VdsPgType { get; set; }
      public VsanVdsPgMigrationHostInfo[] Hosts { get; set; }
      public System.Boolean CollisionRename { get; set; }
   }
}
