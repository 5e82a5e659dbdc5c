/*
 * Builds one vSAN file share network permission, made of a root squash flag, a client address set
 * and an access type, and writes it to the pipeline. The address set may be "*", one IPv4 or IPv6
 * address, a range of two addresses joined by a hyphen, or an address with a CIDR prefix. Three
 * regexes first sort the text by shape, then IPAddress.TryParse checks the parts of that shape.
 * DoWork passes the values to the storage client's vSAN service and writes the object it returns
 * instead of returning tasks.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;

using VMF = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using VSF = EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Cmdlet for creating VsanFileShareNetworkPermission
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFileShareNetworkPermission",
      SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
   [OutputType(new[] { typeof(VsanFileShareNetworkPermission) })]
   public class NewVsanFileShareNetworkPermission : StorageCmdletBase
   {
      #region Cmdlet Parameters
      /// <summary>
      /// Specifies if root access is allowed.
      /// </summary>
      [Parameter()]
      public SwitchParameter AllowSquashRoot { get; set; } = false;

      /// <summary>
      /// IP set or Subnet in CIDR format.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string IPSetOrSubnet { get; set; }

      /// <summary>
      /// Type of access - Read or Read/Write.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanFileShareAccessType VsanFileShareAccessPermission { get; set; }
      #endregion
      #region Overrides
/// <summary>
/// This method  will validate the parameters passed in the cmdlet
/// </summary>
/// <returns>
/// A boolean  is returned based on whether the parameters passed the validation 
/// or not
/// </returns>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Any rejected form throws here, so DoWork never runs for this record. The message does
         // not include the bad value.
         if (!IsValidIpData(IPSetOrSubnet))
         {
            throw new ParameterBindingException(
               Strings.Vsan_NewVsanFileShareNetworkPermission_InvalidIPSetOrSubnet);
         }
         return true;
      }
/// <summary>
/// This method  will create the file share network permission and write it to the output
/// </summary>
/// <param name="client">
/// The storage client
/// </param>
/// <param name="moList">
/// ListVIObjectCoreInterop
/// </param>
/// <returns>
/// Always null; the permission is written to the output
/// </returns>
        protected override List<TaskInterop> DoWork(StorageClient client,
                                               List<VIObjectCoreInterop> moList)
        {
            try
            {
                // SupportsShouldProcess is set, so under -WhatIf the permission is neither built
                // nor written.
                if (ShouldProcess(Strings.Vsan_NewVsanFileShareNetworkPermission_DoWork_Action))
                {
                    var fileShareNetworkPermission = client.VsanService.NewVsanFileShareNetworkPermission(AllowSquashRoot, IPSetOrSubnet, VsanFileShareAccessPermission);

                    // The permission goes to the pipeline, so no task is tracked.
                    WriteOutput(fileShareNetworkPermission);
                }
            }
            catch (VimException vimException)
            {
                // A VimException goes to the shared error service, so nothing is written and null
                // is returned.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

            }
            return null;
        }
        #endregion

        #region WriteObject()
        /// <summary>
        /// writes the result of the cmdlet.
        /// </summary>
        /// <param name="obj"></param>
        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        #endregion
        #region private methods
        // Only the characters are checked: hex digits, colons and dots, which covers both IPv4 and
        // IPv6 text. IPAddress.TryParse decides whether the text is a real address.
        private static readonly Regex SINGLE_IP_ADDRESS = new Regex(@"^[a-f\d:.]+$", RegexOptions.IgnoreCase);
        // Two address-like parts must be joined by exactly one hyphen, and neither part may
        // contain a slash.
        private static readonly Regex IP_ADDRESS_RANGE = new Regex(@"^[a-f\d:.]+-[a-f\d:.]+$", RegexOptions.IgnoreCase);
        // Uses the single address characters plus the slash, and does not limit how many slashes
        // appear.
        private static readonly Regex IP_ADDRESS_SUBNET = new Regex(@"^[a-f\d:.\/]+$", RegexOptions.IgnoreCase);

        private string GetIpDataType(string data)
        {
            if (SINGLE_IP_ADDRESS.IsMatch(data))
            {
                return "SINGLE";
            }
            if (IP_ADDRESS_RANGE.IsMatch(data))
            {
                return "RANGE";
            }
            if (IP_ADDRESS_SUBNET.IsMatch(data))
            {
                return "SUBNET";
            }

            return null;
        }

        private bool IsValidIpData(string ipString)
        {
            if (ipString == null)
            {
                return false;
            }

            // Only this local copy is trimmed; DoWork sends the IPSetOrSubnet property as it was
            // given.
            ipString = ipString.Trim();
            // "*" is accepted before the regexes run, because none of them would match it.
            if ("*" == ipString)
            {
                return true;
            }
            IPAddress ipAddress = null;

            string type = GetIpDataType(ipString);
            // A null type, meaning no pattern matched, falls to the default case and is rejected.
            switch (type)
            {
                case "SINGLE":
                    if (!IPAddress.TryParse(ipString, out ipAddress))
                    {
                        return false;
                    }

                    break;

                case "RANGE":
                    var chunks = ipString.Split('-');
                    if (chunks.Length != 2 || !IPAddress.TryParse(chunks[0], out ipAddress) || !IPAddress.TryParse(chunks[1], out ipAddress))
                    {
                        return false;
                    }

                    break;

                case "SUBNET":
                    chunks = ipString.Split('/');
                    var suffix = 0;
                    if (chunks.Length != 2 || !IPAddress.TryParse(chunks[0], out ipAddress) || !int.TryParse(chunks[1], out suffix))
                    {
                        return false;
                    }

                    // The allowed prefix length depends on the family of the parsed base address.
                    switch (ipAddress.AddressFamily)
                    {
                        case AddressFamily.InterNetwork:
                            // IPv4 prefixes must be 1 to 32, so "/0" and "/33" are rejected.
                            if (suffix <= 0 || suffix > 32)
                            {
                                return false;
                            }

                            break;

                        case AddressFamily.InterNetworkV6:
                            // IPv6 prefixes must be 1 to 128; for example, "fe80::/64" passes.
                            if (suffix <= 0 || suffix > 128)
                            {
                                return false;
                            }

                            break;

                        default:
                            // A base address of any other family is rejected whatever its prefix.
                            return false;
                    }

                    break;

                default:
                    return false;
            }

            // Reached only after the matching case has passed all its checks.
            return true;
        }
        #endregion
    }
}
