using System ;
using System.Linq ;

namespace EvteTo.VimAutomation.Srm.Views {

/// <summary>
/// Creates an encapsulation of the server object type 'SrmProtectionGroupNetworkDeviceInfo'.
/// Creates a handle to an object of type SrmProtectionGroupNetworkDeviceInfo.
/// </summary>
public class SrmProtectionGroupNetworkDeviceInfo : SrmProtectionGroupDeviceInfo , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupNetworkDeviceInfo> {
    
    /// <summary>
    /// Gets the Network property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference Network
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Network property.
    /// Some documentation not available.
    /// </summary>
    public override void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupDeviceInfo wsdlObject, SrmClient client) {
        // A wrong or null argument fails the cast and throws before any property is touched, so a
        // failed load leaves this object unchanged. The message names the runtime type, or "null".
        var typedWsdlObject = wsdlObject as EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupNetworkDeviceInfo;
        if (typedWsdlObject != null) {
            // The base fields are filled only after the type check passes. This keeps a rejected
            // call from half-loading the object.
            base.LoadFromWsdl(wsdlObject,client);
            Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(typedWsdlObject.network);
        } else {
            throw new System.ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType()?.FullName ?? "null"));
        }
    }

    /// <summary>
    /// Casting this to the base type makes the call bind to the virtual base-typed overload, which
    /// dispatches to the override above. Without the cast, this overload would call itself.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupNetworkDeviceInfo wsdlObject, SrmClient client) {
        ((SrmProtectionGroupDeviceInfo)this).LoadFromWsdl(wsdlObject,client);
    }

    /// <summary>
    /// Key comes from the base class, so the base fields must already be loaded or set before
    /// converting back.
    /// </summary>
    public EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupNetworkDeviceInfo ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupNetworkDeviceInfo();
        res.key = Key;
        res.network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(Network);
        return res;
    }
}

/// <summary>
/// Creates an encapsulation of the server object type 'SrmProtectionGroupPlaceholderVmInfo'.
/// Creates a handle to an object of type SrmProtectionGroupPlaceholderVmInfo.
/// </summary>
public class SrmProtectionGroupPlaceholderVmInfo : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupPlaceholderVmInfo> {

    public SrmProtectionGroupPlaceholderVmInfo(){}
    /// <summary>
    /// No client is passed, so this constructor suits only data that needs no server round trip.
    /// </summary>
    public SrmProtectionGroupPlaceholderVmInfo(EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupPlaceholderVmInfo wsdlObject)
    {
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Gets the Vm property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference Vm
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Folder property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference Folder
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ComputeResource property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference ComputeResource
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ResourcePool property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference ResourcePool
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Host property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference Host
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Datacenter property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference Datacenter
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PlaceholderCreationFault property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.LocalizedMethodFault PlaceholderCreationFault
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the RepairNeeded property.
    /// Some documentation not available.
    /// </summary>
    public bool RepairNeeded
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Vm property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Folder property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the ComputeResource property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the ResourcePool property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Host property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Datacenter property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the PlaceholderCreationFault property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the RepairNeeded property.
    /// Some documentation not available.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmProtectionGroupPlaceholderVmInfo wsdlObject, SrmClient client) {
            // A null reference on the wire gives a null view reference here. The fields do not
            // depend on one another, so their order does not matter.
            Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.vm);
            Folder = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.folder);
            ComputeResource = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.computeResource);
            ResourcePool = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.resourcePool);
            Host = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.host);
            Datacenter = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.datacenter);
            PlaceholderCreationFault = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.placeholderCreationFault);
            // A plain bool cannot tell an absent value from false, so an absent value reads as
            // false.
            RepairNeeded = wsdlObject.repairNeeded;
    }
}

/// <summary>
/// Creates an encapsulation of the server object type 'SrmRecoveryPlanRecoveryPrompt'.
/// Users are required to specify recovery prompts to recover a recovery plan.
/// </summary>
public class SrmRecoveryPlanRecoveryPrompt : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryPrompt> {

    /// <summary>
    /// Gets the Key property.
    /// Unique identifier of a recovery prompt.
    /// </summary>
    public string Key
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Data property.
    /// Values specified by the user for recovery.
    /// </summary>
    public string Data
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Key property.
    /// Unique identifier of a recovery prompt.
    /// </summary>
    /// <summary>
    /// Gets the Data property.
    /// Values specified by the user for recovery.
    /// </summary>
    /// <summary>
    /// Creates an encapsulation data object from a WSDL object of type 'SrmRecoveryPlanRecoveryPrompt'.
    /// </summary>
    void MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryPrompt>.LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryPrompt wsdlObject, SrmClient client) {
            // This is an explicit interface implementation, so it can only be called through the
            // MapsToWsdl interface, not on a SrmRecoveryPlanRecoveryPrompt variable.
            Key = wsdlObject.key;
            Data = wsdlObject.data;
    }
}

/// <summary>
/// Type of data passed between SRM and plugins on construct replication group.
/// </summary>
public class SrmAdapterConnectionSpec : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmAdapterConnectionSpec> {

