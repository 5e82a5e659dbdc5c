/*
 * Holds an IP address, subnet and gateway, all as plain strings with no format checks in this
 * class.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVipNetworkConfig : DynamicData {
      public System.String IpAddress { get; set; }
      public System.String Subnet { get; set; }
      public System.String Gateway { get; set; }
   }
}
