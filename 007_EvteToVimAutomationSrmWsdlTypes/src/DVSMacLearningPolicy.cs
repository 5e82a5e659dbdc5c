namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSMacLearningPolicy : InheritablePolicy {
        
        private bool enabledField;
        
        private bool allowUnicastFloodingField;
        
        private bool allowUnicastFloodingFieldSpecified;
        
        private int limitField;
        
        private bool limitFieldSpecified;
        
        private string limitPolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool allowUnicastFlooding {
            get {
                return this.allowUnicastFloodingField;
            }
            set {
                this.allowUnicastFloodingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUnicastFloodingSpecified {
            get {
                return this.allowUnicastFloodingFieldSpecified;
            }
            set {
                this.allowUnicastFloodingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string limitPolicy {
            get {
                return this.limitPolicyField;
            }
            set {
                this.limitPolicyField = value;
            }
        }
    }
}