    /// <summary>
    /// Gets the Key property.
    /// Some documentation not available.
    /// </summary>
    public SrmDataPrompt Key
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Address property.
    /// Some documentation not available.
    /// </summary>
    public SrmDataPrompt[] Address
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Username property.
    /// Some documentation not available.
    /// </summary>
    public string Username
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Password property.
    /// Some documentation not available.
    /// </summary>
    public string Password
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Opaque property.
    /// Some documentation not available.
    /// </summary>
    public SrmOpaquePrompt[] Opaque
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Key property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Address property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Username property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Password property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Opaque property.
    /// Some documentation not available.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmAdapterConnectionSpec wsdlObject, SrmClient client) {
            // A missing key stays null rather than becoming an empty prompt.
            Key = wsdlObject.key==null?null:new SrmDataPrompt(wsdlObject.key);
            // A null address list gives a null array, not an empty one. The null-conditional keeps
            // ToArray from running on null.
            Address = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForDataObjectList<EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt, SrmDataPrompt>(wsdlObject.address,client)?.ToArray();
            Username = wsdlObject.username;
            Password = wsdlObject.password;
            // Each opaque element is converted as SrmOpaquePrompt, so the Optional flag comes
            // across along with the base prompt fields.
            Opaque = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForDataObjectList<EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt, SrmOpaquePrompt>(wsdlObject.opaque,client)?.ToArray();
    }

    /// <summary>
    /// Gets the Key property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Address property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Username property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Password property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Opaque property.
    /// Some documentation not available.
    /// </summary>
    internal EvteTo.VimAutomation.Srm.WsdlTypes.SrmAdapterConnectionSpec ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmAdapterConnectionSpec();
        // The order of assignments does not matter, because each field of the result is set on its
        // own.
        res.address = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(Address);
        // A null Key is sent as a null key.
        res.key = Key?.ToWsdl();
        res.username = Username;
        res.password = Password;
        res.opaque = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(Opaque);
        return res;
    }
}

/// <summary>
/// Some documentation not available
/// </summary>
public class SrmDataPrompt : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt> {

    /// <summary>
    /// Some documentation not available.
    /// Each prompt must have an associated key to identify the prompt in subsequent method calls.
    /// </summary>
    public string Key
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Name property.
    /// Some documentation not available.
    /// </summary>
    public SrmLocalizableString Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Hint property.
    /// Some documentation not available.
    /// The hint can be null.
    /// </summary>
    public SrmLocalizableString Hint
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Value property.
    /// Some documentation not available.
    /// This value must be a string representing the correct type requested by the prompt, such as a network address, network
    /// port, username, or password.
    /// Any value can be specified when constructing the connection spec (this would be used for testing connectability)
    /// If the prompt is being used to query a remote site, string data must be specified in this field.
    /// </summary>
    public string Value
    {
        get;
        set;
    }

    public SrmDataPrompt(){}
    public SrmDataPrompt(EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt wsdlObject)
    {
        // Name and Hint are wrapped only when present. A null on the wire stays null.
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Some documentation not available.
    /// Each prompt must have an associated key to identify the prompt in subsequent method calls.
    /// </summary>
    /// <summary>
    /// Gets the Name property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Hint property.
    /// Some documentation not available.
    /// The hint can be null.
    /// </summary>
    /// <summary>
    /// Gets the Value property.
    /// Some documentation not available.
    /// This value must be a string representing the correct type requested by the prompt, such as a network address, network
    /// port, username, or password.
    /// Any value can be specified when constructing the connection spec (this would be used for testing connectability)
    /// If the prompt is being used to query a remote site, string data must be specified in this field.
    /// </summary>
    public virtual void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt wsdlObject, SrmClient client) {
            // This method is virtual so that subclasses can check the runtime wire type and add
            // their own fields.
            Key = wsdlObject.key;
            Name = wsdlObject.name==null?null:new SrmLocalizableString(wsdlObject.name);
            Hint = wsdlObject.hint==null?null:new SrmLocalizableString(wsdlObject.hint);
            Value = wsdlObject.value;
    }

    /// <summary>
    /// Some documentation not available.
    /// Each prompt must have an associated key to identify the prompt in subsequent method calls.
    /// </summary>
    /// <summary>
    /// Gets the Name property.
    /// Some documentation not available.
    /// </summary>
    /// <summary>
    /// Gets the Hint property.
    /// Some documentation not available.
    /// The hint can be null.
    /// </summary>
    /// <summary>
    /// Gets the Value property.
    /// Some documentation not available.
    /// This value must be a string representing the correct type requested by the prompt, such as a network address, network
    /// port, username, or password.
    /// Any value can be specified when constructing the connection spec (this would be used for testing connectability)
    /// If the prompt is being used to query a remote site, string data must be specified in this field.
    /// </summary>
    public virtual EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt();
        res.key = Key;
        // The null-conditional sends null for an unset Name or Hint instead of throwing.
        res.name = Name?.ToWsdl();
        res.hint = Hint?.ToWsdl();
        res.value = Value;
        return res;
    }
}

/// <summary>
/// An opaque prompt is always associated with one specific authentication target prompt
/// (SPBM provider/datastore access provider).
/// </summary>
public class SrmOpaquePrompt : SrmDataPrompt , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt> {

