/*
 * Manages distributed virtual switches on a server through a client with two layers: a raw
 * managed-object client (VdsVimClient) for views, property reads and server methods, and a
 * higher-level client (VIClient) for tasks, error conversion, API-version checks and inventory
 * lookups. Create and update paths build a DVSConfigSpec in CreateDvsSpec, then start either a
 * server task or a ClientSideTaskImpl delegate. Query paths find switch views and wrap each one
 * through CreateVDSwitchObject. Host membership and physical adapter methods rewrite switch or
 * host network configuration. Backup methods export entity configs through the switch manager,
 * write or read them with VDSwitchBackupManager, and re-import them through ImportConfiguration.
 * Raw server exceptions are converted by ErrorService, and per-item problems are reported through
 * ProcessError, so loops over hosts, switches or containers go on past a single failure.
 */
#region Using Directives

using System;
using System.Linq;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Util10;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vds.Impl.V1.Backup;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Impl.V1.Util;
using EvteTo.VimAutomation.Vds.Types;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.Vds.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using ManagedObjectNotFound = EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling.ManagedObjectNotFound;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VimExceptionUtil = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using ExceptionHelper = EvteTo.VimAutomation.ViCore.Util10.ExceptionHelper;
using Folder = EvteTo.Vim.Folder;
using Datacenter = EvteTo.Vim.Datacenter;
using VirtualMachine = EvteTo.Vim.VirtualMachine;
using InventoryFolder = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Folder;
using InventoryDatacenter = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Datacenter;
using PhysicalNic = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic.PhysicalNic;
using DistributedSwitch = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedSwitch;

