/*
 * Tracks site maintenance on a host with a State string, an optional StartTime, HostCount and
 * Hosts, and a StatusUpdateTime. StartTime is a nullable DateTime, while StatusUpdateTime is a
 * nullable Int64.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanHostSiteMaintenanceStatus : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Host { get; set; }
      public System.String State { get; set; }
      public System.Nullable<System.DateTime> StartTime { get; set; }
      public System.Nullable<System.Int64> HostCount { get; set; }
      public System.String[] Hosts { get; set; }
      public System.Nullable<System.Int64> StatusUpdateTime { get; set; }
   }
}
