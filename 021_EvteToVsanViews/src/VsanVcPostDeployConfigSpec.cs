/*
 * Specifies post-deploy setup: datacenter and cluster names, hosts to connect, data-efficiency and
 * encryption settings, a native key provider spec, license key strings, a TaskId, a cluster mode
 * and deconverged network settings. FirstHost is a single HostConnectSpec kept apart from the
 * HostsToAdd array.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVcPostDeployConfigSpec : DynamicData {
      public System.String DcName { get; set; }
      public System.String ClusterName { get; set; }
      public EvteTo.Vim.HostConnectSpec FirstHost { get; set; }
      public EvteTo.Vim.HostConnectSpec[] HostsToAdd { get; set; }
      public VsanDataEfficiencyConfig VsanDataEfficiencyConfig { get; set; }
      public System.String VsanLicenseKey { get; set; }
      public System.String HostLicenseKey { get; set; }
      public System.String TaskId { get; set; }
      public VsanHostEncryptionInfo VsanDataEncryptionConfig { get; set; }
      public VsanHostCreateNativeKeyProviderSpec CreateNativeKeyProviderSpec { get; set; }
      public System.String VsanClusterMode { get; set; }
      public VsanDeconvergedNetConfig DeconvergedNetConfig { get; set; }
   }
}