    public SrmOpaquePrompt(){}
    public SrmOpaquePrompt(EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt wsdlObject)
    {
        // This goes through the SrmOpaquePrompt overload, which reaches the virtual override and
        // so loads Optional as well as the base fields.
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Gets the Optional property.
    /// Whether the prompt's value is optional.
    /// </summary>
    public bool Optional
    {
        get;
        set;
    }

    /// <summary>
    /// As in the network device info, the cast makes the call bind to the base virtual overload
    /// instead of recursing here.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt wsdlObject, SrmClient client) {
        ((SrmDataPrompt)this).LoadFromWsdl(wsdlObject,client);
    }

    /// <summary>
    /// Gets the Optional property.
    /// Whether the prompt's value is optional.
    /// </summary>
    public override void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmDataPrompt wsdlObject, SrmClient client) {
        // Only a real SrmOpaquePrompt on the wire is accepted. A plain SrmDataPrompt or null
        // throws before anything is loaded.
        var typedWsdlObject = wsdlObject as EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt;
        if (typedWsdlObject != null) {
            base.LoadFromWsdl(wsdlObject,client);
            Optional = typedWsdlObject.optional;
        } else {
            throw new System.ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType()?.FullName ?? "null"));
        }
    }

    /// <summary>
    /// Gets the Optional property.
    /// Whether the prompt's value is optional.
    /// </summary>
    public EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmOpaquePrompt();
        res.hint = Hint?.ToWsdl();
        res.key = Key;
        res.name = Name?.ToWsdl();
        res.optional = Optional;
        res.value = Value;
        return res;
    }
}

/// <summary>
/// Details of the ongoing synchronization of array objects between VR and the array.
/// </summary>
public class SrmArrayManagerArrayDiscoveryStatus : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayDiscoveryStatus> {

    public SrmArrayManagerArrayDiscoveryStatus(){}
    public SrmArrayManagerArrayDiscoveryStatus(EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayDiscoveryStatus wsdlObject)
    {
        // The client is null here, which is enough because the fault and timestamps are converted
        // without the server.
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Gets the Fault property.
    /// A fault representing the last error that occurred during the synchronization, if any.
    /// </summary>
    public EvteTo.Vim.LocalizedMethodFault Fault
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the StartTimestamp property.
    /// Timestamp of when synchronization started.
    /// </summary>
    public System.DateTime StartTimestamp
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the CompleteTimestamp property.
    /// Timestamp of when synchronization completed.
    /// </summary>
    public System.DateTime CompleteTimestamp
    {
        get;
        set;
    }

    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayDiscoveryStatus wsdlObject, SrmClient client) {
            Fault = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.fault);
            StartTimestamp = wsdlObject.startTimestamp;
            // When the wire leaves completeTimestamp unspecified, CompleteTimestamp keeps its
            // previous value. On a new object that is DateTime.MinValue, so "not finished" cannot
            // be told apart from a real time by this property alone.
            if (wsdlObject.completeTimestampSpecified) {
                CompleteTimestamp = wsdlObject.completeTimestamp;
            }
    }
}

/// <summary>
/// Information about a storage adapter plugin.
/// </summary>
public class SrmStorageAdapterInfo : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmStorageAdapterInfo> {

    public SrmStorageAdapterInfo(){}
    public SrmStorageAdapterInfo(EvteTo.VimAutomation.Srm.WsdlTypes.SrmStorageAdapterInfo wsdlObject)
    {
        // Name and Vendor are wrapped only when present, and the string fields are copied as they
        // are.
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Gets the Uuid property.
    /// Some documentation not available.
    /// </summary>
    public string Uuid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the InstallPath property.
    /// Some documentation not available.
    /// </summary>
    public string InstallPath
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Name property.
    /// Some documentation not available.
    /// </summary>
    public SrmLocalizableString Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Version property.
    /// Some documentation not available.
    /// </summary>
    public string Version
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Vendor property.
    /// Some documentation not available.
    /// </summary>
    public SrmLocalizableString Vendor
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the HelpUrl property.
    /// Some documentation not available.
    /// </summary>
    public string HelpUrl
    {
        get;
        set;
    }

    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmStorageAdapterInfo wsdlObject, SrmClient client) {
            Uuid = wsdlObject.uuid;
            InstallPath = wsdlObject.installPath;
            Name = wsdlObject.name==null?null:new SrmLocalizableString(wsdlObject.name);
            Version = wsdlObject.version;
            Vendor = wsdlObject.vendor==null?null:new SrmLocalizableString(wsdlObject.vendor);
            HelpUrl = wsdlObject.helpUrl;
    }
}

/// <summary>
/// Summary information about a recovery plan.
/// </summary>
public class SrmRecoveryPlanInfo : SrmObject {

    /// <summary>
    /// The client is needed here, because the protection group references are turned into
    /// SrmProtectionGroup objects bound to it.
    /// </summary>
    public SrmRecoveryPlanInfo(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanInfo wsdlObject, SrmClient client) {
            Name = wsdlObject.name;
            Description = wsdlObject.description;
            // The wire enum is mapped to the view enum of the same name by Convert.Enum.
            State = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryState,SrmRecoveryPlanRecoveryState>(wsdlObject.state);
            ProtectionGroups = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmProtectionGroup>(wsdlObject.protectionGroups,client);
    }

