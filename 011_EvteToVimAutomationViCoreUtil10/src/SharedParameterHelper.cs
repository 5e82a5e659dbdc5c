/*
 * Checks parameters, inventory placement and live server state before an operation runs, and
 * throws an exception that carries a resource string ID whenever a rule is broken. Most methods
 * are stand-alone guards that test values or inventory objects against type, range or combination
 * rules. A few return derived values instead: parsed account parts, default CHAP names, supported
 * file-system versions, a mapped disk storage format or filtered object and server lists. Some
 * guards chain: the resource pool parent check calls the host-state check, which reads two runtime
 * properties from the server and converts them through GetVMHostState before comparing them with
 * the expected states, and both NIC teaming checks end in one shared NIC overlap check. The class
 * holds no mutable state; the only shared values are four constants, and guards that take a client
 * or object query it live through ConnectivityService, MoService or InventoryService.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Account;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Util10.Common;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using VIObjectInterop = EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectInterop;
using VIObjectCoreInterop = EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   /// <summary>
   /// Every failure builds its exception through ExceptionHelper with a resource string ID and
   /// ResourceHelper.ResourceService; the arguments after the service, such as the offending type
   /// name or a list of allowed values, are passed along as format values for that resource entry.
   /// </summary>
   public static class SharedParameterHelper
   {
        /// <summary>
        /// Upper bound, in characters, for names checked by TryValidateInventoryItemNameLength; a
        /// name of exactly 80 characters passes, 81 throws, and the limit itself is the message
        /// argument.
        /// </summary>
        private const int MAX_INVENTORY_NAME_LENGTH = 80;
        /// <summary>
        /// Compared case-sensitively with the PROCESSOR_ARCHITECTURE environment variable in
        /// TryVerify32bitArchitecture, so only this exact lowercase text passes.
        /// </summary>
        private const string X86_ARCHITECTURE = "x86";
        /// <summary>
        /// The VMFS and NFS names are the only file-system types
        /// AssertFileSystemVersionIsSupportedByHost accepts; List.Contains matches them exactly, so
        /// callers must use these upper-case spellings, and the choice selects which version table
        /// is consulted.
        /// </summary>
        private const string FILE_SYSTEM_TYPE_VMFS = "VMFS";
        private const string FILE_SYSTEM_TYPE_NFS = "NFS";

        /// <summary>
        /// Tries to verify that the client is not ESX host client.
        /// </summary>
        /// <param name="client"></param>
        public static void TryVerifyHost(VIAutomation client)
        {
            // Wraps the single client in a one-element list so both overloads share one loop and
            // one error.
            TryVerifyHost(new List<VIAutomation>(1) { client });
        }

        /// <summary>
        /// Tries to verify that the client is not ESX host client.
        /// </summary>
        /// <param name="ClientListToExecuteAgainst"></param>
        public static void TryVerifyHost(IEnumerable<VIAutomation> ClientListToExecuteAgainst)
        {
            // Clients are checked in enumeration order and the loop stops at the first host-agent
            // connection, so later clients are never queried; an empty sequence passes without any
            // server call.
            foreach (VIAutomation client in ClientListToExecuteAgainst)
            {
                // GetApiInfo is read per client, and ApiType.HostAgent is the only API type this
                // guard rejects; any other type lets the loop continue.
                if (client.ConnectivityService.GetApiInfo().ApiType == ApiType.HostAgent)
                {
                    throw ExceptionHelper.NewInvalidArgument(
                        "Common_SharedParameterHelper_TryVerifyHost_HostSpecifiedOnEsxServer",
                        "host", ResourceHelper.ResourceService);
                }
            }
        }

     ///<summary>
     /// Validates that the source container of a new folder is datacenter or folder
     /// </summary>
     /// <param name="parentContainer"></param>
      public static void TryValidateFolderParentContainer(VIContainerInterop parentContainer)
      {
        // Any Datacenter or any Folder passes, whatever its folder type. Callers must pass a
        // non-null container: null fails both type tests, and the message argument then calls
        // GetType() on it.
        if ( ! (parentContainer is Datacenter || parentContainer is Folder))
        {
           throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_TryValidateFolderParentContainer_InvalidContainer",
                  "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
        }
      }


     ///<summary>
     /// Validates that the source container of a new datacenter is a root folder
     /// </summary>
     /// <param name="parentContainer"></param>
      public static void TryValidateDatacenterParentContainer(VIContainerInterop parentContainer)
      {
         // Only a Folder whose Type is RootFolder passes; the cast is reached only after the
         // is-test succeeds, so the || short-circuit keeps other container kinds from throwing
         // InvalidCastException.
         if (!(parentContainer is Folder) ||
             ((Folder) parentContainer).Type != FolderType.RootFolder)
         {
            throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_TryValidateDatacenterParentContainer_InvalidContainer",
                  "parentContainer", ResourceHelper.ResourceService);
         }
      }

      /// <summary>
      /// Validates if parent container for Datastore is of valid type
      /// </summary>
      /// <param name="parentContainer"></param>
      public static void TryValidateDatastoreParentContainer(VIObjectInterop parentContainer)
      {
          // Datacenter, any Folder or DatastoreCluster passes; unlike the template and cluster
          // checks, the folder type is not examined here.
          if (!(parentContainer is Datacenter) &&
              !(parentContainer is Folder) &&
              !(parentContainer is DatastoreCluster))
          {
              throw ExceptionHelper.NewInvalidArgument(
                "Common_SharedParameterHelper_TryValidateDatastoreParentContainer_InvalidContainer",
                "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
          }
      }

         ///<summary>
     /// Validates that the destination of a template is datacenter or folder
     /// </summary>
     /// <param name="parentContainer"></param>
      public static void TryValidateTemplateParentContainer(VIContainerInterop parentContainer)
      {
        // Reads as: reject when the container is neither a Datacenter nor a VMHostInterop and is
        // also not a VM-type folder. So a host or a datacenter passes outright, a folder passes
        // only with Type VM, and a Cluster or ResourcePool is rejected.
        if ((!(parentContainer is Datacenter) && 
             !(parentContainer is VMHostInterop))
            &&
            (!(parentContainer is Folder) ||
             ((Folder) parentContainer).Type != FolderType.VM))
        {
           throw ExceptionHelper.NewInvalidArgument(
                  "Core_SharedParameterHelper_TryValidateLocationForTemplate_InvalidLocation",
                  "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
        }
      }
      ///<summary>
      /// Asserts that the destination of a template is datacenter or folder
      /// </summary>
      /// <param name="parentContainer"></param>
      public static void AssertTemplateParentContainer(VIContainerInterop parentContainer)
      {
          // Same rule as TryValidateTemplateParentContainer without the host case: only a
          // Datacenter or a VM-type Folder passes, so a VMHostInterop that the Try variant accepts
          // is rejected here under a different resource ID.
          if (!(parentContainer is Datacenter) 
              && 
              (!(parentContainer is Folder) ||
              ((Folder)parentContainer).Type != FolderType.VM))
          {
              throw ExceptionHelper.NewInvalidArgument(
                     "Core_SharedParameterHelper_AssertTemplateParentContainer_InvalidLocation",
                     "parentContainer", ResourceHelper.ResourceService, 
                     parentContainer.GetType().Name);
          }
      }

      /// <summary>
      /// Validation runs in two stages, each with its own resource ID so the message shows which
      /// rule failed: first the kind must be Datacenter, Folder, Cluster or ResourcePool, then
      /// folders are narrowed further.
      /// </summary>
      public static void TryValidateVmHostParentContainer(VIContainerInterop parentContainer)
      {
         if ((!(parentContainer is Datacenter)) &&
             (!(parentContainer is Folder)) &&
             (!(parentContainer is Cluster)) &&
             (!(parentContainer is ResourcePool)))
         {
            throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_TryValidateVmHostParentContainer_InvalidContainer",
                  "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
         }

         // The as-cast yields null for non-folders, so the second stage only affects folders; a VM
         // folder or the root folder is rejected, while any other folder type that got past the
         // first stage passes.
         var containerAsFolder = parentContainer as Folder;
         if ((containerAsFolder != null) &&
             ((containerAsFolder.Type == FolderType.VM) ||
              (containerAsFolder.Type == FolderType.RootFolder)))
         {
            throw ExceptionHelper.NewInvalidArgument(
               "Common_SharedParameterHelper_TryValidateVmHostParentContainer_InvalidFolder",
               "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
         }
      }

      /// <summary>
      /// The container must be a ResourcePool, VApp, host or Cluster; for a host the live host
      /// state is checked as well, but only while the host's own client reports a connection.
      /// </summary>
      public static void TryValidateResourcePoolParentContainer(VIContainerInterop parentContainer)
      {
          if (!(parentContainer is ResourcePool) &&
            !(parentContainer is VApp) &&
            !(parentContainer is VMHostInterop) &&
            !(parentContainer is Cluster))
          {
              throw ExceptionHelper.NewInvalidArgument(
                "Common_SharedParameterHelper_TryValidateResourcePoolParentContainer_InvalidContainer",
                "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
          }

          // If the parent is not connected we cannot do anything else here
          if ((parentContainer is VMHostInterop) && 
              ((VIObjectCoreInterop)parentContainer).GetClient().ConnectivityService.IsConnected)
          {
              // Requires exactly VMHostState.Connected. GetVMHostState reports a connected host in
              // maintenance mode as Maintenance, so such a host fails here; this step also makes a
              // server round trip to read the host's runtime state.
              VerifyVmHostState((VMHostInterop)parentContainer, VMHostState.Connected);
          }
      }

      /// <summary>
      /// Accepts ResourcePool, VApp, host, Datacenter, Cluster, or a Folder whose Type is VM; a
      /// folder of any other type fails. The folder cast is guarded by the preceding is-test
      /// through ||.
      /// </summary>
      public static void TryValidateVAppParentContainer(VIContainerInterop parentContainer)
      {
          if (!(parentContainer is ResourcePool) &&
            !(parentContainer is VApp) &&
            !(parentContainer is VMHostInterop) &&
            (!(parentContainer is Folder) ||
             ((Folder)parentContainer).Type !=FolderType.VM) &&
             !(parentContainer is Datacenter) &&
             !(parentContainer is Cluster))
          {
              throw ExceptionHelper.NewInvalidArgument(
                "Common_SharedParameterHelper_TryValidateVAppParentContainer_InvalidContainer",
                "parentContainer", ResourceHelper.ResourceService, parentContainer.GetType().Name);
          }
      }

      /// <summary>
      /// Verify the provided values of cpuCount and maxCpuCount are valid
      /// for changing the values of the properties of a virtual machine.
      /// </summary>
      /// <param name="cpuCount"></param>
      /// <param name="maxCpuCount"></param>
      public static void TryValidateVmCpuCount(int cpuCount, int? maxCpuCount)
      {
         // The flag gathers both rules before a single throw, so every failure reports the same
         // resource ID against cpuCount. Example: cpuCount 4 with maxCpuCount 2 fails the second
         // rule; cpuCount 0 fails the first, and the maximum is then never compared.
         var verify = true;

         if (cpuCount <= 0)
         {
            verify = false;
         }
         if (verify == true)
         {
            // A null maxCpuCount skips the upper bound and leaves only the positive-count rule;
            // the int to int? comparison is lifted, so it would also be false for null.
            if (maxCpuCount != null && cpuCount > maxCpuCount)
            {
               verify = false;
            }
         }

         if (verify == false)
         {
            throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_TryValidateVmCpuCount_InvalidCpuCount",
                  "cpuCount", ResourceHelper.ResourceService);
         }
      }

       /// <summary>
      /// Verifies that the specified string is valid IPV6 address, range or CIDR based notation
      /// </summary>
       /// <param name="address">address to be validated</param>
       /// <param name="acceptPrefixLength">flag indicating whether prefix length can be specified in the address</param>
       /// <param name="parameterName">name of the parameter used for rescurce string formatting in case of exception</param>
      public static void TryValidateIPv6Address(string address, bool acceptPrefixLength, string parameterName)
      {
         IPAddress ip;
         // Null is turned into an empty string before splitting so parts is never null; the null
         // input is still rejected by the IsNullOrEmpty test below, which runs first.
         string[] parts = (address ?? string.Empty).Split('/');
         int prefixLength;

         // Rejected, in order: empty input, a host part that IPAddress.TryParse cannot read, a
         // parsed address that is not IPv6 (an IPv4 literal fails here), a slash when prefixes are
         // not allowed, more than one slash, or a prefix that is not an integer from 0 to 128.
         // Example: "fe80::1/64" passes with acceptPrefixLength true and fails with it false.
         if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(parts[0], out ip) || 
             ip.AddressFamily != AddressFamily.InterNetworkV6 || 
             ((!acceptPrefixLength && address.Contains('/')) || 
             (parts.Length > 2 || (parts.Length == 2 && (!int.TryParse(parts[1],out prefixLength) 
             || prefixLength < 0 || prefixLength > 128)))))
         {
             // The resource ID depends on whether prefixes were allowed, and parameterName is the
             // format argument, so the message names the caller's parameter rather than the fixed
             // "address" argument name.
             throw ExceptionHelper.NewInvalidArgument(
              acceptPrefixLength ? 
                  "Common_SharedParameterHelper_TryValidateIPv6Address_InvalidFormat" : 
                  "Common_SharedParameterHelper_TryValidateIPv6Address_InvalidFormatWithoutPrefix",
              "address", 
              ResourceHelper.ResourceService, parameterName);
         }
      }


     /// <summary>
     /// Verifies if parameter is not null, throws otherwise.
     /// </summary>
     /// <param name="parameter">Parameter which should be validated.</param>
     /// <param name="parameterName">Parameter name, used to create exceptions.</param>
      public static void AssertNotNull(object parameter,
                                         string parameterName)
      {
          // Only null fails; any instance passes, including boxed value types such as 0 or false.
          if (parameter == null)
          {
              throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_AssertValidClusterContainer_ParameterRequired",
                  "parameterName", ResourceHelper.ResourceService, parameterName);
          }
      }

      /// <summary>
      /// Verifies if parameter is not null or empty , throws otherwise.
      /// </summary>
      /// <param name="parameter">Parameter which should be validated.</param>
      /// <param name="parameterName">Parameter name, used to create exceptions.</param>
      public static void AssertNotNullOrEmpty(string parameter,
                                               string parameterName)
      {
          // Both null and "" fail; a whitespace-only string such as " " is not empty and passes.
          if (string.IsNullOrEmpty(parameter))
          {
              throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_AssertNotNullOrEmpty_ParameterRequired",
                  "parameterName", ResourceHelper.ResourceService, parameterName);
          }
      }
      /// <summary>
      /// Verifies if a specified container is valid container for a cluster
      /// </summary>
      /// <param name="container"></param>
      public static void AssertValidClusterContainer(VIContainerInterop container)
      {
          // Only a Datacenter or a Folder of Type Host can hold a cluster; VM folders and root
          // folders are rejected, and the folder cast is guarded by the is-test.
          if ((!(container is Datacenter)) &&
            (!(container is Folder) ||
             ((Folder)container).Type != FolderType.Host))
          {
              throw ExceptionHelper.NewInvalidArgument(
                "Common_SharedParameterHelper_AssertValidClusterContainer_InvalidClusterContainer",
                "container", ResourceHelper.ResourceService, container.GetType().Name);
          }
      }

      /// <summary>
      /// Verifies if a specified container is valid container for a VM
      /// </summary>
      /// <param name="container"></param>
      public static void AssertValidVMContainer(VIContainerInterop container)
      {
          // A VM-type Folder short-circuits the outer test and passes without the inner check; any
          // other container must be a ResourcePool, VApp, host or Cluster, so a Datacenter is
          // rejected here.
          if (!(container is Folder) ||
             ((Folder)container).Type != FolderType.VM)
          {
              if ((!(container is ResourcePool)) &&
                !(container is VApp) &&
                !(container is VMHostInterop) &&
                !(container is Cluster))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                    "Common_SharedParameterHelper_AssertValidVMContainer_InvalidVMContainer",
                    "container", ResourceHelper.ResourceService, container.GetType().Name);
              }
          }
      }

      /// <summary>
      /// Verifes if a VI object is managed by another VC/ESX
      /// </summary>
      /// <param name="viObject"></param>
      /// <param name="client"></param>
      public static void AssertSameClient(VIObjectInterop viObject, VIAutomation client)
      {
          // Delegates with the object's own Name as the name shown in the error message.
          SharedParameterHelper.AssertSameClient(viObject, viObject.Name, client);
      }

      /// <summary>
      /// Verifes if a VI object is managed by another VC/ESX
      /// </summary>
      /// <param name="viObject"></param>
      /// <param name="viObjectName"></param>
      /// <param name="client"></param>
      public static void AssertSameClient(VIObjectCoreInterop viObject, string viObjectName, 
                                          VIAutomation client)
      {
          // Clients are compared with Equals, so the outcome follows VIAutomation's equality; a
          // mismatch reports the object's runtime type name and the given name.
          if (!viObject.GetClient().Equals(client))
          {
              throw ExceptionHelper.NewInvalidArgument(
                    "Common_SharedParameterHelper_AssertSameClient_ManagedByAnotherServer",
                    "object", ResourceHelper.ResourceService, viObject.GetType().Name, viObjectName);
          }
      }

        /// <summary>
        /// Verifies the existence of a VI object on the VC/ESX server
        /// </summary>
        /// <param name="viObject"></param>
        public static void AssertObjectExistsServerSide(VIObjectInterop viObject)
        {
            Exception moNotFoundException;
            // IsMoExisting answers through its return value and hands back the lookup failure in
            // the out parameter; that exception becomes the inner exception of the
            // ManagedObjectNotFound thrown below, and the object's Id fills the message and is
            // attached to the error.
            if (!viObject.GetClient().MoService.IsMoExisting(viObject.Id, out moNotFoundException))
            {
                throw new ManagedObjectNotFound("Common_SharedParameterHelper_AssertObjectExistsServerSide_ManagedObjectNotFound",
                                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound,
                                    string.Format(Resources.Strings.Common_SharedParameterHelper_AssertObjectExistsServerSide_ManagedObjectNotFound, viObject.Id),
                                    VimExceptionSeverity.Error, viObject, moNotFoundException, null, viObject.GetClient().ConnectionId, null, null, viObject.Id);
            }
        }

     /// <summary>
     /// Verifies that the VM power state is the expected one.
     /// </summary>
     /// <param name="currentState"></param>
     /// <param name="expectedState"></param>
      public static void VerifyVmPowerState(Vim.VirtualMachinePowerState currentState, 
                                             PowerState expectedState)
      {
         // A one-element array makes the list overload count one state and pick the single-state
         // message.
         VerifyVmPowerState(currentState, new[] { expectedState });
      }

     /// <summary>
     /// Verifies that the VM power state is the expected one.
     /// </summary>
     /// <param name="currentState"></param>
     /// <param name="expectedStateList"></param>
      public static void VerifyVmPowerState(Vim.VirtualMachinePowerState currentState,
                                             IEnumerable<PowerState> expectedStateList)
      {
          // Converts the API enum to PowerState by name, ignoring case; Enum.Parse throws
          // ArgumentException if the API value's name has no PowerState counterpart, before any
          // state is compared.
          VerifyVmPowerState(
              (PowerState)Enum.Parse(typeof(PowerState), currentState.ToString(), true),
              expectedStateList);
      }

        /// <summary>
        /// Verifies that the VM power state is the expected one.
        /// </summary>
        /// <param name="currentState"></param>
        /// <param name="expectedState"></param>
        public static void VerifyVmPowerState(
            PowerState currentState,
            PowerState expectedState)
        {
            // One-element array form: stateCount becomes 1 in the list overload, which selects the
            // single-state resource ID.
            VerifyVmPowerState(currentState, new[] { expectedState });
        }

        /// <summary>
        /// Verifies that the VM power state is the expected one.
        /// </summary>
        /// <param name="currentState"></param>
        /// <param name="expectedStateList"></param>
        public static void VerifyVmPowerState(
            PowerState currentState,
            IEnumerable<PowerState> expectedStateList)
        {
            // The whole sequence is walked instead of stopping on a match, because the count
            // chooses between the single-state and any-of-states messages. Example: PoweredOff
            // checked against { PoweredOn } fails with count 1; an empty list always fails with
            // count 0 and the any-of-states ID.
            var isExpectedState = false;
            var stateCount = 0;

            foreach (var state in expectedStateList)
            {
                isExpectedState |= (currentState == state);
                stateCount++;
            }

            if (!isExpectedState)
            {
                // The current state is passed as the error's target object, and the expected list,
                // formatted by FormattingHelper.EnumerableToString, is the message argument; no
                // connection id is attached.
                throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                     stateCount == 1 ? "Common_SharedParameterHelper_VerifyVmIsInState_VmNotInState" : "Common_SharedParameterHelper_VerifyVmIsInState_VmNotInAnyOfStates",
                                     ErrorCategory.InvalidOperation,
                                     currentState,
                                     null,
                                     typeof(ViError),
                                     ResourceHelper.ResourceService,
                                     null,
                                     Sdk.Util10.FormattingHelper.EnumerableToString(expectedStateList));
            }
        }

     /// <summary>
     /// Verifies that the specified host is in the specified state.
     /// </summary>
     /// <param name="host"></param>
     /// <param name="expectedState"></param>
      public static void VerifyVmHostState(VMHostInterop host,
                                            VMHostState expectedState)
      {
         // One-element array form of the host overload; it still reads the host's runtime state
         // from the server.
         SharedParameterHelper.VerifyVmHostState(host, new[] { expectedState });
      }

     /// <summary>
     /// Verifies that the specified host is in one of the specified states.
     /// </summary>
     /// <param name="host"></param>
     /// <param name="expectedStateList"></param>
      public static void VerifyVmHostState(VMHostInterop host,
                                            IEnumerable<VMHostState> expectedStateList)
      {
          // Only runtime.connectionState and runtime.inMaintenanceMode are requested, which are
          // exactly the properties GetVMHostState reads; if that method starts reading another
          // property, it must be added to this list too.
          Vim.HostSystem MoView = null;
          try {
              MoView = host.GetClient().MoService.GetViNetView<EvteTo.Vim.HostSystem>(
                  host.Id, new string[] { "runtime.connectionState", "runtime.inMaintenanceMode" });
          }
          catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault fault) {
              // A missing host becomes a client-side ObjectNotFound error naming the host; any
              // other MethodFault is rethrown with a bare throw, which keeps its original stack
              // trace.
              if (fault is ManagedObjectNotFound)
              {
                  throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                      "Common_SharedParameterHelper_VerifyVmHostObjectState_HostNotFound",
                      ErrorCategory.ObjectNotFound,
                      host,
                      null,
                      typeof(ViError),
                      ResourceHelper.ResourceService,
                      null,
                      host.Name);
              }
              throw;
          }

          // The view is converted to a VMHostState and handed to the state overload, so host
          // objects and raw states share one comparison and one set of messages.
          VerifyVmHostState(GetVMHostState(MoView), expectedStateList);
      }

       /// <summary>
      /// Translates the specified host state to an PowerCLI VmHostState value
      /// Note: Use the VMHostState enum name to get the corresponding HostSystemConnectionState
      /// </summary>
      /// <param name="hostView"></param>
      public static VMHostState GetVMHostState(Vim.HostSystem hostView)
      {
          // Defaults to NotResponding when the view has no Runtime data, so a missing runtime
          // never passes a Connected check.
          VMHostState res = VMHostState.NotResponding;

          if (hostView.Runtime != null)
          {
              // Name-based conversion: the API connection state's enum name must match a
              // VMHostState name. A connected host in maintenance mode is then reported as
              // Maintenance instead of Connected, while other states ignore the maintenance flag.
              res = CommonUtil.ConvertEnumNameBased<VMHostState>(hostView.Runtime.ConnectionState);

              if (res == VMHostState.Connected && hostView.Runtime.InMaintenanceMode)
              {
                  res = VMHostState.Maintenance;
              }
          }
          return res;
      }
     /// <summary>
     /// Verifies that the specified host is in one of the specified states.
     /// </summary>
     /// <param name="currentState"></param>
     /// <param name="expectedState"></param>
      public static void VerifyVmHostState(VMHostState currentState, 
                                            VMHostState expectedState)
      {
         // Single-state form; a mismatch produces the HostNotInState message.
         VerifyVmHostState(currentState, new[] { expectedState });
      }

     /// <summary>
     /// Verifies that the specified host is in one of the specified states.
     /// </summary>
     /// <param name="currentState"></param>
     /// <param name="expectedStateList"></param>
      public static void VerifyVmHostState(VMHostState currentState,
                                            IEnumerable<VMHostState> expectedStateList)
      {
         // Same count-and-match pattern as the power-state check: the full list is walked, a count
         // of 1 selects the single-state ID, and any other count, including 0 for an empty list,
         // selects the any-of-states ID.
         var isExpectedState = false;
         var stateCount = 0;

         foreach (var state in expectedStateList)
         {
            isExpectedState |= (currentState == state);
            stateCount++;
         }

         if (!isExpectedState)
         {
             // The current host state is the target object and the formatted expected list is the
             // message argument.
             throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                  stateCount == 1 ? "Common_SharedParameterHelper_VerifyVmHostState_HostNotInState" : "Common_SharedParameterHelper_VerifyVmHostState_HostNotInAnyOfStates",
                                  ErrorCategory.InvalidOperation,
                                  currentState,
                                  null,
                                  typeof(ViError),
                                  ResourceHelper.ResourceService,
                                  null,
                                  Sdk.Util10.FormattingHelper.EnumerableToString(expectedStateList));
        }
      }

      /// <summary>
      /// Verifies if IP address is valid
      /// </summary>
      /// <param name="ipAddress">IP address as a string</param>
      public static void TryValidateIpAddress(string ipAddress)
      {
          // Only IPv4 text is accepted, through the shared dotted-quad pattern with the IP-address
          // message.
          TryValidateNetworkAddress(ipAddress, "Common_SharedParameterHelper_TryValidateNetworkAddress_InvalidIpAddress");
      }

      /// <summary>
      /// Verifies if subnet mask is valid
      /// </summary>
      /// <param name="subnetMask">subnet mask as a string</param>
      public static void TryValidateSubnetMask(string subnetMask)
      {
          // Runs the same dotted-quad pattern as IP addresses, so only shape and octet ranges are
          // checked here, with the subnet-mask message.
          TryValidateNetworkAddress(subnetMask, "Common_SharedParameterHelper_TryValidateNetworkAddress_InvalidSubnetMask");
      }
      

      private static void TryValidateNetworkAddress(string networkAddress, string errorMessageId)
      {
          Regex rx = new Regex(@"^((\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.){3}(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
          // Null or empty input throws before the regex runs; the rejected value itself is the
          // message argument.
          if (string.IsNullOrEmpty(networkAddress) || !rx.IsMatch(networkAddress))
          {
              throw ExceptionHelper.NewInvalidArgument(errorMessageId,
                                                      "network", ResourceHelper.ResourceService, networkAddress);
          } 
      }

      /// <summary>
      /// Verifies if static mac address is valid
      /// </summary>
      /// <param name="macAddress">Mac address as a string</param>
      public static void TryValidateStaticMacAddress(string macAddress)
      {
          // Exactly six two-digit hex groups joined by colons, for example "0A:1b:2C:3d:4E:5F";
          // hyphens, dots or a group without its leading zero such as "A:1b:..." do not match.
          Regex rx = new Regex(@"^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

          if (string.IsNullOrEmpty(macAddress) || !rx.IsMatch(macAddress))
          {
              throw ExceptionHelper.NewInvalidArgument("Common_SharedParameterHelper_TryValidateStaticMacAddress_InvalidMacAddress",
                                                          "macAddress", ResourceHelper.ResourceService, macAddress);
          }
      }

      public static void ParseAccountFullName(string fullname, out string domain, out string name)
      {
         domain = null;
         name = string.Empty;

         if (!string.IsNullOrEmpty(fullname))
         {
            name = fullname;
            // Split counts pieces, so "a@b@c" yields three parts, skips the '@' form and falls
            // through to the backslash test; "user@" yields two parts and an empty domain string.
            var parts = fullname.Split('@');
            if (parts.Length == 2)
            {
               name = parts[0];
               domain = parts[1];
               // Returning here keeps the backslash split from running on an '@' form, so
               // "user@x\y" keeps domain "x\y".
               return;
            }

            parts = fullname.Split('\\');
            if (parts.Length == 2)
            {
               domain = parts[0];
               name = parts[1];
            }
         }
      }

      /// <summary>
      /// Returns only the name part; for null or empty input this is string.Empty, never null.
      /// </summary>
      public static string GetAccountName(string account)
      {
         string domain, acctName;
         ParseAccountFullName(account, out domain, out acctName);
         return acctName;
      }

      /// <summary>
      /// Returns null when neither a single '@' nor a single backslash separates the input, and ""
      /// for inputs such as "user@".
      /// </summary>
      public static string GetAccountDomainName(string account)
      {
         string domain, acctName;
         ParseAccountFullName(account, out domain, out acctName);
         return domain;
      }

      /// <summary>
      /// True only for a non-empty domain, so both "user@" and plain "user" report no domain.
      /// </summary>
      public static bool HasAccountDomainName(string account)
      {
         return !string.IsNullOrEmpty(GetAccountDomainName(account));
      }


      /// <summary>
      /// Check whether inventory item location is one of expected location types
      /// </summary>
      /// <param name="location"></param>
      /// <param name="validLocationTypeList"></param>
      /// <returns></returns>
      public static bool IsInventoryLocationValid(VIContainer location, IEnumerable<Type> validLocationTypeList)
      {
         // First-match search with IsInstanceOfType, so subclasses of a listed type count too. An
         // empty type list returns false, and so does a null location, because IsInstanceOfType is
         // false for null.
         var found = false;
         foreach (var locationValidType in validLocationTypeList)
         {
            if (locationValidType.IsInstanceOfType(location))
            {
               found = true;
               break;
            }
         }

         return found;
      }

      public static void TryValidateInventoryItemNameLength(string name)
      {
          // Null names pass; only length is checked, counted in UTF-16 code units as string.Length
          // reports them.
          if (name != null &&
            name.Length > MAX_INVENTORY_NAME_LENGTH)
          {
              throw ExceptionHelper.NewInvalidArgument("Common_SharedParameterHelper_TryValidateInventoryItemNameLength_InvalidLength",
                                                          "name", ResourceHelper.ResourceService, MAX_INVENTORY_NAME_LENGTH.ToString());
          }
      }


      public static void TryValidateClusterVMSwapfilePolicy(VMSwapfilePolicy? value)
      {
          // EvteTo KB 1004332
          if (value != null && value == VMSwapfilePolicy.InHostDatastore)
          {
              // Only InHostDatastore is rejected; null and every other policy pass.
              throw ExceptionHelper.NewInvalidArgument("Common_SharedParameterHelper_TryValidateClusterVMSwapfilePolicy_InvalidValue",
                                                          "VMSwapfilePolicy", ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// Checks if the running environment has the correct processor architecture
      /// </summary>
      public static void TryVerify32bitArchitecture()
      {
          // The variable describes the running process, so a 64-bit process reports a different
          // value, such as AMD64, and throws; an absent variable returns null and also throws.
          if (Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") != X86_ARCHITECTURE)
          {
              throw ExceptionHelper.NewInvalidArgument("Common_TryVerify32bitArchitecture_UnsupportedArchitecture",
                                                          "PROCESSOR_ARCHITECTURE", ResourceHelper.ResourceService);
          }
      }

      
      /// <summary>
      /// Validates the resource pool parameters.
      /// </summary>
      /// <param name="cpuSharesLevel">
      /// The cpu shares level.
      /// </param>
      /// <param name="numCpuShares">
      /// The num cpu shares.
      /// </param>
      /// <param name="memSharesLevel">
      /// The mem shares level.
      /// </param>
      /// <param name="numMemShares">
      /// The num mem shares.
      /// </param>
      /// <param name="cpuReservationMhz">
      /// The cpu reservation mhz.
      /// </param>
      /// <param name="cpuLimitMhz">
      /// The cpu limit mhz.
      /// </param>
      /// <param name="memReservationMB">
      /// The memory reservation mb.
      /// </param>
      /// <param name="memLimitMB">
      /// The memory limit mb.
      /// </param>
      public static void TryValidateResourcePoolParameters(
          SharesLevel? cpuSharesLevel,
          int? numCpuShares,
          SharesLevel? memSharesLevel,
          int? numMemShares,
          long? cpuReservationMhz,
          long? cpuLimitMhz,
          long? memReservationMB,
          long? memLimitMB)
      {
          // Four independent checks run in a fixed order and the first failure stops the rest: CPU
          // shares, memory shares, CPU reservation, then memory reservation.
          TryValidateResourcePoolCpuShares(cpuSharesLevel, numCpuShares);
          TryValidateResourcePoolMemShares(memSharesLevel, numMemShares);
          TryValidateResourcePoolCpuReservation(cpuReservationMhz, cpuLimitMhz);
          TryValidateResourcePoolMemReservation(memReservationMB, memLimitMB);
      }

      /// <summary>
      /// Validate resource pool cpu shares parameters.
      /// </summary>
      /// <param name="cpuSharesLevel">
      /// The cpu shares level.
      /// </param>
      /// <param name="numCpuShares">
      /// The num cpu shares.
      /// </param>
      private static void TryValidateResourcePoolCpuShares(SharesLevel? cpuSharesLevel, int? numCpuShares)
      {
          // An explicit share count is allowed only with SharesLevel.Custom or when no level is
          // given. Example: any non-Custom level together with numCpuShares 4000 throws, while
          // Custom with 4000, or a null level with 4000, passes.
          if (cpuSharesLevel.HasValue && cpuSharesLevel.Value != SharesLevel.Custom && numCpuShares.HasValue)
          {
              throw ExceptionHelper.NewInvalidArgument(
                  "Core_SharedParameterHelper_TryVaidateResourcePoolCpuShares_NumCpuSharesRequiresCustomSharesLevel",
                  "numCpuShares",
                  ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// Validate resource pool memery shares parameters.
      /// </summary>
      /// <param name="memSharesLevel">
      /// The memory shares level.
      /// </param>
      /// <param name="numMemShares">
      /// The number of memory shares.
      /// </param>
      private static void TryValidateResourcePoolMemShares(SharesLevel? memSharesLevel, int? numMemShares)
      {
          // Same rule as the CPU shares check, reported against numMemShares.
          if (memSharesLevel.HasValue && memSharesLevel.Value != SharesLevel.Custom && numMemShares.HasValue)
          {
              throw ExceptionHelper.NewInvalidArgument(
                  "Core_SharedParameterHelper_TryVaidateResourcePoolMemShares_NumMemSharesRequiresCustomSharesLevel",
                  "numMemShares",
                  ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// Validate resource pool cpu reservation.
      /// </summary>
      /// <param name="cpuReservationMhz">
      /// The cpu reservation mhz.
      /// </param>
      /// <param name="cpuLimitMhz">
      /// The cpu limit mhz.
      /// </param>
      private static void TryValidateResourcePoolCpuReservation(long? cpuReservationMhz, long? cpuLimitMhz)
      {
          // Lifted nullable comparisons are false when either side is null, so the check runs only
          // when both values are given and the limit is zero or more. Example: reservation 2000
          // with limit 1000 throws; limit -1 or a missing reservation skips the check; a
          // reservation equal to the limit passes.
          if (cpuLimitMhz >= 0L && cpuReservationMhz > cpuLimitMhz)
          {
              throw ExceptionHelper.NewInvalidArgument(
                    "Core_SharedParameterHelper_TryValidateResourcePoolCpuReservation_CpuReservationMhzExceedLimit",
                    "cpuReservationMhz",
                    ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// Validate resource pool memory reservation.
      /// </summary>
      /// <param name="memReservationMB">
      /// The memory reservation mb.
      /// </param>
      /// <param name="memLimitMB">
      /// The memory limit mb.
      /// </param>
      private static void TryValidateResourcePoolMemReservation(long? memReservationMB, long? memLimitMB)
      {
          // Same rule in megabytes for memory: a non-negative limit must be at least the
          // reservation, so reservation 4096 with limit 2048 throws.
          if (memLimitMB >= 0L && memReservationMB > memLimitMB)
          {
              throw ExceptionHelper.NewInvalidArgument(
                  "Core_SharedParameterHelper_TryValidateResourcePoolMemReservation_MemReservationMbExceedLimit",
                  "memReservation",
                  ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// At least one teaming setting must be given; only when all eight are null does this throw.
      /// The three NIC arrays are then checked for overlap by device name.
      /// </summary>
      public static void ValidateSetSwitchNicTeamingPolicy(
          LoadBalancingPolicy? balancingPolicy,
          NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
          int? beaconInterval,
          bool? notifySwitches,
          bool? failbackEnabled,
          PhysicalNic[] makeNicActive,
          PhysicalNic[] makeNicStandby,
          PhysicalNic[] makeNicUnused)
      {
          if (
              balancingPolicy==null &&
              failoverDetectionPolicy==null &&
              notifySwitches==null &&
              failbackEnabled==null &&
              makeNicActive==null &&
              makeNicStandby==null &&
              makeNicUnused==null &&
              beaconInterval == null)
          {
                throw ExceptionHelper.NewInvalidArgument(
                        "Common_SharedParameterHelper_ValidateSetSwitchNicTeamingPolicy_ParameterRequired",
                        "SwitchNicTeamingPolicy",
                        ResourceHelper.ResourceService);
          }
          // Runs only after the all-null test has passed, so an empty call never reaches the NIC
          // comparison.
          ValidateNicTeamingNics(makeNicActive, makeNicStandby, makeNicUnused);
      }


      /// <summary>
      /// Port group form with five inherit flags: twelve all-null values throw first, then
      /// inherit-versus-explicit conflicts are checked, then NIC overlap.
      /// </summary>
      public static void ValidateSetPortGroupNicTeamingPolicy(
          LoadBalancingPolicy? balancingPolicy,
          NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
          bool? notifySwitches,
          bool? failbackEnabled,
          PhysicalNic[] makeNicActive,
          PhysicalNic[] makeNicStandby,
          PhysicalNic[] makeNicUnused,
          bool? inheritFailback,
          bool? inheritFailoverOrder,
          bool? inheritLoadBalancingPolicy,
          bool? inheritNetworkFailoverDetectionPolicy,
          bool? inheritnotifySwitches)
      {
          if (
              balancingPolicy == null &&
              failoverDetectionPolicy == null &&
              notifySwitches == null &&
              failbackEnabled == null &&
              makeNicActive == null &&
              makeNicStandby == null &&
              makeNicUnused == null &&
              inheritFailback == null &&
              inheritFailoverOrder == null &&
              inheritLoadBalancingPolicy == null &&
              inheritNetworkFailoverDetectionPolicy == null &&
              inheritnotifySwitches == null)
          {
              throw ExceptionHelper.NewInvalidArgument(
                      "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_ParameterRequired",
                      "PortGroupNicTeamingPolicy",
                      ResourceHelper.ResourceService);
          }

          // An inherit flag set to true conflicts with an explicit value for the same setting; a
          // false or null flag imposes nothing. Example: inheritFailback true with failbackEnabled
          // false throws, and inheritFailoverOrder true with any of the three NIC arrays given
          // throws even if that array is empty.
          if ((inheritFailback != null && inheritFailback.Value && failbackEnabled != null)
              || (inheritFailoverOrder != null && inheritFailoverOrder.Value && (makeNicActive != null || makeNicStandby != null || makeNicUnused != null))
              || (inheritLoadBalancingPolicy != null && inheritLoadBalancingPolicy.Value && balancingPolicy != null)
              || (inheritNetworkFailoverDetectionPolicy != null && inheritNetworkFailoverDetectionPolicy.Value && failoverDetectionPolicy != null)
              || (inheritnotifySwitches != null && inheritnotifySwitches.Value && notifySwitches != null))
          {
              throw ExceptionHelper.NewInvalidArgument(
                      "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_InvalidParameterCombination",
                      "PortGroupNicTeamingPolicy",
                      ResourceHelper.ResourceService);
          }

          ValidateNicTeamingNics(makeNicActive, makeNicStandby, makeNicUnused);
      }


      /// <summary>
      /// Throws only when none of the three security settings is given; any single non-null value,
      /// including false, passes.
      /// </summary>
      static public void ValidateSetSwitchSecurityPolicy(
          bool? allowPromiscuous,
          bool? forgedTransmits,
          bool? macChanges)
      {
          if (allowPromiscuous == null &&
              forgedTransmits == null &&
              macChanges == null)
          {
              throw ExceptionHelper.NewInvalidArgument(
                      "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_ParameterRequired",
                      "VirtualSwitchSecurityPolicy",
                      ResourceHelper.ResourceService);
          }
      }


      /// <summary>
      /// At least one of six values must be given, and then each inherited flag set to true must
      /// not be paired with an explicit value for that same setting.
      /// </summary>
      static public void ValidateSetPortGroupSecurityPolicy(
          bool? allowPromiscuous,
          bool? forgedTransmits,
          bool? macChanges,
          bool? allowPromiscuousInherited,
          bool? forgedTransmitsInherited,
          bool? macChangesInherited)
      {
          if (allowPromiscuous == null &&
              forgedTransmits == null &&
              macChanges == null &&
              allowPromiscuousInherited == null &&
              forgedTransmitsInherited == null &&
              macChangesInherited == null)
          {
              throw ExceptionHelper.NewInvalidArgument(
                      "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_ParameterRequired",
                      "PortGroupSecurityPolicy",
                      ResourceHelper.ResourceService);
          }

          // Example: allowPromiscuousInherited true with allowPromiscuous false throws, while
          // allowPromiscuousInherited false with allowPromiscuous true passes.
          if ((allowPromiscuousInherited != null && allowPromiscuousInherited.Value && allowPromiscuous != null)
              || (forgedTransmitsInherited != null && forgedTransmitsInherited.Value && forgedTransmits != null)
              || (macChangesInherited != null && macChangesInherited.Value && macChanges != null))
          {
              throw ExceptionHelper.NewInvalidArgument(
                      "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_InvalidParameterCombination",
                      "PortGroupNicTeamingPolicy",
                      ResourceHelper.ResourceService);
          }
      }

      /// <summary>
      /// No device name may appear in two of the active, standby and unused lists; pairs are
      /// checked as active against standby, active against unused, then standby against unused.
      /// Null lists are skipped, and a name repeated within one list is not examined. Each pair is
      /// a nested scan, so cost grows with the product of the list sizes.
      /// </summary>
      static private void ValidateNicTeamingNics(
          IEnumerable<PhysicalNic> makeNicActive,
          IEnumerable<PhysicalNic> makeNicStandby,
          IEnumerable<PhysicalNic> makeNicUnused)
      {

          if (makeNicActive != null)
          {
              foreach (var nicActive in makeNicActive)
              {
                  // The name is computed once per active NIC and compared with ordinal string
                  // equality, so "nic0" and "NIC0" count as different devices.
                  var activeName = GetNicDeviceName(nicActive);
                  if (makeNicStandby != null)
                  {
                      var isContained = false;
                      foreach (var nicStandby in makeNicStandby)
                      {
                          if (GetNicDeviceName(nicStandby) == activeName)
                          {
                              isContained = true;
                              break;
                          }
                      }

                      if (isContained)
                      {
                          throw ExceptionHelper.NewInvalidArgument(
                                   "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_InvalidNicCombination",
                                   "NicTeamingNic",
                                   ResourceHelper.ResourceService);
                      }
                  }

                  if (makeNicUnused != null)
                  {
                      var isContained = false;
                      foreach (var nicUnused in makeNicUnused)
                      {
                          if (GetNicDeviceName(nicUnused) == activeName)
                          {
                              isContained = true;
                              break;
                          }
                      }

                      if (isContained)
                      {
                          throw ExceptionHelper.NewInvalidArgument(
                                   "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_InvalidNicCombination",
                                   "NicTeamingNic",
                                   ResourceHelper.ResourceService);
                      }
                  }
              }
          }

          if (makeNicStandby != null)
          {
              foreach (var nicStandby in makeNicStandby)
              {
                  if (makeNicUnused != null)
                  {
                      // Standby against unused is the last pair; overlaps involving the active
                      // list were already rejected above.
                      var standbyName = GetNicDeviceName(nicStandby);
                      var isContained = false;
                      foreach (var nicUnUsed in makeNicUnused)
                      {
                          if (GetNicDeviceName(nicUnUsed) == standbyName)
                          {
                              isContained = true;
                              break;
                          }
                      }

                      if (isContained)
                      {
                          throw ExceptionHelper.NewInvalidArgument(
                                   "Common_SharedParameterHelper_ValidateSetPortGroupNicTeamingPolicy_InvalidNicCombination",
                                   "NicTeamingNic",
                                   ResourceHelper.ResourceService);
                      }
                  }
              }
          }
      }

      /// <summary>
      /// Each element must be either a StringWrapperPhysicalNic, whose String holds the name, or a
      /// HostNic. Any other PhysicalNic type fails the cast with InvalidCastException, and a null
      /// element throws NullReferenceException when DeviceName is read.
      /// </summary>
      private static string GetNicDeviceName(PhysicalNic nic)
      {
          string nicDeviceName;
          if (nic is StringWrapperPhysicalNic)
          {
              nicDeviceName = ((StringWrapperPhysicalNic)nic).String;
          }
          else
          {
              nicDeviceName = ((HostNic)nic).DeviceName;
          }

          return nicDeviceName;
      }

      /// <summary>
      /// Validates whether conflicting CHAP authentication settings are present
      /// </summary>
      /// <param name="chapType"></param>
      /// <param name="chapName"></param>
      /// <param name="chapPassword"></param>
      /// <param name="mutualChapEnabled"></param>
      /// <param name="mutualChapName"></param>
      /// <param name="mutualChapPassword"></param>
      /// <param name="inheritChap"></param>
      /// <param name="inheritMutualChap"></param>
      public static void TryValidateConflictingChapAuthenticationSettings(ChapType? chapType,
                                                                          string chapName,
                                                                          string chapPassword,
                                                                          bool? mutualChapEnabled,
                                                                          string mutualChapName,
                                                                          string mutualChapPassword,
                                                                          bool? inheritChap,
                                                                          bool? inheritMutualChap)
      {
          // Rules run in a fixed order and the first failing one throws. A null chapType matches
          // none of the type comparisons, so rules keyed on a type apply only when a type is
          // given. Prohibited forbids every name, password and an enabled mutual CHAP.
          if (chapType == ChapType.Prohibited)
          {
              if (!string.IsNullOrEmpty(chapName) ||
                  !string.IsNullOrEmpty(chapPassword) ||
                  !string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword) || mutualChapEnabled.GetValueOrDefault())
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_ChapDisabled",
                       "chapType", ResourceHelper.ResourceService);
              }
          }
          // Only an explicit false counts; a null mutualChapEnabled skips this rule.
          if (mutualChapEnabled == false)
          {
              if (!string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_MutualChapDisabled",
                       "chapType", ResourceHelper.ResourceService);
              }
          }

          // Any given type other than Required forbids all mutual CHAP settings, so mutual CHAP
          // can only be set with ChapType.Required or with no type given.
          if (chapType != null && chapType != ChapType.Required)
          {
              if (mutualChapEnabled.GetValueOrDefault() || !string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_ChapMustBeRequired",
                       "chapType", ResourceHelper.ResourceService);
              }
          }

          //Verify that all parameters required to enable CHAP are present
          if (((chapType != null && chapType != ChapType.Prohibited) ||
               !string.IsNullOrEmpty(chapName)) && string.IsNullOrEmpty(chapPassword))
          {
              // Reached when a non-Prohibited type is given, or a CHAP name is set, without a
              // password. Example: chapType Required with chapName "init" and no password passes
              // the earlier rules and throws here.
              throw ExceptionHelper.NewInvalidArgument(
                   "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_ChapPasswordMissing",
                   "chapType", ResourceHelper.ResourceService);
          }

          //Verify that all parameters required to enable Mutual CHAP are present
          if (mutualChapEnabled.GetValueOrDefault() || !string.IsNullOrEmpty(mutualChapName))
          {
              // Mutual CHAP that is enabled or named needs its own password; a name together with
              // mutualChapEnabled false was already rejected above.
              if (string.IsNullOrEmpty(mutualChapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_MutualChapPasswordMissing",
                       "chapType", ResourceHelper.ResourceService);
              }
          }

          //Verify that incompatible CHAP Settings aren't present (Inherit and Disable/Enable)
          if (inheritChap.GetValueOrDefault())
          {
              // Inheriting CHAP excludes any explicit type, name or password.
              if (chapType != null || !string.IsNullOrEmpty(chapName) ||
                  !string.IsNullOrEmpty(chapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_InheritChapSpecified",
                       "chapType", ResourceHelper.ResourceService);
              }
          }

          //Verify that incompatible Mutual CHAP Settings aren't present (Inherit and Disable/Enable)
          if (inheritMutualChap.GetValueOrDefault())
          {
              // Inheriting mutual CHAP excludes an explicit enabled flag, whether true or false,
              // as well as a name or password.
              if (mutualChapEnabled != null || !string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_InheritMutualChapSpecified",
                       "chapType", ResourceHelper.ResourceService);
              }
          }

          //Verify that we pass the requirement for Inherit specified with CHAP disabled
          if (inheritChap == false && string.IsNullOrEmpty(chapPassword))
          {
              // An explicit inheritChap false requires a CHAP password. The empty format argument
              // here and "Mutual" below fill the same message for the two cases.
              throw ExceptionHelper.NewInvalidArgument(
                   "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_InheritChapDisabled",
                   "chapType", ResourceHelper.ResourceService, "");
          }
          //Verify that we pass the requirement for Inherit specified with Mutual CHAP disabled
          if (inheritMutualChap == false && string.IsNullOrEmpty(mutualChapPassword))
          {
              throw ExceptionHelper.NewInvalidArgument(
                   "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_InheritChapDisabled",
                   "chapType", ResourceHelper.ResourceService, "Mutual");
          }
      }

      /// <summary>
      /// Validates whether conflicting CHAP authentication settings are present
      /// </summary>
      /// <param name="chapType"></param>
      /// <param name="chapName"></param>
      /// <param name="chapPassword"></param>
      /// <param name="mutualChapEnabled"></param>
      /// <param name="mutualChapName"></param>
      /// <param name="mutualChapPassword"></param>
      /// <param name="inheritChap"></param>
      /// <param name="inheritMutualChap"></param>
      public static void TryValidateChapAuthenticationSettings(ChapType? chapType,
                                                               string chapName,
                                                               string chapPassword,
                                                               bool? mutualChapEnabled,
                                                               string mutualChapName,
                                                               string mutualChapPassword,
                                                               bool? inheritChap,
                                                               bool? inheritMutualChap)
      {
          // The full conflict rule set runs first, then the Prohibited and non-Required rules are
          // applied to the same inputs.
          TryValidateConflictingChapAuthenticationSettings(chapType, chapName, chapPassword, mutualChapEnabled,
              mutualChapName, mutualChapPassword, inheritChap, inheritMutualChap);
          if (chapType == ChapType.Prohibited)
          {
              if (!string.IsNullOrEmpty(chapName) ||
                  !string.IsNullOrEmpty(chapPassword) ||
                  !string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword) || mutualChapEnabled.GetValueOrDefault())
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_ChapDisabled",
                       "chapType", ResourceHelper.ResourceService);
              }
          }
          if (chapType != null && chapType != ChapType.Required)
          {
              if (mutualChapEnabled.GetValueOrDefault() || !string.IsNullOrEmpty(mutualChapName) ||
                  !string.IsNullOrEmpty(mutualChapPassword))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                       "Common_SharedParameterHelper_TryValidateChapAuthenticationSettings_ChapMustBeRequired",
                       "chapType", ResourceHelper.ResourceService);
              }
          }
      }

      /// <summary>
      /// The CHAP name defaults to the HBA name only when chapName is null and a non-Prohibited
      /// type is given; isDefault reports whether that happened. An empty chapName stays "" with
      /// isDefault false. Example: chapName null, type Required and HBA name "hbaA" return "hbaA"
      /// with isDefault true.
      /// </summary>
      public static string GetDefaultChapName(string iScsiHbaName, string chapName, ChapType? chapType, out bool isDefault)
      {
          string result = chapName;
          isDefault = false;
          if (chapName == null && chapType != null && chapType != ChapType.Prohibited)
          {
              result = iScsiHbaName;
              isDefault = true;
          }

          return result;
      }
      
      /// <summary>
      /// The mutual name defaults to the HBA name when it is null and mutual CHAP is enabled or a
      /// mutual password is given. Example: name null, enabled null and password "p" return the HBA
      /// name with isDefault true; enabled false with no password returns null.
      /// </summary>
      public static string GetDefaultMutualChapName(string iScsiHbaName, string mutualChapName, string mutualChapPassword, bool? mutualChapEnabled, out bool isDefault)
      {
          string result = mutualChapName;
          isDefault = false;
          if (mutualChapName == null && (mutualChapEnabled.GetValueOrDefault() || !string.IsNullOrEmpty(mutualChapPassword)))
          {
              result = iScsiHbaName;
              isDefault = true;
          }

          return result;
      }

      /// <summary>
      /// Iterates a list of VI objects and removes those
      /// without matching client property
      /// </summary>
      /// <param name="list"></param>
      /// <param name="client"></param>
      public static IList<T> FilterListByClient<T>(
          IList<T> list,
          VIAutomation client)
          where T : VIObjectCoreInterop
      {
          // Null input returns null rather than an empty list; otherwise a new list keeps the
          // matching elements in their original order and the input is left unmodified.
          var locationList = list != null ? new List<T>() : null;

          if (list != null)
          {
              foreach (T element in list)
              {
                  // Client matching uses Equals on the element's client, as AssertSameClient does.
                  if (element.GetClient().Equals(client))
                  {
                      locationList.Add(element);
                  }
              }
          }

          return locationList;
      }

      /// <summary>
      /// Checks whether the specified host has Powered On VMs. In that case - throws an exception.
      /// If it has - a check is applicable. If the host is not a cluster member - throw an exception.
      /// If it is a cluster member  - verify that the cluster supports vMotion of the VMs and that
      /// its DRS is configured for fully automated. If not - an exception is thrown. If yes - do nothing.
      /// </summary>
      /// <param name="client">VIAutomation class.</param>
      /// <param name="host">VMHost to be checked.</param>
      public static void CheckForPoweredOnVm(VIAutomation client, VMHostInterop host)
      {
          // The host is the only container searched, and the VMs are scanned up to the first
          // PoweredOn one; VMs in any other power state never trigger the cluster checks.
          var containerList = new List<VIContainerInterop>();
          containerList.Add(host);
          List<VirtualMachineInterop> virtualMachines =
              client.InventoryService.GetVM(null, null, null, containerList, true, null, null);

          bool hasPoweredOnVms = false;
          foreach (var vm in virtualMachines)
          {
              if (vm.PowerState == PowerState.PoweredOn)
              {
                  hasPoweredOnVms = true;
                  break;
              }
          }

          if (hasPoweredOnVms)
          {
              // Looks up clusters containing this host and examines only the first result; a host
              // with powered-on VMs passes only if that cluster's DrsAutomationLevel is
              // FullAutomated.
              List<ClusterInterop> cluster = client.InventoryService.GetCluster(null, null,
                                                    null, true, new VMHostInterop[] { host }, null);

              if (cluster != null && cluster.Count > 0)
              {
                  // Any level other than FullAutomated throws a PermissionDenied error naming the
                  // host.
                  if (cluster[0].DrsAutomationLevel != DrsAutomationLevel.FullAutomated)
                  {
                      throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                   "Common_SharedParameterHelper__CheckForPoweredOnVm_DrsNotFullyAutomated",
                                   ErrorCategory.PermissionDenied,
                                   host,
                                   null,
                                   typeof(ViError),
                                   ResourceHelper.ResourceService,
                                   client.ConnectionId,
                                   host.Name);
                  }
              }
              else
              {
                  // Reached when the host has powered-on VMs and belongs to no cluster; a null
                  // cluster list is handled the same as an empty one.
                  throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                   "Core_SetVMHost_DoWork_HasPoweredOnVm",
                                   ErrorCategory.PermissionDenied,
                                   host,
                                   null,
                                   typeof(ViError),
                                   ResourceHelper.ResourceService,
                                   client.ConnectionId,
                                   host.Name);
              }
          }
      }

       /// <summary>
       /// Checks if the datastore involved is accessible to the host associated
       /// to it.
       /// </summary>
       /// <param name="datastoreInfo"></param>
       public static void AssertDatastoreIsWritable(
          Vim.VirtualMachineDatastoreInfo datastoreInfo, VIAutomation client) 
      {
         // A null or empty Mode passes. Otherwise the lowercased mode must contain "write":
         // "readWrite" passes, while "readOnly" throws with the datastore name in the message.
         if (!string.IsNullOrEmpty(datastoreInfo.Mode) &&
            !datastoreInfo.Mode.ToLowerInvariant().Contains("write"))
         {
            throw new DatastoreNotWritableOnHost(
                "Common_SharedParameterHelper_AssertDatastoreIsWritable_DatastoreNotWritable",
                ErrorCategory.InvalidArgument,
                string.Format(Resources.Strings.Common_SharedParameterHelper_AssertDatastoreIsWritable_DatastoreNotWritable, datastoreInfo.Datastore.Name),
                VimExceptionSeverity.Error,
                null,
                null,
                null,
                client.ConnectionId);
         }
      }

       /// <summary>
       /// Check whether the given View type supports alarms
       /// </summary>
       /// <param name="viApiTypeName">type name from the View (.NET API) that corresponds to the ConnectivityService.GetApiInfo().Type</param>
       public static void AssertViTypeSupportsAlarms(string viApiTypeName)
       {
           // Exact names of the API view types accepted; List.Contains compares ordinally and
           // case-sensitively, so "hostsystem" fails.
           var supportedViApiTypes = new List<string>(new string[]
            {
               "ClusterComputeResource",
               "Datacenter",
               "Folder",
               "ResourcePool",
               "VApp",
               "VirtualMachine",
               "HostSystem",
               "Datastore"
            });
           if (!supportedViApiTypes.Contains(viApiTypeName))
           {
               throw new VimException("Common_SharedParameterHelper_AssertViTypeSupportsAlarms_NotSupported",
                                EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                                string.Format(Resources.Strings.Common_SharedParameterHelper_AssertPowerCLIObjectSupportsAlarms_NotSupported, viApiTypeName),
                                VimExceptionSeverity.Error,
                                null,
                                null,
                                null,
                                null);
           }
       }

       /// <summary>
       /// Check whether the given object type supports alarms
       /// </summary>
       /// <param name="viObjectInterop">the object to be checked</param>
       public static void AssertPowerCliObjectSupportsAlarms(EvteTo.VimAutomation.Sdk.Types.V1.VIObjectCore viObjectInterop)
       {
           // IsAssignableFrom accepts the listed types and anything derived from or implementing
           // them, so the object's concrete runtime type does not itself need to be in the list.
           var typesThatSupportAlarms = new List<Type>(GetTypesThatSupportAlarms());
           if (!typesThatSupportAlarms.Exists(type => type.IsAssignableFrom(viObjectInterop.GetType())))
           {
               throw new VimException("Common_SharedParameterHelper_AssertPowerCLIObjectSupportsAlarms_NotSupported",
                                EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                                string.Format(Resources.Strings.Common_SharedParameterHelper_AssertPowerCLIObjectSupportsAlarms_NotSupported, viObjectInterop.GetType().Name),
                                VimExceptionSeverity.Error,
                                null,
                                null,
                                null,
                                null);
           }
       }

       /// <summary>
       /// Returns a new array of ten types on each call, so callers may change their copy without
       /// affecting later calls.
       /// </summary>
       public static Type[] GetTypesThatSupportAlarms()
       {
           return new[]
            {
               typeof (Cluster),
               typeof(Datacenter),
               typeof(Folder),
               typeof(ResourcePool),
               typeof(Template),
               typeof(VApp),
               typeof(VirtualMachine),
               typeof(VMHost),
               typeof (Datastore),
               typeof (DatastoreCluster)
            };
       }

      /// <summary>
      /// Check whether a given VIServer supports VMFS version
      /// </summary>
      public static void AssertFileSystemVersionIsSupportedByHost(
          Version fileSystemVersion, VMHostInterop host, string fileSystemType)
      {
          // fileSystemType must be exactly "VMFS" or "NFS"; otherwise the error lists the accepted
          // names joined by commas as "VMFS,NFS".
          var supportedFileSystems = new List<string> { FILE_SYSTEM_TYPE_VMFS, FILE_SYSTEM_TYPE_NFS };
          if (String.IsNullOrEmpty(fileSystemType) || !supportedFileSystems.Contains(fileSystemType))
          {
              throw ExceptionHelper.NewInvalidArgument(
                "Common_SharedParameterHelper_AssertFileSystemVersionIsSupportedByHost_UnknownFileSystemType",
                null, ResourceHelper.ResourceService, string.Join(",", supportedFileSystems.ToArray()));
          }
          // The host decides which versions are offered: VMFS consults the VMFS table and NFS the
          // NFS table.
          IList<Version> supportedVersions = fileSystemType == FILE_SYSTEM_TYPE_VMFS ?
              GetSupportedVmfsMajorVersion(host) : GetSupportedNfsVersion(host);

          // Contains uses Version equality, which also compares build and revision, so callers
          // must pass two-part versions such as 5.0; a three-part 5.0.0 does not equal 5.0 and
          // fails.
          if (fileSystemVersion == null || !supportedVersions.Contains(fileSystemVersion))
          {
              var versionListAsString=new List<string>();
              foreach (var version in supportedVersions)
              {
                  // Versions with minor 0 are shown by major only. Example: a 6.7 host offering
                  // [5.0, 6.0] is listed as "5,6", and NFS [3.0, 4.1] as "3,4.1".
                  var versionString = (version.Minor==0) ? version.Major.ToString() : version.ToString();
                  versionListAsString.Add(versionString);
              }
              throw ExceptionHelper.NewInvalidArgument(
                    "Common_SharedParameterHelper_AssertFileSystemVersionIsSupportedByHost_InvalidFileSystemVersion",
                    "FileSystemVersion", ResourceHelper.ResourceService, fileSystemType, string.Join(",", versionListAsString.ToArray()));
          }
      }

      public static void AssertVmfsVersionIsSupportedByHost(Version vmfsMajorVersion,
                                                            VMHostInterop host)
      {
          // Shorthand for the VMFS case of the general file-system check.
          AssertFileSystemVersionIsSupportedByHost(vmfsMajorVersion, host, FILE_SYSTEM_TYPE_VMFS);
      }

      public static IList<Version> GetSupportedVmfsMajorVersion(VMHost host)
      {
          var supportedVersions = new List<Version>();

          // host.Version must parse as a System.Version; a string such as "6.x" makes the
          // constructor throw.
          Version hostVersion = new Version(host.Version);
          // Example: host 6.7.0 gets 5.0 and 6.0 and skips the last rule, giving [5.0, 6.0]; host
          // 5.5.0 gets 5.0 and, below, 3.0, giving [5.0, 3.0]; host 4.1 gets only [3.0].
          if (hostVersion >= new Version(5, 0))
          {
              // VMFS 3 and 5 are the main versions (even for Host 5.0)
              supportedVersions.Add(new Version(5, 0));
          }
          if (hostVersion >= new Version(6, 5))
          {
              // VMFS 3 and 6 are the main versions (even for Host 6.5)
              supportedVersions.Add(new Version(6, 0));
          }
          if (hostVersion <= new Version(5, 5, 0, 0))
          {
              // We allow VMFS2 to be created, but, since VMFS2 INSTALLABLE bundle was deprecated,
              // the host has to be 5.5 or earlier.
              supportedVersions.Add(new Version(3, 0));
          }
          return supportedVersions;
      }

      public static IList<Version> GetSupportedNfsVersion(VMHost host)
      {
          var supportedVersions = new List<Version>();

          // NFS 3.0 is always offered and 4.1 is added for hosts at 6.0 or later, so host 6.0.0
          // gives [3.0, 4.1] and host 5.5 gives [3.0].
          supportedVersions.Add(new Version(3, 0));
          if (new Version(host.Version) >= new Version(6, 0))
          {
              supportedVersions.Add(new Version(4, 1));
          }
          return supportedVersions;
      }

      public static void AssertAuthenticationMethodIsSupportedByFileSystem(Version nfsVersion,
                                                                 AuthenticationMethod authMethod)
      {
          // Only Kerberos is restricted: it needs NFS 4.1 or later, and a null version counts as
          // older and appears as "3" in the message.
          if (authMethod == AuthenticationMethod.Kerberos)
          {
              if (nfsVersion == null || nfsVersion < new Version(4, 1))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                        "Common_SharedParameterHelper_AssertAuthenticationMethodIsSupportedByFileSystem_InvalidAuthenticationMethod",
                        "Kerberos", ResourceHelper.ResourceService, "Kerberos", nfsVersion == null ? "3" : nfsVersion.ToString());
              }
          }
      }

      public static void AssertRemoteHostForNfsFileSystem(Version nfsVersion, string[] remoteHost)
      {
          // One remote host is allowed with any NFS version; more than one needs 4.1 or later,
          // with null again counted as older. remoteHost must not be null, since Length is read
          // first.
          if (remoteHost.Length > 1)
          {
              if (nfsVersion == null || nfsVersion < new Version(4, 1))
              {
                  throw ExceptionHelper.NewInvalidArgument(
                        "Common_SharedParameterHelper_AssertRemoteHostForNfsFileSystem_InvalidRemoteHost",
                        "NfsHost", ResourceHelper.ResourceService);
              }
          }
      }

      public static IList<int> GetSupportedVmfsBlockSizes()
      {
          // Returns a fresh list of block sizes in megabytes, so callers may modify it without
          // affecting later calls.
          var supportedBlockSizesMB = new List<int> { 1, 2, 4, 8 };

          return supportedBlockSizesMB;
      }

      public static void AssertBlockSizeIsSupportedByHost(int blockSizeMB, VMHost host)
      {
          // V2 (VMFS 3) file system with >= 5.2 host version doesn't have a block size option
          // because all V2 (VMFS 3) file systems support the maximum value of 8 MB
          Version versionThreshold = new Version(5, 1);
          Version v = new Version(host.Version);
          // Only hosts at or below the threshold have their block size checked; newer hosts accept
          // any value here. Example: host 5.0.0 with blockSizeMB 3 throws, listing "1,2,4,8" and
          // the host name, while host 6.0.0 with 3 passes.
          if (v <= versionThreshold)
          {
              IList<int> supportedBlockSizesMB = GetSupportedVmfsBlockSizes();

              if (!supportedBlockSizesMB.Contains(blockSizeMB))
              {
                  var blockSizesListAsString = new List<string>();
                  foreach (var blockSize in supportedBlockSizesMB)
                  {
                      blockSizesListAsString.Add(blockSize.ToString());
                  }
                  throw ExceptionHelper.NewInvalidArgument(
                        "Common_SharedParameterHelper_AssertBlockSizeIsSupportedByVmfsVersion_InvalidVmfsBlockSize",
                        "BlockSizeMB", ResourceHelper.ResourceService, string.Join(",", blockSizesListAsString.ToArray()), host.Name);
              }
          }
      }


      /// <summary>
      /// Get the vSphere API storage format for the corresponding PowerCLI storage
      /// format so we can pass it to the import spec for the virtual disk.
      /// </summary>
      /// <param name="diskProvisioning"></param>
      /// <returns></returns>
      public static VirtualDiskStorageFormat? GetPowerCLIStorageFormat(
          string diskProvisioning)
      {
          Vim.OvfCreateImportSpecParamsDiskProvisioningType? enumValue;
          try
          {
              // The provisioning name is parsed case-insensitively, so "MONOLITHICTHIN" matches
              // monolithicThin; any parse failure, including null input, is caught and becomes
              // null.
              enumValue = (Vim.OvfCreateImportSpecParamsDiskProvisioningType)
                  Enum.Parse(typeof(Vim.OvfCreateImportSpecParamsDiskProvisioningType), diskProvisioning, true);
          }
          catch
          {
              enumValue = null;
          }

          if (enumValue != null)
          {
              // Thin covers monolithicThin and the two sparse extent forms, Thick covers the three
              // flat forms, and sparse, eagerZeroedThick and seSparse each map to their own
              // format; any other parsed value returns null.
              switch (enumValue.Value)
              {
                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.monolithicThin:
                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.monolithicSparse:
                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.twoGbMaxExtentSparse:
                      return VirtualDiskStorageFormat.Thin;

                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.flat:
                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.monolithicFlat:
                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.twoGbMaxExtentFlat:
                      return VirtualDiskStorageFormat.Thick;

                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.sparse:
                      return VirtualDiskStorageFormat.Sparse;

                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.eagerZeroedThick:
                      return VirtualDiskStorageFormat.EagerZeroedThick;

                  case Vim.OvfCreateImportSpecParamsDiskProvisioningType.seSparse:
                      return VirtualDiskStorageFormat.Seesparse;

                  default:
                      return null;
              }
          }

          return null;
      }

       /// <summary>
       /// Validates whether the values of the parameters representing memory units are valid.
       /// </summary>
       /// <param name="unitsAPISpecified">indicates whether API units were specified</param>
       /// <param name="unitsAPIName">the name of the parameter representing API units</param>
       /// <param name="unitsConvertedSpecified">indicates whether converted units were specified</param>
       /// <param name="unitsConvertedName">the name of the parameter representing converted units</param>
      public static void TryValidateUnits(bool unitsAPISpecified, string unitsAPIName,
                                          bool unitsConvertedSpecified, string unitsConvertedName)
      {
         // Only giving both is rejected; neither or either one alone passes. The two parameter
         // names are the format arguments.
         if (unitsAPISpecified && unitsConvertedSpecified)
         {
            throw ExceptionHelper.NewInvalidArgument(
                  "Common_SharedParameterHelper_TryValidateUnits_BothMBAndGBSpecified",
                  null, ResourceHelper.ResourceService,
                  unitsAPIName, unitsConvertedName);
         }
      }

       /// <summary>
       /// Returns subset of a server list that satisfies specific client requirements for service URI protocol, major and minor version. 
       /// If certain requirement is omitted, everything in the list is accepted.
       /// </summary>
       /// <param name="serverList">
       /// Source server list.
       /// </param>
       /// <param name="connectionType">
       /// Client's required connection protocol.
       /// </param>
       /// <param name="apiVersionMajor">
       /// Minimum required client's API major version.
       /// </param>
       /// <param name="apiVersionMinor">
       /// Minimum required client's API minor version.
       /// </param>
       /// <returns></returns>
      public static List<VIServerInterop> FilterServerList(IList<VIServerInterop> serverList, ApiType? connectionType, int? apiVersionMajor = null, int? apiVersionMinor = null)
      {
          // A null list returns null; otherwise a new list is built in input order, keeping each
          // server only if it passes every filter that was given.
          if (serverList == null)
          {
              return null;
          }
          List<VIServerInterop> filteredServers = new List<VIServerInterop>();

          foreach (VIServerInterop server in serverList)
          {
              if (connectionType != null)
              {
                // Each server's API type is read through its own client, and a mismatch drops that
                // server.
                if (server.GetClient().ConnectivityService.GetApiInfo().ApiType != connectionType)
                  {
                      continue;
                  }
              }

              // With only a major version, IsApiVersionSupported(major) decides; with both,
              // IsApiVersionSupported(major, minor) decides. A minor without a major is ignored,
              // because the null major test comes first.
              if (apiVersionMajor != null &&
                  (apiVersionMinor == null ?
                  !server.GetClient().ConnectivityService.IsApiVersionSupported(apiVersionMajor.Value) :
                  !server.GetClient().ConnectivityService.IsApiVersionSupported(apiVersionMajor.Value, apiVersionMinor.Value)))
              {
                  continue;
              }
              filteredServers.Add(server);
          }
          return filteredServers;
      }

      public static void TryValidateServerSupportsTagging(VIAutomation client)
      {
          // Requires a VirtualCenter connection whose API supports version 5.1; any other API type
          // fails on the first test, before the version query.
          if (client.ConnectivityService.GetApiInfo().ApiType != ApiType.VirtualCenter ||
              !client.ConnectivityService.IsApiVersionSupported(5, 1))
          {
              // The server address is the message argument and the connection id is attached to
              // the error.
              throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                "Util10_SharedParameterHelper_TryValidateServerSupportsTagging_TaggingNotSupported",
                                ErrorCategory.InvalidOperation,
                                null,
                                null,
                                typeof(ViError),
                                ResourceHelper.ResourceService, 
                                client.ConnectionId,
                                client.ConnectivityService.ServerAddress);
          }
      }

      public static void ThrowNotConnectedToServerThatSupportsTaggingError()
      {
          // Always throws; the client-side exception carries no target or connection id and is
          // passed through MakeDistributedTerminatingError before it is thrown.
          throw Sdk.Util10.ErrorHandling.ExceptionHelper.MakeDistributedTerminatingError<VimException>(
                              Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                  "ViCore_SharedParameterHelper_ThrowNotConnectedToServerThatSupportsTaggingError",
                                  ErrorCategory.InvalidOperation,
                                  null,
                                  null,
                                  typeof(ViError),
                                  ResourceHelper.ResourceService, null));
      }

      public static void ThrowVCenterServerConnectionIsRequiredError()
      {
          // Always throws; the message text is read directly from the resource service under the
          // same ID used as the error ID.
          throw new ViServerConnectionException(
              "ViCore_SharedParameterHelper_ThrowVCenterServerConnectionIsRequiredError",
              ErrorCategory.ResourceUnavailable,
              ResourceHelper.ResourceService.GetString("ViCore_SharedParameterHelper_ThrowVCenterServerConnectionIsRequiredError"),
              null, null);
      }

      /// <summary>
      /// Gets the client with the specified connection id. If the id represents an unregistered
      /// local connection, or if connection id is explicitly specified as empty returns null.
      /// Otherwise throws <see cref="ViServerConnectionException"/>.
      /// </summary>
      /// <param name="connectionId"></param>
      /// <returns></returns>
      public static VIAutomation TryGetClient(string connectionId)
      {
          // Looks up the client by connection id through the shared ClientManager; the same id is
          // then read as a distinguished name for the checks below.
          var client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connectionId);

          // A missing client is an error unless the connection id is empty or its RDN key is
          // "Local". In that case null is returned and callers must handle a null client.
          if (client == null && connectionId != string.Empty &&
              DistinguishedName.GetRdnKey(connectionId) != "Local")
          {
              // The error carries both the full id and the RDN value parsed from it.
              throw ExceptionHelper.NewViServerConnectionException(connectionId, DistinguishedName.GetRdnValue(connectionId));
          }

          return client;
      }

      public static void AssertClientIsConnected(string connectionId)
      {
          // An empty or Local id yields a null client, which the next overload skips, so such ids
          // pass without any connection check.
          AssertClientIsConnected(TryGetClient(connectionId));
      }

      public static void AssertClientIsConnected(VIAutomation client)
      {
          // The null-conditional call does nothing for a null client; otherwise
          // TryVerifyIsConnected decides.
          client?.ConnectivityService.TryVerifyIsConnected();
      }

      public static VIAutomation GetDestinationClient(params VIObjectCoreInterop[] objs)
      {
          var clients = new List<VIAutomation>();
          // Null entries are skipped, so only the objects actually given take part in the client
          // comparison.
          foreach (var obj in objs)
          {
              if (obj != null)
              {
                  clients.Add(obj.GetClient());
              }
          }

          // Distinct uses the clients' default equality, and more than one distinct client throws.
          // Example: two objects from one server plus a null return that server's client, and no
          // non-null objects return null through FirstOrDefault.
          if (clients.Distinct().Count() > 1)
          {
              throw Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                  "ViCore_SharedParameterHelper_ThrowSameVCenterServerRequiredError", 
                  ErrorCategory.InvalidArgument,
                  null,
                  null,
                  typeof(VimException),
                  ResourceHelper.ResourceService, null);
          }

          return clients.FirstOrDefault();
      }
   }
}
