/*
 * Reports a file share's runtime state: used capacity, host name and address, backing object
 * UUIDs, KeyValue access points, manager and server FQDN. UsedCapacity is nullable, so null
 * differs from 0.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanFileShareRuntimeInfo : DynamicData {
      public System.Nullable<System.Int64> UsedCapacity { get; set; }
      public System.String Hostname { get; set; }
      public System.String Address { get; set; }
      public System.String[] VsanObjectUuids { get; set; }
      public EvteTo.Vim.KeyValue[] AccessPoints { get; set; }
      public System.String ManagedBy { get; set; }
      public System.String FileServerFQDN { get; set; }
   }
}