    /// <summary>
    /// Gets the Name property.
    /// Some documentation not available.
    /// </summary>
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Description property.
    /// Some documentation not available.
    /// </summary>
    public string Description
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the State property.
    /// Some documentation not available.
    /// </summary>
    public SrmRecoveryPlanRecoveryState State
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ProtectionGroups property.
    /// Some documentation not available.
    /// </summary>
    public System.Collections.Generic.List<SrmProtectionGroup> ProtectionGroups
    {
        get;
        set;
    }
}

/// <summary>
/// This object describes a remote recovery plan that is protecting a remote protection group - SRM knows that
/// this protection group is protected by recovery plans running on a peer SRM.
/// </summary>
public class SrmRecoveryPlanPeer : SrmObject {

    /// <summary>
    /// This type is built from the wire only. There is no ToWsdl and no MapsToWsdl implementation,
    /// so it cannot be sent back.
    /// </summary>
    public SrmRecoveryPlanPeer(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanPeer wsdlObject, SrmClient client) {
            PlanMoRef = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.plan);
            // State is null unless the wire marks it specified, which keeps "absent" apart from
            // the enum's first value.
            State = wsdlObject.stateSpecified ? (SrmRecoveryPlanRecoveryState?)EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryState,SrmRecoveryPlanRecoveryState>(wsdlObject.state) : null;
    }

    /// <summary>
    /// Gets the PlanMoRef property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.ManagedObjectReference PlanMoRef
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the State property.
    /// Optional indication of the state of the recovery plan running on the remote SRM server. This property is only set
    /// if the recovery plan object exists.
    /// </summary>
    public SrmRecoveryPlanRecoveryState? State
    {
        get;
        set;
    }
}

/// <summary>
/// Information about a remote site.
/// </summary>
public class SrmRemoteSite : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRemoteSite> {

    public SrmRemoteSite(){}
    public SrmRemoteSite(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRemoteSite wsdlObject)
    {
        // No client is used. Every field of a remote site is plain data.
        LoadFromWsdl(wsdlObject,null);
    }

    /// <summary>
    /// Gets the Name property.
    /// Name of the remote site.
    /// </summary>
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Uuid property.
    /// Unique identifier of the remote site. 
    /// </summary>
    public string Uuid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the VcHost property.
    /// Hostname of the remote VC as configured. 
    /// </summary>
    public string VcHost
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the VcPort property.
    /// The port number of the remote VC as configured.
    /// </summary>
    public int VcPort
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the VcInstanceUuid property.
    /// Unique identifier for the remote VC. 
    /// </summary>
    public string VcInstanceUuid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the LkpUrl property.
    /// The url of the lookup service as configured.
    /// </summary>
    public string LkpUrl
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the VcUrl property.
    /// The url of the SMS service as configured.
    /// </summary>
    public string VcUrl
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Connected property.
    /// Is VC connected to the remote site.
    /// </summary>
    public bool? Connected
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Name property.
    /// Name of the remote site.
    /// </summary>
    /// <summary>
    /// Gets the Uuid property.
    /// Unique identifier of the remote site. 
    /// </summary>
    /// <summary>
    /// Gets the VcHost property.
    /// Hostname of the remote VC as configured. 
    /// </summary>
    /// <summary>
    /// Gets the VcPort property.
    /// The port number of the remote VC as configured.
    /// </summary>
    /// <summary>
    /// Gets the VcInstanceUuid property.
    /// Unique identifier for the remote VC. 
    /// </summary>
    /// <summary>
    /// Gets the LkpUrl property.
    /// The url of the lookup service as configured.
    /// </summary>
    /// <summary>
    /// Gets the VcUrl property.
    /// The url of the SMS service as configured.
    /// </summary>
    /// <summary>
    /// Gets the Connected property.
    /// Is VC connected to the remote site.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRemoteSite wsdlObject, SrmClient client) {
            Name = wsdlObject.name;
            Uuid = wsdlObject.uuid;
            VcHost = wsdlObject.vcHost;
            // VcPort is a plain int, so an absent port on the wire shows up as 0.
            VcPort = wsdlObject.vcPort;
            VcInstanceUuid = wsdlObject.vcInstanceUuid;
            LkpUrl = wsdlObject.lkpUrl;
            VcUrl = wsdlObject.vcUrl;
            // Connected has three states: true, false, or null when the server did not send it.
            Connected = wsdlObject.connectedSpecified?(bool?)wsdlObject.connected:null;
    }

    /// <summary>
    /// Gets the Name property.
    /// Name of the remote site.
    /// </summary>
    /// <summary>
    /// Gets the Uuid property.
    /// Unique identifier of the remote site. 
    /// </summary>
    /// <summary>
    /// Gets the VcHost property.
    /// Hostname of the remote VC as configured. 
    /// </summary>
    /// <summary>
    /// Gets the VcPort property.
    /// The port number of the remote VC as configured.
    /// </summary>
    /// <summary>
    /// Gets the VcInstanceUuid property.
    /// Unique identifier for the remote VC. 
    /// </summary>
    /// <summary>
    /// Gets the LkpUrl property.
    /// The url of the lookup service as configured.
    /// </summary>
    /// <summary>
    /// Gets the VcUrl property.
    /// The url of the SMS service as configured.
    /// </summary>
    /// <summary>
    /// Gets the Connected property.
    /// Is VC connected to the remote site.
    /// </summary>
    public EvteTo.VimAutomation.Srm.WsdlTypes.SrmRemoteSite ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmRemoteSite();
        res.name = Name;
        res.uuid = Uuid;
        res.vcHost = VcHost;
        res.vcPort = VcPort;
        res.vcInstanceUuid = VcInstanceUuid;
        res.lkpUrl = LkpUrl;
        res.vcUrl = VcUrl;
        // The specified flag is set from HasValue, so a null Connected is left out of the message
        // instead of being sent as false.
        res.connectedSpecified = Connected.HasValue;
        if (Connected.HasValue) {
            res.connected = Connected.Value;
        }
        return res;
    }
}

