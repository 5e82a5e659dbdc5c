/*
 * Builds a vSAN iSCSI VIP configuration object from the parameters and writes it to the pipeline,
 * taking no managed object as input. DoWork first runs Validate. Validate requires at least one
 * complete IPv4 or IPv6 address/subnet pair and checks that each value given parses as an address
 * of the right family. DoWork then passes everything to the vSAN service and writes the result.
 * GetMoListFromCmdletParameter supplies no objects, and DoWork returns null, so no task is
 * produced.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Net.Sockets;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;


namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.New, "VsanIscsiVipConfig"
      , ConfirmImpact = ConfirmImpact.None
      , SupportsShouldProcess = false
      )]
   [OutputType(typeof(VsanIscsiVipConfiguration))]
   public class NewVsanIscsiVipConfig : StorageCmdletBase
   {
      [Parameter(Mandatory = false)]
      public string VSwitchConfigVSwitchName { get; set; }

      [Parameter(Mandatory = false)]
      public string DVSwitchUuid { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv4Address { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv4Gateway { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv4Subnet { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv6Address { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv6Gateway { get; set; }

      [Parameter(Mandatory = false)]
      public string IPv6Subnet { get; set; }

      /// <summary>
      /// The getter returns 0 when unset, but DoWork passes the nullable _VSwitchConfigVlanId, so
      /// an unset VLAN id stays null.
      /// </summary>
      [Parameter(Mandatory = false)]
      public int VSwitchConfigVlanId
      {
         get { return _VSwitchConfigVlanId.GetValueOrDefault(); }
         set { _VSwitchConfigVlanId = value; }
      }
       
      /// <summary>
      /// A mandatory bool, so the caller must state true or false explicitly.
      /// </summary>
      [Parameter(Mandatory = true)]
      public bool IscsiVipEnabled { get; set; }

      [Parameter(Mandatory = false)]
      public string DVSwitchConfigPortGroup { get; set; }

      #region Overridden methods

      protected void Validate()
      {
         bool hasIpv4 = !string.IsNullOrWhiteSpace(IPv4Address) || !string.IsNullOrWhiteSpace(IPv4Subnet);
         bool hasIpv6 = !string.IsNullOrWhiteSpace(IPv6Address) || !string.IsNullOrWhiteSpace(IPv6Subnet);

         if (!hasIpv4 && !hasIpv6)
         {
            throw new ArgumentException("Either IPv4Address+IPv4Subnet or IPv6Address+IPv6Subnet must be provided.");
         }

         if (!string.IsNullOrWhiteSpace(IPv4Address) && string.IsNullOrWhiteSpace(IPv4Subnet))
         {
            throw new ArgumentException("IPv4Subnet is required when IPv4Address is provided.");
         }
         if (string.IsNullOrWhiteSpace(IPv4Address) && !string.IsNullOrWhiteSpace(IPv4Subnet))
         {
            throw new ArgumentException("IPv4Address is required when IPv4Subnet is provided.");
         }

         if (!string.IsNullOrWhiteSpace(IPv6Address) && string.IsNullOrWhiteSpace(IPv6Subnet))
         {
            throw new ArgumentException("IPv6Subnet is required when IPv6Address is provided.");
         }
         if (string.IsNullOrWhiteSpace(IPv6Address) && !string.IsNullOrWhiteSpace(IPv6Subnet))
         {
            throw new ArgumentException("IPv6Address is required when IPv6Subnet is provided.");
         }

         // Runs after the pairing checks, so each non-blank value already has its partner; blank
         // values return early inside ValidateIp.
         ValidateIp(IPv4Address, AddressFamily.InterNetwork, nameof(IPv4Address));
         ValidateIp(IPv4Subnet, AddressFamily.InterNetwork, nameof(IPv4Subnet));
         ValidateIp(IPv6Address, AddressFamily.InterNetworkV6, nameof(IPv6Address));
         ValidateIp(IPv6Subnet, AddressFamily.InterNetworkV6, nameof(IPv6Subnet));
      }

      private void ValidateIp(string value, AddressFamily expectedFamily, string name)
      {
         if (string.IsNullOrWhiteSpace(value)) return;
         if (!System.Net.IPAddress.TryParse(value, out var ip) || ip.AddressFamily != expectedFamily)
         {
            throw new ArgumentException($"{name} is not a valid {expectedFamily} address.");
         }
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Validation runs inside DoWork, so a failure throws before the service is called.
         Validate();
         try
         {
            // The true argument makes PowerShell enumerate a returned collection into separate
            // pipeline objects.
            WriteObject(
               client.VsanService.NewVsanIscsiVipConfig(
                  IscsiVipEnabled,
                  IPv4Address,
                  IPv4Gateway,
                  IPv4Subnet,
                  IPv6Address,
                  IPv6Gateway,
                  IPv6Subnet,
                  _VSwitchConfigVlanId
                  , VSwitchConfigVSwitchName
                  , DVSwitchUuid
                  , DVSwitchConfigPortGroup),
                  true);
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
         {
            // A VimException from the service is reported rather than rethrown, and nothing is
            // written.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }
         // No tasks are returned because the output has already been written directly.
         return null;
      }


      /// <summary>
      /// Supplies no managed objects and no parameter name; isServerParameterObnOnly is still set
      /// to true.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Lets code outside the class write to this cmdlet's output through the protected
      /// WriteObject.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      #endregion

      #region Data Members

      private int? _VSwitchConfigVlanId;

      #endregion

   }
}