#endregion

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   /// <summary>
   /// Holds no state besides the client, so views and the switch manager wrapper are not shared
   /// between calls.
   /// </summary>
   internal class VDSwitchServiceImpl : VDSwitchService
   {
      #region Constants

      /// <summary>
      /// Operation name sent with the product spec to PerformDvsProductSpecOperation when SetVds is
      /// given a version; this upgrades the switch before its configuration is changed.
      /// </summary>
      private const string UPGRADE_OPERATION_NAME = "upgrade";

      #endregion

      #region Fields

      /// <summary>
      /// Client pair used by every method: VdsVimClient makes the server calls, and VIClient
      /// converts errors, wraps tasks and checks API versions.
      /// </summary>
      private readonly VDClient _client;

      #endregion

      #region Constructor 

      public VDSwitchServiceImpl(VDClient client)
      {
         _client = client;
      }

      #endregion

      #region Private properties

      /// <summary>
      /// Builds a fresh manager wrapper on every read from the DvSwitchManager reference in the
      /// service content. Version checks, export, import and UUID lookups all go through it.
      /// </summary>
      private DistributedVirtualSwitchManager VDSManager
      {
         get
         {
            return new DistributedVirtualSwitchManager(_client.VdsVimClient,
               _client.VdsVimClient.ServiceContent.DvSwitchManager);
         }
      }

      #endregion

      #region VDSwitch Operations

      /// <summary>
      /// Creates a switch as a server task. CreateDvsSpec gets no existing config here, so the spec
      /// is always the EvteTo type. A version is checked against the versions the server offers and
      /// is placed in ProductInfo only when API 4.1 is supported. A folder location is used as is,
      /// and a datacenter is replaced by its network folder. The returned TaskInterop wraps the
      /// server task, and the switch exists only once that task finishes.
      /// </summary>
      public TaskInterop NewVds(string contactDetails, string contactName,
         LinkDiscoveryProtocol? linkDiscoveryProtocol,
         LinkDiscoveryOperation? linkDiscoveryOperation,
         VIContainerInterop location, int? maxPorts, int? mtu, string name,
         string notes, int? numUplinkPorts, string version)
      {
         TaskInterop task;

         var dvsCreateSpec = new DVSCreateSpec();
         dvsCreateSpec.ConfigSpec = CreateDvsSpec(null, contactDetails, contactName, linkDiscoveryProtocol,
            linkDiscoveryOperation, maxPorts, mtu, name, notes,
            numUplinkPorts);
         // A null version skips both the check and ProductInfo. The check runs outside the try
         // below, so its InvalidArgument reaches the caller unconverted. On an API older than 4.1,
         // only "4.0" passes the check and ProductInfo stays unset.
         if(version != null)
         {
            ValidateVDSwitchVersion(version);
            if(_client.VIClient.ConnectivityService.IsApiVersionSupported(4, 1))
            {
               dvsCreateSpec.ProductInfo = new DistributedVirtualSwitchProductSpec();
               dvsCreateSpec.ProductInfo.Version = version;
            }
         }

         try
         {
            Folder networkFolder = null;

            // Only inventory folders and datacenters are accepted. Any other container throws
            // ArgumentException, which the catch below converts like a server error.
            if(location is InventoryFolder)
            {
               networkFolder = new Folder(_client.VdsVimClient, ((InventoryFolder)location).Id.ConvertToViNetMoRef());
            }
            else if(location is InventoryDatacenter)
            {
               var datacenter =
                  (Datacenter)_client.VdsVimClient.GetView(((InventoryDatacenter)location).Id.ConvertToViNetMoRef(),
                     null);
               // Two views are read: the full datacenter view to get its NetworkFolder reference,
               // then that folder, on which CreateDVS_Task is called.
               networkFolder = (Folder)_client.VdsVimClient.GetView(datacenter.NetworkFolder, null);
            }
            else
               throw new ArgumentException("Location");

            // The task reference becomes a uid of type "Task" so that TaskService can look up the
            // wrapper callers wait on.
            var taskReference = networkFolder.CreateDVS_Task(dvsCreateSpec);
            task = _client.VIClient.TaskService.GetTaskById(
               _client.VIClient.MoService.MoRefToUid(taskReference, "Task"), null);
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Client20_VDServiceImpl_NewVds", ex);
         }
         return task;
      }

      /// <summary>
      /// Updates a switch inside a client-side task, so the caller gets a task and the work runs in
      /// the delegate. The delegate runs these steps in order: an optional version upgrade, a
      /// re-read of Config, a merge of the arguments into a spec by CreateDvsSpec, then
      /// ReconfigureDvs. Null arguments leave the matching setting unchanged, and an empty or null
      /// version skips the upgrade. The task result is the switch re-read through GetVDSwitchById.
      /// </summary>
      public TaskInterop SetVds(VDSwitchInterop vdSwitch, string contactDetails, string contactName,
         LinkDiscoveryProtocol? linkDiscoveryProtocol,
         LinkDiscoveryOperation? linkDiscoveryOperation, int? maxPorts,
         int? mtu, string name, string notes, int? numUplinkPorts, string version)
      {
         TaskInterop task = null;
         // The view wraps the switch's MoRef. Its Config is loaded by UpdateViewData inside the
         // delegate.
         var vdSwitchView = new DistributedVirtualSwitch(_client.VdsVimClient, vdSwitch.Id.ConvertToViNetMoRef());
         try
         {
            task = ClientSideTaskImpl.Run("Update VDSwitch", null, null, delegate
            {
               // The upgrade runs before Config is read, so the spec and its ConfigVersion below
               // come from the switch as it is after the upgrade. A failed upgrade throws, and the
               // reconfigure is not attempted.
               if(!string.IsNullOrEmpty(version))
               {
                  ValidateVDSwitchVersion(version);
                  var productSpec = new DistributedVirtualSwitchProductSpec();
                  productSpec.Version = version;
                  try
                  {
                     vdSwitchView.PerformDvsProductSpecOperation(UPGRADE_OPERATION_NAME, productSpec);
                  }
                  catch(Exception ex)
                  {
                     throw _client.VIClient.ErrorService.ConvertRawServerException(
                        "Client20_VDServiceImpl_NewVds_Reconfigure", ex);
                  }
               }
               try
               {
                  // Only Config is refreshed. CreateDvsSpec needs the current contact, link
                  // discovery settings, uplink names and config type to merge with the arguments.
                  vdSwitchView.UpdateViewData(new[] { "Config" });
                  var vdsConfigInfo = vdSwitchView.Config;
                  var dvsConfigSpec = CreateDvsSpec(vdsConfigInfo, contactDetails, contactName,
                     linkDiscoveryProtocol, linkDiscoveryOperation,
                     maxPorts, mtu, name, notes, numUplinkPorts);
                  // ConfigVersion is copied from the config just read. The server uses it to
                  // detect a change to the switch between this read and the reconfigure.
                  dvsConfigSpec.ConfigVersion = vdsConfigInfo.ConfigVersion;

                  vdSwitchView.ReconfigureDvs(dvsConfigSpec);
               }
               catch(Exception ex)
               {
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Client20_VDServiceImpl_NewVds_Reconfigure", ex);
               }
               // GetVDSwitchById returns a lazy sequence, so the switch is fetched only when the
               // task result is enumerated.
               return (GetVDSwitchById(new[] { vdSwitch.Id }));
            });
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Client20_VDServiceImpl_NewVds", ex);
         }
         return task;
      }

      /// <summary>
      /// Throws InvalidArgument unless version is an exact, case-sensitive member of the allowed
      /// list; the message joins that list with commas. With API 4.1 support the list is every
      /// Version the switch manager offers; otherwise it is the single string "4.0". Example: on an
      /// older API, "4.0" passes, while "4.1" fails with a message listing "4.0".
      /// </summary>
      private void ValidateVDSwitchVersion(string version)
      {
         // The query runs on every call, even when its result is replaced by the fixed list below.
         var availableVersions =
            new List<DistributedVirtualSwitchProductSpec>(VDSManager.QueryAvailableDvsSpec(null));
         List<string> versionStringList;
         if(_client.VIClient.ConnectivityService.IsApiVersionSupported(4, 1))
         {
            versionStringList = availableVersions.ConvertAll(input => input.Version);
         }
         else
         {
            versionStringList = new List<string>(new[] { "4.0" });
         }

         if(!versionStringList.Contains(version))
         {
            throw new InvalidArgument("VdsImpl_VDSwitchServiceImpl_ValidateVDSwitchVersion_InvalidVersion",
               VimExceptionUtil.ErrorCategory.InvalidValue,
               String.Format(Strings.VdsImpl_VDSwitchServiceImpl_ValidateVDSwitchVersion_InvalidVersion,
                  string.Join(",", versionStringList.ToArray())),
               VimExceptionUtil.VimExceptionSeverity.Error,
               serverConnection: _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Rolls a switch back to its previous configuration. DVSRollback(null) asks the server for
      /// the spec that restores the earlier state. If a spec comes back, it is applied with
      /// ReconfigureDvs_Task and that server task is returned. A null spec means there is nothing
      /// to roll back, and a client-side exception naming the switch is thrown.
      /// </summary>
      public TaskInterop RollbackVds(VDSwitchInterop vdSwitch)
      {
         TaskInterop task = null;

         var vdSwitchView =
            new DistributedVirtualSwitch(_client.VdsVimClient, vdSwitch.Id.ConvertToViNetMoRef());
         DVSConfigSpec restoreConfigSpec = null;
         try
         {
            restoreConfigSpec = vdSwitchView.DVSRollback(null);
            if(restoreConfigSpec != null)
            {
               task =
                  _client.VIClient.TaskService.GetTaskById(
                     _client.VIClient.MoService.MoRefToUid(
                        vdSwitchView.ReconfigureDvs_Task(restoreConfigSpec), "Task"), null);
            }
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Client20_VDServiceImpl_NewVds", ex);
         }
         // This check is outside the try, so the "no previous configuration" exception is thrown
         // as built and does not pass through ConvertRawServerException.
         if(restoreConfigSpec == null)
         {
            throw EvteTo.VimAutomation.Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException("VdsImpl_VDSwitchServiceImpl_RollbackVds_NoPreviousConfiguration",
               VimExceptionUtil.ErrorCategory.UserAuthentication, null, null,
               typeof(VimException), ResourceHelper.ResourceService,
               _client.VIClient.ConnectionId, vdSwitch.Name);
         }
         return task;
      }

      /// <summary>
      /// Builds a create or reconfigure spec. With dvsConfigInfo null the spec describes a new
      /// switch. Otherwise the existing config supplies the values that null arguments leave in
      /// place: contact fields, link discovery settings and uplink names. Every argument is
      /// optional, and a null value leaves the matching spec field unset or taken from the existing
      /// config. Link discovery and MTU throw InvalidArgument for an existing switch whose config
      /// is not the EvteTo type.
      /// </summary>
      private static DVSConfigSpec CreateDvsSpec(DVSConfigInfo dvsConfigInfo, string contactDetails,
         string contactName, LinkDiscoveryProtocol?
         linkDiscoveryProtocol,
         LinkDiscoveryOperation? linkDiscoveryOperation,
         int? maxPorts, int? mtu, string name, string notes
         , int? numUplinkPorts)
      {
         DVSConfigSpec dvsConfigSpec = null;
         // A null config means a new switch, which is always built as a EvteTo switch. An existing
         // switch keeps the spec type that matches its config, so that EvteTo-only fields (link
         // discovery, MTU) can be rejected below for other switch types.
         if((dvsConfigInfo == null) || (dvsConfigInfo is EvteToDVSConfigInfo))
         {
            dvsConfigSpec = new EvteToDVSConfigSpec();
         }
         else
         {
            dvsConfigSpec = new DVSConfigSpec();
         }

         DVSContactInfo dvsContactInfo;
         // The existing contact object itself goes into the spec, and each non-null argument
         // overwrites its field. A new switch starts from a blank contact.
         if((dvsConfigInfo != null) && (dvsConfigInfo.Contact != null))
         {
            dvsContactInfo = dvsConfigInfo.Contact;
         }
         else
         {
            dvsContactInfo = new DVSContactInfo();
         }
         if(contactDetails != null) dvsContactInfo.Contact = contactDetails;
         if(contactName != null) dvsContactInfo.Name = contactName;
         dvsConfigSpec.Contact = dvsContactInfo;

         // Entered when either argument is given. When both are null the spec carries no link
         // discovery config at all.
         if((linkDiscoveryProtocol != null) || (linkDiscoveryOperation != null))
         {
            if((dvsConfigInfo != null) && !(dvsConfigInfo is EvteToDVSConfigInfo))
            {
               throw ExceptionHelper.NewInvalidArgument(
                  "VdsImpl_VDSwitchServiceImpl_CreateDvsSpec_LinkDiscoveryProtocolConfigNotValidForNonEvteToVDS",
                  "LinkDiscoveryProtocol/LinkDiscoveryProtocolOperation");
            }

            LinkDiscoveryProtocolConfig linkDiscoveryProtocolConfig = null;
            // The cast is valid here: the check above has thrown for any non-null config that is
            // not EvteToDVSConfigInfo. Only the fields the caller supplied are overwritten; the
            // switch's existing protocol or operation is kept for the other one.
            if((dvsConfigInfo != null) &&
               (((EvteToDVSConfigInfo)dvsConfigInfo).LinkDiscoveryProtocolConfig != null))
            {
               linkDiscoveryProtocolConfig = ((EvteToDVSConfigInfo)dvsConfigInfo).LinkDiscoveryProtocolConfig;
            }
            else
            {
               linkDiscoveryProtocolConfig = new LinkDiscoveryProtocolConfig();
            }
            // An Unset protocol is sent as "cdp" and an Unset operation as "none", by the mapping
            // methods further down.
            if(linkDiscoveryProtocol != null)
            {
               linkDiscoveryProtocolConfig.Protocol =
                  GetLinkDiscoveryProtocolApiString(linkDiscoveryProtocol.Value);
            }
            if(linkDiscoveryOperation != null)
            {
               linkDiscoveryProtocolConfig.Operation =
                  GetLinkDiscoveryOperationApiString(linkDiscoveryOperation.Value);
            }
            ((EvteToDVSConfigSpec)dvsConfigSpec).LinkDiscoveryProtocolConfig = linkDiscoveryProtocolConfig;
         }
         if(maxPorts != null)
         {
            dvsConfigSpec.MaxPorts = maxPorts;
         }

         // MTU is rejected only when the spec is the base type. That happens only for an existing
         // switch whose config is not the EvteTo type; new switches always accept it.
         if(mtu != null)
         {
            if(!(dvsConfigSpec is EvteToDVSConfigSpec))
            {
               throw ExceptionHelper.NewInvalidArgument(
                  "VdsImpl_VDSwitchServiceImpl_CreateDvsSpec_MtuNotValidForNonEvteToVDS", "Mtu");
            }
            ((EvteToDVSConfigSpec)dvsConfigSpec).MaxMtu = mtu;
         }

         if(name != null) dvsConfigSpec.Name = name;
         if(notes != null) dvsConfigSpec.Description = notes;

         // Uplink names are rebuilt as the full list. Existing names are kept in order, and new
         // "dvUplinkN" names are appended, numbered from one past the existing count up to
         // numUplinkPorts. Example: two existing names and numUplinkPorts 4 give the two old names
         // plus "dvUplink3" and "dvUplink4". A value at or below the existing count adds nothing
         // and keeps all existing names, so this path never lowers the count. A new switch with 3
         // gets "dvUplink1" to "dvUplink3".
         if(numUplinkPorts != null)
         {
            var uplinkPortsStart = 1;
            var uplinkPortsName = new List<string>();
            // The existing policy is read as a name-array policy. A null name array counts as zero
            // existing uplinks, so numbering starts at 1.
            if(dvsConfigInfo != null)
            {
               //Update VDS and change number of ports
               var existingUplinkNames =
                  ((DVSNameArrayUplinkPortPolicy)dvsConfigInfo.UplinkPortPolicy).UplinkPortName;
               if(existingUplinkNames != null)
               {
                  uplinkPortsStart = existingUplinkNames.Length + 1;
                  uplinkPortsName.AddRange(existingUplinkNames);
               }
            }
            var uplinkPortPolicy = new DVSNameArrayUplinkPortPolicy();
            for(var i = uplinkPortsStart; i < (numUplinkPorts + 1); i++)
            {
               uplinkPortsName.Add(String.Format("{0}{1}", "dvUplink", i));
            }
            uplinkPortPolicy.UplinkPortName = uplinkPortsName.ToArray();
            dvsConfigSpec.UplinkPortPolicy = uplinkPortPolicy;
         }

         return dvsConfigSpec;
      }

      /// <summary>
      /// Lazy iterator that filters switches in stages, and yields every switch when no filter is
      /// given. Hosts yield a set of allowed switch UUIDs, VMs yield UUIDs restricted to that set,
      /// and the resulting UUID list limits the candidates. Locations choose where candidates are
      /// searched, and names filter the decoded switch names. A host or VM whose lookup fails is
      /// reported and skipped. If the host or VM stage leaves no UUID, nothing is yielded and no
      /// switch search runs. All server calls happen during enumeration.
      /// </summary>
      public IEnumerable<VDSwitchInterop> GetVDSwitch(IEnumerable<string> names,
         IEnumerable<VIContainerInterop> locations, IEnumerable<VMHostInterop> hosts,
         IEnumerable<VirtualMachineInterop> vms)
      {
         //if no parameters => short route => return all Switches from the current vSphere Service Connection
         if(CommonUtil.IsEmpty(names) && CommonUtil.IsEmpty(locations) && CommonUtil.IsEmpty(hosts) &&
            CommonUtil.IsEmpty(vms))
         {
            foreach(var vdSwitch in GetVDSwitchAll()) yield return vdSwitch;
            yield break;
         }

         //filter by locations, hosts and vms
         var dvsIDList = new List<string>();
         //if there are hosts then return only dvs that the specified hosts uplink
         List<string> validDvsIDList = null;
         // Host membership comes from each host's proxy switches, which carry switch UUIDs rather
         // than MoRef ids. For this reason the final filter below matches on "Uuid".
         if(!CommonUtil.IsEmpty(hosts))
         {
            validDvsIDList = new List<string>();
            foreach(var host in hosts)
            {
               try
               {
                  validDvsIDList.AddRange(GetVDSwitchKeyListByHost(host));
               }
               catch(VimException vimEx)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimEx);
               }
            }
            //Do not search further as there are no like Objects in any vds
            if(validDvsIDList.Count == 0) yield break;

            //if there are vms and they are up-linked to a subset of the valid dvId list
            //then return only thoise VDSes
            if(CommonUtil.IsEmpty(vms))
            {
               // When VMs are given, dvsIDList is filled only by the VM loop, which keeps only VM
               // switches that are also in validDvsIDList. Example: hosts on switches {A, B} and a
               // VM on {B, C} give {B}.
               dvsIDList.AddRange(validDvsIDList);
            }
         }

         //if there are vms add the dvs uplinking to them
         if(!CommonUtil.IsEmpty(vms))
         {
            foreach(var vm in vms)
            {
               try
               {
                  foreach(var vdSwitch in GetVDSwitchKeyListByVm(vm))
                  {
                     // A null validDvsIDList means no host filter was given, so every switch a VM
                     // is on is kept. A VM with two adapters on one switch adds that UUID twice.
                     if((validDvsIDList == null) || (validDvsIDList.Contains(vdSwitch)))
                     {
                        dvsIDList.Add(vdSwitch);
                     }
                  }
               }
               catch(VimException vimEx)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimEx);
               }
            }
            //Do not search further as there are no like Objects in any vds
            if(dvsIDList.Count == 0) yield break;
         }


         // Candidates come from a search under each given location, or otherwise from a search of
         // the whole inventory.
         var vdSwitches = (!CommonUtil.IsEmpty(locations))
                             ? GetVDSwitchByContainer(locations)
                             : CommonUtil.DowncastStream<EntityViewBase,
                                  DistributedVirtualSwitch>(
                                      _client.VdsVimClient.FindEntityViews(typeof(DistributedVirtualSwitch),
                                         null, null, null));
         if(!CommonUtil.IsEmpty(names))
         {
            // Each candidate's name is decoded with DecodeMoName before MatchAny compares it with
            // the given names. The Where clause is lazy and runs during the final loop.
            vdSwitches = vdSwitches.Where(vdSwitch => EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(names, _client.VIClient.MoService.DecodeMoName(vdSwitch.Name)));
         }


         // An empty dvsIDList here means no host or VM filter was given, because those stages
         // return early when they find nothing. The UUID filter is then skipped.
         if(dvsIDList.Count != 0)
         {
            vdSwitches = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(vdSwitches, "Uuid", dvsIDList, false);
         }

         // Each remaining view is wrapped by CreateVDSwitchObject, which also resolves its parent
         // folder and datacenter.
         foreach(var dvs in vdSwitches) yield return CreateVDSwitchObject(dvs);
      }

      /// <summary>
      /// Applies tag filtering on top of the lazy stream from the overload above. The tagging
      /// service handles the tag matching.
      /// </summary>
      public IEnumerable<VDSwitchInterop> GetVDSwitch(IEnumerable<string> names,
         IEnumerable<VIContainerInterop> locations, IEnumerable<VMHostInterop> hosts,
         IEnumerable<VirtualMachineInterop> vms, IList<TagInterop> tags)
      {
         return
            _client.VIClient.InventoryService.TaggingService.FilterStreamByTag(
               GetVDSwitch(names, locations, hosts, vms), tags);
      }

      /// <summary>
      /// Returns every switch on the connection. A failed search is converted and thrown, and a
      /// null result yields nothing.
      /// </summary>
      private IEnumerable<VDSwitchInterop> GetVDSwitchAll()
      {
         IEnumerable<EntityViewBase> dvsViews;
         try
         {
            dvsViews = _client.VdsVimClient.FindEntityViews(typeof(DistributedVirtualSwitch), null, null, null);
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_VDServiceImpl_GetVDSwitchAll_ViError", ex);
         }

         if (dvsViews == null)
         {
            yield break;
         }
         // The foreach casts each view to DistributedVirtualSwitch, the type passed to the search.
         foreach(DistributedVirtualSwitch dvs in dvsViews) yield return CreateVDSwitchObject(dvs);
      }
      #endregion

      #region VDSwitchService Specific Operations

      #region VDSwitch Operations

      /// <summary>
      /// Fetches the full switch view (a null property list), because CreateVDSwitchObject reads
      /// Config, Summary, Parent and MoRef. Any failure, including a cast failure for an id that is
      /// not a switch, is converted under the InvalidID error id.
      /// </summary>
      internal VDSwitchImpl GetInitializedVDSwitchById(string id)
      {
         try
         {
            var vdSwitch =
               (DistributedVirtualSwitch)_client.VdsVimClient.GetView(id.ConvertToViNetMoRef(), null);
            return CreateVDSwitchObject(vdSwitch);
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Vds_VDServiceImpl_GetInitializedVDSwitchById_InvalidID", ex);
         }
      }

      /// <summary>
      /// Yields the switch for each id in order and skips ids that fail. ManagedObjectNotFound is
      /// dropped silently, so a deleted switch simply disappears from the output. Other
      /// VimExceptions are reported and the loop goes on. A null list yields nothing.
      /// </summary>
      public IEnumerable<VDSwitchInterop> GetVDSwitchById(IEnumerable<string> idList)
      {
         if(idList != null)
         {
            foreach(string id in idList)
            {
               VDSwitchImpl vDSwitch = null;
               try
               {
                  vDSwitch = GetInitializedVDSwitchById(id);
               }
               catch(VimException vimEx)
               {
                  if(!(vimEx is ManagedObjectNotFound))
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(vimEx);
                  }
               }
               if (vDSwitch == null)
               {
                  continue;
               }
               yield return vDSwitch;
            }
         }
      }


      /// <summary>
      /// Takes a distinguished-name uid and a display name and passes both to the lazy wrapper. The
      /// internal overload further down takes a plain id and the client instead.
      /// </summary>
      public VDSwitchInterop GetSmartLazyVDSwitch(string uid, string name)
      {
         // The MoRef type is read from the RDN value of the uid, without a server call. EvteTo
         // switches get the EvteTo-specific lazy wrapper.
         string moType = new ManagedObjectReference(Sdk.Types.V1.DistinguishedName.GetRdnValue(uid)).Type;
         return moType == "EvtetoDistributedVirtualSwitch" ? new EvtetoVDSwitchImpl(uid, name) : new VDSwitchImpl(uid, name);
      }

      /// <summary>
      /// Returns the UUID of each switch the host belongs to, one per proxy switch. Only
      /// Config.Network.ProxySwitch is fetched. A host with no proxy switches gives an empty list,
      /// and a fetch failure is converted and thrown.
      /// </summary>
      public List<string> GetVDSwitchKeyListByHost(VMHostInterop host)
      {
         var vdsList = new List<string>();

         ManagedObjectReference mor = host.Id.ConvertToViNetMoRef();
         HostSystem hSystem = null;
         try
         {
            hSystem = (HostSystem)_client.VdsVimClient.GetView(mor, new[] { "Config.Network.ProxySwitch" });
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Vds_VDServiceImpl_GetVDSwitchKeyListByHost_ErrorRetrievingHost", ex);
         }

         if ((hSystem != null) && (hSystem.Config != null) && (hSystem.Config.Network != null) &&
             (hSystem.Config.Network.ProxySwitch != null))
         {
            var proxyList = new List<HostProxySwitch>();
            proxyList.AddRange(hSystem.Config.Network.ProxySwitch);
            foreach (var vSwitch in proxyList)
            {
               vdsList.Add(vSwitch.DvsUuid);
            }
         }

         return vdsList;
      }

      /// <summary>
      /// Returns the switch UUID of each ethernet adapter backed by a distributed port, in device
      /// order. Adapters on standard networks, or without a port, are skipped. Only
      /// Config.Hardware.Device is fetched. Duplicates are kept when several adapters use one
      /// switch.
      /// </summary>
      public List<string> GetVDSwitchKeyListByVm(VirtualMachineInterop vm)
      {
         var vdsList = new List<string>();

         ManagedObjectReference mor = vm.Id.ConvertToViNetMoRef();
         VirtualMachine virtualMachine = null;
         try
         {
            virtualMachine =
               (VirtualMachine)_client.VdsVimClient.GetView(mor, new[] { "Config.Hardware.Device" });
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Vds_VDServiceImpl_GetVDSwitchKeyListByVm_ErrorRetrievingVm", ex);
         }

         if ((virtualMachine != null) && (virtualMachine.Config != null) &&
             (virtualMachine.Config.Hardware != null) && (virtualMachine.Config.Hardware.Device != null))
         {
            foreach (VirtualDevice device in virtualMachine.Config.Hardware.Device)
            {
               if ((device is VirtualEthernetCard) &&
                   (device.Backing is VirtualEthernetCardDistributedVirtualPortBackingInfo))
               {
                  VirtualEthernetCardDistributedVirtualPortBackingInfo VirtualEthernetCardDistrBacking =
                     (VirtualEthernetCardDistributedVirtualPortBackingInfo)device.Backing;

                  if ((VirtualEthernetCardDistrBacking != null) &&
                      (VirtualEthernetCardDistrBacking.Port != null))
                  {
                     vdsList.Add(VirtualEthernetCardDistrBacking.Port.SwitchUuid);
                  }
               }
            }
         }
         return vdsList;
      }

      /// <summary>
      /// Lazy search under each container in turn. A failed search is converted and reported rather
      /// than thrown. That container then contributes no switches, and the remaining containers are
      /// still searched.
      /// </summary>
      public IEnumerable<DistributedVirtualSwitch> GetVDSwitchByContainer(
         IEnumerable<VIContainerInterop> containers)
      {
         foreach(VIContainerInterop container in containers)
         {
            List<EntityViewBase> dvsViews = null;
            try
            {
               dvsViews = _client.VdsVimClient.FindEntityViews(typeof(DistributedVirtualSwitch),
                  container.Id.ConvertToViNetMoRef(), null, null);
            }
            catch(Exception ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)_client.VIClient.ErrorService
                  .ConvertRawServerException("Vds_VDServiceImpl_GetVDSwitchAll_ViError", ex));
            }

            // After a failed search dvsViews is still null here, so it goes through NullToDefault
            // before the downcast.
            List<DistributedVirtualSwitch> dvsList =
               CommonUtil.DowncastList<EntityViewBase,
                  DistributedVirtualSwitch>(CommonUtil.NullToDefault(dvsViews));
            foreach(var dvs in dvsList) yield return dvs;
         }
      }

      /// <summary>
      /// Wraps a full switch view as VDSwitchImpl, or as EvtetoVDSwitchImpl for an EvteTo switch,
      /// which also gets MTU and link discovery settings. The uplink count is the number of uplink
      /// names when the policy is a name array, and 0 for any other policy. The parent folder and
      /// nearest datacenter are resolved through the inventory services. The view itself is passed
      /// into the result.
      /// </summary>
      private VDSwitchImpl CreateVDSwitchObject(DistributedVirtualSwitch dvs)
      {
         VDSwitchImpl vDSwitch;
         var config = dvs.Config;
         var numUplinkPorts = 0;
         if(config.UplinkPortPolicy is DVSNameArrayUplinkPortPolicy)
         {
            numUplinkPorts = ((DVSNameArrayUplinkPortPolicy)(config.UplinkPortPolicy)).UplinkPortName.Length;
         }

         // The parent's id is appended as a "Folder" RDN under the connection id to form the uid
         // of a smart lazy folder. The nearest parent of type "Datacenter" is then looked up from
         // that folder.
         var parentId = dvs.Parent.ConvertToStringId();
         var folder =
            _client.VIClient.MoService.GetSmartLazyMo<FolderInterop>(
               EvteTo.VimAutomation.Sdk.Types.V1.DistinguishedName.AppendRdn(_client.VIClient.ConnectionId,
               "Folder", parentId));
         var dataCenter = _client.VIClient.InventoryService.GetNearestParentOfType<DatacenterInterop>(folder, "Datacenter");

         if (dvs is EvtetoDistributedVirtualSwitch)
         {
            var dvsEvteto = (EvteToDVSConfigInfo)dvs.Config;

            var mtu = dvsEvteto.MaxMtu;

            // Defaults used when the switch has no link discovery config: operation Disabled and
            // protocol Cdp. A config holding unknown strings maps to Unset instead.
            var operation = LinkDiscoveryOperation.Disabled;
            var protocol = LinkDiscoveryProtocol.Cdp;

            if(dvsEvteto.LinkDiscoveryProtocolConfig != null)
            {
               operation = GetLinkDiscoveryOperation(dvsEvteto.LinkDiscoveryProtocolConfig.Operation);
               protocol = GetLinkDiscoveryProtocol(dvsEvteto.LinkDiscoveryProtocolConfig.Protocol);
            }

            vDSwitch = new EvtetoVDSwitchImpl(_client.VIClient.ConnectionId,
               dvs.MoRef.ConvertToStringId(),
               dvs.Uuid, _client.VIClient.MoService.DecodeMoName(dvs.Name), dvs.Config.ProductInfo.Version,
               mtu, config.NumPorts, numUplinkPorts, dvs.Summary.Description, dvs.Config.Contact.Contact,
               dvs.Config.Contact.Name, dvs.Summary.ProductInfo.Vendor, (InventoryFolder)folder, (InventoryDatacenter)dataCenter, protocol, operation, dvs, dvs.Config.MaxPorts);
         }
         else
         {
            // A non-EvteTo switch gets null for MTU and no link discovery values.
            vDSwitch = new VDSwitchImpl(_client.VIClient.ConnectionId, dvs.MoRef.ConvertToStringId(),
               dvs.Uuid, _client.VIClient.MoService.DecodeMoName(dvs.Name), dvs.Config.ProductInfo.Version, null,
               config.NumPorts, numUplinkPorts, dvs.Summary.Description, dvs.Config.Contact.Contact,
               dvs.Config.Contact.Name, dvs.Summary.ProductInfo.Vendor, (InventoryFolder)folder, (InventoryDatacenter)dataCenter, dvs, dvs.Config.MaxPorts);
         }
         return vDSwitch;
      }

      /// <summary>
      /// Maps an API operation string to the public enum. Enum.Parse is case-sensitive here, so
      /// "listen" gives Listen, while "Listen" or an unknown name throws ArgumentException; the
      /// exception is caught and the result stays Unset. A null string throws
      /// ArgumentNullException, which is also an ArgumentException, so it too gives Unset.
      /// </summary>
      private LinkDiscoveryOperation GetLinkDiscoveryOperation(string apiString)
      {
         var result = LinkDiscoveryOperation.Unset;

         try
         {
            var operationValue = (LinkDiscoveryProtocolConfigOperationType)Enum.Parse(typeof(LinkDiscoveryProtocolConfigOperationType),
               apiString);
            switch (operationValue)
            {
               case LinkDiscoveryProtocolConfigOperationType.advertise:
                  result = LinkDiscoveryOperation.Advertise;
                  break;
               case LinkDiscoveryProtocolConfigOperationType.both:
                  result = LinkDiscoveryOperation.Both;
                  break;
               case LinkDiscoveryProtocolConfigOperationType.listen:
                  result = LinkDiscoveryOperation.Listen;
                  break;
               case LinkDiscoveryProtocolConfigOperationType.none:
                  result = LinkDiscoveryOperation.Disabled;
                  break;
               default:
                  result = LinkDiscoveryOperation.Unset;
                  break;
            }
         }
         catch (ArgumentException)
         {
         }

         return result;
      }

      /// <summary>
      /// Reverse mapping used by CreateDvsSpec. The API strings are the member names of
      /// LinkDiscoveryProtocolConfigOperationType. Unset, and any value without a case, is sent as
      /// "none", the same as Disabled.
      /// </summary>
      private static string GetLinkDiscoveryOperationApiString(LinkDiscoveryOperation operation)
      {
         var result = LinkDiscoveryProtocolConfigOperationType.none.ToString();
         switch (operation)
         {
            case LinkDiscoveryOperation.Listen:
               result = LinkDiscoveryProtocolConfigOperationType.listen.ToString();
               break;
            case LinkDiscoveryOperation.Advertise:
               result = LinkDiscoveryProtocolConfigOperationType.advertise.ToString();
               break;
            case LinkDiscoveryOperation.Both:
               result = LinkDiscoveryProtocolConfigOperationType.both.ToString();
               break;
            case LinkDiscoveryOperation.Disabled:
               result = LinkDiscoveryProtocolConfigOperationType.none.ToString();
               break;
         }
         return result;
      }

      /// <summary>
      /// Follows the same scheme as GetLinkDiscoveryOperation. Only the member names "cdp" and
      /// "lldp" map to Cdp and Lldp; any other string, including null, gives Unset.
      /// </summary>
      private LinkDiscoveryProtocol GetLinkDiscoveryProtocol(string apiString)
      {
         var result = LinkDiscoveryProtocol.Unset;

         try
         {
            var operationValue = (LinkDiscoveryProtocolConfigProtocolType)Enum.Parse(typeof(LinkDiscoveryProtocolConfigProtocolType),
               apiString);
            switch (operationValue)
            {
               case LinkDiscoveryProtocolConfigProtocolType.cdp:
                  result = LinkDiscoveryProtocol.Cdp;
                  break;
               case LinkDiscoveryProtocolConfigProtocolType.lldp:
                  result = LinkDiscoveryProtocol.Lldp;
                  break;
               default:
                  result = LinkDiscoveryProtocol.Unset;
                  break;
            }
         }
         catch (ArgumentException)
         {
         }
         return result;
      }

      /// <summary>
      /// Any protocol other than Lldp, including Unset, is sent as "cdp".
      /// </summary>
      private static string GetLinkDiscoveryProtocolApiString(LinkDiscoveryProtocol protocol)
      {
         var result = LinkDiscoveryProtocolConfigProtocolType.cdp.ToString();
         switch (protocol)
         {
            case LinkDiscoveryProtocol.Cdp:
               result = LinkDiscoveryProtocolConfigProtocolType.cdp.ToString();
               break;
            case LinkDiscoveryProtocol.Lldp:
               result = LinkDiscoveryProtocolConfigProtocolType.lldp.ToString();
               break;
         }
         return result;
      }

      /// <summary>
      /// Deletes the switch as a server task and returns its wrapper. The local named vdsView holds
      /// the task reference returned by Destroy_Task. Errors are converted through the client
      /// obtained from vds itself, not through _client.
      /// </summary>
      public TaskInterop RemoveVDSwitch(VDSwitchInterop vds)
      {
         TaskInterop task = null;
         try
         {
            var vdsView = new DistributedVirtualSwitch(_client.VdsVimClient, vds.Id.ConvertToViNetMoRef()).Destroy_Task();
            task = _client.VIClient.TaskService.GetTaskById(_client.VIClient.MoService.MoRefToUid(vdsView, "Task"), null);
         }
         catch(Exception ex)
         {
            throw vds.GetClient().VIClient.ErrorService.ConvertRawServerException(
               "Vds_VDService_RemoveVds_ViError", ex);
         }
         return task;
      }

      /// <summary>
      /// Picks the lazy wrapper type from the MoRef type in the id by comparing it with the type
      /// name of EvtetoDistributedVirtualSwitch. Every other type gets VDSwitchImpl. Unlike the
      /// public overload, this one passes the client instead of a name.
      /// </summary>
      internal VDSwitchInterop GetSmartLazyVDSwitch(string id)
      {
         var moType = id.ConvertToViNetMoRef().Type;
         var vdsImpl = moType != typeof(EvtetoDistributedVirtualSwitch).Name
                          ? new VDSwitchImpl(id, _client)
                          : (VDSwitchInterop)new EvtetoVDSwitchImpl(id, _client);
         return vdsImpl;
      }


      /// <summary>
      /// Adds hosts to a switch. An empty host list throws at once. The switch and host views are
      /// read together, and hosts already on the switch are reported with AlreadyExists and left
      /// out. MarkHostForAddition decides for the rest, and on API 4.0 it leaves out hosts outside
      /// the switch's datacenter. Each remaining host gets one "add" member spec, and a client-side
      /// task applies them all with a single ReconfigureDvs. Per-host server faults go through
      /// ReportBulkFault instead of failing the task, and the task result is null.
      /// </summary>
      public TaskInterop AddVDSwitchVMHost(VDSwitchInterop vds, List<VMHostInterop> vmHosts)
      {
         if(CommonUtil.IsEmpty(vmHosts))
         {
            throw new ArgumentException(Strings.VdsImpl_VDSwitchServiceImpl_NoVMHostsToAdd);
         }
         var vdsAndHostViews = GetVDSwitchAndVMHostViews(vds, vmHosts);
         List<VMHostInterop> validVMHosts = null;
         // validVMHosts is filled only when the API is exactly 4.0, and holds the hosts of the
         // switch's datacenter. MarkHostForAddition reads it only when API 4.1 is not supported.
         if(_client.VIClient.ConnectivityService.IsApiVersion(4, 0))
         {
            validVMHosts =
               _client.VIClient.InventoryService.GetVMHost(null, null,
                  new[] { ((EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedSwitch)vds).Datacenter.ConvertToVersion<VIContainerInterop>() },
                  true, null, null, null, null, null);
         }

         DistributedVirtualSwitch vimVds = null;
         var hostsToBeAdded = new List<ManagedObjectReference>();
         foreach(var view in vdsAndHostViews)
         {
            if(view is DistributedVirtualSwitch)
            {
               vimVds = view as DistributedVirtualSwitch;
            }
            else if(view is HostSystem)
            {
               var host = view as HostSystem;
               if (host.Config.Network.ProxySwitch != null)
               {
                  // A host is already a member when one of its proxy switches has a DvsUuid equal
                  // to vds.Key, the switch UUID. A host with no proxy switches at all is never a
                  // member and goes straight to MarkHostForAddition.
                  if (!(Array.Exists(host.Config.Network.ProxySwitch, delegate(HostProxySwitch @switch)
                                                                      {
                                                                         return @switch.DvsUuid == vds.Key;
                                                                      })))
                  {
                     MarkHostForAddition(host, hostsToBeAdded, validVMHosts);
                  }
                  else
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(new AlreadyExists(
                        "VdsImpl_VDSwitchServiceImpl_VMHostAlreadyAdded", VimExceptionUtil.ErrorCategory.InvalidArgument,
                        String.Format(Strings.VdsImpl_VDSwitchServiceImpl_HostAlreadyAdded, host.Name, vds.Name),
                        VimExceptionUtil.VimExceptionSeverity.Error,
                        serverConnection: _client.VIClient.ConnectionId));
                  }
               }
               else
               {
                  MarkHostForAddition(host, hostsToBeAdded, validVMHosts);
               }
            }
         }

         // The spec is built before the task starts. If every host was left out, Host is an empty
         // array and the reconfigure still runs with no member changes.
         var configspec = new DVSConfigSpec();
         var pNicSpec = new List<DistributedVirtualSwitchHostMemberConfigSpec>();
         foreach (var mor in hostsToBeAdded)
         {
            var hmSpec = new DistributedVirtualSwitchHostMemberConfigSpec();
            hmSpec.Host = mor;
            hmSpec.Operation = "add";
            pNicSpec.Add(hmSpec);
         }

         configspec.Host = pNicSpec.ToArray<DistributedVirtualSwitchHostMemberConfigSpec>();

         return ClientSideTaskImpl.Run("Adding VMHost(s) to VDSwitch", null, null,
            delegate
            {
               try
               {
                  if(vimVds != null)
                  {
                     // ConfigVersion comes from the view fetched by GetVDSwitchAndVMHostViews
                     // before the task started. If no switch view came back, vimVds is null, the
                     // reconfigure is skipped and the task ends without a change.
                     configspec.ConfigVersion = vimVds.Config.ConfigVersion;
                     vimVds.ReconfigureDvs(configspec);
                  }
               }
               catch(EvteTo.Vim.VimException vimEx)
               {
                  // A bulk fault is reported per host without failing the task, while any other
                  // VIM fault is converted and thrown. The general catch below does not see
                  // exceptions thrown from this clause, because sibling catch clauses of one try
                  // never catch each other's throws.
                  if(vimEx.MethodFault != null && vimEx.MethodFault is DvsOperationBulkFault)
                  {
                     ReportBulkFault(vimEx, "VDSwitchServiceImpl_AddVDSwitchVMHost_ReconfigureDvs_HostFault");
                  }
                  else
                  {
                     throw _client.VIClient.ErrorService.ConvertRawServerException(
                        "Vds_VdsService_AddVdsVMHost_ViError", vimEx);
                  }
               }
               catch(Exception ex)
               {
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Vds_VdsService_AddVdsVMHost_ViError", ex);
               }
               return null;
            });
      }

      /// <summary>
      /// Adds the host to the list when it may join the switch. With API 4.1 support every host is
      /// added. Otherwise only hosts whose id appears in validVMHosts are added. Any other host is
      /// reported as InvalidArgument with parameter "VMHost" and left out, and the caller's loop is
      /// not stopped.
      /// </summary>
      private void MarkHostForAddition(HostSystem host,
         List<ManagedObjectReference> hostsToBeAdded, List<VMHostInterop> validVMHosts)
      {
         if(_client.VIClient.ConnectivityService.IsApiVersionSupported(4, 1))
         {
            hostsToBeAdded.Add(host.MoRef);
            return;
         }
         if(validVMHosts.ConvertAll(vmhost => vmhost.Id).Contains(host.MoRef.ConvertToStringId()))
         {
            hostsToBeAdded.Add(host.MoRef);
            return;
         }
         var exception = new InvalidArgument("VdsImpl_VDSwitchServiceImpl_VMHostInInvalidDatacenter",
            VimExceptionUtil.ErrorCategory.InvalidArgument,
            string.Format(Strings.VdsImpl_VDSwitchServiceImpl_VMHostInInvalidDatacenter, host.Name),
            VimExceptionUtil.VimExceptionSeverity.Error,
            serverConnection: _client.VIClient.ConnectionId,
            parameterName: "VMHost");
         CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
      }

      /// <summary>
      /// Removes hosts from a switch and mirrors AddVDSwitchVMHost: empty input throws, and the
      /// views are read in one call. Only hosts with a proxy switch for vds.Key get a "remove"
      /// member spec. Hosts that are not members, including hosts with no proxy switches, are
      /// reported as VMHostNotAdded and skipped. This path has no datacenter or API version filter.
      /// </summary>
      public TaskInterop RemoveVDSwtichVMHost(VDSwitchInterop vds, List<VMHostInterop> vmHosts)
      {
         if(CommonUtil.IsEmpty(vmHosts))
         {
            throw new ArgumentException(Strings.VdsImpl_VDSwitchServiceImpl_NoVMHostsToRemove);
         }

         var vdsAndHostViews = GetVDSwitchAndVMHostViews(vds, vmHosts);

         DistributedVirtualSwitch vimVds = null;
         var hostsToBeRemoved = new List<ManagedObjectReference>();
         foreach(var view in vdsAndHostViews)
         {
            if(view is DistributedVirtualSwitch)
            {
               vimVds = view as DistributedVirtualSwitch;
            }
            else if(view is HostSystem)
            {
               var host = view as HostSystem;
               if (host.Config.Network.ProxySwitch != null)
               {
                  if (Array.Exists(host.Config.Network.ProxySwitch, delegate(HostProxySwitch @switch)
                                                                    {
                                                                       return @switch.DvsUuid == vds.Key;
                                                                    }))
                  {
                     hostsToBeRemoved.Add(host.MoRef);
                  }
                  else
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(new InvalidArgument(
                        "VdsImpl_VDSwitchServiceImpl_VMHostNotAdded",
                        VimExceptionUtil.ErrorCategory.InvalidArgument,
                        String.Format(Strings.VdsImpl_VDSwitchServiceImpl_VMHostNotAdded, host.Name,
                           vds.Name),
                        VimExceptionUtil.VimExceptionSeverity.Error,
                        serverConnection: _client.VIClient.ConnectionId));
                  }
               }
               else
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(new InvalidArgument(
                     "VdsImpl_VDSwitchServiceImpl_VMHostNotAdded",
                     VimExceptionUtil.ErrorCategory.InvalidArgument,
                     String.Format(Strings.VdsImpl_VDSwitchServiceImpl_VMHostNotAdded, host.Name,
                        vds.Name),
                     VimExceptionUtil.VimExceptionSeverity.Error,
                     serverConnection: _client.VIClient.ConnectionId));
               }
            }
         }

         var configspec = new DVSConfigSpec();
         var pNicSpec = new List<DistributedVirtualSwitchHostMemberConfigSpec>();
         foreach (var mor in hostsToBeRemoved)
         {
            var hmSpec = new DistributedVirtualSwitchHostMemberConfigSpec();
            hmSpec.Host = mor;
            hmSpec.Operation = "remove";
            pNicSpec.Add(hmSpec);
         }

         configspec.Host = pNicSpec.ToArray<DistributedVirtualSwitchHostMemberConfigSpec>();

         // Uses the same error handling as the add task: bulk faults are reported per host, and
         // other faults are converted and thrown. The task result is null.
         return ClientSideTaskImpl.Run("Removing VMHost(s) from VDSwitch", null, null,
            delegate
            {
               try
               {
                  if(vimVds != null)
                  {
                     configspec.ConfigVersion = vimVds.Config.ConfigVersion;
                     vimVds.ReconfigureDvs(configspec);
                  }
               }
               catch(EvteTo.Vim.VimException vimEx)
               {
                  if(vimEx.MethodFault != null && vimEx.MethodFault is DvsOperationBulkFault)
                  {
                     ReportBulkFault(vimEx, "VDSwitchServiceImpl_RemoveVDSwitchVMHost_ReconfigureDvs_HostFault");
                  }
                  else
                  {
                     throw _client.VIClient.ErrorService.ConvertRawServerException(
                        "VdsImpl_VDSwitchService_RemoveVDSwitchVMHost_ViError", vimEx);
                  }
               }
               catch(Exception ex)
               {
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "VdsImpl_VDSwitchService_RemoveVDSwitchVMHost_ViError", ex);
               }
               return null;
            });
      }

      /// <summary>
      /// One property collector call fetches the switch and all hosts together. Hosts get their
      /// proxy switch list and name, and the switch gets only its ConfigVersion. The callers tell
      /// the views apart by their type, not by their position.
      /// </summary>
      /// <summary>
      /// Reports a bulk fault of a host add or remove as non-terminating errors: its fault messages
      /// when present, otherwise each host fault's localized message under hostFaultErrorId.
      /// </summary>
      private void ReportBulkFault(EvteTo.Vim.VimException vimEx, string hostFaultErrorId)
      {
         // When the fault carries messages, each message becomes an InvalidArgument with parameter
         // "VMHost" under a fixed error id, and the per-host faults are not read. hostFaultErrorId
         // is used only in the else branch.
         if(CommonUtil.HasValue(vimEx.MethodFault.FaultMessage))
         {
            foreach(var message in vimEx.MethodFault.FaultMessage)
            {
               var exception = new InvalidArgument("VdsImpl_ResultConverter_InvalidVMHost",
                  VimExceptionUtil.ErrorCategory.InvalidArgument,
                  message.Message,
                  VimExceptionUtil.VimExceptionSeverity.Error,
                  serverConnection: _client.VIClient.ConnectionId,
                  parameterName: "VMHost");
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
         }
         else
         {
            // The cast holds because both callers call this method only after checking that
            // MethodFault is a DvsOperationBulkFault. Each host fault becomes a VimException built
            // from its localized message, with vimEx passed along.
            foreach(var fault in ((DvsOperationBulkFault)vimEx.MethodFault).HostFault)
            {
               var exception =
                  new VimException(
                     hostFaultErrorId,
                     VimExceptionUtil.ErrorCategory.Fault,
                     fault.Fault.LocalizedMessage,
                     VimExceptionUtil.VimExceptionSeverity.Error,
                     null,
                     vimEx);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            }
         }
      }

      /// <summary>
      /// The switch is put first in the object set and each host follows by its MoRef. No traversal
      /// spec is given, so only these objects are read. GetViews builds typed views that hold just
      /// the listed paths, so callers may read only the proxy switch list, the name and the config
      /// version from them.
      /// </summary>
      private List<ViewBase> GetVDSwitchAndVMHostViews(VDSwitchInterop vds, List<VMHostInterop> vmHosts)
      {
         var propertyFilterSpec = new PropertyFilterSpec();
         var hostPropertySpec = new PropertySpec();
         hostPropertySpec.Type = "HostSystem";
         hostPropertySpec.PathSet = new[] { "config.network.proxySwitch", "name" };
         var dvsPropertySpec = new PropertySpec();
         dvsPropertySpec.Type = "DistributedVirtualSwitch";
         dvsPropertySpec.PathSet = new[] { "config.configVersion" };

         var objectSpecs = new List<ObjectSpec>();
         objectSpecs.Add(new ObjectSpec { Obj = ((VDSwitchInterop)vds).Id.ConvertToViNetMoRef() });
         foreach(var vmHost in vmHosts)
         {
            objectSpecs.Add(new ObjectSpec { Obj = vmHost.Id.ConvertToViNetMoRef() });
         }
         propertyFilterSpec.ObjectSet = objectSpecs.ToArray();
         propertyFilterSpec.PropSet =
            new[] { hostPropertySpec, dvsPropertySpec };

         var propertyFilterSpecs = new[] { propertyFilterSpec };

         var pc = new PropertyCollector(_client.VdsVimClient,
            _client.VdsVimClient.ServiceContent.PropertyCollector);
         var vdsAndHostViews = pc.RetrieveProperties(propertyFilterSpecs);
         return _client.VdsVimClient.GetViews(vdsAndHostViews, null);
      }

      /// <summary>
      /// Moves physical adapters onto a distributed switch, one host at a time. Adapters are
      /// grouped by host. For each host the network info is read, the proxy switch for this switch
      /// is found by its UUID, and free uplinks are checked. One HostNetworkConfig then removes the
      /// adapters from standard and other distributed switches, adds them to this switch's backing,
      /// and optionally moves virtual adapters; a single UpdateNetworkConfig call in "modify" mode
      /// applies it. A host not on the switch is reported and skipped, and a server failure throws
      /// and stops the remaining hosts.
      /// </summary>
      public void AddVDSwitchPhysicalNetworkAdapter(IList<PhysicalNicInterop> physicalNics,
         IList<HostVirtualNicInterop> virtualNics,
         IList<VDPortgroupInterop> vNicPortgroups,
         DistributedSwitchInterop distributedSwitch)
      {
         foreach(var pNicGroup in GroupPhysicalNics(physicalNics))
         {
            // Each group is non-empty, because GroupPhysicalNics builds it from a host id taken
            // from its own input, so index 0 always exists.
            HostSystem host =
               new HostSystem(_client.VdsVimClient, pNicGroup[0].VMHostId.ConvertToViNetMoRef());
            try
            {
               // Only the NetworkInfo path is loaded. The rest of the method reads it through the
               // linked NetworkSystem view.
               host.UpdateViewData(new[] { "ConfigManager.NetworkSystem.NetworkInfo" });
            }
            catch(Exception ex)
            {
               throw _client.VIClient.ErrorService.ConvertRawServerException(
                  "Core_VirtualNetworkServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_UpdateViewData", ex);
            }

            HostProxySwitch currentSwitch = null;
            var networkInfo = host.ConfigManager.LinkedView.NetworkSystem.NetworkInfo;
            if(networkInfo.ProxySwitch != null)
            {
               currentSwitch = Array.Find(networkInfo.ProxySwitch,
                  delegate(HostProxySwitch vSwitch) { return vSwitch.DvsUuid == distributedSwitch.Key; });
            }

            if(currentSwitch != null)
            {
               // Throws before any config is built when the proxy switch lacks uplinks for the
               // whole group. Hosts handled before this one keep their changes.
               ValidateVDSwitchHasFreeUplinks(currentSwitch, pNicGroup.Count);

               var networkConfig = new HostNetworkConfig();
               var vSSConfigs = new List<HostVirtualSwitchConfig>();
               // With no standard switches, the Vswitch array is sent empty.
               if(networkInfo.Vswitch != null)
               {
                  vSSConfigs = GetpNicRemoveVSSConfigs(networkInfo, pNicGroup);
               }
               networkConfig.Vswitch = vSSConfigs.ToArray();

               // Edits for other distributed switches come first in proxyConfigs, and this
               // switch's own edit is appended after them below. networkInfo.ProxySwitch is
               // non-null here, because currentSwitch was found in it.
               var proxyConfigs = GetpNicRemoveProxySwitchConfigs(networkInfo, pNicGroup, currentSwitch);

               //There may not be a need for filtering if the switch is being updated; however, try to be
               //more safe by preventing  a scenario where 2 PNICs can be added to the dvSwitch.

               var proxyConfig = new HostProxySwitchConfig();
               proxyConfig.ChangeOperation = "edit";
               proxyConfig.Uuid = distributedSwitch.Key;
               proxyConfig.Spec = new HostProxySwitchSpec();
               // The backing from the host view is reused and its PnicSpec replaced. A switch
               // without a pNIC backing starts from an empty one.
               var backing = currentSwitch.Spec.Backing as DistributedVirtualSwitchHostMemberPnicBacking;
               if(backing == null)
               {
                  backing = new DistributedVirtualSwitchHostMemberPnicBacking();
               }
               var pNicSpec = new List<DistributedVirtualSwitchHostMemberPnicSpec>();
               foreach(var pNic in pNicGroup)
               {
                  var spec = new DistributedVirtualSwitchHostMemberPnicSpec();
                  spec.PnicDevice = pNic.DeviceName;
                  pNicSpec.Add(spec);
               }

               // New adapters are merged by device name, so an adapter already in the backing is
               // not added twice. Example: backing [vmnic0] and group [vmnic0, vmnic1] give
               // [vmnic0, vmnic1].
               if(backing.PnicSpec == null)
               {
                  backing.PnicSpec = pNicSpec.ToArray();
               }
               else
               {
                  var mergePNicSpec = new List<DistributedVirtualSwitchHostMemberPnicSpec>(backing.PnicSpec);
                  foreach(var pnicSpec in pNicSpec)
                  {
                     if(mergePNicSpec.Find(delegate(DistributedVirtualSwitchHostMemberPnicSpec spec)
                                           { return spec.PnicDevice == pnicSpec.PnicDevice; }) == null)
                     {
                        mergePNicSpec.Add(pnicSpec);
                     }
                  }
                  backing.PnicSpec = mergePNicSpec.ToArray();
               }
               proxyConfig.Spec.Backing = backing;
               proxyConfigs.Add(proxyConfig);
               networkConfig.ProxySwitch = proxyConfigs.ToArray();

               // Check for vnics/portgroups/console vnics
               // Migrate them as required
               if(!CommonUtil.IsEmpty(virtualNics))
               {
                  List<HostVirtualNicConfig> consolevNicConfigs,
                     virtualNicConfigs;
                  List<HostPortGroupConfig> portGroupConfigs;
                  // Builds the virtual adapter edits and the removals of standard portgroups that
                  // the moved adapters leave empty. Each part is set on the config only when it
                  // has entries.
                  GetvNicMigrationConfigs(virtualNics, vNicPortgroups, distributedSwitch, networkInfo,
                     out virtualNicConfigs, out portGroupConfigs, out consolevNicConfigs);
                  if(CommonUtil.HasValue(consolevNicConfigs))
                  {
                     networkConfig.ConsoleVnic = consolevNicConfigs.ToArray();
                  }

                  if(CommonUtil.HasValue(virtualNicConfigs))
                  {
                     networkConfig.Vnic = virtualNicConfigs.ToArray();
                  }
                  if(CommonUtil.HasValue(portGroupConfigs))
                  {
                     networkConfig.Portgroup = portGroupConfigs.ToArray();
                  }
               }

               try
               {
                  // One call per host applies the physical adapter moves, virtual adapter moves
                  // and portgroup removals together.
                  host.ConfigManager.LinkedView.NetworkSystem.UpdateNetworkConfig(networkConfig, "modify");
               }
               catch(Exception ex)
               {
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Core_VirtualNetworkServiceImpl_AddVDSwitchPhysicalNetworkAdapter", ex);
               }
            }
            else
            {
               // This host has no proxy switch for the target, so the problem is reported with the
               // first adapter's name and the loop goes on to the next host.
               CoreServiceFactory.CoreService.ErrorService
                  .ProcessError(new InvalidArgument(
                     "VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_AdapterHostNotInVds",
                     VimExceptionUtil.ErrorCategory.InvalidValue,
                     string.Format(
                        Strings.VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_AdapterHostNotInVds,
                        pNicGroup[0].Name, distributedSwitch.Name),
                     VimExceptionUtil.VimExceptionSeverity.Error,
                     serverConnection: _client.VIClient.ConnectionId));
            }
         }
      }

      /// <summary>
      /// Builds one "edit" config per virtual adapter that moves it onto distributedSwitch. It also
      /// builds a "remove" config for each standard portgroup used only by that adapter. Portgroups
      /// pair with adapters by index when both lists have the same length; otherwise every adapter
      /// goes to the first portgroup, so vNicPortgroups needs at least one entry. Example: three
      /// adapters with three portgroups map one to one, while three adapters with two portgroups
      /// all go to the first. Console adapters go to consolevNicConfigs and the others to
      /// virtualNicConfigs.
      /// </summary>
      private void GetvNicMigrationConfigs(IList<HostVirtualNicInterop> virtualNics,
         IList<VDPortgroupInterop> vNicPortgroups,
         DistributedSwitchInterop distributedSwitch,
         HostNetworkInfo networkInfo,
         out List<HostVirtualNicConfig> virtualNicConfigs,
         out List<HostPortGroupConfig> portGroupConfigs,
         out List<HostVirtualNicConfig> consolevNicConfigs)
      {
         virtualNicConfigs = new List<HostVirtualNicConfig>();
         consolevNicConfigs = new List<HostVirtualNicConfig>();
         portGroupConfigs = new List<HostPortGroupConfig>();
         var index = 0;
         foreach(var vNic in virtualNics)
         {
            var hostVNicConfig = new HostVirtualNicConfig();
            hostVNicConfig.ChangeOperation = "edit";
            hostVNicConfig.Device = vNic.DeviceName;
            hostVNicConfig.Portgroup = "";
            hostVNicConfig.Spec = new HostVirtualNicSpec();
            hostVNicConfig.Spec.DistributedVirtualPort = new DistributedVirtualSwitchPortConnection();
            if(vNicPortgroups.Count == virtualNics.Count)
            {
               hostVNicConfig.Spec.DistributedVirtualPort.SwitchUuid = distributedSwitch.Key;
               hostVNicConfig.Spec.DistributedVirtualPort.PortgroupKey = vNicPortgroups[index].Key;
            }
            else
            {
               hostVNicConfig.Spec.DistributedVirtualPort.SwitchUuid = distributedSwitch.Key;
               hostVNicConfig.Spec.DistributedVirtualPort.PortgroupKey = vNicPortgroups[0].Key;
            }
            if(vNic is HostConsoleVirtualNicInterop)
            {
               consolevNicConfigs.Add(hostVNicConfig);
            }
            else
            {
               virtualNicConfigs.Add(hostVNicConfig);
            }
            // The lookup uses the network info read before any change, so it still sees the
            // adapter on its standard portgroup.
            string portgroupName = GetPortgroupContainingVNicOnly(networkInfo, vNic.DeviceName);
            if(portgroupName != null)
            {
               var portgroupConfig = new HostPortGroupConfig();
               portgroupConfig.ChangeOperation = "remove";
               portgroupConfig.Spec = new HostPortGroupSpec();
               portgroupConfig.Spec.Name = portgroupName;
               // The portgroup is identified by Spec.Name; VlanId, VswitchName and Policy get
               // fixed values.
               portgroupConfig.Spec.VlanId = -1;
               portgroupConfig.Spec.VswitchName = "";
               portgroupConfig.Spec.Policy = new HostNetworkPolicy();
               portGroupConfigs.Add(portgroupConfig);
            }
            index++;
         }
      }


      /// <summary>
      /// For every standard switch bonded to physical adapters, removes the adapters being moved.
      /// It emits an "edit" config only when at least one adapter was removed, and carries NumPorts
      /// over. Example: a bridge of [vmnic0, vmnic1] with vmnic1 moving gives an edit with
      /// [vmnic0]. With both moving, the edit carries no bridge at all. Switches with another
      /// bridge type, or no matching adapters, get no config.
      /// </summary>
      private List<HostVirtualSwitchConfig> GetpNicRemoveVSSConfigs(HostNetworkInfo networkInfo,
         List<PhysicalNicInterop> physicalNicGroup)
      {
         var vssConfigs = new List<HostVirtualSwitchConfig>();
         foreach(var vSwitch in networkInfo.Vswitch)
         {
            if((vSwitch.Spec != null) && (vSwitch.Spec.Bridge != null) &&
               (vSwitch.Spec.Bridge is HostVirtualSwitchBondBridge))
            {
               //Obtain all the pNics that are currently present with this switch
               List<string> existingPnics = new List<string>(
                  ((HostVirtualSwitchBondBridge)vSwitch.Spec.Bridge).NicDevice);

               //Obtain all the pNicpNic to be moved
               var pNicsToBeMovedToVDSNames =
                  physicalNicGroup.ConvertAll(input => input.DeviceName);

               //Check if we have some based on the input - if them remove these from the VSS
               if(existingPnics.RemoveAll(item => pNicsToBeMovedToVDSNames.Contains(item)) != 0)
               {
                  var vssConfig = new HostVirtualSwitchConfig();
                  vssConfig.ChangeOperation = "edit";
                  vssConfig.Name = vSwitch.Name;
                  vssConfig.Spec = new HostVirtualSwitchSpec();
                  vssConfig.Spec.NumPorts = vSwitch.NumPorts;
                  if(!CommonUtil.IsEmpty(existingPnics))
                  {
                     vssConfig.Spec.Bridge = new HostVirtualSwitchBondBridge();
                     ((HostVirtualSwitchBondBridge)vssConfig.Spec.Bridge).NicDevice =
                        existingPnics.ToArray();
                  }
                  vssConfigs.Add(vssConfig);
               }
            }
         }
         return vssConfigs;
      }

      /// <summary>
      /// Handles every other distributed switch on the host whose pNIC backing holds any of the
      /// moving adapters, and emits an "edit" config that keeps only the adapters that stay.
      /// Switches are compared with currentSwitch by Key, while the config targets DvsUuid.
      /// Example: another switch with [vmnic2, vmnic3], and a group holding vmnic3, gets an edit
      /// with [vmnic2].
      /// </summary>
      private
         List<HostProxySwitchConfig> GetpNicRemoveProxySwitchConfigs(HostNetworkInfo networkInfo,
                                                                     List<PhysicalNicInterop>
                                                                        physicalNicGroup,
                                                                     HostProxySwitch currentSwitch)
      {
         var proxyConfigs = new List<HostProxySwitchConfig>();

         foreach(var proxySwitch in networkInfo.ProxySwitch)
         {
            if((proxySwitch.Key != currentSwitch.Key) && (proxySwitch.Spec != null) &&
               (proxySwitch.Spec.Backing != null) &&
               (proxySwitch.Spec.Backing is DistributedVirtualSwitchHostMemberPnicBacking))
            {
               var backing = (DistributedVirtualSwitchHostMemberPnicBacking)proxySwitch.Spec.Backing;
               if(CommonUtil.HasValue(backing.PnicSpec))
               {
                  var proxySwitchPNicNames = Array.ConvertAll(backing.PnicSpec,
                     spec => spec.PnicDevice);
                  if(physicalNicGroup.Find(delegate(PhysicalNicInterop pNic)
                                           {
                                              return
                                                 (Array.IndexOf(proxySwitchPNicNames, pNic.DeviceName) != -1);
                                           }
                        ) != null)
                  {
                     var proxyConfig = new HostProxySwitchConfig();
                     proxyConfig.ChangeOperation = "edit";
                     proxyConfig.Uuid = proxySwitch.DvsUuid;
                     proxyConfig.Spec = new HostProxySwitchSpec();
                     proxyConfig.Spec.Backing = new DistributedVirtualSwitchHostMemberPnicBacking();
                     var pNicSpecs =
                        new List<DistributedVirtualSwitchHostMemberPnicSpec>(
                           ((DistributedVirtualSwitchHostMemberPnicBacking)proxySwitch.Spec.Backing).PnicSpec);
                     pNicSpecs.RemoveAll(delegate(DistributedVirtualSwitchHostMemberPnicSpec pNicSpec)
                                        {
                                           return
                                              (physicalNicGroup.Find(
                                                 delegate(PhysicalNicInterop pNic)
                                                 {
                                                    return
                                                       (pNic.DeviceName == pNicSpec.PnicDevice);
                                                 })
                                               != null);
                                        });
                     ((DistributedVirtualSwitchHostMemberPnicBacking)proxyConfig.Spec.Backing).PnicSpec =
                        pNicSpecs.ToArray();
                     proxyConfigs.Add(proxyConfig);
                  }
               }
            }
         }

         return proxyConfigs;
      }

      /// <summary>
      /// Returns the name of the adapter's standard portgroup, only when that portgroup has exactly
      /// one port; otherwise null. The adapter is looked up by device name in Vnic first, then in
      /// ConsoleVnic. Example: an adapter on a one-port portgroup returns that name. With two
      /// ports, or with no matching adapter or portgroup, the result is null.
      /// </summary>
      private
         string GetPortgroupContainingVNicOnly(HostNetworkInfo hostNetworkInfo, string virtualNicDeviceName)
      {
         string vSSWithOnlyVNicDeviceName = null;
         HostVirtualNic virtualNic = null;
         if(hostNetworkInfo.Vnic != null)
         {
            virtualNic =
               Array.Find(hostNetworkInfo.Vnic, delegate(HostVirtualNic vnic)
                                                { return vnic.Device == virtualNicDeviceName; });
         }
         if(virtualNic == null && hostNetworkInfo.ConsoleVnic != null)
         {
            virtualNic =
               Array.Find(hostNetworkInfo.ConsoleVnic, delegate(HostVirtualNic vnic)
                                                       { return vnic.Device == virtualNicDeviceName; });
         }
         HostPortGroup portGroup = null;
         if(hostNetworkInfo.Portgroup != null)
         {
            portGroup =
               Array.Find(hostNetworkInfo.Portgroup, delegate(HostPortGroup pg)
                                                     {
                                                        return
                                                           (pg.Spec != null && virtualNic != null &&
                                                            pg.Spec.Name == virtualNic.Portgroup);
                                                     });
         }
         if((portGroup != null) && (portGroup.Port != null) && (portGroup.Port.Length == 1) &&
            (virtualNic != null))
         {
            vSSWithOnlyVNicDeviceName = virtualNic.Portgroup;
         }
         return vSSWithOnlyVNicDeviceName;
      }

      /// <summary>
      /// Splits the adapters into one list per host. Groups follow the order in which each host id
      /// first appears, and adapters keep input order within a group. Example: [a on H1, b on H2, c
      /// on H1] gives [[a, c], [b]].
      /// </summary>
      private List<List<PhysicalNicInterop>> GroupPhysicalNics(IList<PhysicalNicInterop> input)
      {
         var pNicsToBeMoved = new List<PhysicalNicInterop>(input);
         var tmpHostIDs = new List<string>();
         foreach(PhysicalNicInterop nic in pNicsToBeMoved)
         {
            if(!tmpHostIDs.Contains(nic.VMHostId))
            {
               tmpHostIDs.Add(nic.VMHostId);
            }
         }
         var pNicGroups = new List<List<PhysicalNicInterop>>(tmpHostIDs.Count);
         foreach(string hostID in tmpHostIDs)
         {
            pNicGroups.Add(pNicsToBeMoved.FindAll(delegate(PhysicalNicInterop nic)
                                                  { return nic.VMHostId == hostID; }));
         }
         return pNicGroups;
      }

      /// <summary>
      /// Single-adapter form; no virtual adapters or portgroups are moved.
      /// </summary>
      public void AddVDSwitchPhysicalNetworkAdapter(PhysicalNic physicalNic,
                                                    DistributedSwitch distributedSwitch)
      {
         AddVDSwitchPhysicalNetworkAdapter(new[] { (PhysicalNicInterop)physicalNic }, null, null,
            (DistributedSwitchInterop)distributedSwitch);
      }

      /// <summary>
      /// Throws when the adapters already on the proxy switch plus the ones to add exceed its
      /// uplink ports. Example: 4 uplink ports and 3 adapters present; adding 2 gives 5 &gt; 4 and
      /// throws, while adding 1 gives 4 and passes. A proxy switch with no uplink port array always
      /// throws.
      /// </summary>
      private void ValidateVDSwitchHasFreeUplinks(HostProxySwitch proxySwitch, int freeUplinksRequired)
      {
         var pNicsCount = (proxySwitch.Pnic == null) ? 0 : proxySwitch.Pnic.Length;
         if(proxySwitch.UplinkPort == null ||
            (pNicsCount + freeUplinksRequired > proxySwitch.UplinkPort.Length))
         {
            throw new InvalidArgument("VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_DvsHasNoFreeUplinks",
               VimExceptionUtil.ErrorCategory.InvalidValue,
               String.Format(Strings.VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_DvsHasNoFreeUplinks,
                  proxySwitch.DvsName),
               VimExceptionUtil.VimExceptionSeverity.Error,
               serverConnection: _client.VIClient.ConnectionId);
         }
      }


      /// <summary>
      /// Removes one adapter from the distributed switch that holds it on its host. The proxy
      /// switch is found by the adapter's Id in its Pnic list, and the first match wins. The
      /// backing is then rewritten without the adapter's device name and applied in "modify" mode.
      /// An adapter on no proxy switch, or on a switch without a pNIC backing, is reported as not
      /// added rather than thrown.
      /// </summary>
      public void RemoveVDSwitchPhysicalNetworkAdapter(PhysicalNic physicalNic)
      {
         var host = new HostSystem(_client.VdsVimClient, physicalNic.VMHostId.ConvertToViNetMoRef());
         try
         {
            host.UpdateViewData(new[] { "ConfigManager.NetworkSystem.NetworkInfo" });
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_UpdateViewData", ex);
         }

         HostProxySwitch currentSwitch = null;
         if(host.ConfigManager.LinkedView.NetworkSystem.NetworkInfo.ProxySwitch != null)
         {
            foreach (HostProxySwitch vSwitch in host.ConfigManager.LinkedView.NetworkSystem.NetworkInfo.ProxySwitch)
            {
               if (vSwitch.Pnic != null)
               {
                  foreach (string id in vSwitch.Pnic)
                  {
                     if (id == physicalNic.Id)
                     {
                        currentSwitch = vSwitch;
                        break;
                     }
                  }
               }
               if(currentSwitch != null)
               {
                  break;
               }
            }
         }
         if(currentSwitch != null)
         {
            var networkConfig = new HostNetworkConfig();
            // The config carries just this one proxy switch edit.
            networkConfig.ProxySwitch = new HostProxySwitchConfig[1];
            var proxyConfig = networkConfig.ProxySwitch[0] = new HostProxySwitchConfig();
            proxyConfig.ChangeOperation = "edit";
            proxyConfig.Uuid = currentSwitch.DvsUuid;
            proxyConfig.Spec = new HostProxySwitchSpec();
            var backing =
               currentSwitch.Spec.Backing as DistributedVirtualSwitchHostMemberPnicBacking;
            if(backing != null)
            {
               var pNicSpecs = new List<DistributedVirtualSwitchHostMemberPnicSpec>();
               if(backing.PnicSpec != null)
               {
                  foreach(DistributedVirtualSwitchHostMemberPnicSpec pNicSpec in backing.PnicSpec)
                  {
                     // The switch was found by adapter Id, but backing entries are matched by
                     // DeviceName. Entries for every other device are kept.
                     if(pNicSpec.PnicDevice != physicalNic.DeviceName)
                     {
                        pNicSpecs.Add(pNicSpec);
                     }
                  }
               }
               backing.PnicSpec = pNicSpecs.ToArray();
               proxyConfig.Spec.Backing = backing;
               try
               {
                  host.ConfigManager.LinkedView.NetworkSystem.UpdateNetworkConfig(networkConfig, "modify");
               }
               catch(Exception ex)
               {
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter", ex);
               }
            }
            else
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(new InvalidArgument(
                  "VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded",
                  VimExceptionUtil.ErrorCategory.InvalidValue,
                  string.Format(Strings.VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded, physicalNic.Name),
                  VimExceptionUtil.VimExceptionSeverity.Error,
                  serverConnection: _client.VIClient.ConnectionId));
            }
         }
         else
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(new InvalidArgument(
               "VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded",
               VimExceptionUtil.ErrorCategory.InvalidValue,
               string.Format(Strings.VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded, physicalNic.Name),
               VimExceptionUtil.VimExceptionSeverity.Error,
               serverConnection: _client.VIClient.ConnectionId));
         }
      }

      #endregion

      #region VDSwitch Backup and Restore

      /// <summary>
      /// Writes a switch backup file, optionally with its portgroups. API 5.1 support is checked
      /// first, outside the try. Only EvteTo switches can be exported. A missing directory is
      /// created, and an existing file deleted, only when force is set; otherwise the method
      /// throws, and these errors are converted like server errors. The switch manager exports the
      /// selected entities, each config is paired with its view, and VDSwitchBackupManager writes
      /// the file.
      /// </summary>
      public FileInfo ExportVDSwitch(VDSwitchInterop vdSwitch, string destination, bool force,
         string description, bool includePortGroups)
      {
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         try
         {
            EvtetoDistributedVirtualSwitch referenceSwitch = GetEvtetoVDSwitchView(vdSwitch);

            var backupFile = new FileInfo(destination);

            if(backupFile.Directory == null)
            {
               throw new ArgumentException(
                  Strings.VDS_Impl_VDSwitchServiceImpl_ExportVDSwitch_Invalid_path_specified,
                  "destination");
            }
            if(!backupFile.Directory.Exists)
            {
               if(force)
               {
                  backupFile.Directory.Create();
               }
               else
               {
                  throw new DirectoryNotFoundException(
                     string.Format(
                        "Directory '{0}' does not exist. Use -Force to create it.",
                        backupFile.Directory.FullName));
               }
            }

            if(backupFile.Exists)
            {
               if(force)
               {
                  File.Delete(destination);
               }
               else
               {
                  throw new IOException("File '" + destination + "' already exists. Use -Force to overwrite it.");
               }
            }

            // The selections name the switch by UUID and, when requested, its portgroups by key.
            List<SelectionSet> selectionSets = GetSelectionSets(referenceSwitch, includePortGroups);
            EntityBackupConfig[] entityBackups = VDSManager.DVSManagerExportEntity(selectionSets.ToArray());

            // GetEntityBackups pairs each exported config with the switch or portgroup view it
            // came from.
            Dictionary<EntityBackupConfig, ManagedEntity> entities = GetEntityBackups(referenceSwitch, entityBackups);

            VDSwitchBackupManager.CreateBackup(backupFile, entities, description);
            // FileInfo keeps the file state read when it was created; Refresh makes the returned
            // object show the new file.
            backupFile.Refresh();

            return backupFile;
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDSwitchServiceImpl_ExportVDSwitch_Error", ex);
         }
      }

      internal static EvtetoDistributedVirtualSwitch GetEvtetoVDSwitchView(VDSwitchInterop vdSwitch)
      {
         // Only switches whose ExtensionData is a EvteTo switch view can be exported. Other types
         // throw NotSupported. The view is refreshed here so that the callers read current data.
         var vdSwitchView = vdSwitch.ExtensionData as EvtetoDistributedVirtualSwitch;
         if(vdSwitchView == null)
         {
            throw new NotSupported("VDS_Impl_VDSwitchServiceImpl_GetEvtetoVDSwitchView_UnsupportedSwitchType",
               VimExceptionUtil.ErrorCategory.NotImplemented,
               string.Format(Strings.VDS_Impl_VDSwitchBackupManager_FindSwitchView_UnsupportedSwitchType, vdSwitch.Name),
               VimExceptionUtil.VimExceptionSeverity.Error,
               vdSwitch);
         }
         vdSwitchView.UpdateViewData();

         return vdSwitchView;
      }

      /// <summary>
      /// Writes a backup of one portgroup. The portgroup view comes from ExtensionData and is
      /// refreshed together with its linked switch, which must be an EvteTo switch. File handling
      /// matches ExportVDSwitch. The selection holds only this portgroup's key under the switch's
      /// UUID.
      /// </summary>
      public FileInfo ExportVDPortGroup(VDPortgroupInterop portgroup, string destination, bool force,
         string description)
      {
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);
         try
         {
            var pgView = (DistributedVirtualPortgroup)portgroup.ExtensionData;
            // The wildcard path loads the linked switch view needed for the type check and the
            // selection below.
            pgView.UpdateViewData("Config.DistributedVirtualSwitch.*");

            var virtualSwitch = pgView.Config.LinkedView.DistributedVirtualSwitch as EvtetoDistributedVirtualSwitch;
            if(virtualSwitch == null)
            {
               throw new NotSupported("VDS_Impl_VDSwitchServiceImpl_ExportVDPortGroup_UnsupportedSwitchType",
                  VimExceptionUtil.ErrorCategory.NotImplemented,
                  string.Format(Strings.VDS_Impl_VDSwitchServiceImpl_ExportVDPortGroup_UnsupportedSwitchType, _client.VIClient.MoService.DecodeMoName(pgView.Name)),
                  VimExceptionUtil.VimExceptionSeverity.Error,
                  virtualSwitch,
                  null,
                  null,
                  _client.VIClient.ConnectionId);
            }

            var backupFile = new FileInfo(destination);

            if(backupFile.Directory == null)
            {
               throw new ArgumentException(
                  Strings.VDS_Impl_VDSwitchServiceImpl_ExportVDSwitch_Invalid_path_specified,
                  "destination");
            }
            if(!backupFile.Directory.Exists)
            {
               if(force)
               {
                  backupFile.Directory.Create();
               }
               else
               {
                  throw new DirectoryNotFoundException(
                     string.Format(
                        "Directory '{0}' does not exist. Use -Force to create it.",
                        backupFile.Directory.FullName));
               }
            }

            if(backupFile.Exists)
            {
               if(force)
               {
                  File.Delete(destination);
               }
               else
               {
                  throw new IOException("File '" + destination + "' already exists. Use -Force to overwrite it.");
               }
            }

            var selectionSets = GetPortGroupSelectionSet(virtualSwitch, pgView);
            var entityBackups = VDSManager.DVSManagerExportEntity(selectionSets);

            var entities = GetEntityBackups(virtualSwitch, entityBackups);

            VDSwitchBackupManager.CreateBackup(backupFile, entities, description);
            backupFile.Refresh();

            return backupFile;
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDSwitchServiceImpl_ExportVDPortGroup_Error", ex);
         }
      }

      /// <summary>
      /// Clones a switch into location as a client-side task. Both arguments must be non-null, and
      /// API 5.1 is required. The reference switch is exported before the task starts. Inside the
      /// task, the switch entry is imported with a new identifier under location and renamed when
      /// name is given. If requested, each non-uplink portgroup is then imported into the new
      /// switch. The task result is the new switch.
      /// </summary>
      public TaskInterop CopyVds(VDSwitchInterop referenceVDSwitch, string name, VIContainerInterop location, bool includePortgroups)
      {
         if(referenceVDSwitch == null)
         {
            throw new ArgumentNullException("referenceVDSwitch");
         }
         if(location == null)
         {
            throw new ArgumentNullException("location");
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);
         var referenceSwitchView = GetEvtetoVDSwitchView(referenceVDSwitch);

         // If a datacenter is provided as a location use its network folder
         if (location is InventoryDatacenter)
         {
            // The first network folder returned for the datacenter becomes the location.
            location = _client.VIClient.InventoryService.GetFolder(null, null, new List<VIContainerInterop> { location }, false, new[] { FolderType.Network })[0];
         }

         EntityBackupConfig[] backupConfigs;
         try
         {
            referenceSwitchView.UpdateViewData();

            List<SelectionSet> selectionSets = GetSelectionSets(referenceSwitchView, includePortgroups);
            backupConfigs = VDSManager.DVSManagerExportEntity(selectionSets.ToArray());

            return ClientSideTaskImpl.Run("Clone VDSwitch", null, delegate(ClientSideTask task, object taskResult)
            {
               // The exported entries are changed in place. backupConfigs is captured by the
               // delegate.
               EntityBackupConfig backupConfig = GetSwitchBackup(backupConfigs);
               backupConfig.Container = ((VIContainerInterop)location).Id.ConvertToViNetMoRef();
               if(!string.IsNullOrEmpty(name))
               {
                  backupConfig.Name = name;
               }

               var importResult = ImportConfiguration(backupConfig, EntityImportType.createEntityWithNewIdentifier);

               if(includePortgroups)
               {
                  var entityBackups = GetEntityBackups(referenceSwitchView, backupConfigs);

                  foreach(var portGroupBackupConfig in backupConfigs)
                  {
                     // A portgroup entry is imported unless its view's MoRef matches one of the
                     // reference switch's uplink portgroups, so only ordinary portgroups are
                     // copied. entityBackups supplies each entry's view for that comparison.
                     if(EnumUtil.ToVdsEntityType(portGroupBackupConfig.EntityType) == EntityType.distributedVirtualPortgroup
                        &&
                        !Array.Exists(referenceSwitchView.Config.UplinkPortgroup,
                           reference => reference.Value == entityBackups[portGroupBackupConfig].MoRef.Value))
                     {
                        // Each portgroup goes into the first switch reported by the switch import.
                        portGroupBackupConfig.Container = importResult.DistributedVirtualSwitch[0];
                        ImportConfiguration(portGroupBackupConfig, EntityImportType.createEntityWithNewIdentifier);
                     }
                  }
               }
               return GetVDSwitchByMoRef(importResult.DistributedVirtualSwitch[0]);
            });
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Vds_Impl_VDSwitchServiceImpl_CopyVds_Error", ex);
         }
      }

      /// <summary>
      /// Creates a switch from a backup file as a client-side task. location and writeInfoCallback
      /// must be non-null, a name cannot be combined with keepIdentifiers, and the file must exist;
      /// all three are checked before the API 5.1 check. The backup is read up front. The task
      /// imports the switch with original or new identifiers, refreshes its uplink portgroup names
      /// and, when asked, imports every portgroup entry in the backup. The task result is the new
      /// switch.
      /// </summary>
      public TaskInterop NewVds(string backupPath, string name, VIContainerInterop location,
         bool includePortgroups, bool keepIdentifiers,
         WriteInfoCallback writeInfoCallback)
      {
         if(location == null) { throw new ArgumentNullException("location"); }
         if(writeInfoCallback == null) { throw new ArgumentNullException("writeInfoCallback"); }

         // Example: keepIdentifiers true with name "x" is rejected. The error is first marked as a
         // distributed terminating error, then thrown.
         if(keepIdentifiers && (name != null))
         {
            var vimEx = new VimException(
               "Vds_Impl_VDSwitchServiceImpl_NewFromBackup_NameAndKeepIdentifiers",
               VimExceptionUtil.ErrorCategory.InvalidArgument,
               Strings.Vds_Impl_VDSwitchServiceImpl_NewFromBackup_Error,
               VimExceptionUtil.VimExceptionSeverity.Error);
            CoreServiceFactory.CoreService.ErrorService.SetDistributedTerminatingError(vimEx, true);
            throw vimEx;
         }

         var backupFile = new FileInfo(backupPath);
         if(!backupFile.Exists)
         {
            throw new ArgumentException("The specified backup file does not exist: " + backupFile.FullName);
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         // If a datacenter is provided as a location use its network folder
         if(location is InventoryDatacenter)
         {
            location = _client.VIClient.InventoryService.
               GetFolder(null, null, new List<VIContainerInterop> { location }, false, new[] { FolderType.Network })[0];
         }

         EntityBackupConfig[] entityBackups;
         EntityBackupConfig switchBackup;
         try
         {
            string switchName;
            entityBackups = VDSwitchBackupManager.ReadBackup(backupFile, true, out switchName);
            try
            {
               // Callback failures are swallowed, so an output problem cannot stop the import.
               writeInfoCallback("");
               writeInfoCallback(string.Format("Importing vSphere distributed switch - {0}", switchName));
               writeInfoCallback("");
            }
            catch
            {
               //Do nothing - the write callback is tied to the cmdlet.
            }

            // A backup without a switch entry fails here, before the task starts.
            switchBackup = GetSwitchBackup(entityBackups);

            if(switchBackup == null)
            {
               throw new ArgumentException("Invalid backup file - does not contain switch configuration.");
            }

            switchBackup.Container = ((VIContainerInterop)location).Id.ConvertToViNetMoRef();

            if(!string.IsNullOrEmpty(name))
            {
               switchBackup.Name = name;
            }

            return ClientSideTaskImpl.Run("Clone VDSwitch", null, delegate(ClientSideTask task, object taskResult)
            {
               // With keepIdentifiers, ImportConfiguration first checks that no switch with the
               // backed-up UUID exists.
               DistributedVirtualSwitchManagerImportResult importResult =
                  ImportConfiguration(switchBackup, (keepIdentifiers)
                     ? EntityImportType.createEntityWithOriginalIdentifier
                     : EntityImportType.createEntityWithNewIdentifier);

               VDSwitch vds = GetVDSwitchByMoRef(importResult.DistributedVirtualSwitch[0]);

               //Get the new switch's updated configuration.
               ((DistributedVirtualSwitch)vds.ExtensionData).UpdateViewData(
                  "Config.UplinkPortgroup.Name");

               if(includePortgroups)
               {
                  foreach(var portGroupBackupConfig in entityBackups)
                  {
                     if(EnumUtil.ToVdsEntityType(portGroupBackupConfig.EntityType) ==
                        EntityType.distributedVirtualPortgroup)
                     {
                        portGroupBackupConfig.Container = importResult.DistributedVirtualSwitch[0];
                        ImportConfiguration(portGroupBackupConfig, (keepIdentifiers)
                                                                      ? EntityImportType.createEntityWithOriginalIdentifier
                                                                      : EntityImportType.createEntityWithNewIdentifier);
                     }
                  }
               }

               return vds;
            });
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDSwitchServiceImpl_NewFromBackup_Error", ex);
         }
      }

      /// <summary>
      /// Applies a backup to an existing switch as a client-side task. The file must exist and API
      /// 5.1 is required, and the backup is read before the task starts. In the task, the switch
      /// entry is retargeted at this switch by its UUID and applied. When asked, each portgroup
      /// entry is then applied to the existing portgroup with the same key, or created with its
      /// original identifier.
      /// </summary>
      public TaskInterop RestoreVDSwitch(VDSwitchInterop vdSwitch, string backupPath, bool includePortgroups,
         WriteInfoCallback writeInfoCallback)
      {
         if(vdSwitch == null)
         {
            throw new ArgumentNullException("vdSwitch");
         }

         var backupFile = new FileInfo(backupPath);
         if(!backupFile.Exists)
         {
            throw new ArgumentException("The specified backup file does not exist: " + backupFile.FullName);
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         EntityBackupConfig[] entityBackups;
         try
         {
            string switchName;
            entityBackups = VDSwitchBackupManager.ReadBackup(backupFile, false, out switchName);
            // A null writeInfoCallback throws inside this block and is ignored like any other
            // callback failure.
            try
            {
               writeInfoCallback("");
               writeInfoCallback(string.Format("Restoring vSphere distributed switch configuration - {0}",
                  switchName));
               writeInfoCallback("");
            }
            catch
            {
               //Do nothing - the write callback is tied to the cmdlet.
            }

            return ClientSideTaskImpl.Run("Set VDSwitch", null, delegate(ClientSideTask task, object taskResult)
                                                                {
                                                                   try
                                                                   {
                                                                      EntityBackupConfig switchBackup =
                                                                         GetSwitchBackup(entityBackups);

                                                                      if(switchBackup == null)
                                                                      {
                                                                         throw new ArgumentException(
                                                                            "Invalid backup file - does not contain switch configuration.");
                                                                      }

                                                                      EvtetoDistributedVirtualSwitch vdSwitchView =
                                                                         GetEvtetoVDSwitchView(vdSwitch);
                                                                      // The full refresh reads Uuid and MoRef, and the
                                                                      // second refresh loads the keys of the linked
                                                                      // portgroup views used by the lookup below.
                                                                      vdSwitchView.UpdateViewData();
                                                                      vdSwitchView.UpdateViewData(
                                                                         "portgroup.key");

                                                                      // The switch entry's Key is set to this switch's
                                                                      // UUID, so applyToExistingEntity targets this switch
                                                                      // whatever switch the backup was taken from.
                                                                      switchBackup.Key = vdSwitchView.Uuid;
                                                                      ImportConfiguration(switchBackup,
                                                                         EntityImportType.applyToExistingEntity);

                                                                      if(includePortgroups)
                                                                      {
                                                                         foreach(var portGroupBackupConfig in
                                                                            entityBackups)
                                                                         {
                                                                            if(EnumUtil.ToVdsEntityType(
                                                                               portGroupBackupConfig.EntityType) ==
                                                                               EntityType.distributedVirtualPortgroup)
                                                                            {
                                                                               portGroupBackupConfig.Container =
                                                                                  vdSwitchView.MoRef;
                                                                               // Portgroups are matched by key. An entry whose key
                                                                               // is absent from the switch is recreated with its
                                                                               // original identifier, and one that is present is
                                                                               // applied over the existing portgroup.
                                                                               if(
                                                                                  Array.Find(
                                                                                     vdSwitchView.LinkedView.Portgroup,
                                                                                     pg =>
                                                                                     pg.Key ==
                                                                                     portGroupBackupConfig.Key) == null)
                                                                               {
                                                                                  ImportConfiguration(
                                                                                     portGroupBackupConfig,
                                                                                     EntityImportType
                                                                                        .createEntityWithOriginalIdentifier);
                                                                               }
                                                                               else
                                                                               {
                                                                                  ImportConfiguration(
                                                                                     portGroupBackupConfig,
                                                                                     EntityImportType
                                                                                        .applyToExistingEntity);
                                                                               }
                                                                            }
                                                                         }
                                                                      }
                                                                   }
                                                                   catch(Exception ex)
                                                                   {
                                                                      throw _client.VIClient.ErrorService
                                                                         .ConvertRawServerException(
                                                                            "Vds_Impl_VDSwitchServiceImpl_RestoreVDSwitch_TaskError",
                                                                            ex);
                                                                   }
                                                                   return GetVDSwitchById(new[] { vdSwitch.Id });
                                                                });
         }
         catch(Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDSwitchServiceImpl_RestoreVDSwitch_Error",
               ex);
         }
      }

      /// <summary>
      /// Returns the first switch GetVDSwitchById yields for the MoRef's id.
      /// </summary>
      private VDSwitch GetVDSwitchByMoRef(ManagedObjectReference reference)
      {
         var enumerator = GetVDSwitchById(new[] { reference.ConvertToStringId() }).GetEnumerator();
         enumerator.MoveNext();
         return enumerator.Current;
      }

      /// <summary>
      /// Returns the first switch entry, or null when the backup holds none.
      /// </summary>
      internal static EntityBackupConfig GetSwitchBackup(EntityBackupConfig[] entityBackups)
      {
         return Array.Find(entityBackups,
                           config => EnumUtil.ToVdsEntityType(config.EntityType) == EntityType.distributedVirtualSwitch);
      }

      /// <summary>
      /// Returns all portgroup entries, or an empty array when there are none.
      /// </summary>
      internal static EntityBackupConfig[] GetPortGroupBackups(EntityBackupConfig[] entityBackups)
      {
         return Array.FindAll(entityBackups,
                              config =>
                              EnumUtil.ToVdsEntityType(config.EntityType) ==
                              EntityType.distributedVirtualPortgroup);
      }

      /// <summary>
      /// Imports one entity and turns an import fault into an error. Only the first fault is used.
      /// Its message is the localized message followed by the fault messages joined in parentheses,
      /// or just the joined messages when there is no localized message. Example: "Import failed"
      /// with messages "a" and "b" gives "Import failed(a; b)". When the result still names an
      /// imported switch or portgroup, the fault is reported as a warning and the result is
      /// returned; otherwise it is thrown.
      /// </summary>
      private DistributedVirtualSwitchManagerImportResult ImportConfiguration(
         EntityBackupConfig entityBackup, EntityImportType importType)
      {
         // Only a switch entry imported with its original identifier is checked for a UUID clash.
         // Portgroup entries and new-identifier imports skip the check.
         if(importType == EntityImportType.createEntityWithOriginalIdentifier)
         {
            if(entityBackup.EntityType == EntityType.distributedVirtualSwitch.ToString())
            {
               AssertSwitchUuidDoesNotExist(VDSManager, entityBackup.Key);
            }
         }

         var result = VDSManager.DVSManagerImportEntity(new[] { entityBackup }, importType.ToString());

         if(CommonUtil.HasValue(result.ImportFault))
         {
            var importFault = result.ImportFault[0];

            string detailedFaultMessage;
            string faultMessages = string.Empty;
            if(!CommonUtil.IsEmpty(importFault.Fault.Fault.FaultMessage))
            {
               faultMessages = string.Join("; ",
                  Array.ConvertAll(importFault.Fault.Fault.FaultMessage, input => input.Message));
            }
            if(!string.IsNullOrEmpty(importFault.Fault.LocalizedMessage))
            {
               detailedFaultMessage = importFault.Fault.LocalizedMessage;
               if(!string.IsNullOrEmpty(faultMessages))
               {
                  detailedFaultMessage += string.Format("({0})", faultMessages);
               }
            }
            else
            {
               detailedFaultMessage = faultMessages;
            }

            VimExceptionUtil.VimExceptionSeverity vimSeverity = VimExceptionUtil.VimExceptionSeverity.Error;
            if(CommonUtil.HasValue(result.DistributedVirtualSwitch) ||
               CommonUtil.HasValue(result.DistributedVirtualPortgroup))
            {
               vimSeverity = VimExceptionUtil.VimExceptionSeverity.Warning;
            }

            var vimEx = new VimException(
               "Vds_Impl_VDSwitchServiceImpl_ImportConfigurations_ImportError",
               VimExceptionUtil.ErrorCategory.Fault,
               detailedFaultMessage,
               vimSeverity);

            if (vimSeverity == VimExceptionUtil.VimExceptionSeverity.Warning)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimEx);
            }
            else
            {
               throw vimEx;
            }
         }

         return result;
      }

      /// <summary>
      /// Throws when a switch with this uuid already exists. Any exception from QueryDvsByUuid
      /// counts as not found and returns quietly, and a null result also passes.
      /// </summary>
      private void AssertSwitchUuidDoesNotExist(DistributedVirtualSwitchManager vdsManager, string uuid)
      {
         ManagedObjectReference existingVDS;
         try
         {
            existingVDS = vdsManager.QueryDvsByUuid(uuid);
         }
         catch(Exception)
         {
            // Returns if uuidGenerate is set to True and the uuid provided is invalid the MoRef of the switch object
            // or a 'ManagedObjectNotFoundException' if uuidGenerate is set to False and there is no Distributed
            // switch object with the given UUID.
            return;
         }

         if(existingVDS != null)
         {
            throw new VimException("Vds_Impl_VDSwitchServiceImpl_AssertSwitchUuidDoesNotExist",
               VimExceptionUtil.ErrorCategory.Fault,
               string.Format("A switch with that UUID identifier already exists. (id = {0})", existingVDS.ConvertToStringId()),
               VimExceptionUtil.VimExceptionSeverity.Error);
         }
      }

      /// <summary>
      /// Maps each exported config to the view it describes. The switch entry maps to vdSwitch, and
      /// each portgroup entry maps to a fully refreshed view of the portgroup with the same key.
      /// Any other entity type throws ArgumentOutOfRangeException. Portgroup keys are refreshed
      /// first so the lookup sees the switch's current portgroups.
      /// </summary>
      private Dictionary<EntityBackupConfig, ManagedEntity> GetEntityBackups(
         EvtetoDistributedVirtualSwitch vdSwitch, EntityBackupConfig[] backupConfigs)
      {
         var entityBackups = new Dictionary<EntityBackupConfig, ManagedEntity>();
         vdSwitch.UpdateViewData("Portgroup.Key");
         foreach(EntityBackupConfig backupConfig in backupConfigs)
         {
            ManagedEntity entity;
            switch(EnumUtil.ToVdsEntityType(backupConfig.EntityType))
            {
               case EntityType.distributedVirtualSwitch:
                  entity = vdSwitch;
                  break;
               case EntityType.distributedVirtualPortgroup:
                  var backupPortGroup =
                     Array.Find(vdSwitch.LinkedView.Portgroup,
                        reference => reference.Key == backupConfig.Key);
                  var pgView =
                     new DistributedVirtualPortgroup(_client.VdsVimClient, backupPortGroup.MoRef);
                  pgView.UpdateViewData();
                  entity = pgView;
                  break;
               default:
                  throw new ArgumentOutOfRangeException();
            }
            entityBackups.Add(backupConfig, entity);
         }

         return entityBackups;
      }

      private SelectionSet[] GetPortGroupSelectionSet(DistributedVirtualSwitch virtualSwitch,
         DistributedVirtualPortgroup portgroup)
      {
         var portGroupSelection = new DVPortgroupSelection();
         portGroupSelection.DvsUuid = virtualSwitch.Uuid;
         portGroupSelection.PortgroupKey = new[] { portgroup.Key };

         return new SelectionSet[] { portGroupSelection };
      }

      /// <summary>
      /// The switch selection always comes first. A portgroup selection holding the keys of all the
      /// switch's portgroups is added only when includePortGroups is set and the switch has at
      /// least one portgroup. Each portgroup key costs one server read.
      /// </summary>
      private List<SelectionSet> GetSelectionSets(DistributedVirtualSwitch virtualSwitch, bool includePortGroups)
      {
         var selectionSets = new List<SelectionSet>();

         var dvsSelectionSet = new DVSSelection();
         dvsSelectionSet.DvsUuid = virtualSwitch.Uuid;
         selectionSets.Add(dvsSelectionSet);

         if(includePortGroups)
         {
            var pgSelectionSet = new DVPortgroupSelection();
            pgSelectionSet.DvsUuid = virtualSwitch.Uuid;

            var portGroupKeys = new List<string>();
            foreach(ManagedObjectReference reference in virtualSwitch.Portgroup)
            {
               var portGroup = new DistributedVirtualPortgroup(_client.VdsVimClient, reference);
               portGroup.UpdateViewData("key");
               portGroupKeys.Add(portGroup.Key);
            }

            if(CommonUtil.HasValue(portGroupKeys))
            {
               pgSelectionSet.PortgroupKey = portGroupKeys.ToArray();
               selectionSets.Add(pgSelectionSet);
            }
         }

         return selectionSets;
      }

      #endregion

      /// <summary>
      /// Throws ArgumentException at the first switch whose ExtensionData is not an EvteTo switch
      /// view. An empty array passes.
      /// </summary>
      public static void AssertEvtetoImplementation(VDSwitchInterop[] switches)
      {
         foreach(var onType in switches)
         {
            if(!(onType.ExtensionData is EvtetoDistributedVirtualSwitch))
            {
               throw new ArgumentException("This operation is available only for the EvteTo implementation of Virtuald Distributed Switches.");
            }
         }
      }

      public IEnumerable<VDSwitchPrivateVlan> GetVDSwitchPrivateVlan(VDSwitchInterop switchObject, int[]
                                                                     primaryVlanId, int[]
                                                                     secondaryVlanId, PrivateVlanType[] privateVlanType)
      {
         AssertEvtetoImplementation(new[] { switchObject });
         EvteToDVSPvlanMapEntry[] pvlanconfigs;
         DistributedVirtualSwitch onObject;
         try
         {
            // The full view is read because the private VLAN list lives in Config.
            onObject = (DistributedVirtualSwitch)_client.VdsVimClient.GetView(switchObject.Id.ConvertToViNetMoRef(), null);
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
              "Vds_VDSwitchServiceImpl_GetVDSwitchPrivateVlan_InvalidSwitchID", ex);
         }
         // A switch with no private VLAN config yields nothing.
         pvlanconfigs = ((EvteToDVSConfigInfo)onObject.Config).PvlanConfig;
         if(pvlanconfigs != null)
            foreach(var pvlanconfig in pvlanconfigs)
            {
               if(IsReturnPrivateVlanEntity(pvlanconfig, primaryVlanId, secondaryVlanId, privateVlanType))
               {
                  var id = string.Format("{0}@{1}@{2}", switchObject.Id, pvlanconfig.PrimaryVlanId, pvlanconfig.SecondaryVlanId);
                  yield return new VDSwitchPrivateVlanImpl(id, id, "PrivateVlan", _client.VIClient.ConnectionId, pvlanconfig.PrimaryVlanId, EnumUtil.ToPrivateVlanType(pvlanconfig.PvlanType), pvlanconfig.SecondaryVlanId, switchObject);
               }
            }
      }

      /// <summary>
      /// Returns true only when the entry passes all three filters. VLAN ids match by presence in
      /// the array. Types compare as lower-case strings, so the enum name Isolated matches the
      /// stored "isolated". Example: entry 100/101 "isolated" with primary filter [100] and type
      /// filter [Promiscuous] fails on the type.
      /// </summary>
      private bool IsReturnPrivateVlanEntity(EvteToDVSPvlanMapEntry entity, int[] primaryVlanId,
                                             int[] secondaryVlanId, PrivateVlanType[] privateVlanTypes)
      {
         var isReturnPrimaryVlanEntity = true;
         if(primaryVlanId != null)
         {
            isReturnPrimaryVlanEntity = (Array.IndexOf(primaryVlanId, entity.PrimaryVlanId) != -1);
         }

         var isReturnSecondaryVlanEntity = true;
         if(secondaryVlanId != null)
         {
            isReturnSecondaryVlanEntity = (Array.IndexOf(secondaryVlanId, entity.SecondaryVlanId) != -1);
         }

         var isReturnPrivateVlanEntity = true;
         if(privateVlanTypes != null)
         {
            isReturnPrivateVlanEntity = false;
            foreach(var privateVlanType in privateVlanTypes)
            {
               if(entity.PvlanType.ToLowerInvariant() == privateVlanType.ToString().ToLowerInvariant())
               {
                  isReturnPrivateVlanEntity = true;
                  break;
               }
            }
         }

         return isReturnPrimaryVlanEntity && isReturnSecondaryVlanEntity && isReturnPrivateVlanEntity;
      }

      /// <summary>
      /// Adds a private VLAN entry after checking the switch's current entries. No existing entry
      /// may use the secondary id, and a primary VLAN may have only one isolated entry. Any
      /// non-promiscuous entry needs a promiscuous entry with the same primary. The reconfigure
      /// sends only ConfigVersion and one "add" entry. Example: with entry 100/100 promiscuous,
      /// adding isolated 100/102 passes; with no entries, it throws NoPromiscuousFound.
      /// </summary>
      public VDSwitchPrivateVlan NewVDSwitchPrivateVlan(VDSwitchInterop switchObject, int primaryVlanId,
                                                         int secondaryVlanId, PrivateVlanType privateVlanType)
      {
         AssertEvtetoImplementation(new[] { switchObject });
         var switchView = (EvtetoDistributedVirtualSwitch)_client.VdsVimClient.GetView(switchObject.Id.ConvertToViNetMoRef(),null);
         switchView.UpdateViewData("Config");
         var onConfig = (EvteToDVSConfigInfo)switchView.Config;
         var hasPromiscuous = false;

         if(CommonUtil.HasValue(onConfig.PvlanConfig))
         {
            foreach(var item in onConfig.PvlanConfig)
            {
               if(item.SecondaryVlanId == secondaryVlanId)
               {
                  throw ExceptionHelper.NewInvalidArgument(
                     "Vds_VDSwitchServiceImpl_NewVDSwitchPrivateVlan_PrivateVlanIdAlreadyExists",
                     "SecondaryVlanId", secondaryVlanId.ToString());
               }
               // Stored type strings are compared in lower case, the form in which this method
               // writes them below.
               if(item.PrimaryVlanId == primaryVlanId && item.PvlanType == "isolated" && privateVlanType == PrivateVlanType.Isolated)
               {
                  throw ExceptionHelper.NewInvalidArgument(
                     "Vds_VDSwitchServiceImpl_NewVDSwitchPrivateVlan_OnlyOneIsolatedPerPrimaryVlan",
                     "PrivateVlanType");
               }
               if(item.PrimaryVlanId == primaryVlanId && item.PvlanType == "promiscuous")
               {
                  hasPromiscuous = true;
               }
            }
         }

         // A promiscuous entry needs no other entry, so the first entry under a primary VLAN has
         // to be promiscuous.
         if(privateVlanType != PrivateVlanType.Promiscuous && hasPromiscuous == false)
         {
            throw ExceptionHelper.NewInvalidArgument(
               "Vds_VDSwitchServiceImpl_NewVDSwitchPrivateVlan_NoPromiscuousFound",
               "PrivateVlanType");
         }

         var newPvlanconfig = new EvteToDVSConfigSpec();
         newPvlanconfig.ConfigVersion = onConfig.ConfigVersion;
         newPvlanconfig.PvlanConfigSpec = new EvteToDVSPvlanConfigSpec[1];

         newPvlanconfig.PvlanConfigSpec[0] = new EvteToDVSPvlanConfigSpec();
         newPvlanconfig.PvlanConfigSpec[0].Operation = "add";
         newPvlanconfig.PvlanConfigSpec[0].PvlanEntry = new EvteToDVSPvlanMapEntry();
         newPvlanconfig.PvlanConfigSpec[0].PvlanEntry.PrimaryVlanId = primaryVlanId;
         newPvlanconfig.PvlanConfigSpec[0].PvlanEntry.SecondaryVlanId = secondaryVlanId;
         // The enum name is lower-cased, so Isolated becomes "isolated", the form the string
         // checks in this class expect.
         newPvlanconfig.PvlanConfigSpec[0].PvlanEntry.PvlanType = privateVlanType.ToString().ToLowerInvariant();
         switchView.ReconfigureDvs(newPvlanconfig);
         var privateVlanID = string.Format("{0}@{1}@{2}", switchObject.Id, primaryVlanId,secondaryVlanId);
         return new VDSwitchPrivateVlanImpl(privateVlanID, privateVlanID, "PrivateVlan", _client.VIClient.ConnectionId, primaryVlanId, privateVlanType,secondaryVlanId, switchObject);
      }

      /// <summary>
      /// Removes a private VLAN entry. A promiscuous entry can be removed only when no entry of
      /// another type shares its primary VLAN, so those dependent entries must be removed first.
      /// The reconfigure sends ConfigVersion and one "remove" entry built from the given entry.
      /// </summary>
      public void RemoveVDSwitchPrivateVlan(VDSwitchPrivateVlanInterop privateVlan)
      {
         AssertEvtetoImplementation(new[] { privateVlan.VdSwitch.ConvertToVersion<VDSwitchInterop>() });

         var switchView = (EvtetoDistributedVirtualSwitch)_client.VdsVimClient.GetView(privateVlan.VdSwitch.Id.ConvertToViNetMoRef(), null);
         switchView.UpdateViewData("Config");
         var onConfig = (EvteToDVSConfigInfo)switchView.Config;

         if(privateVlan.PrivateVlanType == PrivateVlanType.Promiscuous)
         {
            foreach(var item in onConfig.PvlanConfig)
            {
               // Example: with entries 100/100 promiscuous and 100/101 isolated, removing 100/100
               // throws until 100/101 is gone.
               if(item.PvlanType != PrivateVlanType.Promiscuous.ToString().ToLowerInvariant() &&
                  item.PrimaryVlanId == privateVlan.PrimaryVlanId)
               {
                  throw ExceptionHelper.NewInvalidArgument(
                     "Vds_VDSwitchServiceImpl_RemoveVDSwitchPrivateVlan_RemoveNonPromiscuousFirst",
                     "VDSwitchPrivateVlan");
               }
            }
         }

         var updPrivConf = new EvteToDVSConfigSpec();
         updPrivConf.ConfigVersion = onConfig.ConfigVersion;
         updPrivConf.PvlanConfigSpec = new EvteToDVSPvlanConfigSpec[1];
         updPrivConf.PvlanConfigSpec[0] = new EvteToDVSPvlanConfigSpec();
         updPrivConf.PvlanConfigSpec[0].Operation = "remove";
         updPrivConf.PvlanConfigSpec[0].PvlanEntry = new EvteToDVSPvlanMapEntry();
         updPrivConf.PvlanConfigSpec[0].PvlanEntry.PrimaryVlanId = privateVlan.PrimaryVlanId;
         updPrivConf.PvlanConfigSpec[0].PvlanEntry.SecondaryVlanId = privateVlan.SecondaryVlanId;
         updPrivConf.PvlanConfigSpec[0].PvlanEntry.PvlanType = privateVlan.PrivateVlanType.ToString().ToLowerInvariant();
         switchView.ReconfigureDvs(updPrivConf);
      }
      #endregion
   }
}