/// <summary>
/// Details of the execution history of a recovery plan.
/// </summary>
public class SrmRecoveryResult : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryResult> {

    public SrmRecoveryResult(){}
    public SrmRecoveryResult(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryResult wsdlObject, SrmClient client)
    {
        // The client argument is passed on, so Plan is converted with this client.
        LoadFromWsdl(wsdlObject,client);
    }

    /// <summary>
    /// Gets the Key property.
    /// Unique identifier of recovery result.
    /// </summary>
    public int Key
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Plan property.
    /// Recovery plan.
    /// </summary>
    public SrmRecoveryPlan Plan
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Name property.
    /// Recovery plan name.
    /// </summary>
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Description property.
    /// Recovery plan description.
    /// </summary>
    public string Description
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the StartTime property.
    /// Start time of recovery.
    /// </summary>
    public System.DateTime StartTime
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the StopTime property.
    /// Stop time of recovery.
    /// </summary>
    public System.DateTime StopTime
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ExecutionTimeInSeconds property.
    /// Time taken to complete the recovery execution.
    /// </summary>
    public long ExecutionTimeInSeconds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the TotalPausedTimeInSeconds property.
    /// Total time that the recovery plan was paused during execution.
    /// </summary>
    public long TotalPausedTimeInSeconds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ResultState property.
    /// State of recovery plan, see
    /// {@link RecoveryResultState}.
    /// </summary>
    public SrmRecoveryResultResultState ResultState
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the RunMode property.
    /// Mode in which plan was run, see
    /// {@link RecoveryMode}.
    /// </summary>
    public SrmRecoveryPlanRecoveryMode RunMode
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the WarningCount property.
    /// Number of warnings encountered
    /// </summary>
    public int WarningCount
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ErrorCount property.
    /// Number of errors encountered.
    /// </summary>
    public int ErrorCount
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PoweredOffVms property.
    /// Number of VMs powered off
    /// </summary>
    public int PoweredOffVms
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the IpCustomizedVms property.
    /// Number of VMs with IP customization
    /// </summary>
    public int IpCustomizedVms
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the SuccessfullyRecoveredVms property.
    /// Number of VMs recovered successfully
    /// </summary>
    public int SuccessfullyRecoveredVms
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ErrorStateVms property.
    /// Number of VMs in error state
    /// </summary>
    public int ErrorStateVms
    {
        get;
        set;
    }

