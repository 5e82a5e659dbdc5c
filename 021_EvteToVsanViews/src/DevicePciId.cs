/*
 * Holds the four Int64 parts of a PCI identifier. None of them is nullable, so any part left unset
 * reads as 0.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class DevicePciId : DynamicData {
      public System.Int64 VendorId { get; set; }
      public System.Int64 DeviceId { get; set; }
      public System.Int64 SubVendorId { get; set; }
      public System.Int64 SubDeviceId { get; set; }
   }
}
