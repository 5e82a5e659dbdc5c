namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class EvteToDvsIpfixCapability : DynamicData {
        private bool ipfixSupportedField;
        
        private bool ipfixSupportedFieldSpecified;
        
        private bool ipv6ForIpfixSupportedField;
        
        private bool ipv6ForIpfixSupportedFieldSpecified;
        
        private bool observationDomainIdSupportedField;
        
        private bool observationDomainIdSupportedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ipfixSupported {
            get {
                return this.ipfixSupportedField;
            }
            set {
                this.ipfixSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipfixSupportedSpecified {
            get {
                return this.ipfixSupportedFieldSpecified;
            }
            set {
                this.ipfixSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ipv6ForIpfixSupported {
            get {
                return this.ipv6ForIpfixSupportedField;
            }
            set {
                this.ipv6ForIpfixSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6ForIpfixSupportedSpecified {
            get {
                return this.ipv6ForIpfixSupportedFieldSpecified;
            }
            set {
                this.ipv6ForIpfixSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool observationDomainIdSupported {
            get {
                return this.observationDomainIdSupportedField;
            }
            set {
                this.observationDomainIdSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observationDomainIdSupportedSpecified {
            get {
                return this.observationDomainIdSupportedFieldSpecified;
            }
            set {
                this.observationDomainIdSupportedFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class EvteToDvsMtuCapability : DynamicData {
        private int minMtuSupportedField;
        
        private int maxMtuSupportedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int minMtuSupported {
            get {
                return this.minMtuSupportedField;
            }
            set {
                this.minMtuSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int maxMtuSupported {
            get {
                return this.maxMtuSupportedField;
            }
            set {
                this.maxMtuSupportedField = value;
            }
        }
    }
}