    public bool poweredOnVmsSpecified
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PoweredOnVms property.
    /// Number of VMs powered on
    /// </summary>
    public int PoweredOnVms
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ErrorCustomizedVms property.
    /// Number of VMs with customization error
    /// </summary>
    public int ErrorCustomizedVms
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Warnings property.
    /// List of warnings encountered during execution.
    /// </summary>
    public EvteTo.Vim.LocalizedMethodFault[] Warnings
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Errors property.
    /// List of errors encountered during execution.
    /// </summary>
    public EvteTo.Vim.LocalizedMethodFault[] Errors
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Key property.
    /// Unique identifier of recovery result.
    /// </summary>
    /// <summary>
    /// Gets the Plan property.
    /// Recovery plan.
    /// </summary>
    /// <summary>
    /// Gets the Name property.
    /// Recovery plan name.
    /// </summary>
    /// <summary>
    /// Gets the Description property.
    /// Recovery plan description.
    /// </summary>
    /// <summary>
    /// Gets the StartTime property.
    /// Start time of recovery.
    /// </summary>
    /// <summary>
    /// Gets the StopTime property.
    /// Stop time of recovery.
    /// </summary>
    /// <summary>
    /// Gets the ExecutionTimeInSeconds property.
    /// Time taken to complete the recovery execution.
    /// </summary>
    /// <summary>
    /// Gets the TotalPausedTimeInSeconds property.
    /// Total time that the recovery plan was paused during execution.
    /// </summary>
    /// <summary>
    /// Gets the ResultState property.
    /// State of recovery plan, see
    /// {@link RecoveryResultState}.
    /// </summary>
    /// <summary>
    /// Gets the RunMode property.
    /// Mode in which plan was run, see
    /// {@link RecoveryMode}.
    /// </summary>
    /// <summary>
    /// Gets the WarningCount property.
    /// Number of warnings encountered
    /// </summary>
    /// <summary>
    /// Gets the ErrorCount property.
    /// Number of errors encountered.
    /// </summary>
    /// <summary>
    /// Gets the PoweredOffVms property.
    /// Number of VMs powered off
    /// </summary>
    /// <summary>
    /// Gets the IpCustomizedVms property.
    /// Number of VMs with IP customization
    /// </summary>
    /// <summary>
    /// Gets the SuccessfullyRecoveredVms property.
    /// Number of VMs recovered successfully
    /// </summary>
    /// <summary>
    /// Gets the ErrorStateVms property.
    /// Number of VMs in error state
    /// </summary>
    /// <summary>
    /// Gets the PoweredOnVms property.
    /// Number of VMs powered on
    /// </summary>
    /// <summary>
    /// Gets the ErrorCustomizedVms property.
    /// Number of VMs with customization error
    /// </summary>
    /// <summary>
    /// Gets the Warnings property.
    /// List of warnings encountered during execution.
    /// </summary>
    /// <summary>
    /// Gets the Errors property.
    /// List of errors encountered during execution.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryResult wsdlObject, SrmClient client) {
            Key = wsdlObject.key;
            // Plan becomes a managed object view, not just a reference.
            Plan = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForManagedObject<SrmRecoveryPlan>(wsdlObject.plan,client);
            Name = wsdlObject.name;
            Description = wsdlObject.description;
            StartTime = wsdlObject.startTime;
            StopTime = wsdlObject.stopTime;
            ExecutionTimeInSeconds = wsdlObject.executionTimeInSeconds;
            TotalPausedTimeInSeconds = wsdlObject.totalPausedTimeInSeconds;
            ResultState = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryResultResultState,SrmRecoveryResultResultState>(wsdlObject.resultState);
            RunMode = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryPlanRecoveryMode,SrmRecoveryPlanRecoveryMode>(wsdlObject.runMode);
            WarningCount = wsdlObject.warningCount;
            ErrorCount = wsdlObject.errorCount;
            // Each VM count is copied only when specified. Otherwise the property keeps its
            // previous value, 0 on a new object, so 0 can mean either "none" or "not reported".
            if (wsdlObject.poweredOffVmsSpecified) {
                PoweredOffVms = wsdlObject.poweredOffVms;
            }
            if (wsdlObject.ipCustomizedVmsSpecified) {
                IpCustomizedVms = wsdlObject.ipCustomizedVms;
            }
            if (wsdlObject.successfullyRecoveredVmsSpecified) {
                SuccessfullyRecoveredVms = wsdlObject.successfullyRecoveredVms;
            }
            if (wsdlObject.errorStateVmsSpecified) {
                ErrorStateVms = wsdlObject.errorStateVms;
            }
            if (wsdlObject.poweredOnVmsSpecified) {
                PoweredOnVms = wsdlObject.poweredOnVms;
            }
            if (wsdlObject.errorCustomizedVmsSpecified) {
                ErrorCustomizedVms = wsdlObject.errorCustomizedVms;
            }
            // Null warning or error lists stay null, not empty arrays.
            Warnings = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.warnings)?.ToArray();
            Errors = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.errors)?.ToArray();
    }
}

/// <summary>
/// User specified settings to modify the default recovery of a VM.
/// </summary>
public class SrmRecoverySettings : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoverySettings> {

