namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using System.Collections.Specialized;
   using System.Globalization;
   using System.IO;

   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
   using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
   using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Vds.Interop.V1.Service;
   using EvteTo.VimAutomation.Vds.Types.V1;

   using SdkTypes = EvteTo.VimAutomation.Sdk.Types.V1;

   using EvteTo.Vim;
   using EvteTo.VimAutomation.Vds.Interop.V1;
   using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
   using EvteTo.VimAutomation.Vds.Impl.Resources;
   using EvteTo.VimAutomation.Vds.Impl.V1.Util;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
   using EvteTo.VimAutomation.Vds.Impl.V1.Backup;

   using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
   using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
   using EvteTo.VimAutomation.Sdk.Util10Ps;
   using EvteTo.VimAutomation.ViCore.Util10;
   using EvteTo.VimAutomation.Sdk.Types.V1;

   using ClientSideTaskImpl = EvteTo.VimAutomation.Sdk.Util10.Task.ClientSideTaskImpl;


   /// <summary>
   ///    Contains the functionality to retrieve distributed virtual port groups.
   ///    All namings of any variables of this class corresponds to the namings
   ///    in the vSphere API classes and documentation.
   /// </summary>
   internal class VDPortgroupServiceImpl : VDPortgroupService
   {
      #region Fields

      private readonly VDClientImpl _client;

      #endregion

      #region Constructors

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="client">The Client object.</param>
      public VDPortgroupServiceImpl(VDClientImpl client)
      {
         _client = client;
      }

      #endregion

      #region Private methods     

      /// <summary>
      ///    Gets the DistributedVirtualSwitchManager object.
      /// </summary>
      private DistributedVirtualSwitchManager VDSManager => new DistributedVirtualSwitchManager(
         _client.VdsVimClient, _client.VdsVimClient.ServiceContent.DvSwitchManager);

      #endregion

      #region Public methods

      /// <summary>
      ///    Retrieves multiple existing port groups, identified by their IDs.
      /// </summary>
      /// <param name="ids">Array of IDs identifying port groups to retrieve.</param>
      /// <returns>The matching port group objects.</returns>
      public IEnumerable<VDPortgroupInterop> GetVDPortgroup(string[] ids)
      {
         foreach (string id in ids)
         {
            VDPortgroupImpl portgroup = GetInitializedPortgroupById(id);
            if (portgroup != null)
            {
               yield return portgroup;
            }
         }
      }

      /// <summary>
      /// Retrieves a port group with all relevant properties as cached.
      /// </summary>
      /// <param name="id">Uid or Moid.</param>
      /// <returns>Null or an initialized port group.</returns>
      internal VDPortgroupImpl GetInitializedPortgroupById(string id)
      {
         VDPortgroupImpl portgroup;

         try
         {
            var viewPortGroup = _client.VIClient.MoService
               .GetViNetView<DistributedVirtualPortgroup>(id, null);

            // A fresh cache per call, so the switch is resolved again each time.
            portgroup = (VDPortgroupImpl)
                        ConstructPortgroup(viewPortGroup, new Dictionary<string, VDSwitchInterop>());
         }
         catch (Exception exception)
         {
            portgroup = null;
            ViError e = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetVDPortgroup_InvalidId", exception);
            // A port group that does not exist is not an error for a lookup by id: it returns null
            // silently. Every other failure is reported and still returns null.
            if (!(e is ManagedObjectNotFound))
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
         }

         return portgroup;
      }

      /// <summary>
      ///    Retrieves multiple existing port groups that satisfies certain criteria (each criterion is optional).
      /// </summary>
      /// <param name="name">A wildcard expression against which the port group names are matched. Case insensitive. Optional parameter.</param>
      /// <param name="networkAdapter">Retrieve only port groups used by these network adapters. Optional parameter.</param>
      /// <param name="vdSwitch">Retrieve only port groups from these distributed switches. Optional parameter.</param>
      /// <param name="hostVirtualNic">Retrieve only port groups from these host virtual NICs. Optional parameter.</param>
      /// <returns>The matching port groups.</returns>
      public IEnumerable<VDPortgroupInterop> GetVDPortgroup(string[] name,
                                                            NetworkAdapterInterop[] networkAdapter,
                                                            VDSwitchInterop[] vdSwitch,
                                                            HostVirtualNicInterop[] hostVirtualNic)
      {
         var portgroupFilters = new List<Predicate<DistributedVirtualPortgroup>>();
         if (!CommonUtil.IsEmpty(name))
         {
            portgroupFilters.Add(view =>
                                 FilterUtil.CheckNameFilter(_client.VIClient.MoService.DecodeMoName(view.Name), name));
         }

         if (!CommonUtil.IsEmpty(networkAdapter))
         {
            List<string> attachedPortgroupKeys =
               GetPortgroupKeysByNetworkAdapter(networkAdapter);
            // No attachment means no port group can match, so the sequence ends before any views
            // are fetched.
            if (attachedPortgroupKeys.Count == 0)
            {
               // Return empty set if the adapters are not attached to port groups;
               yield break;
            }

            portgroupFilters.Add(view => attachedPortgroupKeys.Contains(view.Key));
         }         

         if (!CommonUtil.IsEmpty(hostVirtualNic))
         {
            List<string> attachedPortgroupKeys = 
               GetPortgroupKeysByHostVirtualNic(hostVirtualNic);
            if (attachedPortgroupKeys.Count == 0)
            {
               // Return empty set if the vmkernels are not attached to port groups
               yield break;
            }

            portgroupFilters.Add(view => attachedPortgroupKeys.Contains(view.Key));
         }

         IEnumerable<ViewBase> portgroupViews;
         if (!CommonUtil.IsEmpty(vdSwitch))
         {
            portgroupViews = GetPortgroupViewsBySwitch(vdSwitch);
         }
         else
         {
            portgroupViews = GetAllPortgroupViews();
         }

         var switchCache = new Dictionary<string, VDSwitchInterop>();
         foreach (DistributedVirtualPortgroup portgroupView in portgroupViews)
         {
            // Every filter has to pass, so name, adapter and NIC criteria combine with AND.
            if (!portgroupFilters.TrueForAll(predicate => predicate(portgroupView)))
            {
               // View filtered out;
               continue;
            }

            VDPortgroupInterop portgroup;
            try
            {
               portgroup = ConstructPortgroup(portgroupView, switchCache);
            }
            catch (Exception exception)
            {
               ViError e = _client
                  .VIClient
                  .ErrorService
                  .ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetVDPortgroup_ObjectCtor", exception);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               // A port group that fails to build is reported and skipped, so one bad object does
               // not end the enumeration.
               continue;
            }
                        
            yield return portgroup;
         }
      }

      /// <summary>
      ///    Retrieves multiple existing port groups that satisfy certain criteria and carry the specified tags.
      /// </summary>
      /// <param name="name">A wildcard expression against which the port group names are matched. Case insensitive. Optional parameter.</param>
      /// <param name="networkAdapter">Retrieve only port groups used by these network adapters. Optional parameter.</param>
      /// <param name="vdSwitch">Retrieve only port groups from these distributed switches. Optional parameter.</param>
      /// <param name="hostVirtualNic">Retrieve only port groups from these host virtual NICs. Optional parameter.</param>
      /// <param name="tagList">Retrieve only port groups with these tags.</param>
      /// <returns>The matching port groups.</returns>
      public IEnumerable<VDPortgroupInterop> GetVDPortgroup(string[] name,
                                                            NetworkAdapterInterop[] networkAdapter,
                                                            VDSwitchInterop[] vdSwitch,
                                                            HostVirtualNicInterop[] hostVirtualNic,
                                                            IList<TagInterop> tagList)
      {
         return _client.VIClient.InventoryService.TaggingService.FilterStreamByTag<VDPortgroupInterop>(
            GetVDPortgroup(name, networkAdapter, vdSwitch, hostVirtualNic), tagList);
      }

      /// <summary>
      /// Retrieve VDSwitches and their portgroup.
      /// </summary>
      /// <param name="vdSwitch">Retrieve only port groups from these distributed switches.</param>
      /// <returns>Enumeration of portgroups.</returns>
      private List<ViewBase> GetPortgroupViewsBySwitch(VDSwitchInterop[] vdSwitch)
      {
         var switchIds = Array.ConvertAll(vdSwitch, item => item.Id);

         var portgroupViews = new List<ViewBase>();
         foreach (string switchId in switchIds)
         {
            try
            {
               var dvSwitch = _client.VIClient.MoService.GetViNetView<DistributedVirtualSwitch>(switchId, new[] { "portgroup.*" });
               // A switch whose view cannot be read is reported and skipped. The other switches
               // still contribute their port groups.
               portgroupViews.AddRange((ViewBase[])dvSwitch.LinkedView.Portgroup);
            }
            catch (Exception exception)
            {
               ViError e =
                  _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetPortgroupViewsBySwitch_ViewRetrieval", exception);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
         }

         return portgroupViews;
      }

      /// <summary>
      /// Retrieves all portgroups.
      /// </summary>
      /// <returns>All portgroups.</returns>
      private List<ViewBase> GetAllPortgroupViews()
      {
         List<EntityViewBase> viewList;
         try
         {
            viewList = _client.VIClient.ConnectivityService.ViNetClient.FindEntityViews(typeof(DistributedVirtualPortgroup),
                                                                           null,
                                                                           (NameValueCollection)null,
                                                                           null);
         }
         catch (Exception exception)
         {
            // Unlike per-switch retrieval, a failure listing all port groups is thrown, because no
            // partial result exists.
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetVDPortgroup_RetrievePG", exception);
         }

         if (viewList == null)
         {
            return new List<ViewBase>();
         }

         return viewList.ConvertAll(item => (ViewBase)item);
      }

      /// <summary>
      /// Constructs a VDPortGroup from an existing view.
      /// </summary>
      /// <param name="portgroupView">The port group view.</param>
      /// <param name="switchCache">Dictionary containing all already constructed VDSwitches.</param>
      /// <returns>An instance of VDPortGroup.</returns>
      private VDPortgroupInterop ConstructPortgroup(DistributedVirtualPortgroup portgroupView, IDictionary<string, VDSwitchInterop> switchCache)
      {
         // Port groups are always portgroups. To distinguish:
         // portgroupView.Config.DefaultPortConfig can be null.
         // portgroupView.Config.DefaultPortConfig is EvteToDVSPortSetting if this is EvteTo VDS. In this case we need to invoke specific VDSPG constructor!

         bool isEvteToDistributedPortgroup = false;

         string id = MoHelper.ConvertToStringId(portgroupView.MoRef);
         string description = null;
         int numPorts = default(int);
         DistributedPortGroupPortBinding portBinding = DistributedPortGroupPortBinding.Unknown;
         VDSwitchInterop switchObject = null;
         VlanConfiguration vlanConfig = null;

         DVPortgroupConfigInfo config = portgroupView.Config;
         if (config != null)
         {
            description = config.Description;            
            portBinding = config.Type.ToDistributedPortGroupPortBinding();
            numPorts = config.NumPorts;

            if (config.DistributedVirtualSwitch != null)
            {
               var switchMoId = MoHelper.ConvertToStringId(config.DistributedVirtualSwitch);
               // The cache is read here but never written, so callers that pass it get no reuse
               // unless they fill it themselves.
               if (!switchCache.TryGetValue(switchMoId, out switchObject))
               {
                  switchObject = _client.VDSwitchService.GetSmartLazyVDSwitch(switchMoId);
               }
            }

            // Only a EvteToDVSPortSetting default config marks a Evteto port group, and only
            // that kind gets a VLAN configuration. A null config or a null default port config
            // produces the plain VDPortgroupImpl.
            isEvteToDistributedPortgroup = config.DefaultPortConfig is EvteToDVSPortSetting;

            if (isEvteToDistributedPortgroup)
            {
               vlanConfig = GetVlanConfigurationFromView(config.DefaultPortConfig as EvteToDVSPortSetting, switchObject);               
            }
         }

         VDPortgroupInterop portgroup;
         if (isEvteToDistributedPortgroup)
         {

            portgroup = new EvtetoVDPortgroupImpl(id,
                                                  _client.VIClient.MoService.DecodeMoName(portgroupView.Name),
                                                  _client,
                                                  portgroupView,
                                                  portgroupView.Key,
                                                  switchObject,
                                                  description,
                                                  numPorts,
                                                  portBinding,
                                                  vlanConfig);
         }
         else
         {
            portgroup = new VDPortgroupImpl(id,
                                                  _client.VIClient.MoService.DecodeMoName(portgroupView.Name),
                                                  _client,
                                                  portgroupView,
                                                  portgroupView.Key,
                                                  switchObject,
                                                  description,
                                                  numPorts,
                                                  portBinding);
         }

         return portgroup;
      }
      
      internal static VlanConfiguration GetVlanConfigurationFromView(EvteToDVSPortSetting config, VDSwitchInterop parentSwitch)
      {
         VlanConfiguration vlanConfig = null;
         if (config.Vlan is EvtetoDistributedVirtualSwitchVlanIdSpec)
         {
            int vlanId = (config.Vlan as EvtetoDistributedVirtualSwitchVlanIdSpec).VlanId;
            // VLAN id 0 means no VLAN and is reported as a null configuration, not as a single
            // VLAN 0. For example, id 100 gives a single VLAN configuration of 100.
            vlanConfig = vlanId != 0 ? new SingleVlanConfigurationImpl(vlanId) : null;
         }
         else if (config.Vlan is EvtetoDistributedVirtualSwitchTrunkVlanSpec)
         {
            // Each trunk range keeps its start and end as given. For example, 10–20 and 30–30
            // become two VlanRange entries.
            vlanConfig = new VlanTrunkConfigurationImpl(new VlanRangeList(Array.ConvertAll((config.Vlan as EvtetoDistributedVirtualSwitchTrunkVlanSpec).VlanId, input => new VlanRange(input.Start, input.End))));
         }
         else if (config.Vlan is EvtetoDistributedVirtualSwitchPvlanSpec)
         {
            // A private VLAN is resolved against the parent switch, so a null switch is passed
            // through when the view has no switch reference.
            vlanConfig = new PrivateVlanConfigurationImpl((config.Vlan as EvtetoDistributedVirtualSwitchPvlanSpec).PvlanId, parentSwitch);
         }

         return vlanConfig;
      }

      /// <summary>
      /// Retrieves the portgroup keys of portgroups that are used by specific vmkernels.
      /// </summary>
      /// <param name="hostVirtualNicFilter">Array that specifies vmkernels from which portgroups should be retrieved.</param>
      /// <returns>List of portgroup keys.</returns>
      private List<string> GetPortgroupKeysByHostVirtualNic(HostVirtualNicInterop[] hostVirtualNicFilter)
      {
         List<string> attachedPortgroupKeys = new List<string>();

         // Retrieve the host id to which each NIC belongs
         List<string> parentHostIds = new List<string>();
         foreach (HostVirtualNicInterop nic in hostVirtualNicFilter)
         {
            // Each host is queried once even when several filtered NICs live on it.
            if (!parentHostIds.Contains(nic.VMHostId))
            {
               parentHostIds.Add(nic.VMHostId);
            }
         }

         foreach (string parentHostId in parentHostIds)
         {
            HostSystem parentHostView;
            try
            {
               parentHostView = _client.VIClient.MoService.GetViNetView<HostSystem>(parentHostId, new[] { "config.network.consoleVnic", "config.network.vnic" });
            }
            catch (Exception exception)
            {
               ViError e = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_RetrieveParentHost", exception);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               continue;
            }

            if (parentHostView.Config != null && parentHostView.Config.Network != null)
            {
               HostNetworkInfo hostNetworkView = parentHostView.Config.Network;
               if (hostNetworkView.ConsoleVnic != null)
               {
                  foreach (HostVirtualNicInterop nic in 
                           hostVirtualNicFilter)
                  {
                     // Each NIC is checked only against the list matching its own kind: console
                     // NICs against ConsoleVnic, VMkernel NICs against Vnic.
                     if (!(nic is HostConsoleVirtualNicInterop) || nic.VMHostId != parentHostId)
                     {
                        continue;
                     }

                     // NIC ids are matched only against keys on the NIC's own host.
                     HostVirtualNic nicView = Array.Find(hostNetworkView.ConsoleVnic,
                                 item => item.Key == nic.Id);

                     if (nicView != null)
                     {
                        if (nicView.Spec != null && nicView.Spec.DistributedVirtualPort != null)
                        {
                           // Keys can repeat when several NICs share a port group. Duplicates only
                           // matter for the Contains filter, so they are harmless there.
                           attachedPortgroupKeys.Add(nicView.Spec.DistributedVirtualPort.PortgroupKey);
                        }
                     }
                     else
                     {
                        VimException e = new VimException(
                           "Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC",
                           ErrorCategory.ArgumentOutOfRange,
                           string.Format(Strings.Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC, nic.Id),
                           VimExceptionSeverity.Error,
                           nic,
                           null,
                           null,
                           _client.VIClient.ConnectionId);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                     }
                  }
               }

               if (hostNetworkView.Vnic != null)
               {
                  foreach (HostVirtualNicInterop nic in
                           hostVirtualNicFilter)
                  {
                     if (!(nic is HostVMKernelVirtualNicInterop) || nic.VMHostId != parentHostId)
                     {
                        continue;
                     }

                     HostVirtualNic nicView = Array.Find(hostNetworkView.Vnic,
                                 item => item.Key == nic.Id);

                     if (nicView != null)
                     {
                        if (nicView.Spec != null && nicView.Spec.DistributedVirtualPort != null)
                        {
                           attachedPortgroupKeys.Add(nicView.Spec.DistributedVirtualPort.PortgroupKey);
                        }
                     }
                     else
                     {
                        VimException e = new VimException(
                           "Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC",
                           ErrorCategory.ArgumentOutOfRange,
                           string.Format(Strings.Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC, nic.Id),
                           VimExceptionSeverity.Error,
                           nic,
                           null,
                           null,
                           _client.VIClient.ConnectionId);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                     }
                  }
               }
            }
         }

         return attachedPortgroupKeys;
      }

      /// <summary>
      /// Retrieves the portgroup keys of portgroups that are used by specific network adapters.
      /// </summary>
      /// <param name="networkAdapterFilter">Array that specifies network adapters from which portgroups should be retrieved.</param>
      /// <returns>List of portgroup keys.</returns>
      private List<string> GetPortgroupKeysByNetworkAdapter(NetworkAdapterInterop[] networkAdapterFilter)
      {
         List<string> attachedPortgroupKeys = new List<string>();
         // Save time by getting every VM only once
         List<string> parentVmIds = new List<string>();
         foreach (NetworkAdapterInterop networkAdapter in networkAdapterFilter)
         {
            // Each VM is read once even when several adapters belong to it.
            if (!parentVmIds.Contains(networkAdapter.ParentId))
            {
               parentVmIds.Add(networkAdapter.ParentId);
            }
         }

         foreach (string parentVmId in parentVmIds)
         {
            VirtualMachine virtualMachineView;
            try
            {
               virtualMachineView = _client.VIClient.MoService.GetViNetView<VirtualMachine>(
                  parentVmId, new[] { "config.hardware.device" });
            }
            catch (Exception exception)
            {
               ViError e = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByNetworkAdapter_RetrieveParentVM", exception);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               continue;
            }

            if (virtualMachineView.Config != null && virtualMachineView.Config.Hardware != null && virtualMachineView.Config.Hardware.Device != null)
            {
               var nicViews = new List<VirtualDevice>();

               foreach (NetworkAdapterInterop networkAdapter in 
                        networkAdapterFilter)
               {
                  // Only adapters of this VM are searched in its devices.
                  if (networkAdapter.ParentId != parentVmId)
                  {
                     continue;
                  }
                  VirtualDevice device = Array.Find(
                     virtualMachineView.Config.Hardware.Device,
                     deviceItem => networkAdapter.Id == _client.VIClient.VirtualDeviceService.GetDeviceId(parentVmId, deviceItem.Key.ToString(CultureInfo.InvariantCulture)));

                  if (device != null)
                  {
                     nicViews.Add(device);
                  }
                  else
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(new VimException(
                        "Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByNetworkAdapter_MissingFilterNIC",
                        ErrorCategory.ArgumentOutOfRange,
                        string.Format(
                           Strings.Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByNetworkAdapter_MissingFilterNIC,
                           networkAdapter.Id), VimExceptionSeverity.Error, networkAdapter, null, null,
                        _client.VIClient.ConnectionId));
                  }
               }

               foreach (VirtualDevice nicView in nicViews)
               {
                  // Only adapters backed by a distributed port contribute a key. Standard switch
                  // backings are ignored.
                  if (nicView.Backing != null && nicView.Backing is VirtualEthernetCardDistributedVirtualPortBackingInfo)
                  {
                     attachedPortgroupKeys.Add((nicView.Backing as VirtualEthernetCardDistributedVirtualPortBackingInfo).Port.PortgroupKey);
                  }
               }
            }
         }

         return attachedPortgroupKeys;
      }

      /// <summary>
      /// Generates a PropertyFilterSpec based on the type and Id of the passed entity.
      /// </summary>
      /// <param name="id">The Moref, Moref as string, or Uid of the object.</param>
      /// <returns>A PropertyFilterSpec.</returns>
      private PropertyFilterSpec GetNetworkFilterSpecById(string id)
      {
         ManagedObjectReference moRef = MoHelper.ConvertToViNetMoRef(id);
         PropertyFilterSpec filterSpec = new PropertyFilterSpec();

         var propertySpec = new PropertySpec
            {
               Type = moRef.Type,
               PathSet = null
            };

         var networkObjectSpec = new ObjectSpec
            {
               Skip = false,
               Obj = moRef
            };

         filterSpec.PropSet = new[] { propertySpec };
         filterSpec.ObjectSet = new[] { networkObjectSpec };
         return filterSpec;
      }

      /// <summary>
      ///    Retrieves a multiple existing port groups with the specified network.
      /// </summary>
      /// <param name="networkId">The ID of the network for which to retrieve the virtual switch.</param>
      /// <returns>The port groups with the specified network.</returns>
      public IEnumerable<VDPortgroupInterop> GetVDPortgroupByNetworkId(string[] networkId)
      {
         var switchCache = new Dictionary<string, VDSwitchInterop>();
         foreach (string currentNetworkId in networkId)
         {
            VDPortgroupInterop portGroup;
            try
            {
               PropertyCollector pc = new PropertyCollector(
                  _client.VdsVimClient, 
                  _client.VdsVimClient.ServiceContent.PropertyCollector);
               PropertyFilterSpec fs = GetNetworkFilterSpecById(currentNetworkId);

               var ocs = pc.RetrieveProperties(new[] { fs });
               // Only ids that resolve to exactly one distributed port group are used. Other
               // network types are skipped silently.
               if (ocs != null && ocs.Length == 1 && "DistributedVirtualPortgroup".Equals(ocs[0].Obj.Type, StringComparison.OrdinalIgnoreCase))
               {
                  string moId = MoHelper.ConvertToStringId(ocs[0].Obj);
                  DistributedVirtualPortgroup viewPortGroup = _client
                     .VIClient
                     .MoService
                     .GetViNetView<DistributedVirtualPortgroup>(moId, null);

                  portGroup = ConstructPortgroup(viewPortGroup, switchCache);
               }
               else
               {
                  continue;
               }
            }
            catch (Exception exception)
            {
               ViError e =
                  _client.VIClient.ErrorService.ConvertRawServerException(
                     "Vds_Impl_VDPortgroupServiceImpl_GetVDPortgroupByNetworkId_ViewRetrieval", exception);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               continue;
            }

            yield return portGroup;
         }
      }

      #region VDPortgroupService2 Members

      /// <summary>
      ///    Returns a smart lazy (with uid) port group object.
      /// </summary>
      /// <param name="uid">Uid string of the port group.</param>
      /// <param name="name">Name of the port group name as it appears in the vSphere Client.</param>
      public VDPortgroupInterop GetSmartLazyVDPortGroup(string uid, string name)
      {
         // Get last moref and parse it  
         ManagedObjectReference moRef = new ManagedObjectReference(DistinguishedName.GetRdnValue(uid));
         // The type is taken from the last RDN of the uid; only the Evteto type name selects the
         // Evteto implementation.
         if (moRef.Type == "EvtetoDistributedVirtualPortgroup")
         {
            return new EvtetoVDPortgroupImpl(uid, name);
         }
         else
         {
            return new VDPortgroupImpl(uid, name);
         }
      }

      /// <summary>
      ///    Remove a port group from it's parent virtual switch.
      /// </summary>
      /// <param name="portGroup">VDPortGroup to remove.</param>
      public TaskInterop RemoveVDPortGroup(VDPortgroupInterop portGroup)
      {
         TaskInterop task = null;
         try
         {
            var pg = new DistributedVirtualPortgroup(_client.VdsVimClient, MoHelper.ConvertToViNetMoRef(portGroup.Id));
            ManagedObjectReference taskMor =
               pg.Destroy_Task();

            // The server task is wrapped and returned; removal completes asynchronously.
            task = _client.VIClient.TaskService.GetTaskById(_client.VIClient.MoService.MoRefToUid(taskMor, "Task"), null);            
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_VDPortGroupService_RemovePortGroup_ViError", exception);
         }

         return task;
      }

      /// <summary>
      ///    Create a port group without VLANs.
      /// </summary>
      /// <param name="targetSwitch">The target virtual/distributed switch.</param>
      /// <param name="name">The name of the port group. Max 32 characters.</param>
      /// <param name="notes">User created information regarding the port group.</param>
      /// <param name="numPorts">The number of ports on this port group.</param>
      /// <param name="portBinding">Determines when ports in the port group are assigned to virtual machines.</param>
      /// <returns>The new vDS port group.</returns>
      public TaskInterop NewVDPortgroup(VDSwitchInterop targetSwitch,
                                                         string name,
                                                         string notes,
                                                         int? numPorts,
                                                         EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedPortGroupPortBinding portBinding)
      {
         if (targetSwitch == null)
         {
            throw new ArgumentNullException("targetSwitch");
         }

         DVPortgroupConfigSpec creationSpec = GetPortgroupSpec(name, notes, numPorts, portBinding);
         return CreatePortgroup(targetSwitch, creationSpec);
      }

      /// <summary>
      ///    Create a port group with simple VLAN ID.
      /// </summary>
      /// <param name="targetSwitch">The target virtual/distributed switch.</param>
      /// <param name="name">The name of the port group. Max 32 characters.</param>
      /// <param name="notes">User created information regarding the port group.</param>
      /// <param name="numPorts">The number of ports on this port group.</param>
      /// <param name="portBinding">Determines when ports in the port group are assigned to virtual machines.</param>
      /// <param name="vlanId">The VLAN ID. An int between 0 and 4095.</param>
      /// <returns>The new vDS port group.</returns>
      public TaskInterop NewVDPortgroup(VDSwitchInterop targetSwitch,
                                                         string name,
                                                         string notes,
                                                         int? numPorts,
                                                         EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedPortGroupPortBinding portBinding,
                                                         int vlanId)
      {
         if (targetSwitch == null)
         {
            throw new ArgumentNullException("targetSwitch");
         }

         DVPortgroupConfigSpec creationSpec = GetPortgroupSpec(name, notes, numPorts, portBinding);
         ConfigureVlanSpec(creationSpec, vlanId);
         return CreatePortgroup(targetSwitch, creationSpec);
      }

      /// <summary>
      /// Initializes the portgroup reconfigure specification's Vlan property with value.
      /// </summary>
      /// <param name="creationSpec">The spec for VDSPortgroup creation or reconfiguration.</param>
      /// <param name="vlanId">The Vlan the Vds Portgroup is going to be configured with. If 0, VLAN will be disabled.</param>
      private void ConfigureVlanSpec(DVPortgroupConfigSpec creationSpec, int vlanId)
      {
         EvteToDVSPortSetting portConfigSpec;
         // A default config that exists but is not Evteto-specific cannot carry a VLAN setting,
         // so this throws instead of replacing it.
         if (creationSpec.DefaultPortConfig != null)
         {
            portConfigSpec = creationSpec.DefaultPortConfig as EvteToDVSPortSetting;

            if (portConfigSpec == null)
            {
               throw new VimException(
                  "VdsImpl_VDPortgroupServiceImpl_ConfigureVlanSpec_NonEvtetoSwitch",
                  ErrorCategory.InvalidOperation, Strings.VdsImpl_VDPortgroupServiceImpl_ConfigureVlanSpec_NonEvtetoSwitch, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
         }
         else
         {
            portConfigSpec = new EvteToDVSPortSetting();
            creationSpec.DefaultPortConfig = portConfigSpec;
         }

         portConfigSpec.Vlan = new EvtetoDistributedVirtualSwitchVlanIdSpec
            {
               VlanId = vlanId
            };
      }

      /// <summary>
      /// Initializes the portgroup reconfigure specification's PrivateVlan Id property with an Id.
      /// Other VLAN settings are default (VlanId=1, untag incoming = false, unknownvlanifetc.=false,...)
      /// </summary>
      /// <param name="creationSpec">The spec for VDSPortgroup creation or reconfiguration.</param>
      /// <param name="privateVlanId">The PrivateVlan Id the Vds Portgroup is going to be configured with.</param>
      private void ConfigurePrivateVlanSpec(DVPortgroupConfigSpec creationSpec, int privateVlanId)
      {
         // ConfigureVlanSpec runs first only to ensure a EvteToDVSPortSetting exists, or to
         // throw for a non-Evteto default config; the VLAN id spec it sets is replaced at once
         // by the private VLAN spec.
         ConfigureVlanSpec(creationSpec, 1);
         ((EvteToDVSPortSetting)creationSpec.DefaultPortConfig).Vlan = new EvtetoDistributedVirtualSwitchPvlanSpec
         {
            PvlanId = privateVlanId
         };
      }

      /// <summary>
      ///    Create a port group with trunk VLANs.
      /// </summary>
      /// <param name="targetSwitch">The target virtual/distributed switch.</param>
      /// <param name="name">The name of the port group. Max 32 characters.</param>
      /// <param name="notes">User created information regarding the port group.</param>
      /// <param name="numPorts">The number of ports on this port group.</param>
      /// <param name="portBinding">Determines when ports in the port group are assigned to virtual machines.</param>
      /// <param name="vlanTrunkRange">The ranges of VLAN IDs to trunk to this port group.</param>
      /// <returns>The new vDS port group.</returns>
      public TaskInterop NewVDPortgroup(VDSwitchInterop targetSwitch,
                                                         string name,
                                                         string notes,
                                                         int? numPorts,
                                                         EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedPortGroupPortBinding portBinding,
                                                         VlanRangeList vlanTrunkRange)
      {
         if (targetSwitch == null)
         {
            throw new ArgumentNullException("targetSwitch");
         }
         if (vlanTrunkRange == null)
         {
            throw new ArgumentNullException("vlanTrunkRange");
         }

         DVPortgroupConfigSpec creationSpec = GetPortgroupSpec(name, notes, numPorts, portBinding);
         ConfigureVlanTrunkSpec(creationSpec, vlanTrunkRange);
         return CreatePortgroup(targetSwitch, creationSpec);
      }

      /// <summary>
      /// Restore a port group backup to a new portgroup.
      /// </summary>
      /// <param name="backupPath">Path to the configuration file for the backup to restore.</param>
      /// <param name="targetSwitch">Target Virtual Switch.</param>
      /// <param name="name">Optional name of the new port group. If missing the port group will be named as the source one.</param>
      /// <param name="keepIdentifiers">Should the new PG keep the keys of the backup ones.</param>
      /// <param name="writeInfoCallback">Represents method which handles output messages.</param>
      /// <returns>The new portgroup.</returns>
      public TaskInterop NewVDPortgroup(string backupPath, VDSwitchInterop targetSwitch, string name, bool keepIdentifiers,
                                                         WriteInfoCallback writeInfoCallback)
      {
         if (targetSwitch == null)
         {
            throw new ArgumentNullException("targetSwitch");
         }

         var fileInfo = new FileInfo(backupPath);
         if (!fileInfo.Exists)
         {
            throw new ArgumentException(
               "The specified backup file does not exist: " + fileInfo.FullName);
         }

         // Backup import and export need API 5.1 or later. The check runs before any file is read.
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         try
         {
            EvtetoDistributedVirtualSwitch vdSwitchView = VDSwitchServiceImpl.GetEvtetoVDSwitchView(targetSwitch);

            var configurationFileUsed = String.Empty;
            EntityBackupConfig[] backups = VDSwitchBackupManager.ReadBackup(fileInfo, false, out configurationFileUsed);
            EntityBackupConfig[] portGroupBackup = VDSwitchServiceImpl.GetPortGroupBackups(backups);

            // The file has to hold exactly one port group backup. Zero or several port groups are
            // rejected, because only index 0 is imported.
            if (CommonUtil.IsEmpty(portGroupBackup) || portGroupBackup.Length > 1)
            {
               throw new ArgumentException(Strings.VDS_Impl_VDPortGroupServiceImpl_SetVDPortgroup_InvalidConfigurationFile);
            }

            try
            {
               // Errors from the output callback are swallowed so that a failing message writer
               // cannot stop the restore. A null callback also ends up here and is ignored, since
               // the NullReferenceException is caught.
               writeInfoCallback.Invoke(string.Empty);
               writeInfoCallback.Invoke(string.Format("Restoring vSphere distributed port group configuration - {0}", configurationFileUsed));
               writeInfoCallback.Invoke(string.Empty);
            }
            catch
            {
            }

            return ClientSideTaskImpl.Run(
               "Restore VDPortGroup",
               null,
               (task, taskResult) =>
                  {
                     // The backup is placed into the target switch. The name is replaced only when
                     // a non-empty name is given; otherwise the name stored in the backup is kept.
                     portGroupBackup[0].Container = vdSwitchView.MoRef;

                     if (!string.IsNullOrEmpty(name))
                     {
                        portGroupBackup[0].Name = name;
                     }

                     DistributedVirtualSwitchManagerImportResult importConfigurationResult =
                     ImportConfiguration(portGroupBackup[0],
                                                     keepIdentifiers ? EntityImportType.createEntityWithOriginalIdentifier.ToString() : EntityImportType.createEntityWithNewIdentifier.ToString());

                     // Only the first imported port group is read back. If it cannot be retrieved,
                     // Current is null and the task yields null.
                     IEnumerator<VDPortgroupInterop> portgroupEnumerator = GetVDPortgroup(new[] { MoHelper.ConvertToStringId(importConfigurationResult.DistributedVirtualPortgroup[0]) }).GetEnumerator();
                     portgroupEnumerator.MoveNext();
                     return portgroupEnumerator.Current;
                  });
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortGroupServiceImpl_RestoreVDPortGroup_Error", exception);
         }
      }

      /// <summary>
      /// Clone a port group from already existing port group.
      /// </summary>
      /// <param name="referencePortGroup">Port group to be cloned.</param>
      /// <param name="targetSwitch">Target Virtual Switch.</param>
      /// <param name="name">Optional name of clone. If missing the port group will be named as the source one.</param>
      /// <returns>New Port Group</returns>
      public TaskInterop CloneVDPortgroup(VDPortgroupInterop referencePortGroup, VDSwitchInterop targetSwitch, string name)
      {
         if (targetSwitch == null)
         {
            throw new ArgumentNullException("targetSwitch");
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         try
         {
            EvtetoDistributedVirtualSwitch vdSwitchView = VDSwitchServiceImpl.GetEvtetoVDSwitchView(targetSwitch);

            var portgroupSelection = new DVPortgroupSelection();
            portgroupSelection.DvsUuid = vdSwitchView.Uuid;
            portgroupSelection.PortgroupKey = new[] { referencePortGroup.Key };

            // The export runs now, outside the client-side task, so the clone copies the source
            // configuration as it is at call time.
            var entityBackup = VDSManager.DVSManagerExportEntity(new SelectionSet[] { portgroupSelection })[0];

            return ClientSideTaskImpl.Run(
               "Clone VDPortGroup",
               null,
               (task, taskResult) =>
               {
                  entityBackup.Container = vdSwitchView.MoRef;
                  
                  if (!String.IsNullOrEmpty(name))
                  {
                     entityBackup.Name = name;
                  }

                  DistributedVirtualSwitchManagerImportResult importConfigurationResult =
                  ImportConfiguration(entityBackup, EntityImportType.createEntityWithNewIdentifier.ToString());

                  IEnumerator<VDPortgroupInterop> portgroupEnumerator = GetVDPortgroup(new[] { MoHelper.ConvertToStringId(importConfigurationResult.DistributedVirtualPortgroup[0]) }).GetEnumerator();
                  portgroupEnumerator.MoveNext();
                  return portgroupEnumerator.Current;
               });
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortGroupServiceImpl_CloneVDPortGroup_Error", exception);
         }
      }

      /// <summary>
      /// Applies a port group backup to an existing port group.
      /// </summary>
      /// <param name="portGroup">Port group to modify.</param>
      /// <param name="backupPath">Path to the configuration file holding the backup to restore.</param>
      /// <param name="writeInfoCallback">Represents method which handles output messages.</param>
      /// <returns>A task that applies the backup and yields the modified port group.</returns>
      public TaskInterop SetVDPortgroup(VDPortgroupInterop portGroup, string backupPath, WriteInfoCallback writeInfoCallback)
      {            
         if (portGroup == null)
         {
            throw new ArgumentNullException("portGroup");
         }

         if (writeInfoCallback == null)
         {
            throw new ArgumentNullException("writeInfoCallback");
         }
         
         var fileInfo = new FileInfo(backupPath);
         if (!fileInfo.Exists)
         {
            throw new ArgumentException(
               "The specified backup file does not exist: " + fileInfo.FullName);
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         try
         {
            var configurationFileUsed = String.Empty;
            EntityBackupConfig[] backups = VDSwitchBackupManager.ReadBackup(fileInfo, false, out configurationFileUsed);
            EntityBackupConfig[] portGroupBackup = VDSwitchServiceImpl.GetPortGroupBackups(backups);

            if (CommonUtil.IsEmpty(portGroupBackup) || portGroupBackup.Length > 1)
            {
               throw new ArgumentException(Strings.VDS_Impl_VDPortGroupServiceImpl_SetVDPortgroup_InvalidConfigurationFile);
            }

            try
            {
               writeInfoCallback.Invoke(string.Empty);
               writeInfoCallback.Invoke(string.Format("Applying vSphere distributed port group configuration - {0}",
                                                      configurationFileUsed));
               writeInfoCallback.Invoke(string.Empty);
            }
            catch
            {
            }

            return ClientSideTaskImpl.Run(
               "Set VDPortGroup",
               null,
               (task, taskResult) =>
                  {
                     // The backup key is overwritten with the target's key, so
                     // applyEntityConfiguration updates this port group whatever port group the
                     // backup was taken from.
                     portGroupBackup[0].Key = portGroup.Key;                     

                     ImportConfiguration(portGroupBackup[0], EntityImportType.applyEntityConfiguration.ToString());

                     IEnumerator<VDPortgroupInterop> portgroupEnumerator = GetVDPortgroup(new[] { portGroup.Id }).GetEnumerator();
                     portgroupEnumerator.MoveNext();
                     return portgroupEnumerator.Current;
                  });
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPortGroupServiceImpl_ApplyVDPortGroupBackup_Error", exception);
         }
      }

      /// <summary>
      ///    Retrieves ports from virtual switch and/or port group.
      /// </summary>
      /// <param name="switches">Virtual switches to query against.</param>
      /// <param name="portgroups">Port groups to query against.</param>
      /// <param name="key">A list of keys. Only ports with specified key(s) will be included in the result.</param>
      /// <param name="active">If true, only active ports will be included in the result.</param>
      /// <param name="connected">If true, only connected ports will be included in the result.</param>
      /// <param name="uplink">If true, only uplink ports will be included in the result.</param>
      /// <returns>List of ports.</returns>
      public IEnumerable<VDPortInterop> GetVDPort(VDSwitchInterop[] switches, VDPortgroupInterop[] portgroups, 
                                                                 string[] key, bool? active, bool? connected, bool? uplink)
      {
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         if (CommonUtil.IsEmpty(switches) && CommonUtil.IsEmpty(portgroups))
         {
            throw new ArgumentException("At least one of VDSwitch or VDPortgroup must be specified");
         }

         //VC API does not allow to search by port group and switch at the same time (FETCHInvalidState exception).
         //Moreover the two variants of espected result are not equal. So the porpper way should be to loop manually over them.

         var dvsToVdPortgroupMapping = new Dictionary<VDSwitchInterop, List<VDPortgroupInterop>>();
         var keyToVdPortgroupMapping = new Dictionary<string, VDPortgroupInterop>();

         if (CommonUtil.HasValue(switches))
         {
            foreach (VDSwitchInterop dvSwitch in switches)
            {
               dvsToVdPortgroupMapping.Add(dvSwitch, new List<VDPortgroupInterop>());
            }
         }

         if (CommonUtil.HasValue(portgroups))
         {
            if (CommonUtil.HasValue(switches))
            {
               foreach (VDPortgroupInterop portgroup in portgroups)
               {
                  VDSwitchInterop dvSwitch = (VDSwitchInterop)portgroup.VDSwitch;

                  // When both switches and port groups are given, a port group is kept only if its
                  // switch is also in the list. Switches left without any port group are then
                  // dropped, so the result is the intersection rather than the union.
                  if (Array.Exists(switches, dvs => dvs.Uid == dvSwitch.Uid))
                  {
                     // This indexes by the port group's own switch object, so that object has to
                     // be the same dictionary key as the matching entry in switches. The
                     // dictionary uses the default equality of VDSwitchInterop, not Uid.
                     dvsToVdPortgroupMapping[dvSwitch].Add(portgroup);
                  }

               }

               //Remove entries with empty portgroups
               var dvsMappingTemp = new Dictionary<VDSwitchInterop, List<VDPortgroupInterop>>();
               foreach (var mappingItem in dvsToVdPortgroupMapping)
               {
                  if (!CommonUtil.HasValue(mappingItem.Value))
                     continue;

                  dvsMappingTemp.Add(mappingItem.Key, mappingItem.Value);
               }

               dvsToVdPortgroupMapping = dvsMappingTemp;
            }
            else
            {
               foreach (VDPortgroupInterop portgroup in portgroups)
               {
                  VDSwitchInterop dvSwitch = (VDSwitchInterop)portgroup.VDSwitch;

                  if (!dvsToVdPortgroupMapping.ContainsKey(dvSwitch))
                  {
                     dvsToVdPortgroupMapping.Add(dvSwitch, new List<VDPortgroupInterop>());
                  }
                  dvsToVdPortgroupMapping[dvSwitch].Add(portgroup);
               }
            }

            foreach (VDPortgroupInterop portgroup in portgroups)
            {
               // Add throws ArgumentException if two of the given port groups share a key.
               keyToVdPortgroupMapping.Add(portgroup.Key, portgroup);
            }
         }

         foreach (var dvsToPortgroupPair in dvsToVdPortgroupMapping)
         {
            var portRetrievalCriteria = GetPortRetrievalCriteria(
               CommonUtil.HasValue(dvsToPortgroupPair.Value) ? dvsToPortgroupPair.Value.ToArray() : null,
               key, active, connected, uplink);

            DistributedVirtualPort[] vdPortViews;
            try
            {
               // The switch's ExtensionData has to be a DistributedVirtualSwitch view, otherwise
               // the cast throws.
               vdPortViews = ((DistributedVirtualSwitch)dvsToPortgroupPair.Key.ExtensionData).FetchDVPorts(portRetrievalCriteria);
            }
            catch (Exception exception)
            {
               throw _client.VIClient.ErrorService.ConvertRawServerException(
                  "Vds_Impl_VDPortGroupServiceImpl_GetVDPort_Error", exception);
            }

            if (vdPortViews == null)
               continue;

            foreach (DistributedVirtualPort vdPortView in vdPortViews)
            {

               VlanConfiguration vlanConfig = null;
               if (vdPortView.Config.Setting is EvteToDVSPortSetting)
               {
                  vlanConfig = 
                     GetVlanConfigurationFromView(vdPortView.Config.Setting as EvteToDVSPortSetting, 
                                                  dvsToPortgroupPair.Key);
               }

               string macAddress = null;
               if (vdPortView.State != null && vdPortView.State.RuntimeInfo != null)
               {
                  macAddress = vdPortView.State.RuntimeInfo.MacAddress;
               }

               bool? linkUp = null;
               if (vdPortView.State != null && vdPortView.State.RuntimeInfo != null)
               {
                  linkUp = vdPortView.State.RuntimeInfo.LinkUp;
               }
               
               // A port can belong to a port group that was not passed in, for example when only
               // switches were given. In that case every port group of this switch is loaded once
               // into the key map so that the lookup below cannot miss.
               if (!keyToVdPortgroupMapping.ContainsKey(vdPortView.PortgroupKey))
               {
                  foreach (VDPortgroupInterop portGroup in _client.VDPortgroupService.GetVDPortgroup(
                     null, null, new[] { dvsToPortgroupPair.Key }, null))
                  {
                     // Add throws on a duplicate key; only keys not yet in the map are expected
                     // here, since the map started from the passed port groups plus whole switches
                     // loaded at most once each.
                     keyToVdPortgroupMapping.Add(portGroup.Key, portGroup);
                  }
               }

               VDPortInterop vdPort = new VDPortImpl(
                  vdPortView.Config.Name,
                  dvsToPortgroupPair.Key,
                  keyToVdPortgroupMapping[vdPortView.PortgroupKey],
                  MoHelper.ConvertToStringId(vdPortView.ProxyHost),
                  vdPortView.Connectee,
                  vlanConfig,
                  macAddress,
                  linkUp,
                  vdPortView.Config.Setting.Blocked.Inherited,
                  vdPortView.Config.Setting.Blocked.Value.HasValue ? vdPortView.Config.Setting.Blocked.Value.Value : false,
                  vdPortView.Config.Description,
                  vdPortView.Key,
                  vdPortView,
                  vdPortView.Key);

               yield return vdPort;
            }

         }
      }

      /// <summary>
      /// Edit already existing VDPort.
      /// </summary>
      /// <param name="vdPort">The port which is to be edited.</param>
      /// <param name="name">The new name of the vd port.
      ///                    Pass null or empty string to not edit the name of the vd port.</param>
      /// <param name="description">The new description of the vd port.
      ///                     Pass null or empty string to clear the current description.</param>
      /// <returns>The edited port.</returns>
      public VDPortInterop SetVDPort(VDPortInterop vdPort, string name, string description)
      {
         if (vdPort == null)
         {
            throw new ArgumentNullException("vdPort");
         }

         // A null or empty name leaves the name unchanged, while the description is always sent,
         // so an edit that only renames also clears the description.
         if (string.IsNullOrEmpty(name) &&
             string.IsNullOrEmpty(description))
         {
            throw new ArgumentException("At lease one of Name or Descriptions must be specified.");
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         try
         {

            var portgroupConfigSpec = new DVPortConfigSpec();

            portgroupConfigSpec.Operation = ConfigSpecOperation.edit.ToString();
            portgroupConfigSpec.Key = vdPort.Key;
            portgroupConfigSpec.Name = name;
            portgroupConfigSpec.Description = description;
            ((DistributedVirtualSwitch)vdPort.Switch.ExtensionData).ReconfigureDVPort(new[] { portgroupConfigSpec });

            // The edited port is read back from the server and the first match is returned. Null
            // is returned when no port with that key is found.
            foreach (VDPortInterop returnVdPort in GetVDPort(null, new []{ (VDPortgroupInterop)vdPort.Portgroup }, new []{ vdPort.Key }, null, null, null))
            {
               return returnVdPort;
            }
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Vds_Impl_VDPortGroupServiceImpl_SetVDPort_Error", exception);
         }

         return null;
      }

      #endregion

      #region Helpers

      internal static DistributedVirtualSwitchPortCriteria GetPortRetrievalCriteria(VDPortgroupInterop[] portgroups,
                                                                                    string[] key,
                                                                                    bool? active,
                                                                                    bool? connected,
                                                                                    bool? uplink)
      {
         var portRetrievalCriteria = new DistributedVirtualSwitchPortCriteria();

         // Inside = true restricts the fetch to ports inside the given port groups rather than
         // outside them.
         portRetrievalCriteria.Inside = true;
         if (CommonUtil.HasValue(portgroups))
         {
            portRetrievalCriteria.PortgroupKey = Array.ConvertAll(portgroups, input => input.Key);
         }
                  
         if (CommonUtil.HasValue(key))
         {
            portRetrievalCriteria.PortKey = key;
         }

         portRetrievalCriteria.Active = active;
         portRetrievalCriteria.Connected = connected;
         portRetrievalCriteria.UplinkPort = uplink;

         return portRetrievalCriteria;
      }

      /// <summary>
      ///    Import a VDS port group backup to vCenter server.
      /// </summary>
      /// <param name="entityBackup">Port group backup created previously.</param>
      /// <param name="importType">Type of the import operation.</param>
      /// <returns>The result of the import operation.</returns>
      private DistributedVirtualSwitchManagerImportResult ImportConfiguration(EntityBackupConfig entityBackup,
                                                                      string importType)
      {
         DistributedVirtualSwitchManagerImportResult importResult = VDSManager.DVSManagerImportEntity(new [] { entityBackup }, importType);

         // Only the first import fault is reported. Any further faults are dropped.
         if (CommonUtil.HasValue(importResult.ImportFault))
         {
            ImportOperationBulkFaultFaultOnImport importFault = importResult.ImportFault[0];
            // The import call can partly succeed and still list faults. Any fault stops the task
            // here, before callers index the imported port groups.
            throw new VimException("Vds_Impl_VDPortGroupServiceImpl_ImportConfigurations_ImportError", ErrorCategory.Internal, importFault.Fault.LocalizedMessage, VimExceptionSeverity.Error, null, null, null, null);
         }

         return importResult;
      }

      /// <summary>
      /// Initializes the portgroup reconfigure specification's Vlan property with range of trunk VLANs.
      /// </summary>
      /// <param name="creationSpec">The spec for VDSPortgroup creation or reconfiguration.</param>
      /// <param name="vlanTrunkRange">The VLAN trunk ranges the Vds Portgroup is going to be configured with.</param>
      private void ConfigureVlanTrunkSpec(DVPortgroupConfigSpec creationSpec, IEnumerable<VlanRange> vlanTrunkRange)
      {
         EvteToDVSPortSetting portConfigSpec;
         if (creationSpec.DefaultPortConfig != null)
         {
            portConfigSpec = creationSpec.DefaultPortConfig as EvteToDVSPortSetting;

            if (portConfigSpec == null)
            {
               throw new VimException(
                  "VdsImpl_VDPortgroupServiceImpl_ConfigureVlanTrunkSpec_NonEvtetoSwitch",
                  ErrorCategory.InvalidOperation, Strings.VdsImpl_VDPortgroupServiceImpl_ConfigureVlanSpec_NonEvtetoSwitch, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
            }
         }
         else
         {
            portConfigSpec = new EvteToDVSPortSetting();
            creationSpec.DefaultPortConfig = portConfigSpec;
         }

         var trunkSpec = new List<NumericRange>();
         foreach (VlanRange range in vlanTrunkRange)
         {
            trunkSpec.Add(new NumericRange
                             {
                                Start = range.StartVlanId,
                                End = range.EndVlanId
                             });
         }

         portConfigSpec.Vlan = new EvtetoDistributedVirtualSwitchTrunkVlanSpec
                                  {
                                     VlanId = trunkSpec.ToArray()
                                  };
      }

      /// <summary>
      /// Creates a DVPortgroupConfigSpec from the passed in parameters.
      /// Spec needs to be dereferenced by caller and additional logic needs to be applied to the rest of the settings.
      /// </summary>
      /// <param name="name">Portgroup name to configure.</param>
      /// <param name="notes">Portgroup notes to configure.</param>
      /// <param name="numPorts">Num Ports to configure.</param>
      /// <param name="portBinding">Portgroup port binding to configure.</param>
      /// <returns>A DVPortgroupConfigSpec constructed from the input.</returns>
      private DVPortgroupConfigSpec GetPortgroupSpec(string name,
                                                         string notes,
                                                         int? numPorts,
                                                         DistributedPortGroupPortBinding? portBinding)
      {
         // Unknown is rejected, but null is allowed and leaves the binding type unset, which on
         // reconfigure keeps the current binding.
         if (portBinding == EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.DistributedPortGroupPortBinding.Unknown)
         {
            throw new ArgumentException("Port binding cannot be unknown.");
         }

         var creationSpec = new DVPortgroupConfigSpec();

         // Null notes leave Description unset, so reconfigure keeps the current notes.
         if (notes != null)
         {
            creationSpec.Description = notes;
         }
         creationSpec.Name = name;
         creationSpec.NumPorts = numPorts;

         if (portBinding.HasValue)
         {
            creationSpec.Type = portBinding.Value.ToApiEnum().ToString();
         }

         return creationSpec;
      }

      /// <summary>
      /// Create a portgroup with a DVPortgroupConfigSpec and return a constructed Task object for completion.
      /// </summary>
      /// <param name="targetSwitch">Target Virtual Switch.</param>
      /// <param name="creationSpec">Spec to use when configuring the portGroup.</param>
      /// <returns>A Task which represents portgroup creation. Can be used to retrieve the new portgroup once completed.</returns>
      private TaskInterop CreatePortgroup(VDSwitchInterop targetSwitch, DVPortgroupConfigSpec creationSpec)
      {
         var targetSwitchView = new DistributedVirtualSwitch(_client.VdsVimClient, MoHelper.ConvertToViNetMoRef(targetSwitch.Id));

         try
         {
            TaskInterop task;
            ManagedObjectReference taskMor;
            // From API 5.1 on, CreateDVPortgroup_Task returns the new port group itself; older
            // servers only support AddDVPortgroup_Task, whose result is the switch, so the new
            // port group has to be found by comparing port group lists.
            if (_client.VIClient.ConnectivityService.IsApiVersionSupported(5, 1))
            {
               taskMor = targetSwitchView.CreateDVPortgroup_Task(creationSpec);
               task =
                  _client.VIClient.TaskService.GetTaskById(
                     _client.VIClient.MoService.MoRefToUid(taskMor, "Task"), null);
            }
            else
            {
               // The port group names are loaded before the add so that the list captured here can
               // be compared with the list read after the task completes.
               targetSwitchView.UpdateViewData(new []{
                                               "portgroup.name"
                                            });
               taskMor =
                  targetSwitchView.AddDVPortgroup_Task(new[] { creationSpec });
               TaskInterop networkTask =
                  _client.VIClient.TaskService.GetTaskById(
                     _client.VIClient.MoService.MoRefToUid(taskMor, "Task"), null);

               task = ClientSideTaskImpl.Run(
                  networkTask.Name,
                  networkTask,
                  null,
                  (clientSideTask, taskResult) =>
                  {
                     // The task result is taken to be the switch reference string. Any other
                     // result, including null, gives a null port group.
                     if (taskResult != null && taskResult is string)
                     {
                        var resultMor = taskResult as string;
                        var newPGs = new List<DistributedVirtualPortgroup>();
                        var targetSwitchView2 = new DistributedVirtualSwitch(_client.VdsVimClient, MoHelper.ConvertToViNetMoRef(resultMor));
                        targetSwitchView2.UpdateViewData(new[]{
                                                      "portgroup.name"
                                                   });

                        // Port groups present after the task but absent before it are taken as
                        // new. If another port group with the same name was added at the same
                        // time, Find returns the first match.
                        DistributedVirtualPortgroup[] oldPGs = targetSwitchView.LinkedView.Portgroup;
                        DistributedVirtualPortgroup[] curPGs = targetSwitchView2.LinkedView.Portgroup;

                        if (curPGs != null)
                        {
                           if (oldPGs == null)
                           {
                              newPGs.AddRange(curPGs);
                           }
                           else
                           {
                              foreach (var portgroupRef in curPGs)
                              {
                                 if (!Array.Exists(oldPGs, reference => reference.MoRef.Equals(portgroupRef.MoRef)))
                                 {
                                    newPGs.Add(portgroupRef);
                                 }
                              }
                           }
                        }

                        DistributedVirtualPortgroup pg =
                           newPGs.Find(
                              portgroup => _client.VIClient.MoService.DecodeMoName(portgroup.Name) == creationSpec.Name);

                        if (pg != null)
                        {
                           // This returns the lazy sequence from GetVDPortgroup, not a single port
                           // group object.
                           return GetVDPortgroup(new[] { MoHelper.ConvertToStringId(pg.MoRef) });
                        }
                        else
                        {
                           return null;
                        }
                     }
                     else
                     {
                        return null;
                     }
                  });
                                                   
            }

            return task;
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("VdsImpl_VDPortgroupServiceImpl_CreatePortgroup", exception);
         }
      }

      /// <summary>
      /// Modify portgroup properties.
      /// </summary>
      /// <param name="portGroup">Port group to modify.</param>
      /// <param name="name">Name of the Port Group. Pass null or empty string to not modify the name of the port group.</param>
      /// <param name="notes">Notes of the Port Group. Pass null or empty string to clear notes.</param>
      /// <param name="numPorts">The number of ports on this port group.</param>
      /// <param name="portBinding">The port binding of the port group</param>
      /// <param name="vlanTrunkRange">The ranges of VLAN IDs to trunk to this port group.</param>
      /// <param name="vlanId">VLAN Id. Use value 0 to disable VLAN type and unset current VLAN id of the portgroup settings.</param>
      /// <param name="privateVlanId">Private VLAN I.</param>
      /// <param name="disableVlan">Disable VLAN of the port group.</param>
      /// <returns>Modified port group.</returns>
      public TaskInterop SetVDPortgroup(VDPortgroupInterop portGroup, string name, string notes, int? numPorts, DistributedPortGroupPortBinding? portBinding,
                                                         VlanRangeList vlanTrunkRange, int? vlanId, int? privateVlanId, bool disableVlan)
      {
         // The four pairwise checks reject any two of trunk range, VLAN id, private VLAN id and
         // disableVlan given together, so at most one VLAN mode reaches the spec and the later
         // steps never overwrite each other.
         if (vlanTrunkRange != null && (vlanId != null)
             || vlanId != null && privateVlanId != null
             || privateVlanId != null && disableVlan == true
             || disableVlan && vlanTrunkRange != null)
         {
            throw new ArgumentException("DisableVlan, VlanID, PrivateVlanId, and VlanTrunkRange cannot be specified at the same time.");
         }

         TaskInterop task = null;
         // Config is fetched fresh from the server rather than taken from the passed object, so
         // the version and default port config match the server state at call time.
         var portGroupView = new DistributedVirtualPortgroup(_client.VdsVimClient, MoHelper.ConvertToViNetMoRef(portGroup.Id));
         portGroupView.UpdateViewData(new[]{
                                        "Config"
                                     });
         DVPortgroupConfigInfo oldConfig = portGroupView.Config;
         DVPortgroupConfigSpec reconfigureSpec = GetPortgroupSpec(name, notes, numPorts, portBinding);

         if (vlanTrunkRange != null)
         {
            ConfigureVlanTrunkSpec(reconfigureSpec, vlanTrunkRange);
         }

         if (vlanId != null)
         {
            ConfigureVlanSpec(reconfigureSpec, vlanId.Value);
         }

         if (privateVlanId != null)
         {
            ConfigurePrivateVlanSpec(reconfigureSpec, privateVlanId.Value);
         }

         if (disableVlan)
         {
            // The whole current default port config is reused with only its VLAN reset to id 0, so
            // every other port setting is sent back unchanged.
            var spec = oldConfig.DefaultPortConfig as EvteToDVSPortSetting;
            if (spec != null)
            {
               spec.Vlan = new EvtetoDistributedVirtualSwitchVlanIdSpec {VlanId = 0};
            }

            // When the current default port config is not a EvteToDVSPortSetting, spec is null
            // here and the reconfigure spec carries no default port config, so the VLAN setting is
            // left as it is.
            reconfigureSpec.DefaultPortConfig = spec;
         }

         // Reconfiguration carries the version read just above, so the server can reject the
         // change if the port group was modified between the read and this call.
         reconfigureSpec.ConfigVersion = oldConfig.ConfigVersion;

         try
         {

            task =
               _client.VIClient.TaskService.GetTaskById(
                  _client.VIClient.MoService.MoRefToUid(
                     portGroupView.ReconfigureDVPortgroup_Task(reconfigureSpec), "Task"), null);
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Client20_VDPortGroupImpl_SetVDPortgroup", exception);
         }
         return task;
      }

      /// <summary>
      /// Rollback a port group configuration.
      /// </summary>
      /// <param name="portGroup">Port group to modify.</param>          
      public TaskInterop RollbackVDPortgroup(VDPortgroupInterop portGroup)
      {
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

         var portGroupView = new DistributedVirtualPortgroup(_client.VdsVimClient, MoHelper.ConvertToViNetMoRef(portGroup.Id));

         TaskInterop task;
         try
         {
            // The rollback spec is computed by the server from its saved configuration, then
            // applied as an ordinary reconfigure.
            var reconfigureSpec = portGroupView.DVPortgroupRollback(null);
            
            task =
               _client.VIClient.TaskService.GetTaskById(
                  _client.VIClient.MoService.MoRefToUid(
                     portGroupView.ReconfigureDVPortgroup_Task(reconfigureSpec), "Task"), null);
         }
         catch (Exception exception)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("Client20_VDPortgroupServiceImpl_RollbackVDPortgroup", exception);
         }
         return task;
      }
     
      #endregion

      #endregion
   }
}
