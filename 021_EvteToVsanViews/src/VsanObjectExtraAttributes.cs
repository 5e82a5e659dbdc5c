/*
 * Lists extra attributes of one object by Uuid: path, class, Ufn, an IsHbrCfg flag and owner
 * cluster UUID. ObjClass and IsHbrCfg are non-nullable and read 0 or false when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanObjectExtraAttributes : DynamicData {
      public System.String Uuid { get; set; }
      public System.String ObjPath { get; set; }
      public System.Int32 ObjClass { get; set; }
      public System.String Ufn { get; set; }
      public System.Boolean IsHbrCfg { get; set; }
      public System.String OwnerClusterUuid { get; set; }
   }
}