    /// <summary>
    /// Gets the ChangeVersion property.
    /// Changeset version of this settings.
    /// </summary>
    public long? ChangeVersion
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the Status property.
    /// Status of the VM protection at recovery site.
    /// </summary>
    public string Status
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the RecoveryPriority property.
    /// The lower the higher priority, note that recovery can run in parallel based on parallelism setting.
    /// </summary>
    public string RecoveryPriority
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the SkipGuestShutDown property.
    /// True if guest OS shutdown should be skipped.
    /// </summary>
    public bool SkipGuestShutDown
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PowerOnTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// </summary>
    public int? PowerOnTimeoutSeconds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PowerOnDelaySeconds property.
    /// Time in seconds SRM will wait between power-on operations on VMs.
    /// </summary>
    public int? PowerOnDelaySeconds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PowerOffTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// </summary>
    public int? PowerOffTimeoutSeconds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the FinalPowerState property.
    /// Some documentation not available.
    /// </summary>
    public EvteTo.Vim.VirtualMachinePowerState FinalPowerState
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the LocalFaultToleranceState property.
    /// True if recovered VM should have fault tolerance enabled.
    /// </summary>
    public bool LocalFaultToleranceState
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the RemoteFaultToleranceState property.
    /// True if DR VM should have fault tolerance enabled.
    /// </summary>
    public bool RemoteFaultToleranceState
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PrePowerOnCallouts property.
    /// List of pre power on callouts.
    /// </summary>
    public System.Collections.Generic.List<SrmCallout> PrePowerOnCallouts
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the PostPowerOnCallouts property.
    /// List of post power on callouts.
    /// </summary>
    public System.Collections.Generic.List<SrmCallout> PostPowerOnCallouts
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the DependentVmIds property.
    /// List of identifiers of dependent VMs.
    /// </summary>
    public string[] DependentVmIds
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the VmIpCustomizationData property.
    /// IP customization spec for this VM.
    /// </summary>
    public SrmVmIpCustomization VmIpCustomizationData
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the ChangeVersion property.
    /// Changeset version of this settings.
    /// Gets the Status property.
    /// Status of the VM protection at recovery site.
    /// Gets the RecoveryPriority property.
    /// The lower the higher priority, note that recovery can run in parallel based on parallelism setting.
    /// Gets the SkipGuestShutDown property.
    /// True if guest OS shutdown should be skipped.
    /// Gets the PowerOnTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// Gets the PowerOnDelaySeconds property.
    /// Time in seconds SRM will wait between power-on operations on VMs.
    /// Gets the PowerOffTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// Gets the FinalPowerState property.
    /// Some documentation not available.
    /// Gets the LocalFaultToleranceState property.
    /// True if recovered VM should have fault tolerance enabled.
    /// Gets the RemoteFaultToleranceState property.
    /// True if DR VM should have fault tolerance enabled.
    /// Gets the PrePowerOnCallouts property.
    /// List of pre power on callouts.
    /// Gets the PostPowerOnCallouts property.
    /// List of post power on callouts.
    /// Gets the DependentVmIds property.
    /// List of identifiers of dependent VMs.
    /// Gets the VmIpCustomizationData property.
    /// IP customization spec for this VM.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoverySettings wsdlObject, SrmClient client) {
            // The IP customization data is converted first. The fields that follow do not depend
            // on it, so the order is not needed for correctness.
            VmIpCustomizationData = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForDataObject<EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomization, SrmVmIpCustomization>(wsdlObject.vmIpCustomizationData,client);
            // Each optional number becomes null unless its specified flag is set. This keeps an
            // unset timeout apart from a timeout of 0.
            ChangeVersion = wsdlObject.changeVersionSpecified?(long?)wsdlObject.changeVersion:null;
            Status = wsdlObject.status;
            RecoveryPriority = wsdlObject.recoveryPriority;
            // The wire field is spelled skipGuestShutdown. The property is SkipGuestShutDown.
            SkipGuestShutDown = wsdlObject.skipGuestShutdown;
            PowerOnTimeoutSeconds = wsdlObject.powerOnTimeoutSecondsSpecified?(int?)wsdlObject.powerOnTimeoutSeconds:null;
            PowerOnDelaySeconds = wsdlObject.powerOnDelaySecondsSpecified?(int?)wsdlObject.powerOnDelaySeconds:null;
            PowerOffTimeoutSeconds = wsdlObject.powerOffTimeoutSecondsSpecified?(int?)wsdlObject.powerOffTimeoutSeconds:null;
            // The power state is mapped from the wire enum into the Vim enum, and ToWsdl maps it
            // back the other way.
            FinalPowerState = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.VimAutomation.Srm.WsdlTypes.VirtualMachinePowerState, EvteTo.Vim.VirtualMachinePowerState>(wsdlObject.finalPowerState);
            LocalFaultToleranceState = wsdlObject.localFaultToleranceState;
            RemoteFaultToleranceState = wsdlObject.remoteFaultToleranceState;
            PrePowerOnCallouts = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.prePowerOnCallouts);
            PostPowerOnCallouts = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.postPowerOnCallouts);
            // The same array instance is kept, so changes to it show through both objects.
            DependentVmIds = wsdlObject.dependentVmIds!=null? wsdlObject.dependentVmIds : null;
    }

    /// <summary>
    /// Gets the ChangeVersion property.
    /// Changeset version of this settings.
    /// Gets the Status property.
    /// Status of the VM protection at recovery site.
    /// Gets the RecoveryPriority property.
    /// The lower the higher priority, note that recovery can run in parallel based on parallelism setting.
    /// Gets the SkipGuestShutDown property.
    /// True if guest OS shutdown should be skipped.
    /// Gets the PowerOnTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// Gets the PowerOnDelaySeconds property.
    /// Time in seconds SRM will wait between power-on operations on VMs.
    /// Gets the PowerOffTimeoutSeconds property.
    /// Timeout in seconds after which SRM continues with next step in plan.
    /// Gets the FinalPowerState property.
    /// Some documentation not available.
    /// Gets the LocalFaultToleranceState property.
    /// True if recovered VM should have fault tolerance enabled.
    /// Gets the RemoteFaultToleranceState property.
    /// True if DR VM should have fault tolerance enabled.
    /// Gets the PrePowerOnCallouts property.
    /// List of pre power on callouts.
    /// Gets the PostPowerOnCallouts property.
    /// List of post power on callouts.
    /// Gets the DependentVmIds property.
    /// List of identifiers of dependent VMs.
    /// Gets the VmIpCustomizationData property.
    /// IP customization spec for this VM.
    /// </summary>
    internal EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoverySettings ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoverySettings();
        res.vmIpCustomizationData = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(VmIpCustomizationData);
        // Each optional number is written together with its specified flag. Without the flag, the
        // serializer leaves the value out even when it is set.
        if (ChangeVersion.HasValue) {res.changeVersion = ChangeVersion.Value;res.changeVersionSpecified = true;}
        if (PowerOffTimeoutSeconds.HasValue) {res.powerOffTimeoutSeconds = PowerOffTimeoutSeconds.Value;res.powerOffTimeoutSecondsSpecified = true;}
        if (PowerOnDelaySeconds.HasValue) {res.powerOnDelaySeconds = PowerOnDelaySeconds.Value;res.powerOnDelaySecondsSpecified = true;}
        if (PowerOnTimeoutSeconds.HasValue) {res.powerOnTimeoutSeconds = PowerOnTimeoutSeconds.Value;res.powerOnTimeoutSecondsSpecified = true;}
        // FinalPowerState is always sent, because it is not nullable on this side.
        res.finalPowerState = EvteTo.VimAutomation.Srm.Views.Utils.Convert.Enum<EvteTo.Vim.VirtualMachinePowerState, EvteTo.VimAutomation.Srm.WsdlTypes.VirtualMachinePowerState>(FinalPowerState);
        res.localFaultToleranceState = LocalFaultToleranceState;
        res.postPowerOnCallouts = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(PostPowerOnCallouts);
        res.prePowerOnCallouts = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(PrePowerOnCallouts);
        res.recoveryPriority = RecoveryPriority;
        res.remoteFaultToleranceState = RemoteFaultToleranceState;
        res.skipGuestShutdown = SkipGuestShutDown;
        res.status = Status;
        res.dependentVmIds = DependentVmIds;
        return res;
    }
}

