using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmProtectionGroupVmRecoverySpec : DynamicData {
        
        private SrmProtectionGroupPlaceholderVmLocation placeholderVmLocationField;
        
        private SrmProtectionGroupRecoveryLocationSettings recoveryLocationSettingsField;
        
        [XmlElement(Order=0)]
        public SrmProtectionGroupPlaceholderVmLocation placeholderVmLocation {
            get {
                return this.placeholderVmLocationField;
            }
            set {
                this.placeholderVmLocationField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public SrmProtectionGroupRecoveryLocationSettings recoveryLocationSettings {
            get {
                return this.recoveryLocationSettingsField;
            }
            set {
                this.recoveryLocationSettingsField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class ProtectionGroupGetOperationalLocationRequestType {
        
        private ManagedObjectReference _thisField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class RemoveProtectionGroupRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference groupField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class CreateVvolProtectionGroupRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference locationField;
        
        private string nameField;
        
        private string descriptionField;
        
        private ReplicationGroupId[] replicationGroupsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlElement("replicationGroups", Order=4)]
        public ReplicationGroupId[] replicationGroups {
            get {
                return this.replicationGroupsField;
            }
            set {
                this.replicationGroupsField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class CreateHbrProtectionGroup2RequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference locationField;
        
        private string nameField;
        
        private string descriptionField;
        
        private ManagedObjectReference[] vmsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlElement("vms", Order=4)]
        public ManagedObjectReference[] vms {
            get {
                return this.vmsField;
            }
            set {
                this.vmsField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class GetPlaceholderDatastoresRequestType {
        
        private ManagedObjectReference _thisField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmPlaceholderDatastoreManager_RemoveDatastoreRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference[] datastoreField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement("datastore", Order=1)]
        public ManagedObjectReference[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class AddDatastoreRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference[] datastoreField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement("datastore", Order=1)]
        public ManagedObjectReference[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class RemoveIpMappingsRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference[] protectedNetworksField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement("protectedNetworks", Order=1)]
        public ManagedObjectReference[] protectedNetworks {
            get {
                return this.protectedNetworksField;
            }
            set {
                this.protectedNetworksField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class AddIpMappingRequestType {
        
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference protectedNetworkField;
        
        private ManagedObjectReference recoveryNetworkField;
        
        private SrmIPMapping ipMappingField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference protectedNetwork {
            get {
                return this.protectedNetworkField;
            }
            set {
                this.protectedNetworkField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public ManagedObjectReference recoveryNetwork {
            get {
                return this.recoveryNetworkField;
            }
            set {
                this.recoveryNetworkField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public SrmIPMapping ipMapping {
            get {
                return this.ipMappingField;
            }
            set {
                this.ipMappingField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmIPMapping : DynamicData {
        
        private string nameField;
        
        private SrmIPMappingSubnetRule[] rulesField;
        
        [XmlElement(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement("rules", Order=1)]
        public SrmIPMappingSubnetRule[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmIPMappingSubnetRule : DynamicData {
        
        private string nameField;
        
        private string recoverySiteSubnetField;
        
        private string protectedSiteSubnetField;
        
        private SrmIPSettings recoverySiteIPSettingsField;
        
        private string[] dnsSuffixesField;
        
        [XmlElement(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string recoverySiteSubnet {
            get {
                return this.recoverySiteSubnetField;
            }
            set {
                this.recoverySiteSubnetField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string protectedSiteSubnet {
            get {
                return this.protectedSiteSubnetField;
            }
            set {
                this.protectedSiteSubnetField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public SrmIPSettings recoverySiteIPSettings {
            get {
                return this.recoverySiteIPSettingsField;
            }
            set {
                this.recoverySiteIPSettingsField = value;
            }
        }
        
        [XmlElement("dnsSuffixes", Order=4)]
        public string[] dnsSuffixes {
            get {
                return this.dnsSuffixesField;
            }
            set {
                this.dnsSuffixesField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmIPSettings : DynamicData {
        
        private string[] ipV4GatewaysField;
        
        private string[] ipV6GatewaysField;
        
        private string[] dnsServerListField;
        
        [XmlElement("ipV4Gateways", Order=0)]
        public string[] ipV4Gateways {
            get {
                return this.ipV4GatewaysField;
            }
            set {
                this.ipV4GatewaysField = value;
            }
        }
        
        [XmlElement("ipV6Gateways", Order=1)]
        public string[] ipV6Gateways {
            get {
                return this.ipV6GatewaysField;
            }
            set {
                this.ipV6GatewaysField = value;
            }
        }
        
        [XmlElement("dnsServerList", Order=2)]
        public string[] dnsServerList {
            get {
                return this.dnsServerListField;
            }
            set {
                this.dnsServerListField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class SrmWindowsIPSettings : SrmIPSettings {
        
        private string domainNameField;
        
        private string[] winsField;
        
        private string netBiosField;
        
        [XmlElement(Order=0)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        [XmlElement("wins", Order=1)]
        public string[] wins {
            get {
                return this.winsField;
            }
            set {
                this.winsField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string netBios {
            get {
                return this.netBiosField;
            }
            set {
                this.netBiosField = value;
            }
        }
    }
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:srm0")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    public partial class GetIpSubnetMappingsRequestType {
        
        private ManagedObjectReference _thisField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }
}
