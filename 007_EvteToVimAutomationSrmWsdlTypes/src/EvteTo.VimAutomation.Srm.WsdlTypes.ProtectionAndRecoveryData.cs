namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:srm0")]
    public class SrmProtectionGroupVmProtectionInfo : DynamicData {
        
        private ManagedObjectReference vmField;
        
        private string protectedVmField;
        
        private string peerProtectedVmField;
        
        private SrmProtectionGroupVmProtectionInfoProtectionStatus statusField;
        
        private ManagedObjectReference protectionGroupField;
        
        private string protectionGroupNameField;
        
        private ManagedObjectReference[] recoveryPlansField;
        
        private string[] recoveryPlanNamesField;
        
        private LocalizedMethodFault[] faultsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string protectedVm {
            get {
                return this.protectedVmField;
            }
            set {
                this.protectedVmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string peerProtectedVm {
            get {
                return this.peerProtectedVmField;
            }
            set {
                this.peerProtectedVmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SrmProtectionGroupVmProtectionInfoProtectionStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference protectionGroup {
            get {
                return this.protectionGroupField;
            }
            set {
                this.protectionGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string protectionGroupName {
            get {
                return this.protectionGroupNameField;
            }
            set {
                this.protectionGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("recoveryPlans", Order=6)]
        public ManagedObjectReference[] recoveryPlans {
            get {
                return this.recoveryPlansField;
            }
            set {
                this.recoveryPlansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("recoveryPlanNames", Order=7)]
        public string[] recoveryPlanNames {
            get {
                return this.recoveryPlanNamesField;
            }
            set {
                this.recoveryPlanNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("faults", Order=8)]
        public LocalizedMethodFault[] faults {
            get {
                return this.faultsField;
            }
            set {
                this.faultsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:srm0")]
    public class SrmProtectionTaskVmTask : DynamicData {
        
        private ManagedObjectReference vmField;
        
        private ManagedObjectReference taskField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference task {
            get {
                return this.taskField;
            }
            set {
                this.taskField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:srm0")]
    public class SrmRecoveryPlanRecoveryPrompt : DynamicData {
        
        private string keyField;
        
        private string dataField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:srm0")]
    public class SrmRecoveryResult : DynamicData {
        
        private int keyField;
        
        private ManagedObjectReference planField;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime stopTimeField;
        
        private long executionTimeInSecondsField;
        
        private long totalPausedTimeInSecondsField;
        
        private SrmRecoveryResultResultState resultStateField;
        
        private SrmRecoveryPlanRecoveryMode runModeField;
        
        private int warningCountField;
        
        private int errorCountField;
        
        private int poweredOnVmsField;
        
        private bool poweredOnVmsFieldSpecified;
        
        private int errorStateVmsField;
        
        private bool errorStateVmsFieldSpecified;
        
        private int successfullyRecoveredVmsField;
        
        private bool successfullyRecoveredVmsFieldSpecified;
        
        private int ipCustomizedVmsField;
        
        private bool ipCustomizedVmsFieldSpecified;
        
        private int errorCustomizedVmsField;
        
        private bool errorCustomizedVmsFieldSpecified;
        
        private int poweredOffVmsField;
        
        private bool poweredOffVmsFieldSpecified;
        
        private LocalizedMethodFault[] warningsField;
        
        private LocalizedMethodFault[] errorsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference plan {
            get {
                return this.planField;
            }
            set {
                this.planField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime stopTime {
            get {
                return this.stopTimeField;
            }
            set {
                this.stopTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long executionTimeInSeconds {
            get {
                return this.executionTimeInSecondsField;
            }
            set {
                this.executionTimeInSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long totalPausedTimeInSeconds {
            get {
                return this.totalPausedTimeInSecondsField;
            }
            set {
                this.totalPausedTimeInSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SrmRecoveryResultResultState resultState {
            get {
                return this.resultStateField;
            }
            set {
                this.resultStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SrmRecoveryPlanRecoveryMode runMode {
            get {
                return this.runModeField;
            }
            set {
                this.runModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int warningCount {
            get {
                return this.warningCountField;
            }
            set {
                this.warningCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int errorCount {
            get {
                return this.errorCountField;
            }
            set {
                this.errorCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int poweredOnVms {
            get {
                return this.poweredOnVmsField;
            }
            set {
                this.poweredOnVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poweredOnVmsSpecified {
            get {
                return this.poweredOnVmsFieldSpecified;
            }
            set {
                this.poweredOnVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int errorStateVms {
            get {
                return this.errorStateVmsField;
            }
            set {
                this.errorStateVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorStateVmsSpecified {
            get {
                return this.errorStateVmsFieldSpecified;
            }
            set {
                this.errorStateVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int successfullyRecoveredVms {
            get {
                return this.successfullyRecoveredVmsField;
            }
            set {
                this.successfullyRecoveredVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successfullyRecoveredVmsSpecified {
            get {
                return this.successfullyRecoveredVmsFieldSpecified;
            }
            set {
                this.successfullyRecoveredVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int ipCustomizedVms {
            get {
                return this.ipCustomizedVmsField;
            }
            set {
                this.ipCustomizedVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipCustomizedVmsSpecified {
            get {
                return this.ipCustomizedVmsFieldSpecified;
            }
            set {
                this.ipCustomizedVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int errorCustomizedVms {
            get {
                return this.errorCustomizedVmsField;
            }
            set {
                this.errorCustomizedVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorCustomizedVmsSpecified {
            get {
                return this.errorCustomizedVmsFieldSpecified;
            }
            set {
                this.errorCustomizedVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int poweredOffVms {
            get {
                return this.poweredOffVmsField;
            }
            set {
                this.poweredOffVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool poweredOffVmsSpecified {
            get {
                return this.poweredOffVmsFieldSpecified;
            }
            set {
                this.poweredOffVmsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("warnings", Order=18)]
        public LocalizedMethodFault[] warnings {
            get {
                return this.warningsField;
            }
            set {
                this.warningsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("errors", Order=19)]
        public LocalizedMethodFault[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
}
