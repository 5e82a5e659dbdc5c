/*
 * Defines client-side view classes that mirror the SRM wire types in the WS namespace, plus one
 * managed object whose methods call the SRM service. Data classes copy fields from a wire object
 * through LoadFromWsdl or a constructor, turning wire enums into view enums and wire references
 * into Vim views or SRM managed objects bound to a client. Some classes also rebuild a wire object
 * through ToWsdl so views can be sent back. The managed object's methods validate the call against
 * the client's API version, send a request built around This, convert the response, and pass any
 * exception to Client.ProcessException. Constructors that take only a wire object load with a null
 * client, so nested views they build carry no VimClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Binding.Wcf;
using EvteTo.Vim;
using VimTypes=EvteTo.Vim;
using SYS = System;
using WS=EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
    using Utils;

    /// <summary>
    /// Plain property bag of task details with no conversion logic here. Progress, StartTime and
    /// CompleteTime are nullable, so they can be absent. QueueTime, Cancelled and EventChainId are
    /// value types, so they default to DateTime.MinValue, false and 0 when nothing sets them.
    /// </summary>
    public class SrmTaskInfo
    {
        public string Key { get; set; }
        public VimTypes.ManagedObjectReference TaskMoRef { get; set; }
        public VimTypes.LocalizableMessage Description { get; set; }
        public string Name { get; set; }
        public string DescriptionId { get; set; }
        public VimTypes.ManagedObjectReference EntityMoRef { get; set; }
        public string EntityName { get; set; }
        public VimTypes.ManagedObjectReference[] Locked { get; set; }
        public VimTypes.TaskInfoState State { get; set; }
        public bool Cancelled { get; set; }
        public bool Cancelable { get; set; }
        public VimTypes.LocalizedMethodFault Error { get; set; }
        public object Result { get; set; }
        public int? Progress { get; set; }
        public VimTypes.TaskReason Reason { get; set; }
        public SYS.DateTime QueueTime { get; set; }
        public SYS.DateTime? StartTime { get; set; }
        public SYS.DateTime? CompleteTime { get; set; }
        public int EventChainId { get; set; }
        public string ChangeTag { get; set; }
        public string ParentTaskKey { get; set; }
        public string RootTaskKey { get; set; }
    }

    /// <summary>
    /// Managed-object wrapper whose three calls share one pattern: validate, send a request
    /// carrying This, convert the result with InvokeServer, and route failures through
    /// Client.ProcessException.
    /// </summary>
    public class SrmVvolReplication : SrmManagedObject
    {
        /// <summary>
        /// Hands the reference and client to the base class. The methods below read This and Client
        /// from there.
        /// </summary>
        public SrmVvolReplication(VimTypes.ManagedObjectReference managedObjectReference,SrmClient client) : base(managedObjectReference, client)
        {
        }

        /// <summary>
        /// Gets the vvol fault domains.
        /// </summary>
        /// <returns>Vvol domain info list</returns>
        [SupportedSinceApiVersion("10.0")]
        public List<SrmVvolDomainInfo> GetDomains()
        {
            try
            {
                // GetCurrentMethod returns the method that is running, so this validates
                // GetDomains itself. Moving the call into a shared helper would make it check the
                // helper instead.
                MethodCallValidations.ValidateMethod(System.Reflection.MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // The request wraps a request type whose _this is this object's reference.
                // GetDomainsResponse1 holds the wire domain array that is converted below.
                var vvolDomains = Client.SrmService.GetDomains(new WS.GetDomainsRequest(new WS.GetDomainsRequestType() { _this = This })).GetDomainsResponse1;
                // Converts each wire domain info into its view type, passing Client so any
                // references inside can be bound.
                return InvokeServer.ConvertOutputForDataObjectList<WS.SrmVvolDomainInfo, SrmVvolDomainInfo>(vvolDomains, Client);
            }
            catch (SYS.Exception ex)
            {
                // ProcessException receives the operation name and returns the exception that is
                // thrown. Validation failures and conversion errors inside the try also come
                // through here.
                throw Client.ProcessException(ex, "GetDomains");
            }
        }

        /// <summary>
        /// Gets the vvol vms which are not added to any protection groups.
        /// </summary>
        /// <param name="domains">Fault domain IDs for which the call is invoked.</param>
        /// <returns>List of unprotected vms for the specified domain IDs.</returns>
        [SupportedSinceApiVersion("10.0")]
        public List<SrmVvolUnprotectedVmInfo> GetUnprotectedVms(FaultDomainId[] domains)
        {
            try
            {
                MethodCallValidations.ValidateMethod(System.Reflection.MethodBase.GetCurrentMethod(), Client.ApiVersion);                
                // A null domains array makes Select throw inside the try, so the error goes
                // through ProcessException like a server fault. An empty array sends an empty
                // domains list. Each FaultDomainId is converted to its wire form with ToWsdl.
                var result = Client.SrmService.GetUnprotectedVms(new WS.GetUnprotectedVmsRequest { 
                        GetUnprotectedVms = new WS.GetUnprotectedVmsRequestType { 
                            _this = This, 
                            domains = domains.Select(s => s.ToWsdl()).ToArray()}}).GetUnprotectedVmsResponse1;
                return InvokeServer.ConvertOutputForDataObjectList<WS.SrmVvolUnprotectedVmInfo, SrmVvolUnprotectedVmInfo>(result, Client);
            }
            catch (SYS.Exception ex)
            {
                throw Client.ProcessException(ex, "GetUnprotectedVms");
            }
        }


        /// <summary>
        /// Submits a rescan task.
        /// </summary>
        /// <returns>Task representation.</returns>
        [SupportedSinceApiVersion("10.0")]
        public SrmExtApiTask Rescan()
        {
            try
            {
                MethodCallValidations.ValidateMethod(System.Reflection.MethodBase.GetCurrentMethod(), Client.ApiVersion);                
                // Starts the rescan on the server and returns at once. The method does not wait
                // for the task to finish.
                var response = Client.SrmService.Rescan(new WS.RescanRequest(new WS.RescanRequestType() { _this = This }));
                // The returned task reference is wrapped as an SrmExtApiTask bound to this client,
                // so the caller can track the task through it.
                return InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(response.RescanResponse.returnval, this.Client);
            }
            catch (SYS.Exception ex)
            {
                throw Client.ProcessException(ex, "Rescan");
            }
        }
    }

    /// <summary>
    /// One-way view of API settings. There is no ToWsdl, so it only reads from the wire.
    /// </summary>
    public class SrmApiSettings : SrmObject, MapsToWsdl<WS.SrmApiSettings>
    {
        /// <summary>
        /// Empty constructor for callers that fill the properties themselves. State then keeps its
        /// enum default.
        /// </summary>
        public SrmApiSettings()
        {
        }

        /// <summary>
        /// Loads with a null client. LoadFromWsdl only copies strings and an enum, so it needs no
        /// client.
        /// </summary>
        public SrmApiSettings(WS.SrmApiSettings wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public SrmApiRecoveryState State { get; set; }

        #region Wsdl mapping

        public void LoadFromWsdl(WS.SrmApiSettings wsdlObject, SrmClient client)
        {
            this.Name = wsdlObject.name;
            this.Description = wsdlObject.description;
            // Maps the wire recovery state onto the view enum of the same name through the shared
            // enum converter.
            this.State = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<WS.SrmApiRecoveryState, SrmApiRecoveryState>(wsdlObject.state);
        }
        #endregion
    }

    /// <summary>
    /// Base for callout steps. ToWsdl and LoadFromWsdl are virtual, so a caller holding an
    /// SrmCallout gets the prompt or command behaviour of the actual object.
    /// </summary>
    public class SrmCallout : SrmObject, MapsToWsdl<WS.SrmCallout>
    {
        /// <summary>
        /// Copies the two shared fields directly rather than calling the virtual LoadFromWsdl.
        /// Derived constructors then copy their own fields. A null wsdlObject throws a
        /// NullReferenceException here.
        /// </summary>
        public SrmCallout(WS.SrmCallout wsdlObject)
        {
            this.Description = wsdlObject.description;
            this.Uuid = wsdlObject.uuid;
        }

        public string Description { get; set; }
        public string Uuid { get; set; }

        /// <summary>
        /// Copies only the shared fields. Overrides call this first and then add their own fields.
        /// </summary>
        public virtual void LoadFromWsdl(WS.SrmCallout wsdlObject, SrmClient client)
        {
            this.Description = wsdlObject.description;
            this.Uuid = wsdlObject.uuid;
        }

        /// <summary>
        /// Builds a plain SrmCallout wire object. Overrides return the wire subtype under the same
        /// base return type.
        /// </summary>
        internal virtual WS.SrmCallout ToWsdl()
        {
            return new WS.SrmCallout()
            {
                description = this.Description,
                uuid = this.Uuid
            };
        }
    }

    public class SrmPrompt : SrmCallout, MapsToWsdl<WS.SrmPrompt>
    {
        public SrmPrompt(WS.SrmPrompt wsdlObject) : base(wsdlObject)
        {
            this.PromptText = wsdlObject.promptText;
        }

        public string PromptText { get; set; }

        /// <summary>
        /// Returns a WS.SrmPrompt typed as SrmCallout, so callers working with the base type still
        /// send the prompt text.
        /// </summary>
        internal override WS.SrmCallout ToWsdl()
        {
            return new WS.SrmPrompt()
            {
                description = this.Description,
                uuid = this.Uuid,
                promptText = this.PromptText
            };
        }

        /// <summary>
        /// Takes the base wire type but only accepts an SrmPrompt. Passing a WS.SrmCommand or null
        /// throws ArgumentException naming the actual type or "null". The base fields are loaded
        /// before PromptText.
        /// </summary>
        public override void LoadFromWsdl(WS.SrmCallout wsdlObject, SrmClient client)
        {
            var promptWsdlObject = wsdlObject as WS.SrmPrompt;
            if (promptWsdlObject != null)
            {
                base.LoadFromWsdl(wsdlObject, client);
                this.PromptText = promptWsdlObject.promptText;
            }
            else
            {
                throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
            }
        }

        /// <summary>
        /// Implements MapsToWsdl for the prompt wire type. Casting this to SrmCallout makes the
        /// compiler pick the overload that takes WS.SrmCallout, and virtual dispatch then runs the
        /// override above. Without the cast, the call would bind back to this overload and recurse
        /// without end.
        /// </summary>
        public void LoadFromWsdl(WS.SrmPrompt wsdlObject, SrmClient client)
        {
            ((SrmCallout)this).LoadFromWsdl(wsdlObject, client);
        }
    }

    public class SrmCommand : SrmCallout, MapsToWsdl<WS.SrmCommand>
    {
        /// <summary>
        /// Adds the command text, the flag for running inside the recovered VM, and the timeout on
        /// top of the base callout fields.
        /// </summary>
        public SrmCommand(WS.SrmCommand wsdlObject) : base(wsdlObject)
        {
            this.Command = wsdlObject.command;
            this.RunInRecoveredVm = wsdlObject.runInRecoveredVm;
            this.Timeout = wsdlObject.timeout;
        }

        public string Command { get; set; }
        public bool RunInRecoveredVm { get; set; }
        public long Timeout { get; set; }

        /// <summary>
        /// Emits a WS.SrmCommand with all five fields, so a command survives a round trip through
        /// the SrmCallout type.
        /// </summary>
        internal override WS.SrmCallout ToWsdl()
        {
            return new WS.SrmCommand()
            {
                description = this.Description,
                uuid = this.Uuid,
                command = this.Command,
                runInRecoveredVm = this.RunInRecoveredVm,
                timeout = this.Timeout
            };
        }

        /// <summary>
        /// Same type check as SrmPrompt's override. Any wire object other than an SrmCommand,
        /// including an SrmPrompt, throws ArgumentException.
        /// </summary>
        public override void LoadFromWsdl(WS.SrmCallout wsdlObject, SrmClient client)
        {
            var commandWsdlObject = wsdlObject as WS.SrmCommand;
            if (commandWsdlObject != null)
            {
                base.LoadFromWsdl(wsdlObject, client);
                this.Command = commandWsdlObject.command;
                this.RunInRecoveredVm = commandWsdlObject.runInRecoveredVm;
                this.Timeout = commandWsdlObject.timeout;
            }
            else
            {
                throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
            }
        }

        /// <summary>
        /// Interface entry for the command wire type. The cast to SrmCallout avoids self-recursion
        /// in the same way as SrmPrompt's overload.
        /// </summary>
        public void LoadFromWsdl(WS.SrmCommand wsdlObject, SrmClient client)
        {
            ((SrmCallout)this).LoadFromWsdl(wsdlObject, client);
        }
    }

    /// <summary>
    /// Read-only mapping of inventory references on the wire into typed Vim views. No ToWsdl is
    /// defined.
    /// </summary>
    public class SrmProtectionInventoryMappingInfo : SrmObject, MapsToWsdl<WS.SrmProtectionInventoryMappingInfo>
    {
        #region Wsdl mapping
        public void LoadFromWsdl(WS.SrmProtectionInventoryMappingInfo wsdlObject, SrmClient client)
        {
            // ConvertOutputForVimManagedObjectList calls the lambda once per wire reference, with
            // the converted reference and the Vim client it takes from client. The lambda decides
            // the view type, here ResourcePool.
            Pools = InvokeServer.ConvertOutputForVimManagedObjectList(wsdlObject.pools, client, (moRef, vimClient) => {
                return new VimTypes.ResourcePool(vimClient, moRef);});
            Folders = InvokeServer.ConvertOutputForVimManagedObjectList(wsdlObject.folders, client, (moRef, vimClient) => {
                return new VimTypes.Folder(vimClient, moRef);});
            Networks = InvokeServer.ConvertOutputForVimManagedObjectList(wsdlObject.networks, client, (moRef, vimClient) => {
                return new VimTypes.Network(vimClient, moRef);});
            // Test networks use the same Network view type as Networks and are kept in a separate
            // list.
            this.TestNetworks = InvokeServer.ConvertOutputForVimManagedObjectList(wsdlObject.testNetworks, client, (moRef, vimClient) => {
                return new VimTypes.Network(vimClient, moRef);});
        }

        public List<VimTypes.ResourcePool> Pools { get; set; }
        public List<VimTypes.Folder> Folders { get; set; }
        public List<VimTypes.Network> Networks { get; set; }
        public List<VimTypes.Network> TestNetworks { get; set; }
        #endregion
    }

    /// <summary>
    /// Only name, description and type are copied. The client parameter is accepted but not used.
    /// </summary>
    public class SrmProtectionGroupInfo : SrmObject
    {
        public SrmProtectionGroupInfo(WS.SrmProtectionGroupInfo wsdlObject, SrmClient client)
        {
            // Rejects a null wire object up front with ArgumentNullException instead of failing on
            // the first field read.
            if (wsdlObject == null)
            {
                throw new SYS.ArgumentNullException("wsdlObject");
            }

            Name = wsdlObject.name;
            Description = wsdlObject.description;
            Type = wsdlObject.type;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Protected VM entry that can be read from the wire and written back through ToWsdl.
    /// </summary>
    public class SrmProtectionGroupProtectedVm : SrmObject, MapsToWsdl<WS.SrmProtectionGroupProtectedVm>
    {
        #region Wsdl mapping
        /// <summary>
        /// Explicit interface implementation, so LoadFromWsdl can only be called through a
        /// MapsToWsdl&lt;WS.SrmProtectionGroupProtectedVm&gt; reference and not on the class
        /// directly.
        /// </summary>
        void MapsToWsdl<WS.SrmProtectionGroupProtectedVm>.LoadFromWsdl(WS.SrmProtectionGroupProtectedVm wsdlObject, SrmClient client)
        {
            this.VmName = wsdlObject.vmName;
            // A null vm reference gives a null Vm. Otherwise client.VimClient is read without a
            // null check, so a present vm with a null client throws NullReferenceException.
            this.Vm = wsdlObject.vm == null ? null : new VimTypes.VirtualMachine(client.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.vm));
            this.ProtectedVm = wsdlObject.protectedVm;
            this.PeerProtectedVm = wsdlObject.peerProtectedVm;
            // State and PeerState use the same enum mapping, one for this site and one for the
            // peer.
            this.State = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<WS.SrmProtectionGroupProtectionState, SrmProtectionGroupProtectionState>(wsdlObject.state);
            this.PeerState = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<WS.SrmProtectionGroupProtectionState, SrmProtectionGroupProtectionState>(wsdlObject.peerState);
            this.NeedsConfiguration = wsdlObject.needsConfiguration;
            this.Faults = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.faults);
            this.DrVmIdentity = wsdlObject.drVmIdentity;
        }

        /// <summary>
        /// vm is always set to a new reference object. When Vm or its MoRef is null, both type and
        /// Value are null rather than vm being null.
        /// </summary>
        public WS.SrmProtectionGroupProtectedVm ToWsdl()
        {
            var wsdlObj = new WS.SrmProtectionGroupProtectedVm()
            {
                vmName = this.VmName,
                vm = new WS.ManagedObjectReference()
                {
                    type = this.Vm?.MoRef?.Type,
                    Value = this.Vm?.MoRef?.Value
                },
                protectedVm = this.ProtectedVm,
                peerProtectedVm = this.PeerProtectedVm,
                state = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<SrmProtectionGroupProtectionState, WS.SrmProtectionGroupProtectionState>(this.State),
                peerState = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<SrmProtectionGroupProtectionState, WS.SrmProtectionGroupProtectionState>(this.PeerState),
                needsConfiguration = this.NeedsConfiguration,
                drVmIdentity = DrVmIdentity
            };
            // Faults are converted back to wire faults. The ?. leaves faults null when the
            // conversion returns null, instead of calling ToArray on it.
            wsdlObj.faults = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(this.Faults)?.ToArray();
            return wsdlObj;
        }

        public string VmName { get; set; }
        public VimTypes.VirtualMachine Vm { get; set; }
        public string ProtectedVm { get; set; }
        public string PeerProtectedVm { get; set; }
        public SrmProtectionGroupProtectionState State { get; set; }
        public SrmProtectionGroupProtectionState PeerState { get; set; }
        public bool NeedsConfiguration { get; set; }
        public List<VimTypes.LocalizedMethodFault> Faults { get; set; }
        public string DrVmIdentity { get; set; }
        #endregion
    }

    /// <summary>
    /// Read-only mapping of a VM's protection status. The group and plans become SRM managed
    /// objects, while the names stay plain strings.
    /// </summary>
    public class SrmProtectionGroupVmProtectionInfo : SrmObject, MapsToWsdl<WS.SrmProtectionGroupVmProtectionInfo>
    {
        #region Wsdl mapping
        void MapsToWsdl<WS.SrmProtectionGroupVmProtectionInfo>.LoadFromWsdl(WS.SrmProtectionGroupVmProtectionInfo wsdlObject, SrmClient client)
        {
            // Same VM view construction as in SrmProtectionGroupProtectedVm, so a non-null vm
            // needs a non-null client.
            this.Vm = wsdlObject.vm == null ? null : new VimTypes.VirtualMachine(client.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.vm));
            this.ProtectedVm = wsdlObject.protectedVm;
            this.PeerProtectedVm = wsdlObject.peerProtectedVm;
            this.Status = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<WS.SrmProtectionGroupVmProtectionInfoProtectionStatus, SrmProtectionGroupVmProtectionInfoProtectionStatus>(wsdlObject.status);
            // Wraps the group reference as an SrmProtectionGroup bound to client, so callers can
            // make further calls on it.
            this.ProtectionGroup = InvokeServer.ConvertOutputForManagedObject<SrmProtectionGroup>(wsdlObject.protectionGroup, client);
            this.ProtectionGroupName = wsdlObject.protectionGroupName;
            this.RecoveryPlans = InvokeServer.ConvertOutputForManagedObjectList<SrmRecoveryPlan>(wsdlObject.recoveryPlans, client);
            // Copies the names into a new list, so later edits to RecoveryPlanNames do not touch
            // the wire array. A null array stays null.
            this.RecoveryPlanNames = wsdlObject.recoveryPlanNames == null ? null : new List<string>(wsdlObject.recoveryPlanNames);
            this.Faults = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.faults);
        }
        
        public VimTypes.VirtualMachine Vm { get; set; }
        public string ProtectedVm { get; set; }
        public string PeerProtectedVm { get; set; }
        public SrmProtectionGroupVmProtectionInfoProtectionStatus Status { get; set; }
        public SrmProtectionGroup ProtectionGroup { get; set; }
        public string ProtectionGroupName { get; set; }
        public List<SrmRecoveryPlan> RecoveryPlans { get; set; }
        public List<string> RecoveryPlanNames { get; set; }
        public List<VimTypes.LocalizedMethodFault> Faults { get; set; }
        #endregion


    }

    /// <summary>
    /// The constructor reads wsdlObject without a null check and ignores client. The group is kept
    /// as a bare reference, not as a managed object.
    /// </summary>
    public class SrmProtectionGroupPeer : SrmObject
    {
        public SrmProtectionGroupPeer(WS.SrmProtectionGroupPeer wsdlObject, SrmClient client)
        {
            // Converts the wire reference to the Vim reference type without binding it to any
            // client.
            GroupMoRef = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.group);
            State = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<WS.SrmProtectionGroupProtectionState, SrmProtectionGroupProtectionState>(wsdlObject.state);
        }
        
        public ManagedObjectReference GroupMoRef { get; set; }
        public SrmProtectionGroupProtectionState State { get; set; }
    }

    /// <summary>
    /// Pairs a VM reference with the task reference for that VM. Both stay raw references, not
    /// views.
    /// </summary>
    public class SrmProtectionTaskVmTask : SrmObject, MapsToWsdl<WS.SrmProtectionTaskVmTask>
    {
        #region Wsdl mapping

        public void LoadFromWsdl(WS.SrmProtectionTaskVmTask wsdlObject, SrmClient client)
        {
            Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.vm);
            Task = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.task);
        }

        public VimTypes.ManagedObjectReference Vm { get; set; }
        public VimTypes.ManagedObjectReference Task { get; set; }
        #endregion
    }

    /// <summary>
    /// A VM reference plus an optional recovery spec, loaded one way from the wire.
    /// </summary>
    public class SrmProtectionGroupVmProtectionSpec : SrmObject, MapsToWsdl<WS.SrmProtectionGroupVmProtectionSpec>
    {
        #region Wsdl mapping
        public VimTypes.ManagedObjectReference Vm { get; set; }
        public SrmProtectionGroupVmRecoverySpec RecoverySpec { get; set; }

        public void LoadFromWsdl(WS.SrmProtectionGroupVmProtectionSpec wsdlObject, SrmClient client)
        {
            this.Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.vm);
            // The recovery spec is built with its wire-only constructor, so the client passed here
            // is not forwarded. Its nested Vim views end up with no VimClient.
            this.RecoverySpec = wsdlObject.recoverySpec == null ? null : new SrmProtectionGroupVmRecoverySpec(wsdlObject.recoverySpec);
        }
        #endregion
    }

    //SrmProtectionGroupVmRecoverySpec
    public class SrmProtectionGroupVmRecoverySpec : SrmObject, MapsToWsdl<WS.SrmProtectionGroupVmRecoverySpec>
    {
        #region Construction
        public SrmProtectionGroupVmRecoverySpec()
        {
        }

        /// <summary>
        /// Loads with a null client. Nested objects are built through their own wire-only
        /// constructors, which also use a null client.
        /// </summary>
        public SrmProtectionGroupVmRecoverySpec(WS.SrmProtectionGroupVmRecoverySpec wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }
        #endregion

        #region Public Properties
        public SrmProtectionGroupPlaceholderVmLocation PlaceholderVmLocation { get; set; }
        public SrmProtectionGroupRecoveryLocationSettings RecoveryLocationSettings { get; set; }
        #endregion

        #region Wsdl mapping
        public void LoadFromWsdl(WS.SrmProtectionGroupVmRecoverySpec wsdlObject, SrmClient client)
        {
            // Each part is optional on the wire. A missing placeholder location or recovery
            // location settings leaves the matching property null.
            this.PlaceholderVmLocation = wsdlObject.placeholderVmLocation == null ? null : new SrmProtectionGroupPlaceholderVmLocation(wsdlObject.placeholderVmLocation);
            this.RecoveryLocationSettings = 
                wsdlObject.recoveryLocationSettings == null ? null : new SrmProtectionGroupRecoveryLocationSettings(wsdlObject.recoveryLocationSettings);
        }
        #endregion
    }

    //SrmProtectionGroupPlaceholderVmLocation
    public class SrmProtectionGroupPlaceholderVmLocation : SrmObject, MapsToWsdl<WS.SrmProtectionGroupPlaceholderVmLocation>
    {
        #region Construction
        public SrmProtectionGroupPlaceholderVmLocation()
        {
        }

        public SrmProtectionGroupPlaceholderVmLocation(WS.SrmProtectionGroupPlaceholderVmLocation wsdlObject)
        {
            // Loads with a null client. Views built for any non-null reference in the wire object
            // then carry no VimClient.
            LoadFromWsdl(wsdlObject, null);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Each location reference becomes its own typed Vim view. A null wire reference gives a
        /// null property.
        /// </summary>
        public VimTypes.Folder Folder { get; set; }
        public VimTypes.HostSystem HostSystem { get; set; }
        public VimTypes.ResourcePool ResourcePool { get; set; }
        public VimTypes.Datastore PlaceholderDatastore { get; set; }
        #endregion

        #region Wsdl mapping
        public void LoadFromWsdl(WS.SrmProtectionGroupPlaceholderVmLocation wsdlObject, SrmClient client)
        {
            // client?.VimClient lets a null client through, so the wire-only constructor works.
            // The view is then built with a null VimClient.
            this.Folder = wsdlObject.folder == null ? null : new VimTypes.Folder(client?.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.folder));
            this.HostSystem = wsdlObject.hostSystem == null ? null : new VimTypes.HostSystem(client?.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.hostSystem));
            this.ResourcePool = wsdlObject.resourcePool == null ? null : new VimTypes.ResourcePool(client?.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.resourcePool));
            this.PlaceholderDatastore = wsdlObject.placeholderDatastore == null ? null : new VimTypes.Datastore(client?.VimClient, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.placeholderDatastore));
        }

        /// <summary>
        /// Writes the MoRef of each view back. A null view passes a null reference to the converter
        /// for that field.
        /// </summary>
        public WS.SrmProtectionGroupPlaceholderVmLocation ToWsdl()
        {
            return new WS.SrmProtectionGroupPlaceholderVmLocation()
            {
                folder = Convert.ToWsdl(this.Folder?.MoRef),
                hostSystem = Convert.ToWsdl(this.HostSystem?.MoRef),
                resourcePool = Convert.ToWsdl(this.ResourcePool?.MoRef),
                placeholderDatastore = Convert.ToWsdl(this.PlaceholderDatastore?.MoRef)
            };
        }
        #endregion
    }

    //SrmProtectionGroupRecoveryLocationSettings
    public class SrmProtectionGroupRecoveryLocationSettings : SrmObject, MapsToWsdl<WS.SrmProtectionGroupRecoveryLocationSettings>
    {
        #region Construction
        public SrmProtectionGroupRecoveryLocationSettings()
        {
        }

        public SrmProtectionGroupRecoveryLocationSettings(WS.SrmProtectionGroupRecoveryLocationSettings wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }
        #endregion

        #region Public Properties
        public SrmProtectionGroupDeviceInfo[] ProtectedDevices { get; set; }
        public SrmProtectionGroupDeviceInfo[] ExcludedDevices { get; set; }
        public string ChangeVersion { get; set; }
        #endregion

        #region Wsdl mapping
        /// <summary>
        /// Each device array is converted to views through a list and then turned into an array.
        /// The ?. keeps a null list as null instead of calling ToArray on it.
        /// </summary>
        public void LoadFromWsdl(WS.SrmProtectionGroupRecoveryLocationSettings wsdlObject, SrmClient client)
        {
            this.ProtectedDevices = InvokeServer.ConvertOutputForDataObjectList<WS.SrmProtectionGroupDeviceInfo, SrmProtectionGroupDeviceInfo>(wsdlObject.protectedDevices, client)?.ToArray();
            this.ExcludedDevices = InvokeServer.ConvertOutputForDataObjectList<WS.SrmProtectionGroupDeviceInfo, SrmProtectionGroupDeviceInfo>(wsdlObject.excludedDevices, client)?.ToArray();
            this.ChangeVersion = wsdlObject.changeVersion;
        }

        /// <summary>
        /// Only the two device arrays are written. ChangeVersion is not copied into the wire
        /// object.
        /// </summary>
        public WS.SrmProtectionGroupRecoveryLocationSettings ToWsdl()
        {
            return new WS.SrmProtectionGroupRecoveryLocationSettings()
            {
                protectedDevices = Convert.ToWsdl(this.ProtectedDevices),
                excludedDevices = Convert.ToWsdl(this.ExcludedDevices)
            };
        }
        #endregion
    }

    //SrmProtectionGroupDeviceInfo
    public class SrmProtectionGroupDeviceInfo : SrmObject, MapsToWsdl<WS.SrmProtectionGroupDeviceInfo>
    {
        #region Construction
        public SrmProtectionGroupDeviceInfo()
        {
        }

        /// <summary>
        /// Loads with a null client. Only the integer key is copied.
        /// </summary>
        public SrmProtectionGroupDeviceInfo(WS.SrmProtectionGroupDeviceInfo wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }
        #endregion

        #region Public Properties
        public int Key { get; set; }
        #endregion

        #region Wsdl mapping
        /// <summary>
        /// Virtual, so a subclass can add its own fields after calling this.
        /// </summary>
        public virtual void LoadFromWsdl(WS.SrmProtectionGroupDeviceInfo wsdlObject, SrmClient client)
        {
            this.Key = wsdlObject.key;
        }

        public WS.SrmProtectionGroupDeviceInfo ToWsdl()
        {
            return new WS.SrmProtectionGroupDeviceInfo
            {
                key = this.Key
            };
        }
        #endregion
    }
}