/// <summary>
/// User specified IP customization to be applied during recovery.
/// </summary>
public class SrmVmIpCustomization : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomization> {

    /// <summary>
    /// Gets the IpCustomizationMappings property.
    /// List of site specific IP customization data.
    /// </summary>
    public SrmVmIpCustomizationIpCustomizationSpecMapping[] IpCustomizationMappings
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the UseIpSubnetMapping property.
    /// Some documentation not available.
    /// </summary>
    public bool? UseIpSubnetMapping
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the IpCustomizationMappings property.
    /// List of site specific IP customization data.
    /// Gets the UseIpSubnetMapping property.
    /// Some documentation not available.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomization wsdlObject, SrmClient client) {
            // A null mapping list stays null after conversion.
            IpCustomizationMappings = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForDataObjectList<EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping,SrmVmIpCustomizationIpCustomizationSpecMapping>(wsdlObject.ipCustomizationMappings,client)?.ToArray();
            // UseIpSubnetMapping is null when the server leaves it unspecified.
            UseIpSubnetMapping = wsdlObject.useIpSubnetMappingSpecified?(bool?)wsdlObject.useIpSubnetMapping:null;
    }

    /// <summary>
    /// Gets the IpCustomizationMappings property.
    /// List of site specific IP customization data.
    /// Gets the UseIpSubnetMapping property.
    /// Some documentation not available.
    /// </summary>
    internal EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomization ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomization();
        res.ipCustomizationMappings = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToWsdl(IpCustomizationMappings);
        // The flag and the value travel together. A null property sends specified=false and leaves
        // the value at its default.
        res.useIpSubnetMappingSpecified = UseIpSubnetMapping.HasValue; if (UseIpSubnetMapping.HasValue) res.useIpSubnetMapping = UseIpSubnetMapping.GetValueOrDefault();
        return res;
    }
}

/// <summary>
/// One site specific IP customization.
/// </summary>
public class SrmVmIpCustomizationIpCustomizationSpecMapping : SrmObject , EvteTo.VimAutomation.Srm.Views.MapsToWsdl<EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping> {

    /// <summary>
    /// Gets the IpCustomizationSpec property.
    /// IP customization spec for the site.
    /// </summary>
    public SrmVmIpCustomizationIpCustomizationSpec IpCustomizationSpec
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the SiteUuid property.
    /// Identifier of the site for this IP customization.
    /// </summary>
    public string SiteUuid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the IpCustomizationSpec property.
    /// IP customization spec for the site.
    /// Gets the SiteUuid property.
    /// Identifier of the site for this IP customization.
    /// </summary>
    public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping wsdlObject, SrmClient client) {
            // IpCustomizationSpec is converted as a data object and may be null when the wire has
            // none.
            IpCustomizationSpec = EvteTo.VimAutomation.Srm.Views.Utils.InvokeServer.ConvertOutputForDataObject<EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec,SrmVmIpCustomizationIpCustomizationSpec>(wsdlObject.ipCustomizationSpec,client);
            SiteUuid = wsdlObject.siteUuid;
    }

    /// <summary>
    /// Gets the IpCustomizationSpec property.
    /// IP customization spec for the site.
    /// Gets the SiteUuid property.
    /// Identifier of the site for this IP customization.
    /// </summary>
    internal EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping ToWsdl() {
        var res=new EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping();
        res.siteUuid = SiteUuid;
        // A null IpCustomizationSpec is sent as a null spec.
        res.ipCustomizationSpec = IpCustomizationSpec?.ToWsdl();
        return res;
    }
}

}
