using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    using System.Xml;
    


    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetHistoryRequestType
    {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference planField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement(Order=1)]
        public ManagedObjectReference plan
        {
            get
            {
                return this.planField;
            }
            set
            {
                this.planField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class ListPlansRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetRecoveryPlanRootFolderRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetProtectionStatusRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetResultRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class IsCompleteRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetTasksRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class GetProtectionGroupRequestType
    {

        private ManagedObjectReference _thisField;

        private string nameField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement(Order=1)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class ListChildProtectionGroupsRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class ListChildProtectionGroupFoldersRequestType
    {

        private ManagedObjectReference _thisField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class SrmProtectionGroupProtectedVm : DynamicData
    {

        private ManagedObjectReference vmField;

        private string protectedVmField;

        private string peerProtectedVmField;

        private SrmProtectionGroupProtectionState stateField;

        private SrmProtectionGroupProtectionState peerStateField;

        private bool needsConfigurationField;

        private LocalizedMethodFault[] faultsField;

        private string vmNameField;

        private string drVmIdentityField;

        [XmlElement(Order=0)]
        public ManagedObjectReference vm
        {
            get
            {
                return this.vmField;
            }
            set
            {
                this.vmField = value;
            }
        }

        [XmlElement(Order=1)]
        public string protectedVm
        {
            get
            {
                return this.protectedVmField;
            }
            set
            {
                this.protectedVmField = value;
            }
        }

        [XmlElement(Order=2)]
        public string peerProtectedVm
        {
            get
            {
                return this.peerProtectedVmField;
            }
            set
            {
                this.peerProtectedVmField = value;
            }
        }

        [XmlElement(Order=3)]
        public SrmProtectionGroupProtectionState state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        [XmlElement(Order=4)]
        public SrmProtectionGroupProtectionState peerState
        {
            get
            {
                return this.peerStateField;
            }
            set
            {
                this.peerStateField = value;
            }
        }

        [XmlElement(Order=5)]
        public bool needsConfiguration
        {
            get
            {
                return this.needsConfigurationField;
            }
            set
            {
                this.needsConfigurationField = value;
            }
        }

        [XmlElement("faults", Order=6)]
        public LocalizedMethodFault[] faults
        {
            get
            {
                return this.faultsField;
            }
            set
            {
                this.faultsField = value;
            }
        }

        [XmlElement(Order=7)]
        public string vmName
        {
            get
            {
                return this.vmNameField;
            }
            set
            {
                this.vmNameField = value;
            }
        }

        [XmlElement(Order=8)]
        public string drVmIdentity
        {
            get
            {
                return this.drVmIdentityField;
            }
            set
            {
                this.drVmIdentityField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class UnassociateVmsRequestType
    {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference[] vmsField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement("vms", Order=1)]
        public ManagedObjectReference[] vms
        {
            get
            {
                return this.vmsField;
            }
            set
            {
                this.vmsField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class AssociateVmsRequestType
    {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference[] vmsField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement("vms", Order=1)]
        public ManagedObjectReference[] vms
        {
            get
            {
                return this.vmsField;
            }
            set
            {
                this.vmsField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class UnprotectVmsRequestType
    {

        private ManagedObjectReference _thisField;

        private ManagedObjectReference[] vmsField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement("vms", Order=1)]
        public ManagedObjectReference[] vms
        {
            get
            {
                return this.vmsField;
            }
            set
            {
                this.vmsField = value;
            }
        }
    }



    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "4.0.30319.33440")]
    [XmlType(Namespace="urn:srm0")]
    public class ProtectVmsRequestType
    {

        private ManagedObjectReference _thisField;

        private SrmProtectionGroupVmProtectionSpec[] vmsField;

        [XmlElement(Order=0)]
        public ManagedObjectReference _this
        {
            get
            {
                return this._thisField;
            }
            set
            {
                this._thisField = value;
            }
        }

        [XmlElement("vms", Order=1)]
        public SrmProtectionGroupVmProtectionSpec[] vms
        {
            get
            {
                return this.vmsField;
            }
            set
            {
                this.vmsField = value;
            }
        }
    }



}
